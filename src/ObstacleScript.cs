/*
 * Runs a touch-driven help screen that explains each obstacle and item. Start collects GUITexture
 * components from the children of areaObj by tag, collapses their transforms and lays them out in
 * pixels: a back button, a 3x3 grid of small icons, and a larger texture for each icon. Update
 * handles new touches. Back either loads the "Survival" scene or returns to the grid, and tapping
 * an icon hides the grid, shows its larger texture and sets chosen. OnGUI reads chosen every GUI
 * pass to draw the matching description, so chosen is the only state shared between input and
 * drawing.
 */
using UnityEngine;

public class ObstacleScript : MonoBehaviour {
	
	/// <summary>
	/// Start calls GetChild for indices 0 through maxAreaNo (19 calls), so areaObj needs at least
	/// 19 children.
	/// </summary>
	private int maxAreaNo = 18;
	
	private GUITexture backButton;
	
	/// <summary>
	/// The nine small grid icons. Tapping one of them while chosen is 0 opens its description.
	/// </summary>
	private GUITexture start, end, arrow, death, bridge, rock, crack, tnt, tide;
	
	/// <summary>
	/// The larger per-item textures. All nine share one rectangle, and after a selection only the
	/// matching one is enabled.
	/// </summary>
	private GUITexture startB, endB, arrowB, deathB, bridgeB, rockB, crackB, tntB, tideB;
	
	/// <summary>
	/// 0 means the grid is showing. 1 to 9 name the open entry in grid order: start, end, arrow,
	/// death, bridge, rock, crack, tnt, tide. Update writes it and OnGUI reads it.
	/// </summary>
	private int chosen = 0;
	
	public Transform areaObj;
	/// <summary>
	/// Holds the children of areaObj and is only used while Start resolves tags.
	/// </summary>
	private Transform[] temp;
	
	/// <summary>
	/// Side length in pixels of one grid icon. It is one ninth of the screen width by integer
	/// division, so a 1280-wide screen gives 142.
	/// </summary>
	private int lvlImageSize;
	
	public GUISkin skin;
	
	/// <summary>
	/// Although public, both sound objects are replaced in Start by a tag lookup. The scene must
	/// therefore contain objects tagged "ForwardS" and "BackS" that have an AudioSource for the
	/// audio.Play calls.
	/// </summary>
	public GameObject forwardS;
	public GameObject backS;
	
	// Use this for initialization
	public void Start () {	
		//Load the audio sources
		backS = GameObject.FindGameObjectWithTag("BackS");
		forwardS = GameObject.FindGameObjectWithTag("ForwardS");
		
		//Get the gameobects for the obstacles from the prefab and assign their textures
		temp = new Transform[maxAreaNo + 1];
	    for(int i = 0; i < maxAreaNo+1; i++){
			temp[i] = areaObj.GetChild(i);
			//back	
			if(temp[i].tag == "back"){
				backButton = (GUITexture)temp[i].GetComponent(typeof(GUITexture));
			}
			//Start
			else if(temp[i].tag == "area1"){
				start = (GUITexture)temp[i].GetComponent(typeof(GUITexture));
			}
			//Start2
			else if(temp[i].tag == "area2"){
				startB = (GUITexture)temp[i].GetComponent(typeof(GUITexture));
			}
			//End
			else if(temp[i].tag == "area3"){
				end = (GUITexture)temp[i].GetComponent(typeof(GUITexture));
			}
			//End2
			else if(temp[i].tag == "lvl1"){
				endB = (GUITexture)temp[i].GetComponent(typeof(GUITexture));
			}
			//Arrow
			else if(temp[i].tag == "lvl2"){
				arrow = (GUITexture)temp[i].GetComponent(typeof(GUITexture));
			}
			//Arrow2
			else if(temp[i].tag == "lvl3"){
				arrowB = (GUITexture)temp[i].GetComponent(typeof(GUITexture));
			}
			//Death
			else if(temp[i].tag == "lvl4"){
				death = (GUITexture)temp[i].GetComponent(typeof(GUITexture));
			}
			//Death2
			else if(temp[i].tag == "lvl5"){
				deathB = (GUITexture)temp[i].GetComponent(typeof(GUITexture));
			}
			//Bridge
			else if(temp[i].tag == "lvl6"){
				bridge = (GUITexture)temp[i].GetComponent(typeof(GUITexture));
			}
			//Bridge2
			else if(temp[i].tag == "lvl7"){
				bridgeB = (GUITexture)temp[i].GetComponent(typeof(GUITexture));
			}
			//Rock
			else if(temp[i].tag == "lvl8"){
				rock = (GUITexture)temp[i].GetComponent(typeof(GUITexture));
			}
			//Rock2
			else if(temp[i].tag == "lvl9"){
				rockB = (GUITexture)temp[i].GetComponent(typeof(GUITexture));
			}
			//Crack
			else if(temp[i].tag == "lvl10"){
				crack = (GUITexture)temp[i].GetComponent(typeof(GUITexture));
			}
			//Crack2
			else if(temp[i].tag == "lvl11"){
				crackB = (GUITexture)temp[i].GetComponent(typeof(GUITexture));
			}
			//TNT
			else if(temp[i].tag == "lvl12"){
				tnt = (GUITexture)temp[i].GetComponent(typeof(GUITexture));
			}
			//TNT2
			else if(temp[i].tag == "lvl13"){
				tntB = (GUITexture)temp[i].GetComponent(typeof(GUITexture));
			}
			//Tide
			else if(temp[i].tag == "lvl14"){
				tide = (GUITexture)temp[i].GetComponent(typeof(GUITexture));
			}
			//Tide 2
			else if(temp[i].tag == "lvl15"){
				tideB = (GUITexture)temp[i].GetComponent(typeof(GUITexture));
			}
	     }
		
		//Set the Image sizes of the obstacles
		lvlImageSize = Screen.width/9;
		
		//Make all of the gameobects invisible
		backButton.guiTexture.transform.position = Vector3.zero;
		backButton.guiTexture.transform.localScale = Vector3.zero;
		
		start.guiTexture.transform.position = Vector3.zero;
		start.guiTexture.transform.localScale = Vector3.zero;
		
		end.guiTexture.transform.position = Vector3.zero;
		end.guiTexture.transform.localScale = Vector3.zero;
		
		arrow.guiTexture.transform.position = Vector3.zero;
		arrow.guiTexture.transform.localScale = Vector3.zero;
		
		death.guiTexture.transform.position = Vector3.zero;
		death.guiTexture.transform.localScale = Vector3.zero;
		
		bridge.guiTexture.transform.position = Vector3.zero;
		bridge.guiTexture.transform.localScale = Vector3.zero;
		
		rock.guiTexture.transform.position = Vector3.zero;
		rock.guiTexture.transform.localScale = Vector3.zero;
		
		crack.guiTexture.transform.position = Vector3.zero;
		crack.guiTexture.transform.localScale = Vector3.zero;
		
		tnt.guiTexture.transform.position = Vector3.zero;
		tnt.guiTexture.transform.localScale = Vector3.zero;
		
		tide.guiTexture.transform.position = Vector3.zero;
		tide.guiTexture.transform.localScale = Vector3.zero;
		
		startB.guiTexture.transform.position = Vector3.zero;
		startB.guiTexture.transform.localScale = Vector3.zero;
		
		endB.guiTexture.transform.position = Vector3.zero;
		endB.guiTexture.transform.localScale = Vector3.zero;
		
		arrowB.guiTexture.transform.position = Vector3.zero;
		arrowB.guiTexture.transform.localScale = Vector3.zero;
		
		deathB.guiTexture.transform.position = Vector3.zero;
		deathB.guiTexture.transform.localScale = Vector3.zero;
		
		bridgeB.guiTexture.transform.position = Vector3.zero;
		bridgeB.guiTexture.transform.localScale = Vector3.zero;
		
		rockB.guiTexture.transform.position = Vector3.zero;
		rockB.guiTexture.transform.localScale = Vector3.zero;
		
		crackB.guiTexture.transform.position = Vector3.zero;
		crackB.guiTexture.transform.localScale = Vector3.zero;
		
		tntB.guiTexture.transform.position = Vector3.zero;
		tntB.guiTexture.transform.localScale = Vector3.zero;
		
		tideB.guiTexture.transform.position = Vector3.zero;
		tideB.guiTexture.transform.localScale = Vector3.zero;
		
		//Set their sizes
		backButton.guiTexture.pixelInset = new Rect(5, 5, lvlImageSize, lvlImageSize);
		
		// Grid columns are at x = 1.5s, w/2 - 0.5s and w - 2.5s, and rows are at y = h/2 + s, h/2
		// - 0.5s and h/2 - 2s, with y growing upward. On 1280x720 (s = 142) that gives x of 213,
		// 569 and 925 and y of 502, 289 and 76. The top row is start, end and arrow, the middle
		// row is death, bridge and rock, and the bottom row is crack, tnt and tide.
		start.guiTexture.pixelInset = new Rect(lvlImageSize*1.5f, Screen.height/2 + lvlImageSize, lvlImageSize, lvlImageSize);
		
		end.guiTexture.pixelInset = new Rect(Screen.width/2 - lvlImageSize*0.5f, Screen.height/2 + lvlImageSize, lvlImageSize, lvlImageSize);
		
		arrow.guiTexture.pixelInset = new Rect(Screen.width - lvlImageSize*2.5f, Screen.height/2 + lvlImageSize, lvlImageSize, lvlImageSize);
		
		death.guiTexture.pixelInset = new Rect(lvlImageSize*1.5f, Screen.height/2 - lvlImageSize*0.5f, lvlImageSize, lvlImageSize);
		
		bridge.guiTexture.pixelInset = new Rect(Screen.width/2 - lvlImageSize*0.5f, Screen.height/2 - lvlImageSize*0.5f, lvlImageSize, lvlImageSize);
		
		rock.guiTexture.pixelInset = new Rect(Screen.width - lvlImageSize*2.5f, Screen.height/2 - lvlImageSize*0.5f, lvlImageSize, lvlImageSize);
		
		crack.guiTexture.pixelInset = new Rect(lvlImageSize*1.5f, Screen.height/2 - lvlImageSize*2, lvlImageSize, lvlImageSize);
		
		tnt.guiTexture.pixelInset = new Rect(Screen.width/2 - lvlImageSize*0.5f, Screen.height/2 - lvlImageSize*2, lvlImageSize, lvlImageSize);
		
		tide.guiTexture.pixelInset = new Rect(Screen.width - lvlImageSize*2.5f, Screen.height/2 - lvlImageSize*2, lvlImageSize, lvlImageSize);
		
		//Set their sizes
		startB.guiTexture.pixelInset = new Rect(Screen.width - lvlImageSize*3.5f, Screen.height/2 - lvlImageSize*1, lvlImageSize*2, lvlImageSize*2);
		
		endB.guiTexture.pixelInset = new Rect(Screen.width - lvlImageSize*3.5f, Screen.height/2 - lvlImageSize*1, lvlImageSize*2, lvlImageSize*2);
		
		arrowB.guiTexture.pixelInset = new Rect(Screen.width - lvlImageSize*3.5f, Screen.height/2 - lvlImageSize*1, lvlImageSize*2, lvlImageSize*2);
		
		bridgeB.guiTexture.pixelInset = new Rect(Screen.width - lvlImageSize*3.5f, Screen.height/2 - lvlImageSize*1, lvlImageSize*2, lvlImageSize*2);
		
		rockB.guiTexture.pixelInset = new Rect(Screen.width - lvlImageSize*3.5f, Screen.height/2 - lvlImageSize*1, lvlImageSize*2, lvlImageSize*2);
		
		deathB.guiTexture.pixelInset = new Rect(Screen.width - lvlImageSize*3.5f, Screen.height/2 - lvlImageSize*1, lvlImageSize*2, lvlImageSize*2);
		
		crackB.guiTexture.pixelInset = new Rect(Screen.width - lvlImageSize*3.5f, Screen.height/2 - lvlImageSize*1, lvlImageSize*2, lvlImageSize*2);
		
		tideB.guiTexture.pixelInset = new Rect(Screen.width - lvlImageSize*3.5f, Screen.height/2 - lvlImageSize*1, lvlImageSize*2, lvlImageSize*2);
		
		tntB.guiTexture.pixelInset = new Rect(Screen.width - lvlImageSize*3.5f, Screen.height/2 - lvlImageSize*1, lvlImageSize*2, lvlImageSize*2);		
	}
	
	// Update is called once per frame
	public void Update () {	
		//If one of the obstacles is selected disply their information on screen
		for (int i = 0; i < Input.touchCount; ++i) {
	            // Start touch
            if (Input.GetTouch(i).phase == TouchPhase.Began) {
				
				if(Input.GetTouch(i).phase == TouchPhase.Began) 
				if (backButton.guiTexture.HitTest(Input.GetTouch(i).position)) {
					backS.audio.Play();
					if(chosen == 0)
						Application.LoadLevel("Survival");
					else{
						chosen = 0;
						
						start.guiTexture.enabled = true;
						end.guiTexture.enabled = true;
						arrow.guiTexture.enabled = true;
						death.guiTexture.enabled = true;
						bridge.guiTexture.enabled = true;
						rock.guiTexture.enabled = true;
						crack.guiTexture.enabled = true;
						tnt.guiTexture.enabled = true;
						tide.guiTexture.enabled = true;
						
						startB.guiTexture.enabled = false;
						endB.guiTexture.enabled = false;
						arrowB.guiTexture.enabled = false;
						deathB.guiTexture.enabled = false;
						bridgeB.guiTexture.enabled = false;
						rockB.guiTexture.enabled = false;
						crackB.guiTexture.enabled = false;
						tntB.guiTexture.enabled = false;
						tideB.guiTexture.enabled = false;
					}
				}
				// This check runs after the back handling for the same touch, so a touch that just
				// reset chosen to 0 is also tested against the icons. The back rectangle ends at x
				// = 5 + s, which lies left of the first column at 1.5s, so in this layout such a
				// touch does not hit an icon.
				if(chosen == 0){
					if(Input.GetTouch(i).phase == TouchPhase.Began) 
					if (start.guiTexture.HitTest(Input.GetTouch(i).position)) {
						forwardS.audio.Play();
						
						start.guiTexture.enabled = false;
						end.guiTexture.enabled = false;
						arrow.guiTexture.enabled = false;
						death.guiTexture.enabled = false;
						bridge.guiTexture.enabled = false;
						rock.guiTexture.enabled = false;
						crack.guiTexture.enabled = false;
						tnt.guiTexture.enabled = false;
						tide.guiTexture.enabled = false;
						
						startB.guiTexture.enabled = true;
						
						chosen = 1;
					}
					if(Input.GetTouch(i).phase == TouchPhase.Began) 
					if (end.guiTexture.HitTest(Input.GetTouch(i).position)) {
						forwardS.audio.Play();
						
						start.guiTexture.enabled = false;
						end.guiTexture.enabled = false;
						arrow.guiTexture.enabled = false;
						death.guiTexture.enabled = false;
						bridge.guiTexture.enabled = false;
						rock.guiTexture.enabled = false;
						crack.guiTexture.enabled = false;
						tnt.guiTexture.enabled = false;
						tide.guiTexture.enabled = false;
						
						endB.guiTexture.enabled = true;
						
						chosen = 2;
					}
					if(Input.GetTouch(i).phase == TouchPhase.Began) 
					if (arrow.guiTexture.HitTest(Input.GetTouch(i).position)) {
						forwardS.audio.Play();
						
						start.guiTexture.enabled = false;
						end.guiTexture.enabled = false;
						arrow.guiTexture.enabled = false;
						death.guiTexture.enabled = false;
						bridge.guiTexture.enabled = false;
						rock.guiTexture.enabled = false;
						crack.guiTexture.enabled = false;
						tnt.guiTexture.enabled = false;
						tide.guiTexture.enabled = false;
						
						arrowB.guiTexture.enabled = true;
						
						chosen = 3;
					}
					if(Input.GetTouch(i).phase == TouchPhase.Began) 
					if (death.guiTexture.HitTest(Input.GetTouch(i).position)) {
						forwardS.audio.Play();
						
						start.guiTexture.enabled = false;
						end.guiTexture.enabled = false;
						arrow.guiTexture.enabled = false;
						death.guiTexture.enabled = false;
						bridge.guiTexture.enabled = false;
						rock.guiTexture.enabled = false;
						crack.guiTexture.enabled = false;
						tnt.guiTexture.enabled = false;
						tide.guiTexture.enabled = false;
						
						deathB.guiTexture.enabled = true;
						
						chosen = 4;
					}
					if(Input.GetTouch(i).phase == TouchPhase.Began) 
					if (bridge.guiTexture.HitTest(Input.GetTouch(i).position)) {
						forwardS.audio.Play();
						
						start.guiTexture.enabled = false;
						end.guiTexture.enabled = false;
						arrow.guiTexture.enabled = false;
						death.guiTexture.enabled = false;
						bridge.guiTexture.enabled = false;
						rock.guiTexture.enabled = false;
						crack.guiTexture.enabled = false;
						tnt.guiTexture.enabled = false;
						tide.guiTexture.enabled = false;
						
						bridgeB.guiTexture.enabled = true;
						
						chosen = 5;
					}
					if(Input.GetTouch(i).phase == TouchPhase.Began) 
					if (rock.guiTexture.HitTest(Input.GetTouch(i).position)) {
						forwardS.audio.Play();
						
						start.guiTexture.enabled = false;
						end.guiTexture.enabled = false;
						arrow.guiTexture.enabled = false;
						death.guiTexture.enabled = false;
						bridge.guiTexture.enabled = false;
						rock.guiTexture.enabled = false;
						crack.guiTexture.enabled = false;
						tnt.guiTexture.enabled = false;
						tide.guiTexture.enabled = false;
						
						rockB.guiTexture.enabled = true;
						
						chosen = 6;
					}
					if(Input.GetTouch(i).phase == TouchPhase.Began) 
					if (crack.guiTexture.HitTest(Input.GetTouch(i).position)) {
						forwardS.audio.Play();
						
						start.guiTexture.enabled = false;
						end.guiTexture.enabled = false;
						arrow.guiTexture.enabled = false;
						death.guiTexture.enabled = false;
						bridge.guiTexture.enabled = false;
						rock.guiTexture.enabled = false;
						crack.guiTexture.enabled = false;
						tnt.guiTexture.enabled = false;
						tide.guiTexture.enabled = false;
						
						crackB.guiTexture.enabled = true;
						
						chosen = 7;
					}
					if(Input.GetTouch(i).phase == TouchPhase.Began) 
					if (tnt.guiTexture.HitTest(Input.GetTouch(i).position)) {
						forwardS.audio.Play();
						
						start.guiTexture.enabled = false;
						end.guiTexture.enabled = false;
						arrow.guiTexture.enabled = false;
						death.guiTexture.enabled = false;
						bridge.guiTexture.enabled = false;
						rock.guiTexture.enabled = false;
						crack.guiTexture.enabled = false;
						tnt.guiTexture.enabled = false;
						tide.guiTexture.enabled = false;
						
						tntB.guiTexture.enabled = true;
						
						chosen = 8;
					}
					if(Input.GetTouch(i).phase == TouchPhase.Began) 
					if (tide.guiTexture.HitTest(Input.GetTouch(i).position)) {
						forwardS.audio.Play();
						
						start.guiTexture.enabled = false;
						end.guiTexture.enabled = false;
						arrow.guiTexture.enabled = false;
						death.guiTexture.enabled = false;
						bridge.guiTexture.enabled = false;
						rock.guiTexture.enabled = false;
						crack.guiTexture.enabled = false;
						tnt.guiTexture.enabled = false;
						tide.guiTexture.enabled = false;
						
						tideB.guiTexture.enabled = true;
						
						chosen = 9;
					}
				}
			}
		}
	}
	
	//Display information about each obstacle
	public void OnGUI(){
		// OnGUI can run more than once per frame, so the skin and font size are set again on every
		// pass. Font size scales with width, for example 1280 / 40 = 32. The size is written onto
		// the label style of the assigned skin itself.
		GUI.skin = skin;
		GUI.skin.label.fontSize = Screen.width/40;
		// Case 0 draws no text because the grid textures are the whole view. GUI rectangles
		// measure y from the top, unlike pixelInset. On 1280x720 the text for cases 1 to 8 starts
		// near (170.7, 240). The 3000x3000 box keeps long text from clipping, and line breaks are
		// written into the strings.
		switch(chosen){
			case 0:
				break;
			case 1:
				GUI.Label(new Rect(Screen.width/7.5f, Screen.height/3, 3000, 3000), "Start\n\nThis is the starting location. Different \ncoloured arrows will appear around it \nto show the order and direction of the \ncreatures leaving this position.");
				break;
			case 2:
				GUI.Label(new Rect(Screen.width/7.5f, Screen.height/3, 3000, 3000), "Home\n\nThis is where the creatures need help to \nget back to.");
				break;
			case 3:
				GUI.Label(new Rect(Screen.width/7.5f, Screen.height/3, 3000, 3000), "Arrow Item\n\nThese are for you to control the \ndirection of the creatures. Only one \ncreature can use each arrow once. So \nmake sure you use them wisely.");
				break;
			case 4:
				GUI.Label(new Rect(Screen.width/7.5f, Screen.height/3, 3000, 3000), "Death Item\n\nIf a creature is stuck and you have run \nout of arrows or items, this will kill \nthem on the spot to allow the game to \nproceed.");
				break;
			case 5:
				GUI.Label(new Rect(Screen.width/7.5f, Screen.height/3, 3000, 3000), "Bridge Item\n\nThis is an item you can use to help get \nover water or gaps and can also be \nused once a surface worn away.");
				break;
			case 6:
				GUI.Label(new Rect(Screen.width/7.5f, Screen.height/3, 3000, 3000), "Rocks\n\nDifferent creatures will react differently \nwhen they come face to face with a \nrock but which one will do what?\n\nIt is also an item that you can place and \nit will affect every creature that comes \ninto contact with it.");
				break;
			case 7:
				GUI.Label(new Rect(Screen.width/7.5f, Screen.height/3, 3000, 3000), "Cracks\n\nTry to walk carefully as some floors are \nweak and once a creature walks over it, \nit will create a pit another creature \ncould fall into.");
				break;
			case 8:
				GUI.Label(new Rect(Screen.width/7.5f, Screen.height/3, 3000, 3000), "TNT Item\n\nThis is an item that you will have to \ncollect and it will not be given to you so \nkeep an eye out for it...");
				break;
			case 9:
				// This entry holds four paragraphs, so it starts higher, at h/8 (90 pixels on a
				// 720-high screen), to leave room for the extra lines.
				GUI.Label(new Rect(Screen.width/7.5f, Screen.height/8, 3000, 3000), "Water\nNone of the creatures can swim so you \nhad better stay away from this or they \ncould have a soggy ending.\n\nLava\nVery hot, ‘nuf said.\n\nWater Tides\nOn some levels there are tides that will \neventually come in, making it dangerous \nfor the creatures as they will not go \nback out.\n\nLava Tides\nLava will flow in after some time and \ncause problems so be careful.");
				break;
		}
	}
}
