/*
 * Shows a grid of 24 level buttons plus bonus, video and back buttons, all legacy GUITextures
 * under guiObj, and opens scenes when they are tapped. Start finds every child by tag, pins each
 * to the screen's bottom-left with zero scale so that pixelInset alone places it in pixels, and
 * lays everything out from one size taken from screen width. It then walks a nested chain of saved
 * per-level values to clear overlays and locks and pick head textures. Update re-reads the same
 * saved values to gate each tap, and Loading raises full-screen overlays and sets music flags
 * before a level scene loads.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Every grid piece is its own field rather than an array element, so Start's tag scan, the layout
/// code, the unlock chain and Update's hit tests each name the fields one by one. Adding a level
/// therefore means adding a field, a tag branch, a z line, a rect, an unlock step and a tap branch
/// together. A field whose tag no child carries stays null, and the first later line that reads it
/// throws.
/// </summary>
[System.Serializable]
public class LvlSelect: MonoBehaviour
{
    /// <summary>
    /// Level buttons in a grid six wide and four high: guiLvl1 to guiLvl6 form the top row, guiLvl7
    /// to guiLvl12 the second, down to guiLvl24 at the bottom right. They sit at z 0, the back
    /// layer, so overlays, locks and heads at higher z draw over them, and Update hit-tests them in
    /// number order.
    /// </summary>
    private GUITexture guiLvl1;
    private GUITexture guiLvl2;
    private GUITexture guiLvl3;
    private GUITexture guiLvl4;
    private GUITexture guiLvl5;
    private GUITexture guiLvl6;
    private GUITexture guiLvl7;
    private GUITexture guiLvl8;
    private GUITexture guiLvl9;
    private GUITexture guiLvl10;
    private GUITexture guiLvl11;
    private GUITexture guiLvl12;
    private GUITexture guiLvl13;
    private GUITexture guiLvl14;
    private GUITexture guiLvl15;
    private GUITexture guiLvl16;
    private GUITexture guiLvl17;
    private GUITexture guiLvl18;
    private GUITexture guiLvl19;
    private GUITexture guiLvl20;
    private GUITexture guiLvl21;
    private GUITexture guiLvl22;
    private GUITexture guiLvl23;
    private GUITexture guiLvl24;
    /// <summary>
    /// Seventh-column button as tall as three rows plus the two gaps between them (bonusHeight).
    /// Its rect is always live for hit tests, but Update only acts on a tap when one of the four
    /// bonus sums matches its target.
    /// </summary>
    private GUITexture bonusButton;

    /// <summary>
    /// Overlays for levels 2 to 24 and for the bonus column, given exactly the same rects as their
    /// buttons at z 1, so each hides its button until Start disables it. Level 1 has no overlay and
    /// no gate in this code, so its button is never covered.
    /// </summary>
    private GUITexture gguiLvl2;
    private GUITexture gguiLvl3;
    private GUITexture gguiLvl4;
    private GUITexture gguiLvl5;
    private GUITexture gguiLvl6;
    private GUITexture gguiLvl7;
    private GUITexture gguiLvl8;
    private GUITexture gguiLvl9;
    private GUITexture gguiLvl10;
    private GUITexture gguiLvl11;
    private GUITexture gguiLvl12;
    private GUITexture gguiLvl13;
    private GUITexture gguiLvl14;
    private GUITexture gguiLvl15;
    private GUITexture gguiLvl16;
    private GUITexture gguiLvl17;
    private GUITexture gguiLvl18;
    private GUITexture gguiLvl19;
    private GUITexture gguiLvl20;
    private GUITexture gguiLvl21;
    private GUITexture gguiLvl22;
    private GUITexture gguiLvl23;
    private GUITexture gguiLvl24;
    private GUITexture gbonus;

    /// <summary>
    /// Lock icons for levels 2 to 24, half a button square at z 2, placed at the bottom edge toward
    /// the right side of each button; lockb instead is a full button square at the foot of the
    /// bonus column. Every lock is disabled in the same step as its level's overlay, so the two
    /// clear as a pair.
    /// </summary>
    private GUITexture lock2;
    private GUITexture lock3;
    private GUITexture lock4;
    private GUITexture lock5;
    private GUITexture lock6;
    private GUITexture lock7;
    private GUITexture lock8;
    private GUITexture lock9;
    private GUITexture lock10;
    private GUITexture lock11;
    private GUITexture lock12;
    private GUITexture lock13;
    private GUITexture lock14;
    private GUITexture lock15;
    private GUITexture lock16;
    private GUITexture lock17;
    private GUITexture lock18;
    private GUITexture lock19;
    private GUITexture lock20;
    private GUITexture lock21;
    private GUITexture lock22;
    private GUITexture lock23;
    private GUITexture lock24;
    private GUITexture lockb;

    /// <summary>
    /// Four small icons, each a third of a button square at z 2. With lvlImageSize 100 they land on
    /// the buttons of levels 9, 11, 12 and 14 (see the rects below), and Start enables each one in
    /// the unlock step of that same level.
    /// </summary>
    private GUITexture tnt1;
    private GUITexture tnt2;
    private GUITexture tnt3;
    private GUITexture tnt4;
    /// <summary>
    /// Replacement texture for a tnt icon, assigned only when that level's TNTCollected value is
    /// exactly 1; any other value leaves the icon's texture as it was.
    /// </summary>
    public Texture tnt;

    /// <summary>
    /// Per-level icons at z 2, five sixths of a button square, straddling the lower edge of each
    /// button. Start enables heads 2 to 24 as their levels unlock and gives every reached head a
    /// texture chosen by that level's saved value.
    /// </summary>
    private GUITexture head1;
    private GUITexture head2;
    private GUITexture head3;
    private GUITexture head4;
    private GUITexture head5;
    private GUITexture head6;
    private GUITexture head7;
    private GUITexture head8;
    private GUITexture head9;
    private GUITexture head10;
    private GUITexture head11;
    private GUITexture head12;
    private GUITexture head13;
    private GUITexture head14;
    private GUITexture head15;
    private GUITexture head16;
    private GUITexture head17;
    private GUITexture head18;
    private GUITexture head19;
    private GUITexture head20;
    private GUITexture head21;
    private GUITexture head22;
    private GUITexture head23;
    private GUITexture head24;


    /// <summary>
    /// Full-screen image at z 3.5, the front-most layer Start sets; it is disabled at the end of
    /// layout and enabled again only by Loading.
    /// </summary>
    private GUITexture lvlLoad;


    /// <summary>
    /// Large square image at z 2.5, drawn in front of heads and locks but behind both loading
    /// overlays, anchored at the right edge and reaching below the bottom of the screen.
    /// </summary>
    private GUITexture title;

    /// <summary>
    /// Head textures grouped by how many values they cover: the word after Save is the saved value
    /// it stands for, and the leading word is the top value of that set. Levels 1 to 12 use the
    /// three set; 13 to 17, 19, 20 and 22 to 24 the five set; 18 the four set; 21 the six set.
    /// </summary>
    public Texture threeSaveZero;
    public Texture threeSaveOne;
    public Texture threeSaveTwo;
    public Texture threeSaveThree;

    public Texture fourSaveZero;
    public Texture fourSaveOne;
    public Texture fourSaveTwo;
    public Texture fourSaveThree;
    public Texture fourSaveFour;

    public Texture fiveSaveZero;
    public Texture fiveSaveOne;
    public Texture fiveSaveTwo;
    public Texture fiveSaveThree;
    public Texture fiveSaveFour;
    public Texture fiveSaveFive;

    public Texture sixSaveZero;
    public Texture sixSaveOne;
    public Texture sixSaveTwo;
    public Texture sixSaveThree;
    public Texture sixSaveFour;
    public Texture sixSaveFive;
    public Texture sixSaveSix;

    /// <summary>
    /// Full-screen image at z 3, disabled at the end of Start's layout and enabled by Loading, with
    /// lvlLoad drawn in front of it.
    /// </summary>
    private GUITexture blackout;
    /// <summary>
    /// Top slot of the seventh column; a tap plays forwardS and loads the Comic scene with no
    /// saved-value check.
    /// </summary>
    private GUITexture videoButton;
    /// <summary>
    /// One button square placed 5 pixels in from the bottom-left corner; a tap plays backS and
    /// loads AreaSelect.
    /// </summary>
    private GUITexture backButton;

    /// <summary>
    /// Parent of every GUITexture this script drives, assigned in the Inspector; only its direct
    /// children are scanned, so each tagged piece must sit exactly one level below it.
    /// </summary>
    public Transform guiObj;
    /// <summary>
    /// Receives each child in turn during Start's scan and is read only inside that loop.
    /// </summary>
    private Transform[] temp;
    /// <summary>
    /// Side of one level button in whole pixels, a ninth of the screen width after integer
    /// division, e.g. 1280 / 9 = 142. Every rect below is built from it, so sizes and columns scale
    /// with width only; screen height only anchors the rows to the top.
    /// </summary>
    private int lvlImageSize;
    /// <summary>
    /// Height of the bonus button and its overlay: three button sides plus 20 pixels, e.g. 3 × 142
    /// + 20 = 446, which spans three rows and the two 10-pixel gaps between them.
    /// </summary>
    private int bonusHeight;

    /// <summary>
    /// Sums of the saved values of levels 1-6, 7-12, 13-18 and 19-24, computed once in Start and
    /// compared with fixed targets in both Start and Update.
    /// </summary>
    private int bonus1;
    private int bonus2;
    private int bonus3;
    private int bonus4;

    /// <summary>
    /// Object tagged audio, found in Start; Loading sets two flags on its MusicSFX component.
    /// </summary>
    private GameObject audioMus;
    /// <summary>
    /// Public, but Start overwrites both with tag lookups for ForwardS and BackS, so Inspector
    /// values do not survive; their AudioSources give the tap sounds.
    /// </summary>
    public GameObject forwardS;
    public GameObject backS;

    /// <summary>
    /// Runs once when the scene starts, in a fixed order: tag lookups and bonus sums, the child
    /// scan that fills every field, z layering, pixel layout, hiding the two loading overlays, then
    /// the unlock chain. Layout must follow the scan because it reads the fields it fills. The
    /// unlock chain only toggles enabled flags and textures, so it never disturbs the layout, and
    /// it reads saved values without writing any.
    /// </summary>
    public void Start()
    {
        // FindGameObjectWithTag returns null when no active object carries the tag; these three
        // objects must be in the scene or the first sound play or music flag write later throws.
        backS = GameObject.FindGameObjectWithTag("BackS");
        forwardS = GameObject.FindGameObjectWithTag("ForwardS");
        audioMus = GameObject.FindGameObjectWithTag("audio");

        // PlayerPrefs.GetInt returns 0 for a key never saved, so on a fresh install all four sums
        // are 0. The sums are cached here and Update never recomputes them, so a saved value
        // changed while this scene is open does not reach the bonus check until the scene starts
        // again.
        bonus1 = PlayerPrefs.GetInt("A1Lvl1") + PlayerPrefs.GetInt("A1Lvl2") + PlayerPrefs.GetInt("A1Lvl3") + PlayerPrefs.GetInt("A1Lvl4") + PlayerPrefs.GetInt("A1Lvl5") + PlayerPrefs.GetInt("A1Lvl6");
        bonus2 = PlayerPrefs.GetInt("A1Lvl7") + PlayerPrefs.GetInt("A1Lvl8") + PlayerPrefs.GetInt("A1Lvl9") + PlayerPrefs.GetInt("A1Lvl10") + PlayerPrefs.GetInt("A1Lvl11") + PlayerPrefs.GetInt("A1Lvl12");
        bonus3 = PlayerPrefs.GetInt("A1Lvl13") + PlayerPrefs.GetInt("A1Lvl14") + PlayerPrefs.GetInt("A1Lvl15") + PlayerPrefs.GetInt("A1Lvl16") + PlayerPrefs.GetInt("A1Lvl17") + PlayerPrefs.GetInt("A1Lvl18");
        bonus4 = PlayerPrefs.GetInt("A1Lvl19") + PlayerPrefs.GetInt("A1Lvl20") + PlayerPrefs.GetInt("A1Lvl21") + PlayerPrefs.GetInt("A1Lvl22") + PlayerPrefs.GetInt("A1Lvl23") + PlayerPrefs.GetInt("A1Lvl24");

        int count;
        // GetChildCount counts direct children only; grandchildren of guiObj are never looked at.
        count = guiObj.GetChildCount();
        temp = new Transform[count];
        for(int i=0; i < count; ++i)
        {
            temp[i] = guiObj.GetChild(i);
            // Tags are compared exactly, in this order. A child whose tag is not listed is
            // skipped, a later child with a repeated tag overwrites the earlier match, and a child
            // with no GUITexture stores null. Some tags do not follow the field names: xyMax,
            // xyMin, guiPlay and guiSurvival fill tnt1 to tnt4, Player fills lvlLoad and Respawn
            // fills title.
            if(temp[i].tag == "lvl1")
                guiLvl1 = temp[i].GetComponent(typeof(GUITexture)) as GUITexture;
            else if(temp[i].tag == "lvl2")
                guiLvl2 = temp[i].GetComponent(typeof(GUITexture)) as GUITexture;
            else if(temp[i].tag == "lvl3")
                guiLvl3 = temp[i].GetComponent(typeof(GUITexture)) as GUITexture;
            else if(temp[i].tag == "lvl4")
                guiLvl4 = temp[i].GetComponent(typeof(GUITexture)) as GUITexture;
            else if(temp[i].tag == "lvl5")
                guiLvl5 = temp[i].GetComponent(typeof(GUITexture)) as GUITexture;
            else if(temp[i].tag == "lvl6")
                guiLvl6 = temp[i].GetComponent(typeof(GUITexture)) as GUITexture;
            else if(temp[i].tag == "lvl7")
                guiLvl7 = temp[i].GetComponent(typeof(GUITexture)) as GUITexture;
            else if(temp[i].tag == "lvl8")
                guiLvl8 = temp[i].GetComponent(typeof(GUITexture)) as GUITexture;
            else if(temp[i].tag == "lvl9")
                guiLvl9 = temp[i].GetComponent(typeof(GUITexture)) as GUITexture;
            else if(temp[i].tag == "lvl10")
                guiLvl10 = temp[i].GetComponent(typeof(GUITexture)) as GUITexture;
            else if(temp[i].tag == "lvl11")
                guiLvl11 = temp[i].GetComponent(typeof(GUITexture)) as GUITexture;
            else if(temp[i].tag == "lvl12")
                guiLvl12 = temp[i].GetComponent(typeof(GUITexture)) as GUITexture;
            else if(temp[i].tag == "lvl13")
                guiLvl13 = temp[i].GetComponent(typeof(GUITexture)) as GUITexture;
            else if(temp[i].tag == "lvl14")
                guiLvl14 = temp[i].GetComponent(typeof(GUITexture)) as GUITexture;
            else if(temp[i].tag == "lvl15")
                guiLvl15 = temp[i].GetComponent(typeof(GUITexture)) as GUITexture;
            else if(temp[i].tag == "lvl16")
                guiLvl16 = temp[i].GetComponent(typeof(GUITexture)) as GUITexture;
            else if(temp[i].tag == "lvl17")
                guiLvl17 = temp[i].GetComponent(typeof(GUITexture)) as GUITexture;
            else if(temp[i].tag == "lvl18")
                guiLvl18 = temp[i].GetComponent(typeof(GUITexture)) as GUITexture;
            else if(temp[i].tag == "lvl19")
                guiLvl19 = temp[i].GetComponent(typeof(GUITexture)) as GUITexture;
            else if(temp[i].tag == "lvl20")
                guiLvl20 = temp[i].GetComponent(typeof(GUITexture)) as GUITexture;
            else if(temp[i].tag == "lvl21")
                guiLvl21 = temp[i].GetComponent(typeof(GUITexture)) as GUITexture;
            else if(temp[i].tag == "lvl22")
                guiLvl22 = temp[i].GetComponent(typeof(GUITexture)) as GUITexture;
            else if(temp[i].tag == "lvl23")
                guiLvl23 = temp[i].GetComponent(typeof(GUITexture)) as GUITexture;
            else if(temp[i].tag == "lvl24")
                guiLvl24 = temp[i].GetComponent(typeof(GUITexture)) as GUITexture;
            else if(temp[i].tag == "bonus")
                bonusButton = temp[i].GetComponent(typeof(GUITexture)) as GUITexture;

            else if(temp[i].tag == "video")
                videoButton = temp[i].GetComponent(typeof(GUITexture)) as GUITexture;
            else if(temp[i].tag == "back")
                backButton = temp[i].GetComponent(typeof(GUITexture)) as GUITexture;
            else if(temp[i].tag == "glvl2")
                gguiLvl2 = temp[i].GetComponent(typeof(GUITexture)) as GUITexture;
            else if(temp[i].tag == "glvl3")
                gguiLvl3 = temp[i].GetComponent(typeof(GUITexture)) as GUITexture;
            else if(temp[i].tag == "glvl4")
                gguiLvl4 = temp[i].GetComponent(typeof(GUITexture)) as GUITexture;
            else if(temp[i].tag == "glvl5")
                gguiLvl5 = temp[i].GetComponent(typeof(GUITexture)) as GUITexture;
            else if(temp[i].tag == "glvl6")
                gguiLvl6 = temp[i].GetComponent(typeof(GUITexture)) as GUITexture;
            else if(temp[i].tag == "glvl7")
                gguiLvl7 = temp[i].GetComponent(typeof(GUITexture)) as GUITexture;
            else if(temp[i].tag == "glvl8")
                gguiLvl8 = temp[i].GetComponent(typeof(GUITexture)) as GUITexture;
            else if(temp[i].tag == "glvl9")
                gguiLvl9 = temp[i].GetComponent(typeof(GUITexture)) as GUITexture;
            else if(temp[i].tag == "glvl10")
                gguiLvl10 = temp[i].GetComponent(typeof(GUITexture)) as GUITexture;
            else if(temp[i].tag == "glvl11")
                gguiLvl11 = temp[i].GetComponent(typeof(GUITexture)) as GUITexture;
            else if(temp[i].tag == "glvl12")
                gguiLvl12 = temp[i].GetComponent(typeof(GUITexture)) as GUITexture;
            else if(temp[i].tag == "glvl13")
                gguiLvl13 = temp[i].GetComponent(typeof(GUITexture)) as GUITexture;
            else if(temp[i].tag == "glvl14")
                gguiLvl14 = temp[i].GetComponent(typeof(GUITexture)) as GUITexture;
            else if(temp[i].tag == "glvl15")
                gguiLvl15 = temp[i].GetComponent(typeof(GUITexture)) as GUITexture;
            else if(temp[i].tag == "glvl16")
                gguiLvl16 = temp[i].GetComponent(typeof(GUITexture)) as GUITexture;
            else if(temp[i].tag == "glvl17")
                gguiLvl17 = temp[i].GetComponent(typeof(GUITexture)) as GUITexture;
            else if(temp[i].tag == "glvl18")
                gguiLvl18 = temp[i].GetComponent(typeof(GUITexture)) as GUITexture;
            else if(temp[i].tag == "glvl19")
                gguiLvl19 = temp[i].GetComponent(typeof(GUITexture)) as GUITexture;
            else if(temp[i].tag == "glvl20")
                gguiLvl20 = temp[i].GetComponent(typeof(GUITexture)) as GUITexture;
            else if(temp[i].tag == "glvl21")
                gguiLvl21 = temp[i].GetComponent(typeof(GUITexture)) as GUITexture;
            else if(temp[i].tag == "glvl22")
                gguiLvl22 = temp[i].GetComponent(typeof(GUITexture)) as GUITexture;
            else if(temp[i].tag == "glvl23")
                gguiLvl23 = temp[i].GetComponent(typeof(GUITexture)) as GUITexture;
            else if(temp[i].tag == "glvl24")
                gguiLvl24 = temp[i].GetComponent(typeof(GUITexture)) as GUITexture;
            else if(temp[i].tag == "gbonus")
                gbonus = temp[i].GetComponent(typeof(GUITexture)) as GUITexture;

            else if(temp[i].tag == "lock2")
                lock2 = temp[i].GetComponent(typeof(GUITexture)) as GUITexture;
            else if(temp[i].tag == "lock3")
                lock3 = temp[i].GetComponent(typeof(GUITexture)) as GUITexture;
            else if(temp[i].tag == "lock4")
                lock4 = temp[i].GetComponent(typeof(GUITexture)) as GUITexture;
            else if(temp[i].tag == "lock5")
                lock5 = temp[i].GetComponent(typeof(GUITexture)) as GUITexture;
            else if(temp[i].tag == "lock6")
                lock6 = temp[i].GetComponent(typeof(GUITexture)) as GUITexture;
            else if(temp[i].tag == "lock7")
                lock7 = temp[i].GetComponent(typeof(GUITexture)) as GUITexture;
            else if(temp[i].tag == "lock8")
                lock8 = temp[i].GetComponent(typeof(GUITexture)) as GUITexture;
            else if(temp[i].tag == "lock9")
                lock9 = temp[i].GetComponent(typeof(GUITexture)) as GUITexture;
            else if(temp[i].tag == "lock10")
                lock10 = temp[i].GetComponent(typeof(GUITexture)) as GUITexture;
            else if(temp[i].tag == "lock11")
                lock11 = temp[i].GetComponent(typeof(GUITexture)) as GUITexture;
            else if(temp[i].tag == "lock12")
                lock12 = temp[i].GetComponent(typeof(GUITexture)) as GUITexture;
            else if(temp[i].tag == "lock13")
                lock13 = temp[i].GetComponent(typeof(GUITexture)) as GUITexture;
            else if(temp[i].tag == "lock14")
                lock14 = temp[i].GetComponent(typeof(GUITexture)) as GUITexture;
            else if(temp[i].tag == "lock15")
                lock15 = temp[i].GetComponent(typeof(GUITexture)) as GUITexture;
            else if(temp[i].tag == "lock16")
                lock16 = temp[i].GetComponent(typeof(GUITexture)) as GUITexture;
            else if(temp[i].tag == "lock17")
                lock17 = temp[i].GetComponent(typeof(GUITexture)) as GUITexture;
            else if(temp[i].tag == "lock18")
                lock18 = temp[i].GetComponent(typeof(GUITexture)) as GUITexture;
            else if(temp[i].tag == "lock19")
                lock19 = temp[i].GetComponent(typeof(GUITexture)) as GUITexture;
            else if(temp[i].tag == "lock20")
                lock20 = temp[i].GetComponent(typeof(GUITexture)) as GUITexture;
            else if(temp[i].tag == "lock21")
                lock21 = temp[i].GetComponent(typeof(GUITexture)) as GUITexture;
            else if(temp[i].tag == "lock22")
                lock22 = temp[i].GetComponent(typeof(GUITexture)) as GUITexture;
            else if(temp[i].tag == "lock23")
                lock23 = temp[i].GetComponent(typeof(GUITexture)) as GUITexture;
            else if(temp[i].tag == "lock24")
                lock24 = temp[i].GetComponent(typeof(GUITexture)) as GUITexture;
            else if(temp[i].tag == "lockb")
                lockb = temp[i].GetComponent(typeof(GUITexture)) as GUITexture;

            else if(temp[i].tag == "head1")
                head1 = temp[i].GetComponent(typeof(GUITexture)) as GUITexture;
            else if(temp[i].tag == "head2")
                head2 = temp[i].GetComponent(typeof(GUITexture)) as GUITexture;
            else if(temp[i].tag == "head3")
                head3 = temp[i].GetComponent(typeof(GUITexture)) as GUITexture;
            else if(temp[i].tag == "head4")
                head4 = temp[i].GetComponent(typeof(GUITexture)) as GUITexture;
            else if(temp[i].tag == "head5")
                head5 = temp[i].GetComponent(typeof(GUITexture)) as GUITexture;
            else if(temp[i].tag == "head6")
                head6 = temp[i].GetComponent(typeof(GUITexture)) as GUITexture;
            else if(temp[i].tag == "head7")
                head7 = temp[i].GetComponent(typeof(GUITexture)) as GUITexture;
            else if(temp[i].tag == "head8")
                head8 = temp[i].GetComponent(typeof(GUITexture)) as GUITexture;
            else if(temp[i].tag == "head9")
                head9 = temp[i].GetComponent(typeof(GUITexture)) as GUITexture;
            else if(temp[i].tag == "head10")
                head10 = temp[i].GetComponent(typeof(GUITexture)) as GUITexture;
            else if(temp[i].tag == "head11")
                head11 = temp[i].GetComponent(typeof(GUITexture)) as GUITexture;
            else if(temp[i].tag == "head12")
                head12 = temp[i].GetComponent(typeof(GUITexture)) as GUITexture;
            else if(temp[i].tag == "head13")
                head13 = temp[i].GetComponent(typeof(GUITexture)) as GUITexture;
            else if(temp[i].tag == "head14")
                head14 = temp[i].GetComponent(typeof(GUITexture)) as GUITexture;
            else if(temp[i].tag == "head15")
                head15 = temp[i].GetComponent(typeof(GUITexture)) as GUITexture;
            else if(temp[i].tag == "head16")
                head16 = temp[i].GetComponent(typeof(GUITexture)) as GUITexture;
            else if(temp[i].tag == "head17")
                head17 = temp[i].GetComponent(typeof(GUITexture)) as GUITexture;
            else if(temp[i].tag == "head18")
                head18 = temp[i].GetComponent(typeof(GUITexture)) as GUITexture;
            else if(temp[i].tag == "head19")
                head19 = temp[i].GetComponent(typeof(GUITexture)) as GUITexture;
            else if(temp[i].tag == "head20")
                head20 = temp[i].GetComponent(typeof(GUITexture)) as GUITexture;
            else if(temp[i].tag == "head21")
                head21 = temp[i].GetComponent(typeof(GUITexture)) as GUITexture;
            else if(temp[i].tag == "head22")
                head22 = temp[i].GetComponent(typeof(GUITexture)) as GUITexture;
            else if(temp[i].tag == "head23")
                head23 = temp[i].GetComponent(typeof(GUITexture)) as GUITexture;
            else if(temp[i].tag == "head24")
                head24 = temp[i].GetComponent(typeof(GUITexture)) as GUITexture;


            else if(temp[i].tag == "Player")
                lvlLoad = temp[i].GetComponent(typeof(GUITexture)) as GUITexture;
            else if(temp[i].tag == "blackout")
                blackout = temp[i].GetComponent(typeof(GUITexture)) as GUITexture;

            else if(temp[i].tag == "xyMax")
                tnt1 = temp[i].GetComponent(typeof(GUITexture)) as GUITexture;
            else if(temp[i].tag == "xyMin")
                tnt2 = temp[i].GetComponent(typeof(GUITexture)) as GUITexture;
            else if(temp[i].tag == "guiPlay")
                tnt3 = temp[i].GetComponent(typeof(GUITexture)) as GUITexture;
            else if(temp[i].tag == "guiSurvival")
                tnt4 = temp[i].GetComponent(typeof(GUITexture)) as GUITexture;


            else if(temp[i].tag == "Respawn")
                title = temp[i].GetComponent(typeof(GUITexture)) as GUITexture;
        }

        // Integer division: 900 / 9 = 100 and 910 / 9 = 101. The worked numbers below use a
        // 900-pixel-wide screen, so a side of 100, and a screen height H.
        lvlImageSize = Screen.width / 9;
        // E.g. 3 × 100 + 20 = 320 for a 900-pixel-wide screen.
        bonusHeight = (lvlImageSize*3)+20;

        // Locate all GUITextures behind those with the screen
        guiLvl1.transform.position = Vector3.zero;
        // Zero scale is what makes pixelInset act as a plain pixel rectangle, and the zero x and y
        // put its origin at the screen's bottom-left corner; every rect below assumes both. The z
        // of each group sets its draw layer, higher in front: buttons 0, gray overlays 1, locks,
        // tnt icons and heads 2, title 2.5, blackout 3, lvlLoad 3.5.
        guiLvl1.transform.localScale = Vector3.zero;
        guiLvl2.transform.position = Vector3.zero;
        guiLvl2.transform.localScale = Vector3.zero;
        guiLvl3.transform.position = Vector3.zero;
        guiLvl3.transform.localScale = Vector3.zero;
        guiLvl4.transform.position = Vector3.zero;
        guiLvl4.transform.localScale = Vector3.zero;
        guiLvl5.transform.position = Vector3.zero;
        guiLvl5.transform.localScale = Vector3.zero;
        guiLvl6.transform.position = Vector3.zero;
        guiLvl6.transform.localScale = Vector3.zero;
        guiLvl7.transform.position = Vector3.zero;
        guiLvl7.transform.localScale = Vector3.zero;
        guiLvl8.transform.position = Vector3.zero;
        guiLvl8.transform.localScale = Vector3.zero;
        guiLvl9.transform.position = Vector3.zero;
        guiLvl9.transform.localScale = Vector3.zero;
        guiLvl10.transform.position = Vector3.zero;
        guiLvl10.transform.localScale = Vector3.zero;
        guiLvl11.transform.position = Vector3.zero;
        guiLvl11.transform.localScale = Vector3.zero;
        guiLvl12.transform.position = Vector3.zero;
        guiLvl12.transform.localScale = Vector3.zero;
        guiLvl13.transform.position = Vector3.zero;
        guiLvl13.transform.localScale = Vector3.zero;
        guiLvl14.transform.position = Vector3.zero;
        guiLvl14.transform.localScale = Vector3.zero;
        guiLvl15.transform.position = Vector3.zero;
        guiLvl15.transform.localScale = Vector3.zero;
        guiLvl16.transform.position = Vector3.zero;
        guiLvl16.transform.localScale = Vector3.zero;
        guiLvl17.transform.position = Vector3.zero;
        guiLvl17.transform.localScale = Vector3.zero;
        guiLvl18.transform.position = Vector3.zero;
        guiLvl18.transform.localScale = Vector3.zero;
        guiLvl19.transform.position = Vector3.zero;
        guiLvl19.transform.localScale = Vector3.zero;
        guiLvl20.transform.position = Vector3.zero;
        guiLvl20.transform.localScale = Vector3.zero;
        guiLvl21.transform.position = Vector3.zero;
        guiLvl21.transform.localScale = Vector3.zero;
        guiLvl22.transform.position = Vector3.zero;
        guiLvl22.transform.localScale = Vector3.zero;
        guiLvl23.transform.position = Vector3.zero;
        guiLvl23.transform.localScale = Vector3.zero;
        guiLvl24.transform.position = Vector3.zero;
        guiLvl24.transform.localScale = Vector3.zero;
        // The bonus, video and back buttons share the button layer at z 0, which lets the bonus
        // overlay and lockb draw over the bonus button.
        bonusButton.transform.position = Vector3.zero;
        bonusButton.transform.localScale = Vector3.zero;
        videoButton.transform.position = Vector3.zero;
        videoButton.transform.localScale = Vector3.zero;
        backButton.transform.position = Vector3.zero;
        backButton.transform.localScale = Vector3.zero;

        // z 1 puts each gray overlay directly in front of its button and behind locks and heads.
        gguiLvl2.transform.position = new Vector3(0,0,1);
        gguiLvl2.transform.localScale = Vector3.zero;
        gguiLvl3.transform.position = new Vector3(0,0,1);
        gguiLvl3.transform.localScale = Vector3.zero;
        gguiLvl4.transform.position = new Vector3(0,0,1);
        gguiLvl4.transform.localScale = Vector3.zero;
        gguiLvl5.transform.position = new Vector3(0,0,1);
        gguiLvl5.transform.localScale = Vector3.zero;
        gguiLvl6.transform.position = new Vector3(0,0,1);
        gguiLvl6.transform.localScale = Vector3.zero;
        gguiLvl7.transform.position = new Vector3(0,0,1);
        gguiLvl7.transform.localScale = Vector3.zero;
        gguiLvl8.transform.position = new Vector3(0,0,1);
        gguiLvl8.transform.localScale = Vector3.zero;
        gguiLvl9.transform.position = new Vector3(0,0,1);
        gguiLvl9.transform.localScale = Vector3.zero;
        gguiLvl10.transform.position = new Vector3(0,0,1);
        gguiLvl10.transform.localScale = Vector3.zero;
        gguiLvl11.transform.position = new Vector3(0,0,1);
        gguiLvl11.transform.localScale = Vector3.zero;
        gguiLvl12.transform.position = new Vector3(0,0,1);
        gguiLvl12.transform.localScale = Vector3.zero;
        gguiLvl13.transform.position = new Vector3(0,0,1);
        gguiLvl13.transform.localScale = Vector3.zero;
        gguiLvl14.transform.position = new Vector3(0,0,1);
        gguiLvl14.transform.localScale = Vector3.zero;
        gguiLvl15.transform.position = new Vector3(0,0,1);
        gguiLvl15.transform.localScale = Vector3.zero;
        gguiLvl16.transform.position = new Vector3(0,0,1);
        gguiLvl16.transform.localScale = Vector3.zero;
        gguiLvl17.transform.position = new Vector3(0,0,1);
        gguiLvl17.transform.localScale = Vector3.zero;
        gguiLvl18.transform.position = new Vector3(0,0,1);
        gguiLvl18.transform.localScale = Vector3.zero;
        gguiLvl19.transform.position = new Vector3(0,0,1);
        gguiLvl19.transform.localScale = Vector3.zero;
        gguiLvl20.transform.position = new Vector3(0,0,1);
        gguiLvl20.transform.localScale = Vector3.zero;
        gguiLvl21.transform.position = new Vector3(0,0,1);
        gguiLvl21.transform.localScale = Vector3.zero;
        gguiLvl22.transform.position = new Vector3(0,0,1);
        gguiLvl22.transform.localScale = Vector3.zero;
        gguiLvl23.transform.position = new Vector3(0,0,1);
        gguiLvl23.transform.localScale = Vector3.zero;
        gguiLvl24.transform.position = new Vector3(0,0,1);
        gguiLvl24.transform.localScale = Vector3.zero;
        gbonus.transform.position = new Vector3(0,0,1);
        gbonus.transform.localScale = Vector3.zero;

        // Locks, tnt icons and heads all share z 2, in front of both buttons and overlays.
        lock2.transform.position = new Vector3(0,0,2);
        lock2.transform.localScale = Vector3.zero;
        lock3.transform.position = new Vector3(0,0,2);
        lock3.transform.localScale = Vector3.zero;
        lock4.transform.position = new Vector3(0,0,2);
        lock4.transform.localScale = Vector3.zero;
        lock5.transform.position = new Vector3(0,0,2);
        lock5.transform.localScale = Vector3.zero;
        lock6.transform.position = new Vector3(0,0,2);
        lock6.transform.localScale = Vector3.zero;
        lock7.transform.position = new Vector3(0,0,2);
        lock7.transform.localScale = Vector3.zero;
        lock8.transform.position = new Vector3(0,0,2);
        lock8.transform.localScale = Vector3.zero;
        lock9.transform.position = new Vector3(0,0,2);
        lock9.transform.localScale = Vector3.zero;
        lock10.transform.position = new Vector3(0,0,2);
        lock10.transform.localScale = Vector3.zero;
        lock11.transform.position = new Vector3(0,0,2);
        lock11.transform.localScale = Vector3.zero;
        lock12.transform.position = new Vector3(0,0,2);
        lock12.transform.localScale = Vector3.zero;
        lock13.transform.position = new Vector3(0,0,2);
        lock13.transform.localScale = Vector3.zero;
        lock14.transform.position = new Vector3(0,0,2);
        lock14.transform.localScale = Vector3.zero;
        lock15.transform.position = new Vector3(0,0,2);
        lock15.transform.localScale = Vector3.zero;
        lock16.transform.position = new Vector3(0,0,2);
        lock16.transform.localScale = Vector3.zero;
        lock17.transform.position = new Vector3(0,0,2);
        lock17.transform.localScale = Vector3.zero;
        lock18.transform.position = new Vector3(0,0,2);
        lock18.transform.localScale = Vector3.zero;
        lock19.transform.position = new Vector3(0,0,2);
        lock19.transform.localScale = Vector3.zero;
        lock20.transform.position = new Vector3(0,0,2);
        lock20.transform.localScale = Vector3.zero;
        lock21.transform.position = new Vector3(0,0,2);
        lock21.transform.localScale = Vector3.zero;
        lock22.transform.position = new Vector3(0,0,2);
        lock22.transform.localScale = Vector3.zero;
        lock23.transform.position = new Vector3(0,0,2);
        lock23.transform.localScale = Vector3.zero;
        lock24.transform.position = new Vector3(0,0,2);
        lock24.transform.localScale = Vector3.zero;
        lockb.transform.position = new Vector3(0,0,2);
        lockb.transform.localScale = Vector3.zero;

        tnt1.transform.position = new Vector3(0,0,2);
        tnt1.transform.localScale = Vector3.zero;
        tnt2.transform.position = new Vector3(0,0,2);
        tnt2.transform.localScale = Vector3.zero;
        tnt3.transform.position = new Vector3(0,0,2);
        tnt3.transform.localScale = Vector3.zero;
        tnt4.transform.position = new Vector3(0,0,2);
        tnt4.transform.localScale = Vector3.zero;

        head1.transform.position = new Vector3(0,0,2);
        head1.transform.localScale = Vector3.zero;
        head2.transform.position = new Vector3(0,0,2);
        head2.transform.localScale = Vector3.zero;
        head3.transform.position = new Vector3(0,0,2);
        head3.transform.localScale = Vector3.zero;
        head4.transform.position = new Vector3(0,0,2);
        head4.transform.localScale = Vector3.zero;
        head5.transform.position = new Vector3(0,0,2);
        head5.transform.localScale = Vector3.zero;
        head6.transform.position = new Vector3(0,0,2);
        head6.transform.localScale = Vector3.zero;
        head7.transform.position = new Vector3(0,0,2);
        head7.transform.localScale = Vector3.zero;
        head8.transform.position = new Vector3(0,0,2);
        head8.transform.localScale = Vector3.zero;
        head9.transform.position = new Vector3(0,0,2);
        head9.transform.localScale = Vector3.zero;
        head10.transform.position = new Vector3(0,0,2);
        head10.transform.localScale = Vector3.zero;
        head11.transform.position = new Vector3(0,0,2);
        head11.transform.localScale = Vector3.zero;
        head12.transform.position = new Vector3(0,0,2);
        head12.transform.localScale = Vector3.zero;
        head13.transform.position = new Vector3(0,0,2);
        head13.transform.localScale = Vector3.zero;
        head14.transform.position = new Vector3(0,0,2);
        head14.transform.localScale = Vector3.zero;
        head15.transform.position = new Vector3(0,0,2);
        head15.transform.localScale = Vector3.zero;
        head16.transform.position = new Vector3(0,0,2);
        head16.transform.localScale = Vector3.zero;
        head17.transform.position = new Vector3(0,0,2);
        head17.transform.localScale = Vector3.zero;
        head18.transform.position = new Vector3(0,0,2);
        head18.transform.localScale = Vector3.zero;
        head19.transform.position = new Vector3(0,0,2);
        head19.transform.localScale = Vector3.zero;
        head20.transform.position = new Vector3(0,0,2);
        head20.transform.localScale = Vector3.zero;
        head21.transform.position = new Vector3(0,0,2);
        head21.transform.localScale = Vector3.zero;
        head22.transform.position = new Vector3(0,0,2);
        head22.transform.localScale = Vector3.zero;
        head23.transform.position = new Vector3(0,0,2);
        head23.transform.localScale = Vector3.zero;
        head24.transform.position = new Vector3(0,0,2);
        head24.transform.localScale = Vector3.zero;

        // z 3 puts blackout in front of every grid piece and the title.
        blackout.transform.position = new Vector3(0,0,3);
        blackout.transform.localScale = Vector3.zero;

        // z 3.5 draws lvlLoad in front of blackout when both are enabled.
        lvlLoad.transform.position = new Vector3(0,0,3.5f);
        lvlLoad.transform.localScale = Vector3.zero;

        // z 2.5 puts the title over heads and locks where they overlap, but under both loading
        // overlays.
        title.transform.position = new Vector3(0,0,2.5f);
        title.transform.localScale = Vector3.zero;


        //***************LEVEL IMAGES, FIRST COLUMN
        guiLvl1.pixelInset = new Rect(30,
                                        Screen.height - (lvlImageSize + 10),
                                        lvlImageSize,
                                        lvlImageSize);
        // Columns step by one side plus 10 pixels from a 30-pixel margin: x = 30 + c × (side + 10)
        // for c from 0 to 5. With side 100 the x values are 30, 140, 250, 360, 470 and 580, and
        // row one's y is H − 110, leaving 10 pixels above the top of each button.
        guiLvl2.pixelInset = new Rect(40 + lvlImageSize,
                                        Screen.height - (lvlImageSize + 10),
                                        lvlImageSize,
                                        lvlImageSize);
        // Third column: 50 + 2 × 100 = 250, so it spans 250 to 350 with side 100.
        guiLvl3.pixelInset = new Rect(50 + (2*lvlImageSize),
                                        Screen.height - (lvlImageSize + 10),
                                        lvlImageSize,
                                        lvlImageSize);
        // Fourth column: 60 + 3 × 100 = 360, spanning 360 to 460.
        guiLvl4.pixelInset = new Rect(60 + (3*lvlImageSize),
                                        Screen.height - (lvlImageSize + 10),
                                        lvlImageSize,
                                        lvlImageSize);
        // Fifth column: 70 + 4 × 100 = 470, spanning 470 to 570.
        guiLvl5.pixelInset = new Rect(70 + (4*lvlImageSize),
                                        Screen.height - (lvlImageSize + 10),
                                        lvlImageSize,
                                        lvlImageSize);
        // Sixth column: 80 + 5 × 100 = 580, spanning 580 to 680.
        guiLvl6.pixelInset = new Rect(80 + (5*lvlImageSize),
                                        Screen.height - (lvlImageSize + 10),
                                        lvlImageSize,
                                        lvlImageSize);
        //*****************


        //***************LEVEL IMAGES, SECOND COLUMN
        guiLvl7.pixelInset = new Rect(30,
                                        Screen.height - ((2*lvlImageSize) + 20),
                                        lvlImageSize,
                                        lvlImageSize);
        // Row two drops by another side plus 10: y = H − (2 × side + 20), i.e. H − 220 with side
        // 100. In general row r, counted from 1 at the top, has y = H − r × (side + 10).
        guiLvl8.pixelInset = new Rect(40 + lvlImageSize,
                                        Screen.height - ((2*lvlImageSize) + 20),
                                        lvlImageSize,
                                        lvlImageSize);
        guiLvl9.pixelInset = new Rect(50 + (2*lvlImageSize),
                                        Screen.height - ((2*lvlImageSize) + 20),
                                        lvlImageSize,
                                        lvlImageSize);
        guiLvl10.pixelInset = new Rect(60 + (3*lvlImageSize),
                                        Screen.height - ((2*lvlImageSize) + 20),
                                        lvlImageSize,
                                        lvlImageSize);
        guiLvl11.pixelInset = new Rect(70 + (4*lvlImageSize),
                                        Screen.height - ((2*lvlImageSize) + 20),
                                        lvlImageSize,
                                        lvlImageSize);
        guiLvl12.pixelInset = new Rect(80 + (5*lvlImageSize),
                                        Screen.height - ((2*lvlImageSize) + 20),
                                        lvlImageSize,
                                        lvlImageSize);
        //*****************


        //***************LEVEL IMAGES, THIRD COLUMN
        guiLvl13.pixelInset = new Rect(30,
                                        Screen.height - ((3*lvlImageSize) + 30),
                                        lvlImageSize,
                                        lvlImageSize);
        // Row three at H − 330 with side 100, spanning up to H − 230.
        guiLvl14.pixelInset = new Rect(40 + lvlImageSize,
                                        Screen.height - ((3*lvlImageSize) + 30),
                                        lvlImageSize,
                                        lvlImageSize);
        guiLvl15.pixelInset = new Rect(50 + (2*lvlImageSize),
                                        Screen.height - ((3*lvlImageSize) + 30),
                                        lvlImageSize,
                                        lvlImageSize);
        guiLvl16.pixelInset = new Rect(60 + (3*lvlImageSize),
                                        Screen.height - ((3*lvlImageSize) + 30),
                                        lvlImageSize,
                                        lvlImageSize);
        guiLvl17.pixelInset = new Rect(70 + (4*lvlImageSize),
                                        Screen.height - ((3*lvlImageSize) + 30),
                                        lvlImageSize,
                                        lvlImageSize);
        guiLvl18.pixelInset = new Rect(80 + (5*lvlImageSize),
                                        Screen.height - ((3*lvlImageSize) + 30),
                                        lvlImageSize,
                                        lvlImageSize);
        //*****************


        //***************LEVEL IMAGES, FOURTH COLUMN
        guiLvl19.pixelInset = new Rect(30,
                                        Screen.height - ((4*lvlImageSize) + 40),
                                        lvlImageSize,
                                        lvlImageSize);
        // Row four at H − 440 with side 100. When the screen is shorter than 4 × side + 40 pixels
        // this y is negative and the row draws partly below the bottom edge.
        guiLvl20.pixelInset = new Rect(40 + lvlImageSize,
                                        Screen.height - ((4*lvlImageSize) + 40),
                                        lvlImageSize,
                                        lvlImageSize);
        guiLvl21.pixelInset = new Rect(50 + (2*lvlImageSize),
                                        Screen.height - ((4*lvlImageSize) + 40),
                                        lvlImageSize,
                                        lvlImageSize);
        guiLvl22.pixelInset = new Rect(60 + (3*lvlImageSize),
                                        Screen.height - ((4*lvlImageSize) + 40),
                                        lvlImageSize,
                                        lvlImageSize);
        guiLvl23.pixelInset = new Rect(70 + (4*lvlImageSize),
                                        Screen.height - ((4*lvlImageSize) + 40),
                                        lvlImageSize,
                                        lvlImageSize);
        guiLvl24.pixelInset = new Rect(80 + (5*lvlImageSize),
                                        Screen.height - ((4*lvlImageSize) + 40),
                                        lvlImageSize,
                                        lvlImageSize);
        //*****************

        bonusButton.pixelInset = new Rect(90 + (6*lvlImageSize),
                                        Screen.height - ((4*lvlImageSize) + 40),
                                        lvlImageSize,
                                        bonusHeight);
        
        // The bonus rect above starts at the bottom row's y and rises bonusHeight, covering H −
        // 440 to H − 120 with side 100; the video button fills the top slot of that column at H −
        // 110. The column x is 90 + 6 × side = 690, one more 10-pixel step past the sixth column.
        videoButton.pixelInset = new Rect(90 + (6*lvlImageSize),
                                        Screen.height - (lvlImageSize + 10),
                                        lvlImageSize,
                                        lvlImageSize);

        // Placed from a fixed 5-pixel margin at the bottom-left, independent of screen height;
        // with side 100 it spans 5 to 105 on both axes.
        backButton.pixelInset = new Rect(5,
                                        5,
                                        lvlImageSize,
                                        lvlImageSize);

        //*****GRAY SCALE COUNTERPART IMGES, FIRST COLUMN
        gguiLvl2.pixelInset = new Rect(40 + lvlImageSize,
                                        Screen.height - (lvlImageSize + 10),
                                        lvlImageSize,
                                        lvlImageSize);
        // Each gray rect repeats its button's rect exactly, so an overlay hides the whole button;
        // a change to a button's rect needs the same change to its overlay.
        gguiLvl3.pixelInset = new Rect(50 + (2*lvlImageSize),
                                        Screen.height - (lvlImageSize + 10),
                                        lvlImageSize,
                                        lvlImageSize);
        gguiLvl4.pixelInset = new Rect(60 + (3*lvlImageSize),
                                        Screen.height - (lvlImageSize + 10),
                                        lvlImageSize,
                                        lvlImageSize);
        gguiLvl5.pixelInset = new Rect(70 + (4*lvlImageSize),
                                        Screen.height - (lvlImageSize + 10),
                                        lvlImageSize,
                                        lvlImageSize);
        gguiLvl6.pixelInset = new Rect(80 + (5*lvlImageSize),
                                        Screen.height - (lvlImageSize + 10),
                                        lvlImageSize,
                                        lvlImageSize);
        //*****************


        //***************LEVEL IMAGES, SECOND COLUMN
        gguiLvl7.pixelInset = new Rect(30,
                                        Screen.height - ((2*lvlImageSize) + 20),
                                        lvlImageSize,
                                        lvlImageSize);
        gguiLvl8.pixelInset = new Rect(40 + lvlImageSize,
                                        Screen.height - ((2*lvlImageSize) + 20),
                                        lvlImageSize,
                                        lvlImageSize);
        gguiLvl9.pixelInset = new Rect(50 + (2*lvlImageSize),
                                        Screen.height - ((2*lvlImageSize) + 20),
                                        lvlImageSize,
                                        lvlImageSize);
        gguiLvl10.pixelInset = new Rect(60 + (3*lvlImageSize),
                                            Screen.height - ((2*lvlImageSize) + 20),
                                            lvlImageSize,
                                            lvlImageSize);
        gguiLvl11.pixelInset = new Rect(70 + (4*lvlImageSize),
                                        Screen.height - ((2*lvlImageSize) + 20),
                                        lvlImageSize,
                                        lvlImageSize);
        gguiLvl12.pixelInset = new Rect(80 + (5*lvlImageSize),
                                        Screen.height - ((2*lvlImageSize) + 20),
                                        lvlImageSize,
                                        lvlImageSize);
        //*****************


        //***************LEVEL IMAGES, THIRD COLUMN
        gguiLvl13.pixelInset = new Rect(30,
                                        Screen.height - ((3*lvlImageSize) + 30),
                                        lvlImageSize,
                                        lvlImageSize);
        gguiLvl14.pixelInset = new Rect(40 + lvlImageSize,
                                        Screen.height - ((3*lvlImageSize) + 30),
                                        lvlImageSize,
                                        lvlImageSize);
        gguiLvl15.pixelInset = new Rect(50 + (2*lvlImageSize),
                                        Screen.height - ((3*lvlImageSize) + 30),
                                        lvlImageSize,
                                        lvlImageSize);
        gguiLvl16.pixelInset = new Rect(60 + (3*lvlImageSize),
                                        Screen.height - ((3*lvlImageSize) + 30),
                                        lvlImageSize,
                                        lvlImageSize);
        gguiLvl17.pixelInset = new Rect(70 + (4*lvlImageSize),
                                        Screen.height - ((3*lvlImageSize) + 30),
                                        lvlImageSize,
                                        lvlImageSize);
        gguiLvl18.pixelInset = new Rect(80 + (5*lvlImageSize),
                                        Screen.height - ((3*lvlImageSize) + 30),
                                        lvlImageSize,
                                        lvlImageSize);
        //*****************


        //***************LEVEL IMAGES, FOURTH COLUMN
        gguiLvl19.pixelInset = new Rect(30,
                                        Screen.height - ((4*lvlImageSize) + 40),
                                        lvlImageSize,
                                        lvlImageSize);
        gguiLvl20.pixelInset = new Rect(40 + lvlImageSize,
                                        Screen.height - ((4*lvlImageSize) + 40),
                                        lvlImageSize,
                                        lvlImageSize);
        gguiLvl21.pixelInset = new Rect(50 + (2*lvlImageSize),
                                        Screen.height - ((4*lvlImageSize) + 40),
                                        lvlImageSize,
                                        lvlImageSize);
        gguiLvl22.pixelInset = new Rect(60 + (3*lvlImageSize),
                                        Screen.height - ((4*lvlImageSize) + 40),
                                        lvlImageSize,
                                        lvlImageSize);
        gguiLvl23.pixelInset = new Rect(70 + (4*lvlImageSize),
                                        Screen.height - ((4*lvlImageSize) + 40),
                                        lvlImageSize,
                                        lvlImageSize);
        gguiLvl24.pixelInset = new Rect(80 + (5*lvlImageSize),
                                        Screen.height - ((4*lvlImageSize) + 40),
                                        lvlImageSize,
                                        lvlImageSize);
        //*****************

        gbonus.pixelInset = new Rect(90 + (6*lvlImageSize),
                                        Screen.height - ((4*lvlImageSize) + 40),
                                        lvlImageSize,
                                        bonusHeight);

        //*****LOCKS, FIRST COLUMN
        lock2.pixelInset = new Rect(40 + (3*(lvlImageSize/2)),
                                        Screen.height - (lvlImageSize + 10),
                                        lvlImageSize/2,
                                        lvlImageSize/2);
        // Lock x comes from half a side, taken with integer division, times 3, times a per-column
        // factor: with side 100 that base is 150, giving lock2 to lock6 at x 190, 297.5, 412.5,
        // 521.5 and 635, each 50 wide, against button right edges 240, 350, 460, 570 and 680. An
        // odd side such as 101 still gives half 50 and base 150.
        lock3.pixelInset = new Rect(50 + (1.65f * (3*(lvlImageSize/2))),
                                        Screen.height - (lvlImageSize + 10),
                                        lvlImageSize/2,
                                        lvlImageSize/2);
        // lock4: 60 + 2.35 × 150 = 412.5, so it spans 412.5 to 462.5 against the 360 to 460 button
        // with side 100.
        lock4.pixelInset = new Rect(60 + (2.35f * (3*(lvlImageSize/2))),
                                        Screen.height - (lvlImageSize + 10),
                                        lvlImageSize/2,
                                        lvlImageSize/2);
        lock5.pixelInset = new Rect(70 + (3.01f * (3*(lvlImageSize/2))),
                                        Screen.height - (lvlImageSize + 10),
                                        lvlImageSize/2,
                                        lvlImageSize/2);
        // lock6: 80 + 3.7 × 150 = 635, spanning 635 to 685 against the 580 to 680 button. Every
        // lock shares its row's button y, so it covers the lower half of that height, e.g. H − 110
        // to H − 60 in row one.
        lock6.pixelInset = new Rect(80 + (3.7f * (3*(lvlImageSize/2))),
                                        Screen.height - (lvlImageSize + 10),
                                        lvlImageSize/2,
                                        lvlImageSize/2);
        //*****************

        //*****LOCKS, SECOND COlUMN
        lock7.pixelInset = new Rect(30 + (lvlImageSize/2),
                                        Screen.height - ((2*lvlImageSize) + 20),
                                        lvlImageSize/2,
                                        lvlImageSize/2);
        // Row two also has a lock for its first column, lock7 at 30 + side / 2 = 80, the right
        // half of the 30-to-130 button, because only level 1 lacks a lock; the other x terms
        // repeat row one's, so each column's locks stack in a straight vertical line.
        lock8.pixelInset = new Rect(40 + (3*(lvlImageSize/2)),
                                        Screen.height - ((2*lvlImageSize) + 20),
                                        lvlImageSize/2,
                                        lvlImageSize/2);
        lock9.pixelInset = new Rect(50 + (1.65f * (3*(lvlImageSize/2))),
                                        Screen.height - ((2*lvlImageSize) + 20),
                                        lvlImageSize/2,
                                        lvlImageSize/2);
        // lock10 repeats lock4's x of 412.5 with side 100, one row lower at H − 220.
        lock10.pixelInset = new Rect(60 + (2.35f * (3*(lvlImageSize/2))),
                                        Screen.height - ((2*lvlImageSize) + 20),
                                        lvlImageSize/2,
                                        lvlImageSize/2);
        lock11.pixelInset = new Rect(70 + (3.01f * (3*(lvlImageSize/2))),
                                        Screen.height - ((2*lvlImageSize) + 20),
                                        lvlImageSize/2,
                                        lvlImageSize/2);
        lock12.pixelInset = new Rect(80 + (3.7f * (3*(lvlImageSize/2))),
                                        Screen.height - ((2*lvlImageSize) + 20),
                                        lvlImageSize/2,
                                        lvlImageSize/2);
        //*****************

        //*****LOCKS, THIRD COLUMN
        lock13.pixelInset = new Rect(30 + (lvlImageSize/2),
                                        Screen.height - ((3*lvlImageSize) + 30),
                                        lvlImageSize/2,
                                        lvlImageSize/2);
        // Row three uses H − 330 with side 100; x values again run 80, 190, 297.5, 412.5, 521.5
        // and 635.
        lock14.pixelInset = new Rect(40 + (3*(lvlImageSize/2)),
                                        Screen.height - ((3*lvlImageSize) + 30),
                                        lvlImageSize/2,
                                        lvlImageSize/2);
        lock15.pixelInset = new Rect(50 + (1.65f * (3*(lvlImageSize/2))),
                                        Screen.height - ((3*lvlImageSize) + 30),
                                        lvlImageSize/2,
                                        lvlImageSize/2);
        lock16.pixelInset = new Rect(60 + (2.35f * (3*(lvlImageSize/2))),
                                        Screen.height - ((3*lvlImageSize) + 30),
                                        lvlImageSize/2,
                                        lvlImageSize/2);
        lock17.pixelInset = new Rect(70 + (3.01f * (3*(lvlImageSize/2))),
                                        Screen.height - ((3*lvlImageSize) + 30),
                                        lvlImageSize/2,
                                        lvlImageSize/2);
        lock18.pixelInset = new Rect(80 + (3.7f * (3*(lvlImageSize/2))),
                                        Screen.height - ((3*lvlImageSize) + 30),
                                        lvlImageSize/2,
                                        lvlImageSize/2);
        //*****************

        //*****LOCKS, FOURTH COLUMN
        lock19.pixelInset = new Rect(30 + (lvlImageSize/2),
                                        Screen.height - ((4*lvlImageSize) + 40),
                                        lvlImageSize/2,
                                        lvlImageSize/2);
        // Row four uses H − 440 with side 100, the same y as the bottom edge of the bonus column.
        lock20.pixelInset = new Rect(40 + (3*(lvlImageSize/2)),
                                        Screen.height - ((4*lvlImageSize) + 40),
                                        lvlImageSize/2,
                                        lvlImageSize/2);
        lock21.pixelInset = new Rect(50 + (1.65f * (3*(lvlImageSize/2))),
                                        Screen.height - ((4*lvlImageSize) + 40),
                                        lvlImageSize/2,
                                        lvlImageSize/2);
        lock22.pixelInset = new Rect(60 + (2.35f * (3*(lvlImageSize/2))),
                                        Screen.height - ((4*lvlImageSize) + 40),
                                        lvlImageSize/2,
                                        lvlImageSize/2);
        lock23.pixelInset = new Rect(70 + (3.01f * (3*(lvlImageSize/2))),
                                        Screen.height - ((4*lvlImageSize) + 40),
                                        lvlImageSize/2,
                                        lvlImageSize/2);
        lock24.pixelInset = new Rect(80 + (3.7f * (3*(lvlImageSize/2))),
                                        Screen.height - ((4*lvlImageSize) + 40),
                                        lvlImageSize/2,
                                        lvlImageSize/2);
        
        // lockb is a full button square at the bottom of the bonus column, so with side 100 it
        // covers only the lowest 100 of the bonus button's 320 pixels.
        lockb.pixelInset = new Rect(90 + 6*lvlImageSize,
                                        Screen.height - ((4*lvlImageSize) + 40),
                                        lvlImageSize,
                                        lvlImageSize);
        //*****************

        //*****TNT, 4 components for each row, only 1/4 need activation
        tnt1.pixelInset = new Rect(50 + (1.68f * (3*(lvlImageSize/2))),
                                        Screen.height - ((1.28f*lvlImageSize) + 20),
                                        lvlImageSize/3,
                                        lvlImageSize/3);
        // tnt rects use their own factors rather than the grid formulas. With side 100 and a
        // 33-pixel square (100 / 3 in integer division): tnt1 at x 302, y H − 148, at the top of
        // the level 9 button; tnt2 at x 70 + 3.02 × 150 = 523 on level 11; tnt3 at x 635 on level
        // 12; tnt4 below.
        tnt2.pixelInset = new Rect(70 + (3.02f * (3*(lvlImageSize/2))),
                                        Screen.height - ((1.28f*lvlImageSize) + 20),
                                        lvlImageSize/3,
                                        lvlImageSize/3);
        tnt3.pixelInset = new Rect(80 + (3.7f * (3*(lvlImageSize/2))),
                                        Screen.height - ((1.28f*lvlImageSize) + 20),
                                        lvlImageSize/3,
                                        lvlImageSize/3);
        // tnt4 multiplies half a side by 3.02 without the extra factor of 3: 40 + 3.02 × 50 = 191,
        // y H − (228 + 30) = H − 258, which with side 100 lands on the level 14 button in row
        // three.
        tnt4.pixelInset = new Rect(40 + (3.02f * (lvlImageSize/2)),
                                        Screen.height - ((2.28f*lvlImageSize) + 30),
                                        lvlImageSize/3,
                                        lvlImageSize/3);
        //*******************


        //*****HEADS, FIRST ROW
        head1.pixelInset = new Rect(30 + (0.7f * (lvlImageSize/2)),
                                        Screen.height - ((1.2f*lvlImageSize) + 10),
                                        (lvlImageSize/1.2f),
                                        (lvlImageSize/1.2f));
        // Heads are side / 1.2f square, a float division (100 / 1.2 ≈ 83.3). Row one's y is H −
        // (1.2 × side + 10) = H − 130, so a head spans H − 130 to about H − 46.7: over the lower
        // part of the H − 110 button and 20 pixels below it. head1 and head2 use half a side times
        // 0.7 and 2.7, giving x 65 and 175.
        head2.pixelInset = new Rect(40 + (2.7f * (lvlImageSize/2)),
                                        Screen.height - ((1.2f*lvlImageSize) + 10),
                                        (lvlImageSize/1.2f),
                                        (lvlImageSize/1.2f));
        // From head3 on the x uses the lock-style base of 150 with side 100: head3 at 50 + 1.58 ×
        // 150 = 287.
        head3.pixelInset = new Rect(50 + (1.58f * (3*(lvlImageSize/2))),
                                        Screen.height - ((1.2f*lvlImageSize) + 10),
                                        (lvlImageSize/1.2f),
                                        (lvlImageSize/1.2f));
        // head4 at 60 + 2.25 × 150 = 397.5 with side 100.
        head4.pixelInset = new Rect(60 + (2.25f * (3*(lvlImageSize/2))),
                                        Screen.height - ((1.2f*lvlImageSize) + 10),
                                        (lvlImageSize/1.2f),
                                        (lvlImageSize/1.2f));
        // head5 at 70 + 2.92 × 150 = 508 with side 100.
        head5.pixelInset = new Rect(70 + (2.92f * (3*(lvlImageSize/2))),
                                        Screen.height - ((1.2f*lvlImageSize) + 10),
                                        (lvlImageSize/1.2f),
                                        (lvlImageSize/1.2f));
        // head6 at 80 + 3.6 × 150 = 620 with side 100, so heads sit 35 to 40 pixels right of their
        // button's left edge.
        head6.pixelInset = new Rect(80 + (3.6f * (3*(lvlImageSize/2))),
                                        Screen.height - ((1.2f*lvlImageSize) + 10),
                                        (lvlImageSize/1.2f),
                                        (lvlImageSize/1.2f));
        //*****************

        //*****HEADS, SECOND COlUMN
        head7.pixelInset = new Rect(30 + (0.7f * (lvlImageSize/2)),
                                        Screen.height - ((2.18f*lvlImageSize) + 20),
                                        (lvlImageSize/1.2f),
                                        (lvlImageSize/1.2f));
        // Rows two to four move the head y factor to 2.18, 3.18 and 4.18 with offsets 20, 30 and
        // 40: with side 100 that is H − 238, H − 348 and H − 458, each 18 pixels below its row's
        // button y, where row one's offset is 20.
        head8.pixelInset = new Rect(40 + (2.7f * (lvlImageSize/2)),
                                        Screen.height - ((2.18f*lvlImageSize) + 20),
                                        (lvlImageSize/1.2f),
                                        (lvlImageSize/1.2f));
        head9.pixelInset = new Rect(50 + (1.58f * (3*(lvlImageSize/2))),
                                        Screen.height - ((2.18f*lvlImageSize) + 20),
                                        (lvlImageSize/1.2f),
                                        (lvlImageSize/1.2f));
        head10.pixelInset = new Rect(60 + (2.25f * (3*(lvlImageSize/2))),
                                        Screen.height - ((2.18f*lvlImageSize) + 20),
                                        (lvlImageSize/1.2f),
                                        (lvlImageSize/1.2f));
        head11.pixelInset = new Rect(70 + (2.92f * (3*(lvlImageSize/2))),
                                        Screen.height - ((2.18f*lvlImageSize) + 20),
                                        (lvlImageSize/1.2f),
                                        (lvlImageSize/1.2f));
        head12.pixelInset = new Rect(80 + (3.6f * (3*(lvlImageSize/2))),
                                        Screen.height - ((2.18f*lvlImageSize) + 20),
                                        (lvlImageSize/1.2f),
                                        (lvlImageSize/1.2f));
        //*****************

        //*****HEADS, THIRD COLUMN
        head13.pixelInset = new Rect(30 + (0.7f * (lvlImageSize/2)),
                                        Screen.height - ((3.18f*lvlImageSize) + 30),
                                        (lvlImageSize/1.2f),
                                        (lvlImageSize/1.2f));
        head14.pixelInset = new Rect(40 + (2.7f * (lvlImageSize/2)),
                                        Screen.height - ((3.18f*lvlImageSize) + 30),
                                        (lvlImageSize/1.2f),
                                        (lvlImageSize/1.2f));
        head15.pixelInset = new Rect(50 + (1.58f * (3*(lvlImageSize/2))),
                                        Screen.height - ((3.18f*lvlImageSize) + 30),
                                        (lvlImageSize/1.2f),
                                        (lvlImageSize/1.2f));
        head16.pixelInset = new Rect(60 + (2.25f * (3*(lvlImageSize/2))),
                                        Screen.height - ((3.18f*lvlImageSize) + 30),
                                        (lvlImageSize/1.2f),
                                        (lvlImageSize/1.2f));
        head17.pixelInset = new Rect(70 + (2.92f * (3*(lvlImageSize/2))),
                                        Screen.height - ((3.18f*lvlImageSize) + 30),
                                        (lvlImageSize/1.2f),
                                        (lvlImageSize/1.2f));
        head18.pixelInset = new Rect(80 + (3.6f * (3*(lvlImageSize/2))),
                                        Screen.height - ((3.18f*lvlImageSize) + 30),
                                        (lvlImageSize/1.2f),
                                        (lvlImageSize/1.2f));
        //*****************

        //*****HEADS, FOURTH COLUMN
        head19.pixelInset = new Rect(30 + (0.7f * (lvlImageSize/2)),
                                        Screen.height - ((4.18f*lvlImageSize) + 40),
                                        (lvlImageSize/1.2f),
                                        (lvlImageSize/1.2f));
        head20.pixelInset = new Rect(40 + (2.7f * (lvlImageSize/2)),
                                        Screen.height - ((4.18f*lvlImageSize) + 40),
                                        (lvlImageSize/1.2f),
                                        (lvlImageSize/1.2f));
        head21.pixelInset = new Rect(50 + (1.58f * (3*(lvlImageSize/2))),
                                        Screen.height - ((4.18f*lvlImageSize) + 40),
                                        (lvlImageSize/1.2f),
                                        (lvlImageSize/1.2f));
        head22.pixelInset = new Rect(60 + (2.25f * (3*(lvlImageSize/2))),
                                        Screen.height - ((4.18f*lvlImageSize) + 40),
                                        (lvlImageSize/1.2f),
                                        (lvlImageSize/1.2f));
        head23.pixelInset = new Rect(70 + (2.92f * (3*(lvlImageSize/2))),
                                        Screen.height - ((4.18f*lvlImageSize) + 40),
                                        (lvlImageSize/1.2f),
                                        (lvlImageSize/1.2f));
        head24.pixelInset = new Rect(80 + (3.6f * (3*(lvlImageSize/2))),
                                        Screen.height - ((4.18f*lvlImageSize) + 40),
                                        (lvlImageSize/1.2f),
                                        (lvlImageSize/1.2f));
        //*****************

        blackout.pixelInset = new Rect(0,0,Screen.width,Screen.height);
        // Both loading overlays span the full screen from the bottom-left corner.
        lvlLoad.pixelInset = new Rect(0,0,Screen.width,Screen.height);

        // Right-aligned with a 5-pixel margin and four sides square; its y of −1.5 × side + 5
        // starts it below the screen. With width 900 and side 100: x 495, y −145, reaching up to y
        // 255.
        title.pixelInset = new Rect(Screen.width-((lvlImageSize*4)+5),
                                    -(lvlImageSize*1.5f)+5,
                                    lvlImageSize*4,
                                    lvlImageSize*4);

        // Disabled before the unlock chain runs and enabled again only by Loading.
        blackout.enabled = false;
        lvlLoad.enabled = false;

        //*************hide locks depending on pref
        if((bonus1 == 18) || (bonus2 == 18) || (bonus3 == 29) || (bonus4 == 31))
        {
            // Any one group total equal to its target clears the bonus lock and overlay. Each
            // target equals the group's sum with every level at the top value its head texture set
            // handles: 6 × 3 = 18 for levels 1-6 and 7-12, 5 × 5 + 4 = 29 for 13-18, and 5 + 5 + 6
            // + 5 + 5 + 5 = 31 for 19-24. Update repeats this exact test.
            lockb.enabled = false;
            gbonus.enabled = false;
        }
        // Level 1 has no gate, so its head texture is picked on every start; a saved value outside
        // 0 to 3 matches no branch and leaves the texture unchanged. Unlike heads 2 to 24, head1's
        // enabled flag is not set here.
        if(PlayerPrefs.GetInt("A1Lvl1") == 0)
            head1.texture = threeSaveZero;
        else if(PlayerPrefs.GetInt("A1Lvl1") == 1)
            head1.texture = threeSaveOne;
        else if(PlayerPrefs.GetInt("A1Lvl1") == 2)
            head1.texture = threeSaveTwo;
        else if(PlayerPrefs.GetInt("A1Lvl1") == 3)
            head1.texture = threeSaveThree;
        // From here each unlock nests inside the previous one, so level N + 1 opens only if every
        // earlier gate passes; one failing gate leaves every later overlay and lock on and every
        // later head untouched. The previous level's value must be at least 1 for levels 2-7, 2
        // for 8-19 and 3 for 20-24. E.g. A1Lvl1 = 2 and A1Lvl2 = 0 opens level 2, gives head2
        // threeSaveZero, and stops.
        if(PlayerPrefs.GetInt("A1Lvl1") >= 1)
        {
            // Clearing overlay and lock reveals the level 2 button, which was never hidden itself;
            // Update gates taps on it with the same threshold.
            gguiLvl2.enabled = false;
            lock2.enabled = false;
            head2.enabled = true;
            // Same exact-value lookup as for head1; a head's texture is only set once its level
            // opens, so a locked level's head keeps whatever texture it already had.
            if(PlayerPrefs.GetInt("A1Lvl2") == 0)
                head2.texture = threeSaveZero;
            else if(PlayerPrefs.GetInt("A1Lvl2") == 1)
                head2.texture = threeSaveOne;
            else if(PlayerPrefs.GetInt("A1Lvl2") == 2)
                head2.texture = threeSaveTwo;
            else if(PlayerPrefs.GetInt("A1Lvl2") == 3)
                head2.texture = threeSaveThree;
            // Level 3 opens with A1Lvl2 at 1 or more; Update's level 3 branch uses the same test.
            if(PlayerPrefs.GetInt("A1Lvl2") >= 1)
            {
                gguiLvl3.enabled = false;
                lock3.enabled = false;
                head3.enabled = true;
                if(PlayerPrefs.GetInt("A1Lvl3") == 0)
                    head3.texture = threeSaveZero;
                else if(PlayerPrefs.GetInt("A1Lvl3") == 1)
                    head3.texture = threeSaveOne;
                else if(PlayerPrefs.GetInt("A1Lvl3") == 2)
                    head3.texture = threeSaveTwo;
                else if(PlayerPrefs.GetInt("A1Lvl3") == 3)
                    head3.texture = threeSaveThree;
                // Level 4 needs A1Lvl3 ≥ 1 and every earlier gate, e.g. A1Lvl1 = 1, A1Lvl2 = 3,
                // A1Lvl3 = 1.
                if(PlayerPrefs.GetInt("A1Lvl3") >= 1)
                {
                    gguiLvl4.enabled = false;
                    lock4.enabled = false;
                    head4.enabled = true;
                    if(PlayerPrefs.GetInt("A1Lvl4") == 0)
                        head4.texture = threeSaveZero;
                    else if(PlayerPrefs.GetInt("A1Lvl4") == 1)
                        head4.texture = threeSaveOne;
                    else if(PlayerPrefs.GetInt("A1Lvl4") == 2)
                        head4.texture = threeSaveTwo;
                    else if(PlayerPrefs.GetInt("A1Lvl4") == 3)
                        head4.texture = threeSaveThree;
                    // Level 5 opens on A1Lvl4 ≥ 1.
                    if(PlayerPrefs.GetInt("A1Lvl4") >= 1)
                    {
                        gguiLvl5.enabled = false;
                        lock5.enabled = false;
                        head5.enabled = true;
                        if(PlayerPrefs.GetInt("A1Lvl5") == 0)
                            head5.texture = threeSaveZero;
                        else if(PlayerPrefs.GetInt("A1Lvl5") == 1)
                            head5.texture = threeSaveOne;
                        else if(PlayerPrefs.GetInt("A1Lvl5") == 2)
                            head5.texture = threeSaveTwo;
                        else if(PlayerPrefs.GetInt("A1Lvl5") == 3)
                            head5.texture = threeSaveThree;
                        // Level 6, the last button of row one, opens on A1Lvl5 ≥ 1.
                        if(PlayerPrefs.GetInt("A1Lvl5") >= 1)
                        {
                            gguiLvl6.enabled = false;
                            lock6.enabled = false;
                            head6.enabled = true;
                            if(PlayerPrefs.GetInt("A1Lvl6") == 0)
                                head6.texture = threeSaveZero;
                            else if(PlayerPrefs.GetInt("A1Lvl6") == 1)
                                head6.texture = threeSaveOne;
                            else if(PlayerPrefs.GetInt("A1Lvl6") == 2)
                                head6.texture = threeSaveTwo;
                            else if(PlayerPrefs.GetInt("A1Lvl6") == 3)
                                head6.texture = threeSaveThree;
                            // Level 7 is the last level gated at 1: A1Lvl6 ≥ 1 opens the first
                            // button of row two.
                            if(PlayerPrefs.GetInt("A1Lvl6") >= 1)
                            {
                                gguiLvl7.enabled = false;
                                lock7.enabled = false;
                                head7.enabled = true;
                                if(PlayerPrefs.GetInt("A1Lvl7") == 0)
                                    head7.texture = threeSaveZero;
                                else if(PlayerPrefs.GetInt("A1Lvl7") == 1)
                                    head7.texture = threeSaveOne;
                                else if(PlayerPrefs.GetInt("A1Lvl7") == 2)
                                    head7.texture = threeSaveTwo;
                                else if(PlayerPrefs.GetInt("A1Lvl7") == 3)
                                    head7.texture = threeSaveThree;
                                // The threshold rises to 2 here: A1Lvl7 = 1 keeps level 7 open but
                                // stops the chain before level 8.
                                if(PlayerPrefs.GetInt("A1Lvl7") >= 2)
                                {
                                    gguiLvl8.enabled = false;
                                    lock8.enabled = false;
                                    head8.enabled = true;
                                    if(PlayerPrefs.GetInt("A1Lvl8") == 0)
                                        head8.texture = threeSaveZero;
                                    else if(PlayerPrefs.GetInt("A1Lvl8") == 1)
                                        head8.texture = threeSaveOne;
                                    else if(PlayerPrefs.GetInt("A1Lvl8") == 2)
                                        head8.texture = threeSaveTwo;
                                    else if(PlayerPrefs.GetInt("A1Lvl8") == 3)
                                        head8.texture = threeSaveThree;
                                    // Level 9 opens on A1Lvl8 ≥ 2, and with it the first tnt icon.
                                    if(PlayerPrefs.GetInt("A1Lvl8") >= 2)
                                    {
                                        gguiLvl9.enabled = false;
                                        lock9.enabled = false;
                                        head9.enabled = true;
                                        // tnt1 is enabled with level 9; its texture switches to
                                        // tnt only when A1Lvl9TNTCollected is exactly 1, which a
                                        // key never saved (read as 0) does not meet.
                                        tnt1.enabled = true;
                                        if(PlayerPrefs.GetInt("A1Lvl9TNTCollected") == 1)
                                            tnt1.texture = tnt;
                                        if(PlayerPrefs.GetInt("A1Lvl9") == 0)
                                            head9.texture = threeSaveZero;
                                        else if(PlayerPrefs.GetInt("A1Lvl9") == 1)
                                            head9.texture = threeSaveOne;
                                        else if(PlayerPrefs.GetInt("A1Lvl9") == 2)
                                            head9.texture = threeSaveTwo;
                                        else if(PlayerPrefs.GetInt("A1Lvl9") == 3)
                                            head9.texture = threeSaveThree;
                                        // Level 10 opens on A1Lvl9 ≥ 2.
                                        if(PlayerPrefs.GetInt("A1Lvl9") >= 2)
                                        {
                                            gguiLvl10.enabled = false;
                                            lock10.enabled = false;
                                            head10.enabled = true;
                                            if(PlayerPrefs.GetInt("A1Lvl10") == 0)
                                                head10.texture = threeSaveZero;
                                            else if(PlayerPrefs.GetInt("A1Lvl10") == 1)
                                                head10.texture = threeSaveOne;
                                            else if(PlayerPrefs.GetInt("A1Lvl10") == 2)
                                                head10.texture = threeSaveTwo;
                                            else if(PlayerPrefs.GetInt("A1Lvl10") == 3)
                                                head10.texture = threeSaveThree;
                                            // Level 11 opens on A1Lvl10 ≥ 2, along with tnt2.
                                            if(PlayerPrefs.GetInt("A1Lvl10") >= 2)
                                            {
                                                gguiLvl11.enabled = false;
                                                lock11.enabled = false;
                                                head11.enabled = true;
                                                // tnt2 follows level 11 the same way, keyed by
                                                // A1Lvl11TNTCollected.
                                                tnt2.enabled = true;
                                                if(PlayerPrefs.GetInt("A1Lvl11TNTCollected") == 1)
                                                    tnt2.texture = tnt;
                                                if(PlayerPrefs.GetInt("A1Lvl11") == 0)
                                                    head11.texture = threeSaveZero;
                                                else if(PlayerPrefs.GetInt("A1Lvl11") == 1)
                                                    head11.texture = threeSaveOne;
                                                else if(PlayerPrefs.GetInt("A1Lvl11") == 2)
                                                    head11.texture = threeSaveTwo;
                                                else if(PlayerPrefs.GetInt("A1Lvl11") == 3)
                                                    head11.texture = threeSaveThree;
                                                // Level 12 opens on A1Lvl11 ≥ 2, along with tnt3.
                                                if(PlayerPrefs.GetInt("A1Lvl11") >= 2)
                                                {
                                                    gguiLvl12.enabled = false;
                                                    lock12.enabled = false;
                                                    head12.enabled = true;
                                                    // tnt3 follows level 12, keyed by
                                                    // A1Lvl12TNTCollected.
                                                    tnt3.enabled = true;
                                                    if(PlayerPrefs.GetInt("A1Lvl12TNTCollected") == 1)
                                                        tnt3.texture = tnt;
                                                    if(PlayerPrefs.GetInt("A1Lvl12") == 0)
                                                        head12.texture = threeSaveZero;
                                                    else if(PlayerPrefs.GetInt("A1Lvl12") == 1)
                                                        head12.texture = threeSaveOne;
                                                    else if(PlayerPrefs.GetInt("A1Lvl12") == 2)
                                                        head12.texture = threeSaveTwo;
                                                    else if(PlayerPrefs.GetInt("A1Lvl12") == 3)
                                                        head12.texture = threeSaveThree;
                                                    // Level 13, the first of row three, opens on A1Lvl12
                                                    // ≥ 2.
                                                    if(PlayerPrefs.GetInt("A1Lvl12") >= 2)
                                                    {
                                                        gguiLvl13.enabled = false;
                                                        lock13.enabled = false;
                                                        head13.enabled = true;
                                                        // From level 13 the heads use the five-value set, so
                                                        // saved values 4 and 5 now have textures; the gate
                                                        // stays at 2.
                                                        if(PlayerPrefs.GetInt("A1Lvl13") == 0)
                                                            head13.texture = fiveSaveZero;
                                                        else if(PlayerPrefs.GetInt("A1Lvl13") == 1)
                                                            head13.texture = fiveSaveOne;
                                                        else if(PlayerPrefs.GetInt("A1Lvl13") == 2)
                                                            head13.texture = fiveSaveTwo;
                                                        else if(PlayerPrefs.GetInt("A1Lvl13") == 3)
                                                            head13.texture = fiveSaveThree;
                                                        else if(PlayerPrefs.GetInt("A1Lvl13") == 4)
                                                            head13.texture = fiveSaveFour;
                                                        else if(PlayerPrefs.GetInt("A1Lvl13") == 5)
                                                            head13.texture = fiveSaveFive;
                                                        // Level 14 opens on A1Lvl13 ≥ 2, along with tnt4.
                                                        if(PlayerPrefs.GetInt("A1Lvl13") >= 2)
                                                        {
                                                            gguiLvl14.enabled = false;
                                                            lock14.enabled = false;
                                                            head14.enabled = true;
                                                            // tnt4, the only row-three icon, follows level 14,
                                                            // keyed by A1Lvl14TNTCollected.
                                                            tnt4.enabled = true;
                                                            if(PlayerPrefs.GetInt("A1Lvl14TNTCollected") == 1)
                                                                tnt4.texture = tnt;
                                                            if(PlayerPrefs.GetInt("A1Lvl14") == 0)
                                                                head14.texture = fiveSaveZero;
                                                            else if(PlayerPrefs.GetInt("A1Lvl14") == 1)
                                                                head14.texture = fiveSaveOne;
                                                            else if(PlayerPrefs.GetInt("A1Lvl14") == 2)
                                                                head14.texture = fiveSaveTwo;
                                                            else if(PlayerPrefs.GetInt("A1Lvl14") == 3)
                                                                head14.texture = fiveSaveThree;
                                                            else if(PlayerPrefs.GetInt("A1Lvl14") == 4)
                                                                head14.texture = fiveSaveFour;
                                                            else if(PlayerPrefs.GetInt("A1Lvl14") == 5)
                                                                head14.texture = fiveSaveFive;
                                                            // Level 15 opens on A1Lvl14 ≥ 2.
                                                            if(PlayerPrefs.GetInt("A1Lvl14") >= 2)
                                                            {
                                                                gguiLvl15.enabled = false;
                                                                lock15.enabled = false;
                                                                head15.enabled = true;
                                                                if(PlayerPrefs.GetInt("A1Lvl15") == 0)
                                                                    head15.texture = fiveSaveZero;
                                                                else if(PlayerPrefs.GetInt("A1Lvl15") == 1)
                                                                    head15.texture = fiveSaveOne;
                                                                else if(PlayerPrefs.GetInt("A1Lvl15") == 2)
                                                                    head15.texture = fiveSaveTwo;
                                                                else if(PlayerPrefs.GetInt("A1Lvl15") == 3)
                                                                    head15.texture = fiveSaveThree;
                                                                else if(PlayerPrefs.GetInt("A1Lvl15") == 4)
                                                                    head15.texture = fiveSaveFour;
                                                                else if(PlayerPrefs.GetInt("A1Lvl15") == 5)
                                                                    head15.texture = fiveSaveFive;
                                                                // Level 16 opens on A1Lvl15 ≥ 2.
                                                                if(PlayerPrefs.GetInt("A1Lvl15") >= 2)
                                                                {
                                                                    gguiLvl16.enabled = false;
                                                                    lock16.enabled = false;
                                                                    head16.enabled = true;
                                                                    if(PlayerPrefs.GetInt("A1Lvl16") == 0)
                                                                        head16.texture = fiveSaveZero;
                                                                    else if(PlayerPrefs.GetInt("A1Lvl16") == 1)
                                                                        head16.texture = fiveSaveOne;
                                                                    else if(PlayerPrefs.GetInt("A1Lvl16") == 2)
                                                                        head16.texture = fiveSaveTwo;
                                                                    else if(PlayerPrefs.GetInt("A1Lvl16") == 3)
                                                                        head16.texture = fiveSaveThree;
                                                                    else if(PlayerPrefs.GetInt("A1Lvl16") == 4)
                                                                        head16.texture = fiveSaveFour;
                                                                    else if(PlayerPrefs.GetInt("A1Lvl16") == 5)
                                                                        head16.texture = fiveSaveFive;
                                                                    // Level 17 opens on A1Lvl16 ≥ 2.
                                                                    if(PlayerPrefs.GetInt("A1Lvl16") >= 2)
                                                                    {
                                                                        gguiLvl17.enabled = false;
                                                                        lock17.enabled = false;
                                                                        head17.enabled = true;
                                                                        if(PlayerPrefs.GetInt("A1Lvl17") == 0)
                                                                            head17.texture = fiveSaveZero;
                                                                        else if(PlayerPrefs.GetInt("A1Lvl17") == 1)
                                                                            head17.texture = fiveSaveOne;
                                                                        else if(PlayerPrefs.GetInt("A1Lvl17") == 2)
                                                                            head17.texture = fiveSaveTwo;
                                                                        else if(PlayerPrefs.GetInt("A1Lvl17") == 3)
                                                                            head17.texture = fiveSaveThree;
                                                                        else if(PlayerPrefs.GetInt("A1Lvl17") == 4)
                                                                            head17.texture = fiveSaveFour;
                                                                        else if(PlayerPrefs.GetInt("A1Lvl17") == 5)
                                                                            head17.texture = fiveSaveFive;
                                                                        // Level 18 opens on A1Lvl17 ≥ 2.
                                                                        if(PlayerPrefs.GetInt("A1Lvl17") >= 2)
                                                                        {
                                                                            gguiLvl18.enabled = false;
                                                                            lock18.enabled = false;
                                                                            head18.enabled = true;
                                                                            // Level 18 alone uses the four-value set; a saved 5
                                                                            // here matches no branch and leaves head18's texture
                                                                            // as it was, though it still passes the ≥ 2 gate
                                                                            // below.
                                                                            if(PlayerPrefs.GetInt("A1Lvl18") == 0)
                                                                                head18.texture = fourSaveZero;
                                                                            else if(PlayerPrefs.GetInt("A1Lvl18") == 1)
                                                                                head18.texture = fourSaveOne;
                                                                            else if(PlayerPrefs.GetInt("A1Lvl18") == 2)
                                                                                head18.texture = fourSaveTwo;
                                                                            else if(PlayerPrefs.GetInt("A1Lvl18") == 3)
                                                                                head18.texture = fourSaveThree;
                                                                            else if(PlayerPrefs.GetInt("A1Lvl18") == 4)
                                                                                head18.texture = fourSaveFour;
                                                                            // A1Lvl18 ≥ 2 opens level 19, the first of the
                                                                            // bottom row.
                                                                            if(PlayerPrefs.GetInt("A1Lvl18") >= 2)
                                                                            {
                                                                                gguiLvl19.enabled = false;
                                                                                lock19.enabled = false;
                                                                                head19.enabled = true;
                                                                                if(PlayerPrefs.GetInt("A1Lvl19") == 0)
                                                                                    head19.texture = fiveSaveZero;
                                                                                else if(PlayerPrefs.GetInt("A1Lvl19") == 1)
                                                                                    head19.texture = fiveSaveOne;
                                                                                else if(PlayerPrefs.GetInt("A1Lvl19") == 2)
                                                                                    head19.texture = fiveSaveTwo;
                                                                                else if(PlayerPrefs.GetInt("A1Lvl19") == 3)
                                                                                    head19.texture = fiveSaveThree;
                                                                                else if(PlayerPrefs.GetInt("A1Lvl19") == 4)
                                                                                    head19.texture = fiveSaveFour;
                                                                                else if(PlayerPrefs.GetInt("A1Lvl19") == 5)
                                                                                    head19.texture = fiveSaveFive;
                                                                                // The threshold rises to 3 for the bottom row:
                                                                                // A1Lvl19 = 2 opens level 19 but not level 20.
                                                                                if(PlayerPrefs.GetInt("A1Lvl19") >= 3)
                                                                                {
                                                                                    gguiLvl20.enabled = false;
                                                                                    lock20.enabled = false;
                                                                                    head20.enabled = true;
                                                                                    if(PlayerPrefs.GetInt("A1Lvl20") == 0)
                                                                                        head20.texture = fiveSaveZero;
                                                                                    else if(PlayerPrefs.GetInt("A1Lvl20") == 1)
                                                                                        head20.texture = fiveSaveOne;
                                                                                    else if(PlayerPrefs.GetInt("A1Lvl20") == 2)
                                                                                        head20.texture = fiveSaveTwo;
                                                                                    else if(PlayerPrefs.GetInt("A1Lvl20") == 3)
                                                                                        head20.texture = fiveSaveThree;
                                                                                    else if(PlayerPrefs.GetInt("A1Lvl20") == 4)
                                                                                        head20.texture = fiveSaveFour;
                                                                                    else if(PlayerPrefs.GetInt("A1Lvl20") == 5)
                                                                                        head20.texture = fiveSaveFive;
                                                                                    // Level 21 opens on A1Lvl20 ≥ 3.
                                                                                    if(PlayerPrefs.GetInt("A1Lvl20") >= 3)
                                                                                    {
                                                                                        gguiLvl21.enabled = false;
                                                                                        lock21.enabled = false;
                                                                                        head21.enabled = true;
                                                                                        // Level 21 alone uses the six-value set, covering 0
                                                                                        // to 6.
                                                                                        if(PlayerPrefs.GetInt("A1Lvl21") == 0)
                                                                                            head21.texture = sixSaveZero;
                                                                                        else if(PlayerPrefs.GetInt("A1Lvl21") == 1)
                                                                                            head21.texture = sixSaveOne;
                                                                                        else if(PlayerPrefs.GetInt("A1Lvl21") == 2)
                                                                                            head21.texture = sixSaveTwo;
                                                                                        else if(PlayerPrefs.GetInt("A1Lvl21") == 3)
                                                                                            head21.texture = sixSaveThree;
                                                                                        else if(PlayerPrefs.GetInt("A1Lvl21") == 4)
                                                                                            head21.texture = sixSaveFour;
                                                                                        else if(PlayerPrefs.GetInt("A1Lvl21") == 5)
                                                                                            head21.texture = sixSaveFive;
                                                                                        else if(PlayerPrefs.GetInt("A1Lvl21") == 6)
                                                                                            head21.texture = sixSaveSix;
                                                                                        // Level 22 opens on A1Lvl21 ≥ 3 and goes back to the
                                                                                        // five-value set.
                                                                                        if(PlayerPrefs.GetInt("A1Lvl21") >= 3)
                                                                                        {
                                                                                            gguiLvl22.enabled = false;
                                                                                            lock22.enabled = false;
                                                                                            head22.enabled = true;
                                                                                            if(PlayerPrefs.GetInt("A1Lvl22") == 0)
                                                                                                head22.texture = fiveSaveZero;
                                                                                            else if(PlayerPrefs.GetInt("A1Lvl22") == 1)
                                                                                                head22.texture = fiveSaveOne;
                                                                                            else if(PlayerPrefs.GetInt("A1Lvl22") == 2)
                                                                                                head22.texture = fiveSaveTwo;
                                                                                            else if(PlayerPrefs.GetInt("A1Lvl22") == 3)
                                                                                                head22.texture = fiveSaveThree;
                                                                                            else if(PlayerPrefs.GetInt("A1Lvl22") == 4)
                                                                                                head22.texture = fiveSaveFour;
                                                                                            else if(PlayerPrefs.GetInt("A1Lvl22") == 5)
                                                                                                head22.texture = fiveSaveFive;
                                                                                            // Level 23 opens on A1Lvl22 ≥ 3.
                                                                                            if(PlayerPrefs.GetInt("A1Lvl22") >= 3)
                                                                                            {
                                                                                                gguiLvl23.enabled = false;
                                                                                                lock23.enabled = false;
                                                                                                head23.enabled = true;
                                                                                                if(PlayerPrefs.GetInt("A1Lvl23") == 0)
                                                                                                    head23.texture = fiveSaveZero;
                                                                                                else if(PlayerPrefs.GetInt("A1Lvl23") == 1)
                                                                                                    head23.texture = fiveSaveOne;
                                                                                                else if(PlayerPrefs.GetInt("A1Lvl23") == 2)
                                                                                                    head23.texture = fiveSaveTwo;
                                                                                                else if(PlayerPrefs.GetInt("A1Lvl23") == 3)
                                                                                                    head23.texture = fiveSaveThree;
                                                                                                else if(PlayerPrefs.GetInt("A1Lvl23") == 4)
                                                                                                    head23.texture = fiveSaveFour;
                                                                                                else if(PlayerPrefs.GetInt("A1Lvl23") == 5)
                                                                                                    head23.texture = fiveSaveFive;
                                                                                                // Last gate: A1Lvl23 ≥ 3 opens level 24.
                                                                                                if(PlayerPrefs.GetInt("A1Lvl23") >= 3)
                                                                                                {
                                                                                                    gguiLvl24.enabled = false;
                                                                                                    lock24.enabled = false;
                                                                                                    head24.enabled = true;
                                                                                                    // A1Lvl24 gates nothing in this chain; it only
                                                                                                    // counts toward bonus4.
                                                                                                    if(PlayerPrefs.GetInt("A1Lvl24") == 0)
                                                                                                        head24.texture = fiveSaveZero;
                                                                                                    else if(PlayerPrefs.GetInt("A1Lvl24") == 1)
                                                                                                        head24.texture = fiveSaveOne;
                                                                                                    else if(PlayerPrefs.GetInt("A1Lvl24") == 2)
                                                                                                        head24.texture = fiveSaveTwo;
                                                                                                    else if(PlayerPrefs.GetInt("A1Lvl24") == 3)
                                                                                                        head24.texture = fiveSaveThree;
                                                                                                    else if(PlayerPrefs.GetInt("A1Lvl24") == 4)
                                                                                                        head24.texture = fiveSaveFour;
                                                                                                    else if(PlayerPrefs.GetInt("A1Lvl24") == 5)
                                                                                                        head24.texture = fiveSaveFive;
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
                }
            }
        }
    }

    /// <summary>
    /// Runs every frame: a key that writes saved values, then a scan of all current touches. Each
    /// tap reads PlayerPrefs directly, so its gate sees saved values as they are now, while the
    /// grid's look and the bonus sums stay as Start left them.
    /// </summary>
    public void Update()
    {
        //CHEAT CODE:
        if(Input.GetKeyDown("i"))
        {
            // Logs 1 to the console to show the key press was seen.
            print(1);
            // Sets levels 1 to 6 to 3, the top of their texture set. Update's gates read these at
            // once, so levels 2 to 7 become tappable right away, yet the grid still shows them
            // locked and bonus1 keeps its old value until Start runs again.
            PlayerPrefs.SetInt("A1Lvl1",3);
            PlayerPrefs.SetInt("A1Lvl2",3);
            PlayerPrefs.SetInt("A1Lvl3",3);
            PlayerPrefs.SetInt("A1Lvl4",3);
            PlayerPrefs.SetInt("A1Lvl5",3);
            PlayerPrefs.SetInt("A1Lvl6",3);
            // Writes the values to storage now instead of waiting for the application to quit.
            PlayerPrefs.Save();
        }

        // Each touch is handled on its own, and one touch triggers at most one branch, because the
        // tests form a single else-if chain in the order levels 1 to 24, back, video, bonus.
        if(Input.touchCount > 0)
        {
            for(int i=0; i < Input.touchCount; ++i)
            {
                Touch touch = Input.GetTouch(i);
                // Only the Began phase counts, so a held finger acts once. Level 1 loads with no
                // saved-value check. A touch on a locked level enters that branch and does
                // nothing, and the later branches are not tried for that touch.
                if (touch.phase == TouchPhase.Began && guiLvl1.GetComponent<GUITexture>().HitTest(touch.position))
                {
                    // StartCoroutine runs Loading up to its first yield before returning, so the
                    // sound, music flags and overlays are set before LoadLevel on the next line.
                    StartCoroutine(Loading());
                    // Scene names match the PlayerPrefs keys: A1Lvl followed by the level number.
                    Application.LoadLevel("A1Lvl1");
                }
                else if(touch.phase == TouchPhase.Began && guiLvl2.GetComponent<GUITexture>().HitTest(touch.position))
                {
                    // Update checks only the previous level's value, while Start's display needs
                    // the whole chain; each threshold here must match Start's for the same level,
                    // 1 for levels 2 to 7.
                    if(PlayerPrefs.GetInt("A1Lvl1") >= 1)
                    {
                        StartCoroutine(Loading());
                        Application.LoadLevel("A1Lvl2");
                    }
                }
                else if(touch.phase == TouchPhase.Began && guiLvl3.GetComponent<GUITexture>().HitTest(touch.position))
                {
                    if(PlayerPrefs.GetInt("A1Lvl2") >= 1)
                    {
                        StartCoroutine(Loading());
                        Application.LoadLevel("A1Lvl3");
                    }
                }
                else if(touch.phase == TouchPhase.Began && guiLvl4.GetComponent<GUITexture>().HitTest(touch.position))
                {
                    if(PlayerPrefs.GetInt("A1Lvl3") >= 1)
                    {
                        StartCoroutine(Loading());
                        Application.LoadLevel("A1Lvl4");
                    }
                }
                else if(touch.phase == TouchPhase.Began && guiLvl5.GetComponent<GUITexture>().HitTest(touch.position))
                {
                    if(PlayerPrefs.GetInt("A1Lvl4") >= 1)
                    {
                        StartCoroutine(Loading());
                        Application.LoadLevel("A1Lvl5");
                    }
                }
                else if(touch.phase == TouchPhase.Began && guiLvl6.GetComponent<GUITexture>().HitTest(touch.position))
                {
                    if(PlayerPrefs.GetInt("A1Lvl5") >= 1)
                    {
                        StartCoroutine(Loading());
                        Application.LoadLevel("A1Lvl6");
                    }
                }
                else if(touch.phase == TouchPhase.Began && guiLvl7.GetComponent<GUITexture>().HitTest(touch.position))
                {
                    if(PlayerPrefs.GetInt("A1Lvl6") >= 1)
                    {
                        StartCoroutine(Loading());
                        Application.LoadLevel("A1Lvl7");
                    }
                }
                else if(touch.phase == TouchPhase.Began && guiLvl8.GetComponent<GUITexture>().HitTest(touch.position))
                {
                    // Threshold 2 from level 8 through level 19, matching Start's chain.
                    if(PlayerPrefs.GetInt("A1Lvl7") >= 2)
                    {
                        StartCoroutine(Loading());
                        Application.LoadLevel("A1Lvl8");
                    }
                }
                else if(touch.phase == TouchPhase.Began && guiLvl9.GetComponent<GUITexture>().HitTest(touch.position))
                {
                    // Level 9 loads on A1Lvl8 ≥ 2, the same gate that enables tnt1 in Start.
                    if(PlayerPrefs.GetInt("A1Lvl8") >= 2)
                    {
                        StartCoroutine(Loading());
                        Application.LoadLevel("A1Lvl9");
                    }
                }
                else if(touch.phase == TouchPhase.Began && guiLvl10.GetComponent<GUITexture>().HitTest(touch.position))
                {
                    if(PlayerPrefs.GetInt("A1Lvl9") >= 2)
                    {
                        StartCoroutine(Loading());
                        Application.LoadLevel("A1Lvl10");
                    }
                }
                else if(touch.phase == TouchPhase.Began && guiLvl11.GetComponent<GUITexture>().HitTest(touch.position))
                {
                    if(PlayerPrefs.GetInt("A1Lvl10") >= 2)
                    {
                        StartCoroutine(Loading());
                        Application.LoadLevel("A1Lvl11");
                    }
                }
                else if(touch.phase == TouchPhase.Began && guiLvl12.GetComponent<GUITexture>().HitTest(touch.position))
                {
                    if(PlayerPrefs.GetInt("A1Lvl11") >= 2)
                    {
                        StartCoroutine(Loading());
                        Application.LoadLevel("A1Lvl12");
                    }
                }
                else if(touch.phase == TouchPhase.Began && guiLvl13.GetComponent<GUITexture>().HitTest(touch.position))
                {
                    // Level 13 loads on A1Lvl12 ≥ 2, the gate into row three.
                    if(PlayerPrefs.GetInt("A1Lvl12") >= 2)
                    {
                        StartCoroutine(Loading());
                        Application.LoadLevel("A1Lvl13");
                    }
                }
                else if(touch.phase == TouchPhase.Began && guiLvl14.GetComponent<GUITexture>().HitTest(touch.position))
                {
                    if(PlayerPrefs.GetInt("A1Lvl13") >= 2)
                    {
                        StartCoroutine(Loading());
                        Application.LoadLevel("A1Lvl14");
                    }
                }
                else if(touch.phase == TouchPhase.Began && guiLvl15.GetComponent<GUITexture>().HitTest(touch.position))
                {
                    if(PlayerPrefs.GetInt("A1Lvl14") >= 2)
                    {
                        StartCoroutine(Loading());
                        Application.LoadLevel("A1Lvl15");
                    }
                }
                else if(touch.phase == TouchPhase.Began && guiLvl16.GetComponent<GUITexture>().HitTest(touch.position))
                {
                    if(PlayerPrefs.GetInt("A1Lvl15") >= 2)
                    {
                        StartCoroutine(Loading());
                        Application.LoadLevel("A1Lvl16");
                    }
                }
                else if(touch.phase == TouchPhase.Began && guiLvl17.GetComponent<GUITexture>().HitTest(touch.position))
                {
                    if(PlayerPrefs.GetInt("A1Lvl16") >= 2)
                    {
                        StartCoroutine(Loading());
                        Application.LoadLevel("A1Lvl17");
                    }
                }
                else if(touch.phase == TouchPhase.Began && guiLvl18.GetComponent<GUITexture>().HitTest(touch.position))
                {
                    if(PlayerPrefs.GetInt("A1Lvl17") >= 2)
                    {
                        StartCoroutine(Loading());
                        Application.LoadLevel("A1Lvl18");
                    }
                }
                else if(touch.phase == TouchPhase.Began && guiLvl19.GetComponent<GUITexture>().HitTest(touch.position))
                {
                    if(PlayerPrefs.GetInt("A1Lvl18") >= 2)
                    {
                        StartCoroutine(Loading());
                        Application.LoadLevel("A1Lvl19");
                    }
                }
                else if(touch.phase == TouchPhase.Began && guiLvl20.GetComponent<GUITexture>().HitTest(touch.position))
                {
                    // Threshold 3 for levels 20 to 24, matching the bottom-row gates in Start.
                    if(PlayerPrefs.GetInt("A1Lvl19") >= 3)
                    {
                        StartCoroutine(Loading());
                        Application.LoadLevel("A1Lvl20");
                    }
                }
                else if(touch.phase == TouchPhase.Began && guiLvl21.GetComponent<GUITexture>().HitTest(touch.position))
                {
                    if(PlayerPrefs.GetInt("A1Lvl20") >= 3)
                    {
                        StartCoroutine(Loading());
                        Application.LoadLevel("A1Lvl21");
                    }
                }
                else if(touch.phase == TouchPhase.Began && guiLvl22.GetComponent<GUITexture>().HitTest(touch.position))
                {
                    if(PlayerPrefs.GetInt("A1Lvl21") >= 3)
                    {
                        StartCoroutine(Loading());
                        Application.LoadLevel("A1Lvl22");
                    }
                }
                else if(touch.phase == TouchPhase.Began && guiLvl23.GetComponent<GUITexture>().HitTest(touch.position))
                {
                    if(PlayerPrefs.GetInt("A1Lvl22") >= 3)
                    {
                        StartCoroutine(Loading());
                        Application.LoadLevel("A1Lvl23");
                    }
                }
                else if(touch.phase == TouchPhase.Began && guiLvl24.GetComponent<GUITexture>().HitTest(touch.position))
                {
                    // Last level gate, A1Lvl23 ≥ 3.
                    if(PlayerPrefs.GetInt("A1Lvl23") >= 3)
                    {
                        StartCoroutine(Loading());
                        Application.LoadLevel("A1Lvl24");
                    }
                }
                else if(touch.phase == TouchPhase.Began && backButton.GetComponent<GUITexture>().HitTest(touch.position))
                {
                    // Back and video load their scenes without Loading, so no overlay shows and
                    // the music flags are left as they are; only the button sound plays.
                    backS.audio.Play();
                    Application.LoadLevel("AreaSelect");
                }
                else if(touch.phase == TouchPhase.Began && videoButton.GetComponent<GUITexture>().HitTest(touch.position))
                {
                    // The video button is never gated.
                    forwardS.audio.Play();
                    Application.LoadLevel("Comic");
                }
                else if(touch.phase == TouchPhase.Began && bonusButton.GetComponent<GUITexture>().HitTest(touch.position))
                {
                    // Uses the sums cached in Start with the same test Start used to clear the
                    // bonus lock, so the bonus scene opens exactly when that lock was hidden on
                    // entry; the two tests must change together.
                    if((bonus1 == 18) || (bonus2 == 18) || (bonus3 == 29) || (bonus4 == 31))
                    {
                        forwardS.audio.Play();
                        Application.LoadLevel("A1BonusLvlSelect");
                    }
                }
            }
        }
    }

    /// <summary>
    /// Coroutine started by every level tap. The steps before its yield run immediately inside
    /// StartCoroutine, which lets the caller load the scene on the very next line and still have
    /// them applied.
    /// </summary>
    public IEnumerator Loading()
    {
        // Plays the forward sound, then writes two flags on the audio object's MusicSFX; that
        // object must carry the component or the flag writes throw.
        forwardS.audio.Play();
        ((MusicSFX) audioMus.GetComponent(typeof(MusicSFX))).musicChange = true;
        ((MusicSFX) audioMus.GetComponent(typeof(MusicSFX))).mainMenuMusic = false;
        // Enabling both full-screen images puts blackout and lvlLoad, the two front layers, over
        // the whole grid.
        blackout.enabled = true;
        lvlLoad.enabled = true;
        // Waits 0.1 seconds; everything the caller depends on has already run before this point.
        yield return new WaitForSeconds(0.1f); 
    }
}
