/*
 * Builds a touch menu of four bonus stages and opens the one the player taps, once that stage is
 * unlocked. Start reads saved per-level values from PlayerPrefs and sums them into four group
 * totals. It then finds its child GUITextures by tag under guiObj and places them in pixels,
 * scaled from the screen width. For each group whose total hits its exact target, it hides the
 * grey overlay and lock and shows a score picture. Update hit-tests each new touch against the
 * four tiles and the back button, using the same totals as gates, and Loading switches on the
 * full-screen overlays just before a stage loads.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class A1BonusLvlSelect : MonoBehaviour
{
    /// <summary>
    /// The four level tiles, found by the tags lvl1 to lvl4 in Start; their rectangles are also the
    /// tap areas that Update tests.
    /// </summary>
    private GUITexture guiLvl1;
    private GUITexture guiLvl2;
    private GUITexture guiLvl3;
    private GUITexture guiLvl4;
    /// <summary>
    /// Grey overlays placed on the same rectangles as the tiles; Start disables one when its group
    /// is unlocked, so a locked tile stays covered.
    /// </summary>
    private GUITexture gguiLvl1;
    private GUITexture gguiLvl2;
    private GUITexture gguiLvl3;
    private GUITexture gguiLvl4;
    /// <summary>
    /// Small icons placed over the lower right of each tile, hidden together with the matching grey
    /// overlay when the group unlocks.
    /// </summary>
    private GUITexture lock1;
    private GUITexture lock2;
    private GUITexture lock3;
    private GUITexture lock4;
    /// <summary>
    /// Icons that share the lock rectangles; nothing here disables them, and on unlock their
    /// texture is swapped for the picture that matches the saved bonus score.
    /// </summary>
    private GUITexture head1;
    private GUITexture head2;
    private GUITexture head3;
    private GUITexture head4;
    /// <summary>
    /// Full-screen picture drawn in front of everything else; it starts hidden and is turned on by
    /// Loading.
    /// </summary>
    private GUITexture lvlLoad;
    /// <summary>
    /// Pictures chosen by saved bonus score, from one for score 1 up to fifteen for score 15.
    /// Groups 1 and 2 use only one to ten, while groups 3 and 4 can use all fifteen.
    /// </summary>
    public Texture one;
    public Texture two;
    public Texture three;
    public Texture four;
    public Texture five;
    public Texture six;
    public Texture seven;
    public Texture eight;
    public Texture nine;
    public Texture ten;
    public Texture eleven;
    public Texture twelve;
    public Texture thirteen;
    public Texture fourteen;
    public Texture fifteen;
    /// <summary>
    /// Full-screen layer drawn just behind lvlLoad; it starts hidden and Loading enables it
    /// together with lvlLoad.
    /// </summary>
    private GUITexture blackout;
    /// <summary>
    /// Bottom-left button; tapping it plays the back sound and returns to AreaSelect without any
    /// unlock check.
    /// </summary>
    private GUITexture backButton;
    /// <summary>
    /// Parent whose direct children hold the GUITextures; Start walks only its direct children, not
    /// deeper descendants.
    /// </summary>
    public Transform guiObj;
    /// <summary>
    /// Holds the children of guiObj while Start matches their tags; the shown code reads it only
    /// inside that loop.
    /// </summary>
    private Transform[] temp;
    /// <summary>
    /// Layout unit in pixels, Screen.width / 9 with integer division, so 1280 / 9 gives 142 and the
    /// remainder is dropped.
    /// </summary>
    private int lvlImageSize;
    /// <summary>
    /// Three units plus 20 pixels, e.g. 320 when the unit is 100.
    /// </summary>
    private int bonusHeight;
    /// <summary>
    /// Sum of the saved values of six levels: bonus1 covers A1Lvl1–6, bonus2 covers 7–12, bonus3
    /// covers 13–18 and bonus4 covers 19–24. Each sum must equal its target exactly (18, 18, 29,
    /// 31) for its stage to open, both in Start and in Update.
    /// </summary>
    private int bonus1;
    private int bonus2;
    private int bonus3;
    private int bonus4;
    /// <summary>
    /// Audio sources found by tag in Start, which replaces anything set in the Inspector; forwardS
    /// plays on a stage tap and backS on a back tap.
    /// </summary>
    public GameObject forwardS;
    public GameObject backS;
    
    /// <summary>
    /// Must finish before Update uses any of the fields it fills. Every child tag it looks for must
    /// exist under guiObj, or the matching field stays null and the first layout line that uses it
    /// throws, leaving the rest of the setup undone.
    /// </summary>
    public virtual void Start()
    {
        // FindGameObjectWithTag returns null when no object carries the tag, and the later audio
        // calls would then fail.
        backS = GameObject.FindGameObjectWithTag("BackS");
        forwardS = GameObject.FindGameObjectWithTag("ForwardS");
        // PlayerPrefs.GetInt returns 0 for a key never saved, so unplayed levels add nothing. If
        // six levels are saved as 3 each, bonus1 is 18 and meets its target; if one of them is
        // unsaved, bonus1 is 15 and the stage stays locked.
        bonus1 = PlayerPrefs.GetInt("A1Lvl1") + PlayerPrefs.GetInt("A1Lvl2") + PlayerPrefs.GetInt("A1Lvl3") + PlayerPrefs.GetInt("A1Lvl4") + PlayerPrefs.GetInt("A1Lvl5") + PlayerPrefs.GetInt("A1Lvl6");
        bonus2 = PlayerPrefs.GetInt("A1Lvl7") + PlayerPrefs.GetInt("A1Lvl8") + PlayerPrefs.GetInt("A1Lvl9") + PlayerPrefs.GetInt("A1Lvl10") + PlayerPrefs.GetInt("A1Lvl11") + PlayerPrefs.GetInt("A1Lvl12");
        bonus3 = PlayerPrefs.GetInt("A1Lvl13") + PlayerPrefs.GetInt("A1Lvl14") + PlayerPrefs.GetInt("A1Lvl15") + PlayerPrefs.GetInt("A1Lvl16") + PlayerPrefs.GetInt("A1Lvl17") + PlayerPrefs.GetInt("A1Lvl18");
        bonus4 = PlayerPrefs.GetInt("A1Lvl19") + PlayerPrefs.GetInt("A1Lvl20") + PlayerPrefs.GetInt("A1Lvl21") + PlayerPrefs.GetInt("A1Lvl22") + PlayerPrefs.GetInt("A1Lvl23") + PlayerPrefs.GetInt("A1Lvl24");
        // Each direct child is checked against the tags in order. A child whose tag matches none
        // is skipped, and if two children share a tag, the later child wins.
        int length = 0;
        length = guiObj.GetChildCount();
        temp = new Transform[length];
        for (int i = 0; (i < length); i++)
        {
            temp[i] = guiObj.GetChild(i);
            if ((temp[i].tag == "lvl1"))
            {
                guiLvl1 = ((GUITexture)(temp[i].GetComponent(typeof(GUITexture))));
            }
            else
            {
                if ((temp[i].tag == "lvl2"))
                {
                    guiLvl2 = ((GUITexture)(temp[i].GetComponent(typeof(GUITexture))));
                }
                else
                {
                    if ((temp[i].tag == "lvl3"))
                    {
                        guiLvl3 = ((GUITexture)(temp[i].GetComponent(typeof(GUITexture))));
                    }
                    else
                    {
                        if ((temp[i].tag == "lvl4"))
                        {
                            guiLvl4 = ((GUITexture)(temp[i].GetComponent(typeof(GUITexture))));
                        }
                        else
                        {
                            if ((temp[i].tag == "back"))
                            {
                                backButton = ((GUITexture)(temp[i].GetComponent(typeof(GUITexture))));
                            }
                            else
                            {
                                // The first grey overlay is bound to the child tagged glvl5, while
                                // the other three use glvl2 to glvl4.
                                if ((temp[i].tag == "glvl5"))
                                {
                                    gguiLvl1 = ((GUITexture)(temp[i].GetComponent(typeof(GUITexture))));
                                }
                                else
                                {
                                    if ((temp[i].tag == "glvl2"))
                                    {
                                        gguiLvl2 = ((GUITexture)(temp[i].GetComponent(typeof(GUITexture))));
                                    }
                                    else
                                    {
                                        if ((temp[i].tag == "glvl3"))
                                        {
                                            gguiLvl3 = ((GUITexture)(temp[i].GetComponent(typeof(GUITexture))));
                                        }
                                        else
                                        {
                                            if ((temp[i].tag == "glvl4"))
                                            {
                                                gguiLvl4 = ((GUITexture)(temp[i].GetComponent(typeof(GUITexture))));
                                            }
                                            else
                                            {
                                                // The first lock is bound to the child tagged lock5,
                                                // while the other three use lock2 to lock4.
                                                if ((temp[i].tag == "lock5"))
                                                {
                                                    lock1 = ((GUITexture)(temp[i].GetComponent(typeof(GUITexture))));
                                                }
                                                else
                                                {
                                                    if ((temp[i].tag == "lock2"))
                                                    {
                                                        lock2 = ((GUITexture)(temp[i].GetComponent(typeof(GUITexture))));
                                                    }
                                                    else
                                                    {
                                                        if ((temp[i].tag == "lock3"))
                                                        {
                                                            lock3 = ((GUITexture)(temp[i].GetComponent(typeof(GUITexture))));
                                                        }
                                                        else
                                                        {
                                                            if ((temp[i].tag == "lock4"))
                                                            {
                                                                lock4 = ((GUITexture)(temp[i].GetComponent(typeof(GUITexture))));
                                                            }
                                                            else
                                                            {
                                                                if ((temp[i].tag == "head1"))
                                                                {
                                                                    head1 = ((GUITexture)(temp[i].GetComponent(typeof(GUITexture))));
                                                                }
                                                                else
                                                                {
                                                                    if ((temp[i].tag == "head2"))
                                                                    {
                                                                        head2 = ((GUITexture)(temp[i].GetComponent(typeof(GUITexture))));
                                                                    }
                                                                    else
                                                                    {
                                                                        if ((temp[i].tag == "head3"))
                                                                        {
                                                                            head3 = ((GUITexture)(temp[i].GetComponent(typeof(GUITexture))));
                                                                        }
                                                                        else
                                                                        {
                                                                            if ((temp[i].tag == "head4"))
                                                                            {
                                                                                head4 = ((GUITexture)(temp[i].GetComponent(typeof(GUITexture))));
                                                                            }
                                                                            else
                                                                            {
                                                                                // The full-screen loading picture is the child
                                                                                // tagged Player.
                                                                                if ((temp[i].tag == "Player"))
                                                                                {
                                                                                    lvlLoad = ((GUITexture)(temp[i].GetComponent(typeof(GUITexture))));
                                                                                }
                                                                                else
                                                                                {
                                                                                    if ((temp[i].tag == "blackout"))
                                                                                    {
                                                                                        blackout = ((GUITexture)(temp[i].GetComponent(typeof(GUITexture))));
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        lvlImageSize = (Screen.width / 9);
        bonusHeight = ((lvlImageSize * 3) + 20);
        // With position at the origin and scale zero, a GUITexture draws at exactly its
        // pixelInset, measured in screen pixels from the bottom-left corner, so the rectangles set
        // below are final. guiTexture here reaches the GUITexture on the same object, which is the
        // component itself. The tiles and back button sit at z 0, the lowest drawing layer.
        guiLvl1.guiTexture.transform.position = Vector3.zero;
        guiLvl1.guiTexture.transform.localScale = Vector3.zero;
        guiLvl2.guiTexture.transform.position = Vector3.zero;
        guiLvl2.guiTexture.transform.localScale = Vector3.zero;
        guiLvl3.guiTexture.transform.position = Vector3.zero;
        guiLvl3.guiTexture.transform.localScale = Vector3.zero;
        guiLvl4.guiTexture.transform.position = Vector3.zero;
        guiLvl4.guiTexture.transform.localScale = Vector3.zero;
        backButton.guiTexture.transform.position = Vector3.zero;
        backButton.guiTexture.transform.localScale = Vector3.zero;
        // Grey overlays at z 1 draw in front of the tiles, so a locked tile appears covered.
        gguiLvl1.guiTexture.transform.position = new Vector3(0f, 0f, 1f);
        gguiLvl1.guiTexture.transform.localScale = Vector3.zero;
        gguiLvl2.guiTexture.transform.position = new Vector3(0f, 0f, 1f);
        gguiLvl2.guiTexture.transform.localScale = Vector3.zero;
        gguiLvl3.guiTexture.transform.position = new Vector3(0f, 0f, 1f);
        gguiLvl3.guiTexture.transform.localScale = Vector3.zero;
        gguiLvl4.guiTexture.transform.position = new Vector3(0f, 0f, 1f);
        gguiLvl4.guiTexture.transform.localScale = Vector3.zero;
        // Locks and heads at z 2 draw in front of both the tiles and the grey overlays.
        lock1.guiTexture.transform.position = new Vector3(0f, 0f, 2f);
        lock1.guiTexture.transform.localScale = Vector3.zero;
        lock2.guiTexture.transform.position = new Vector3(0f, 0f, 2f);
        lock2.guiTexture.transform.localScale = Vector3.zero;
        lock3.guiTexture.transform.position = new Vector3(0f, 0f, 2f);
        lock3.guiTexture.transform.localScale = Vector3.zero;
        lock4.guiTexture.transform.position = new Vector3(0f, 0f, 2f);
        lock4.guiTexture.transform.localScale = Vector3.zero;
        head1.guiTexture.transform.position = new Vector3(0f, 0f, 2f);
        head1.guiTexture.transform.localScale = Vector3.zero;
        head2.guiTexture.transform.position = new Vector3(0f, 0f, 2f);
        head2.guiTexture.transform.localScale = Vector3.zero;
        head3.guiTexture.transform.position = new Vector3(0f, 0f, 2f);
        head3.guiTexture.transform.localScale = Vector3.zero;
        head4.guiTexture.transform.position = new Vector3(0f, 0f, 2f);
        head4.guiTexture.transform.localScale = Vector3.zero;
        // blackout at z 3 and the loading picture at z 3.5 draw over the whole menu when Loading
        // enables them.
        blackout.guiTexture.transform.position = new Vector3(0f, 0f, 3f);
        blackout.guiTexture.transform.localScale = Vector3.zero;
        lvlLoad.guiTexture.transform.position = new Vector3(0f, 0f, 3.5f);
        lvlLoad.guiTexture.transform.localScale = Vector3.zero;
        // The tiles form a row of squares two units wide, each shifted 10 more pixels to the right
        // than the last, with their bottoms 3.5 units plus 20 pixels below the top edge. With a
        // width of 900 the unit is 100, so x = 50, 260, 470 and 680, each 200 wide; the last tile
        // ends at 880 and every bottom sits at Screen.height - 370.
        guiLvl1.guiTexture.pixelInset = new Rect((lvlImageSize * 0.5f), (Screen.height - ((lvlImageSize * 3.5f) + 20)), (lvlImageSize * 2), (lvlImageSize * 2));
        guiLvl2.guiTexture.pixelInset = new Rect((10 + (lvlImageSize * 2.5f)), (Screen.height - ((lvlImageSize * 3.5f) + 20)), (lvlImageSize * 2), (lvlImageSize * 2));
        guiLvl3.guiTexture.pixelInset = new Rect((20 + (lvlImageSize * 4.5f)), (Screen.height - ((lvlImageSize * 3.5f) + 20)), (lvlImageSize * 2), (lvlImageSize * 2));
        guiLvl4.guiTexture.pixelInset = new Rect((30 + (lvlImageSize * 6.5f)), (Screen.height - ((lvlImageSize * 3.5f) + 20)), (lvlImageSize * 2), (lvlImageSize * 2));
        // One unit square, 5 pixels in from the bottom-left corner; with a unit of 100 it spans 5
        // to 105 on both axes.
        backButton.guiTexture.pixelInset = new Rect(5, 5, lvlImageSize, lvlImageSize);
        // Grey overlays copy the tile rectangles exactly, so each one covers its whole tile.
        gguiLvl1.guiTexture.pixelInset = new Rect((lvlImageSize * 0.5f), (Screen.height - ((lvlImageSize * 3.5f) + 20)), (lvlImageSize * 2), (lvlImageSize * 2));
        gguiLvl2.guiTexture.pixelInset = new Rect((10 + (lvlImageSize * 2.5f)), (Screen.height - ((lvlImageSize * 3.5f) + 20)), (lvlImageSize * 2), (lvlImageSize * 2));
        gguiLvl3.guiTexture.pixelInset = new Rect((20 + (lvlImageSize * 4.5f)), (Screen.height - ((lvlImageSize * 3.5f) + 20)), (lvlImageSize * 2), (lvlImageSize * 2));
        gguiLvl4.guiTexture.pixelInset = new Rect((30 + (lvlImageSize * 6.5f)), (Screen.height - ((lvlImageSize * 3.5f) + 20)), (lvlImageSize * 2), (lvlImageSize * 2));
        // Locks are one unit square, starting one unit to the right of their tile's left edge,
        // with their bottoms four units below the top. With a unit of 100, the first lock spans x
        // 150–250 and y Screen.height - 400 to - 300. It therefore sits over the tile's right half
        // and reaches 30 pixels below the tile.
        lock1.guiTexture.pixelInset = new Rect((lvlImageSize * 1.5f), (Screen.height - (lvlImageSize * 4)), lvlImageSize, lvlImageSize);
        lock2.guiTexture.pixelInset = new Rect((10 + (lvlImageSize * 3.5f)), (Screen.height - (lvlImageSize * 4)), lvlImageSize, lvlImageSize);
        lock3.guiTexture.pixelInset = new Rect((20 + (lvlImageSize * 5.5f)), (Screen.height - (lvlImageSize * 4)), lvlImageSize, lvlImageSize);
        lock4.guiTexture.pixelInset = new Rect((30 + (lvlImageSize * 7.5f)), (Screen.height - (lvlImageSize * 4)), lvlImageSize, lvlImageSize);
        // Heads occupy exactly the same rectangles as the locks.
        head1.guiTexture.pixelInset = new Rect((lvlImageSize * 1.5f), (Screen.height - (lvlImageSize * 4)), lvlImageSize, lvlImageSize);
        head2.guiTexture.pixelInset = new Rect((10 + (lvlImageSize * 3.5f)), (Screen.height - (lvlImageSize * 4)), lvlImageSize, lvlImageSize);
        head3.guiTexture.pixelInset = new Rect((20 + (lvlImageSize * 5.5f)), (Screen.height - (lvlImageSize * 4)), lvlImageSize, lvlImageSize);
        head4.guiTexture.pixelInset = new Rect((30 + (lvlImageSize * 7.5f)), (Screen.height - (lvlImageSize * 4)), lvlImageSize, lvlImageSize);
        // Both full-screen layers cover the whole screen and start hidden; only Loading turns them
        // on.
        blackout.guiTexture.pixelInset = new Rect(0, 0, Screen.width, Screen.height);
        lvlLoad.guiTexture.pixelInset = new Rect(0, 0, Screen.width, Screen.height);
        blackout.guiTexture.enabled = false;
        lvlLoad.guiTexture.enabled = false;
        // Group 1 opens only when its total is exactly 18; any other total, higher or lower,
        // leaves the grey overlay and lock showing. The saved score then picks a head picture: 1
        // to 10 map to one to ten. Any other value, including 0 for an unsaved key, leaves the
        // head with the texture it already had.
        if ((bonus1 == 18))
        {
            gguiLvl1.guiTexture.enabled = false;
            // Hiding the grey overlay and the lock leaves the tile and its head visible.
            lock1.guiTexture.enabled = false;
            int lvlB1Score = PlayerPrefs.GetInt("A1LvlB1");
            if ((lvlB1Score == 1))
            {
                head1.guiTexture.texture = one;
            }
            else
            {
                if ((lvlB1Score == 2))
                {
                    head1.guiTexture.texture = two;
                }
                else
                {
                    if ((lvlB1Score == 3))
                    {
                        head1.guiTexture.texture = three;
                    }
                    else
                    {
                        if ((lvlB1Score == 4))
                        {
                            head1.guiTexture.texture = four;
                        }
                        else
                        {
                            if ((lvlB1Score == 5))
                            {
                                head1.guiTexture.texture = five;
                            }
                            else
                            {
                                if ((lvlB1Score == 6))
                                {
                                    head1.guiTexture.texture = six;
                                }
                                else
                                {
                                    if ((lvlB1Score == 7))
                                    {
                                        head1.guiTexture.texture = seven;
                                    }
                                    else
                                    {
                                        if ((lvlB1Score == 8))
                                        {
                                            head1.guiTexture.texture = eight;
                                        }
                                        else
                                        {
                                            if ((lvlB1Score == 9))
                                            {
                                                head1.guiTexture.texture = nine;
                                            }
                                            else
                                            {
                                                if ((lvlB1Score == 10))
                                                {
                                                    head1.guiTexture.texture = ten;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        // Works like group 1, but for levels 7–12 and key A1LvlB2, with the same target of 18 and
        // score pictures one to ten.
        if ((bonus2 == 18))
        {
            gguiLvl2.guiTexture.enabled = false;
            lock2.guiTexture.enabled = false;
            int lvlB2Score = PlayerPrefs.GetInt("A1LvlB2");
            if ((lvlB2Score == 1))
            {
                head2.guiTexture.texture = one;
            }
            else
            {
                if ((lvlB2Score == 2))
                {
                    head2.guiTexture.texture = two;
                }
                else
                {
                    if ((lvlB2Score == 3))
                    {
                        head2.guiTexture.texture = three;
                    }
                    else
                    {
                        if ((lvlB2Score == 4))
                        {
                            head2.guiTexture.texture = four;
                        }
                        else
                        {
                            if ((lvlB2Score == 5))
                            {
                                head2.guiTexture.texture = five;
                            }
                            else
                            {
                                if ((lvlB2Score == 6))
                                {
                                    head2.guiTexture.texture = six;
                                }
                                else
                                {
                                    if ((lvlB2Score == 7))
                                    {
                                        head2.guiTexture.texture = seven;
                                    }
                                    else
                                    {
                                        if ((lvlB2Score == 8))
                                        {
                                            head2.guiTexture.texture = eight;
                                        }
                                        else
                                        {
                                            if ((lvlB2Score == 9))
                                            {
                                                head2.guiTexture.texture = nine;
                                            }
                                            else
                                            {
                                                if ((lvlB2Score == 10))
                                                {
                                                    head2.guiTexture.texture = ten;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        // Group 3 needs a total of exactly 29 from levels 13–18. Its score from A1LvlB3 can pick
        // any picture from one to fifteen; scores outside 1–15 leave the head unchanged.
        if ((bonus3 == 29))
        {
            gguiLvl3.guiTexture.enabled = false;
            lock3.guiTexture.enabled = false;
            int lvlB3Score = PlayerPrefs.GetInt("A1LvlB3");
            if ((lvlB3Score == 1))
            {
                head3.guiTexture.texture = one;
            }
            else
            {
                if ((lvlB3Score == 2))
                {
                    head3.guiTexture.texture = two;
                }
                else
                {
                    if ((lvlB3Score == 3))
                    {
                        head3.guiTexture.texture = three;
                    }
                    else
                    {
                        if ((lvlB3Score == 4))
                        {
                            head3.guiTexture.texture = four;
                        }
                        else
                        {
                            if ((lvlB3Score == 5))
                            {
                                head3.guiTexture.texture = five;
                            }
                            else
                            {
                                if ((lvlB3Score == 6))
                                {
                                    head3.guiTexture.texture = six;
                                }
                                else
                                {
                                    if ((lvlB3Score == 7))
                                    {
                                        head3.guiTexture.texture = seven;
                                    }
                                    else
                                    {
                                        if ((lvlB3Score == 8))
                                        {
                                            head3.guiTexture.texture = eight;
                                        }
                                        else
                                        {
                                            if ((lvlB3Score == 9))
                                            {
                                                head3.guiTexture.texture = nine;
                                            }
                                            else
                                            {
                                                if ((lvlB3Score == 10))
                                                {
                                                    head3.guiTexture.texture = ten;
                                                }
                                                else
                                                {
                                                    if ((lvlB3Score == 11))
                                                    {
                                                        head3.guiTexture.texture = eleven;
                                                    }
                                                    else
                                                    {
                                                        if ((lvlB3Score == 12))
                                                        {
                                                            head3.guiTexture.texture = twelve;
                                                        }
                                                        else
                                                        {
                                                            if ((lvlB3Score == 13))
                                                            {
                                                                head3.guiTexture.texture = thirteen;
                                                            }
                                                            else
                                                            {
                                                                if ((lvlB3Score == 14))
                                                                {
                                                                    head3.guiTexture.texture = fourteen;
                                                                }
                                                                else
                                                                {
                                                                    if ((lvlB3Score == 15))
                                                                    {
                                                                        head3.guiTexture.texture = fifteen;
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        // Group 4 needs a total of exactly 31 from levels 19–24, and its score from A1LvlB4 maps 1
        // to 15 just as in group 3.
        if ((bonus4 == 31))
        {
            gguiLvl4.guiTexture.enabled = false;
            lock4.guiTexture.enabled = false;
            int lvlB4Score = PlayerPrefs.GetInt("A1LvlB4");
            if ((lvlB4Score == 1))
            {
                head4.guiTexture.texture = one;
            }
            else
            {
                if ((lvlB4Score == 2))
                {
                    head4.guiTexture.texture = two;
                }
                else
                {
                    if ((lvlB4Score == 3))
                    {
                        head4.guiTexture.texture = three;
                    }
                    else
                    {
                        if ((lvlB4Score == 4))
                        {
                            head4.guiTexture.texture = four;
                        }
                        else
                        {
                            if ((lvlB4Score == 5))
                            {
                                head4.guiTexture.texture = five;
                            }
                            else
                            {
                                if ((lvlB4Score == 6))
                                {
                                    head4.guiTexture.texture = six;
                                }
                                else
                                {
                                    if ((lvlB4Score == 7))
                                    {
                                        head4.guiTexture.texture = seven;
                                    }
                                    else
                                    {
                                        if ((lvlB4Score == 8))
                                        {
                                            head4.guiTexture.texture = eight;
                                        }
                                        else
                                        {
                                            if ((lvlB4Score == 9))
                                            {
                                                head4.guiTexture.texture = nine;
                                            }
                                            else
                                            {
                                                if ((lvlB4Score == 10))
                                                {
                                                    head4.guiTexture.texture = ten;
                                                }
                                                else
                                                {
                                                    if ((lvlB4Score == 11))
                                                    {
                                                        head4.guiTexture.texture = eleven;
                                                    }
                                                    else
                                                    {
                                                        if ((lvlB4Score == 12))
                                                        {
                                                            head4.guiTexture.texture = twelve;
                                                        }
                                                        else
                                                        {
                                                            if ((lvlB4Score == 13))
                                                            {
                                                                head4.guiTexture.texture = thirteen;
                                                            }
                                                            else
                                                            {
                                                                if ((lvlB4Score == 14))
                                                                {
                                                                    head4.guiTexture.texture = fourteen;
                                                                }
                                                                else
                                                                {
                                                                    if ((lvlB4Score == 15))
                                                                    {
                                                                        head4.guiTexture.texture = fifteen;
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }
    
    /// <summary>
    /// Runs every frame and checks every active touch. Only a touch in its Began phase counts, so
    /// holding or dragging a finger does not retrigger a button. The checks run in order from tile
    /// 1 to tile 4, then the back button, and each touch fires at most one of them.
    /// </summary>
    public virtual void Update()
    {
        if ((Input.touchCount > 0))
        {
            for (int i = 0; (i < Input.touchCount); i++)
            {
                Touch touch = Input.GetTouch(i);
                if (((touch.phase == TouchPhase.Began) 
                            && guiLvl1.guiTexture.HitTest(touch.position)))
                {
                    // Gated by the same exact total that Start used to unlock the tile, so tapping
                    // a locked tile does nothing.
                    if ((bonus1 == 18))
                    {
                        // StartCoroutine runs Loading up to its first yield before it returns, so
                        // the forward sound and overlays are switched on before LoadLevel is
                        // called.
                        StartCoroutine(Loading());
                        Application.LoadLevel("A1LvlB1");
                    }
                }
                else
                {
                    if (((touch.phase == TouchPhase.Began) 
                                && guiLvl2.guiTexture.HitTest(touch.position)))
                    {
                        // Same gate as in Start: group 2 must total exactly 18.
                        if ((bonus2 == 18))
                        {
                            StartCoroutine(Loading());
                            Application.LoadLevel("A1LvlB2");
                        }
                    }
                    else
                    {
                        if (((touch.phase == TouchPhase.Began) 
                                    && guiLvl3.guiTexture.HitTest(touch.position)))
                        {
                            // Group 3 must total exactly 29, matching the unlock check in Start.
                            if ((bonus3 == 29))
                            {
                                StartCoroutine(Loading());
                                Application.LoadLevel("A1LvlB3");
                            }
                        }
                        else
                        {
                            if (((touch.phase == TouchPhase.Began) 
                                        && guiLvl4.guiTexture.HitTest(touch.position)))
                            {
                                // Group 4 must total exactly 31, matching the unlock check in
                                // Start.
                                if ((bonus4 == 31))
                                {
                                    StartCoroutine(Loading());
                                    Application.LoadLevel("A1LvlB4");
                                }
                            }
                            else
                            {
                                // Reached only when the touch hit none of the four tiles. The back
                                // button needs no unlock: it plays backS and loads AreaSelect.
                                if (((touch.phase == TouchPhase.Began) 
                                            && backButton.guiTexture.HitTest(touch.position)))
                                {
                                    backS.audio.Play();
                                    Application.LoadLevel("AreaSelect");
                                }
                            }
                        }
                    }
                }
            }
        }
    }
    
    /// <summary>
    /// Runs as a coroutine. Everything before the yield happens at once, inside the StartCoroutine
    /// call; the wait after it only delays the end of the coroutine, not the level load that the
    /// caller starts right afterwards.
    /// </summary>
    public virtual IEnumerator Loading()
    {
        // forwardS must hold an AudioSource; it is found by tag in Start.
        forwardS.audio.Play();
        // Both layers were placed full screen and hidden in Start; enabling them covers the menu,
        // with the loading picture in front of blackout.
        blackout.guiTexture.enabled = true;
        lvlLoad.guiTexture.enabled = true;
        yield return new WaitForSeconds(0.1f);
    }
}
