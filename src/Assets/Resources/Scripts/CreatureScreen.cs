/*
 * Runs a creature-profile menu: at startup it finds a back button and three creature icons among
 * the children of areaObj and lays them out in screen pixels scaled to the screen width. Each
 * frame, Update reads new touches and moves between the icon view and one creature's profile,
 * storing which profile is open in chosen (0 none, 1 dog, 2 bird, 3 slug). OnGUI reads the same
 * chosen value to draw that creature's text, so Update and OnGUI communicate only through that
 * field and the info objects' renderers.
 */
using UnityEngine;

[System.Serializable]
public class CreatureScreen : MonoBehaviour {

    /// <summary>
    /// Start reads maxAreaNo + 1 = 4 children, so areaObj needs at least four.
    /// </summary>
    private int maxAreaNo = 3;
    private GUITexture backButton;
    private GUITexture bird;
    private GUITexture dog;
    private GUITexture slug;
    public GameObject birdInfo;
    public GameObject dogInfo;
    public GameObject slugInfo;
    /// <summary>
    /// 0 shows the three icons; 1, 2 and 3 mean the dog, bird or slug profile is open.
    /// </summary>
    private int chosen;
    public Transform areaObj;
    private Transform[] temp;
    private int lvlImageSize;
    public GUISkin skin;
    public GameObject forwardS;
    public GameObject backS;


    public void Start()
    {
        backS = GameObject.FindGameObjectWithTag("BackS");
        forwardS = GameObject.FindGameObjectWithTag("ForwardS");
        temp = new Transform[maxAreaNo + 1];
        for (int i = 0; i < maxAreaNo + 1; i++)
        {
            // Each child is matched by tag; a child with none of the four tags leaves its field
            // null and the layout below fails.
            temp[i] = areaObj.GetChild(i);
            if (temp[i].tag == "back")
                backButton = (GUITexture)temp[i].GetComponent(typeof(GUITexture));
            else if (temp[i].tag == "creature")
                dog = (GUITexture)temp[i].GetComponent(typeof(GUITexture));
            else if (temp[i].tag == "guiSurvival")
                bird = (GUITexture)temp[i].GetComponent(typeof(GUITexture));
            else if (temp[i].tag == "guiSettings")
                slug = (GUITexture)temp[i].GetComponent(typeof(GUITexture));
        }

        // Sets the base unit for all sizes: a 900 px wide screen gives 100.
        lvlImageSize = Screen.width / 9;

        // With position and scale at zero, a GUITexture's pixelInset is read as a plain pixel
        // rectangle from the bottom-left of the screen.
        backButton.transform.position = Vector3.zero;
        backButton.transform.localScale = Vector3.zero;
        dog.transform.position = Vector3.zero;
        dog.transform.localScale = Vector3.zero;
        slug.transform.position = Vector3.zero;
        slug.transform.localScale = Vector3.zero;
        bird.transform.position = Vector3.zero;
        bird.transform.localScale = Vector3.zero;

        backButton.pixelInset = new Rect(5, 5, lvlImageSize, lvlImageSize);
        // Icons are 1.5 units square in one row. At width 900 (unit 100) the dog starts at x 100,
        // the bird at 450 - 75 = 375 so it is centred, and the slug at 900 - 250 = 650, ending 100
        // px from the right edge like the dog's left margin.
        dog.pixelInset = new Rect(lvlImageSize, Screen.height / 2 - lvlImageSize * 1.1f, lvlImageSize * 1.5f, lvlImageSize * 1.5f);
        bird.pixelInset = new Rect(Screen.width / 2 - lvlImageSize * 0.75f, Screen.height / 2 - lvlImageSize * 1.1f, lvlImageSize * 1.5f, lvlImageSize * 1.5f);
        slug.pixelInset = new Rect(Screen.width - lvlImageSize * 2.5f, Screen.height / 2 - lvlImageSize * 1.1f, lvlImageSize * 1.5f, lvlImageSize * 1.5f);
    }

    public void Update()
    {
        for (int i = 0; i < Input.touchCount; i++)
        {
            Touch touch = Input.GetTouch(i);
            // Only the first frame of each touch counts, so holding a finger down does not fire
            // repeatedly.
            if (touch.phase != TouchPhase.Began)
                continue;

            if (backButton.HitTest(touch.position))
            {
                backS.audio.Play();
                // Back from the icon view leaves the scene; back from a profile returns to the
                // icons.
                if (chosen == 0)
                {
                    Application.LoadLevel("Survival");
                }
                else
                {
                    chosen = 0;
                    dogInfo.gameObject.renderer.enabled = false;
                    birdInfo.gameObject.renderer.enabled = false;
                    slugInfo.gameObject.renderer.enabled = false;
                    dog.enabled = true;
                    bird.enabled = true;
                    slug.enabled = true;
                }
            }

            // This test runs after the back-button branch, so the same touch is checked against
            // the icons again once the back button has reset chosen.
            if (chosen == 0)
            {
                if (dog.HitTest(touch.position))
                {
                    forwardS.audio.Play();
                    dogInfo.gameObject.renderer.enabled = true;
                    dog.enabled = false;
                    bird.enabled = false;
                    slug.enabled = false;
                    chosen = 1;
                }
                if (bird.HitTest(touch.position))
                {
                    forwardS.audio.Play();
                    birdInfo.gameObject.renderer.enabled = true;
                    dog.enabled = false;
                    bird.enabled = false;
                    slug.enabled = false;
                    chosen = 2;
                }
                if (slug.HitTest(touch.position))
                {
                    forwardS.audio.Play();
                    slugInfo.gameObject.renderer.enabled = true;
                    dog.enabled = false;
                    bird.enabled = false;
                    slug.enabled = false;
                    chosen = 3;
                }
            }
        }
    }

    public void OnGUI()
    {
        GUI.skin = skin;
        // Text scales with the screen: 800 px wide gives a 20 px font.
        GUI.skin.label.fontSize = Screen.width / 40;

        switch (chosen)
        {
            case 1:
                // The 3000-pixel rectangles are large so that the multi-line text is not clipped.
                GUI.Label(new Rect(Screen.width / 8, Screen.height / 2, 3000, 3000), "Creature Type - Dog\nSpecies - Julien Adrien\nAverage Height - 38.1cm\nFavourite Colour - Orange\n");
                GUI.Label(new Rect(Screen.width / 8, Screen.height / 1.4f, 3000, 3000), "Julien Adrien are a pack breed of dog that can be fiercely territorial \nof the fields they call home.\nJD is the pack leader of twelve, whom live in relative comfort due to \nthe sheer size of the pack. He spends his days teaching the little ones \nhow to hunt and fend off adversaries.");
                break;
            case 2:
                GUI.Label(new Rect(Screen.width / 8, Screen.height / 2, 3000, 3000), "Creature Type - Bird\nSpecies - Bellona Atticus\nAverage Height - 43.2cm\nFavourite Colour - Green");
                GUI.Label(new Rect(Screen.width / 8, Screen.height / 1.4f, 3000, 3000), "Bellona Atticus are a small and podgy, flightless bird that love to run \naround on sandy beaches.\nMelody can often be seen charging around with her family with little \nregard for how far the tides have come in. She really needs \nsomeone to point her in the right direction.");
                break;
            case 3:
                // The snail uses 2.2f and 1.5f for its vertical offsets, not the 2 and 1.4f used
                // for the other two creatures.
                GUI.Label(new Rect(Screen.width / 8, Screen.height / 2.2f, 3000, 3000), "Creature Type - Snail\nSpecies - Deucalion Quintin\nAverage Height - 24.5cm\nFavourite Colour - Purple");
                GUI.Label(new Rect(Screen.width / 8, Screen.height / 1.5f, 3000, 3000), "Deucalion Quintin are very slow but very methodical creatures \nand are one of the largest types of snail ever seen.\n\nShelldon is a solitary creature who spends his days by \nhimself on top of his mountain home desperately trying to \nsteer clear of the holes and the cracks in the rocks.");
                break;
        }
    }
}
