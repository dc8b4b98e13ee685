/*
 * Runs one level's touch HUD and camera. Start finds the tagged sound objects, the camera bounds
 * and the level controller. It then binds each child of guiObj to a GUITexture field by tag and
 * lays those textures out in pixels from the screen size. Each frame, Update reads the level state
 * from the EndLevel and LvlSpawn components to decide which menus, counters and result images
 * show. It handles taps that pick a tile from the right-hand panel and place it on the board by
 * raycast, and it handles zoom and one-finger panning. In the pause and end menus it saves the
 * best score and TNT to PlayerPrefs before loading the next level, the level select screen or the
 * same level again.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class ZoomAS : MonoBehaviour
{
	/*
	 * LANGUAGES / IDIOMAS / 語
	 * 
	 * English, Portuguese and Japanese
	 * Inglês, Português e Japonês
	 * 英語、ポルトガル語、日本
	 * */
	
	
	/*
	 * NOTES / NOTAS / 注意
	 * 
	 * Objective tags are needed for when the player is selecting tiles and their customization - strict
	 * Etiquetas de objetivo são necessárias as vezes em que o jogador for selecionar peças e intervir - estrito
	 * 目標タグは、プレーヤーがピースを選択すると、それらのカスタマイズするのに必要です - strict
	 * 
	 * */
	
	/*
	 * OTHER SCRIPTS VARIABLES AND FUNCTIONS / OUTROS SCRIPTS VARIAVEIS E FUNCOES / スクリプト他の変数と関数 
	 * 
	 * EndLevel 	= EndLevelsScript / EndLevelSScript / EndLevelsスクリプト
	 * LvlSpawn 	= LvlSpawnedSript / LvlSpawnedSScript / LvlSpawnedSスクリプト
	 * Examples:
	 * EndLevel.gameFinished = true; 	//EndLevelsScript / EndLevelSScript / EndLevelsスクリプト
	 * LvlSpawn.countdownNotFinished = true; 	//LvlSpawnedSript / LvlSpawnedSScript / LvlSpawnedSスクリプト
	 * 
	 * */
	
	//////////////////////////////////////////////////////////////////////////////////////////////
	//////////////////////////////////////////////////////////////////////////////////////////////
	//					INITIALIZATION 							//
	//////////////////////////////////////////////////////////////////////////////////////////////
	
	//GAME OBJECTS
	public Camera cam;
	/// <summary>
	/// Lower and upper limits for zoomDist. The zoom buttons move zoomDist in steps of 0.5 only
	/// while it is strictly inside these limits.
	/// </summary>
	float zoomMin;
	float zoomMax;
	/// <summary>
	/// Copied into cam.orthographicSize at the end of every Update. It also picks the pan step
	/// size, so only the values 3, 3.5, 4, 4.5 and 5 move the camera.
	/// </summary>
	float zoomDist;
	
	/// <summary>
	/// Read-only position markers found by tag in Start. Panning stops moving the camera once its x
	/// or y has passed the x or y of these markers.
	/// </summary>
	GameObject panXYMax; //objeto da camera Maximo
	GameObject panXYMin; //objeto da camera Minimo
	
	/////***IMAGENS EM INTERFACE***////
	GUITexture passLight;
	/// <summary>
	/// HUD buttons and panels. Each is bound in Start from a child of guiObj with the matching tag,
	/// so a missing tagged child leaves the field null and Start fails when it sets that field's
	/// transform.
	/// </summary>
	GUITexture zoomIn;
	GUITexture zoomOut;
	GUITexture leftArrow;
	GUITexture rightArrow;
	GUITexture upArrow;
	GUITexture downArrow;
	GUITexture bridge;
	GUITexture rock;
	GUITexture death;
	GUITexture tnt;
	GUITexture background;
	GUITexture pause;
	
	/// <summary>
	/// Overlay images for the pause and end menus. Update turns them on and off every frame from
	/// notPauseLvl and EndLevel.gameFinished.
	/// </summary>
	GUITexture popUp;
	GUITexture blackout;
	GUITexture blackout2;
	GUITexture play;
	GUITexture lvlSelect;
	GUITexture pauseTxt;
	GUITexture reload;
	GUITexture minSave;
	GUITexture win;
	GUITexture lose;
	
	
	//NUMBERS
	GUITexture uArrowNo;
	/// <summary>
	/// Small digit images drawn over the corner of each tile button. Numbering picks their texture
	/// from the matching counter every frame.
	/// </summary>
	GUITexture rArrowNo;
	GUITexture dArrowNo;
	GUITexture lArrowNo;
	GUITexture bridgeNo;
	GUITexture tntNo;
	GUITexture rockNo;
	/// <summary>
	/// Full-screen loading image bound from the child tagged "Player". It stays hidden until
	/// Loading enables it together with blackout2.
	/// </summary>
	GUITexture lvlLoad;
	///////////////////////
	
	int chosenTile;
	
	/////***TILE IMAGES***/////
	public Texture upAvailable;
	/// <summary>
	/// Each tile button has an Available texture, shown while it can be picked, and a NotAvailable
	/// texture, shown while it is the selected tile.
	/// </summary>
	public Texture upNotAvailable;
	public Texture rightAvailable;
	public Texture rightNotAvailable;
	public Texture downAvailable;
	public Texture downNotAvailable;
	public Texture leftAvailable;
	public Texture leftNotAvailable;
	public Texture bridgeAvailable;
	public Texture bridgeNotAvailable;
	public Texture rockAvailable;
	public Texture rockNotAvailable;
	public Texture deathAvailable;
	public Texture deathNotAvailable;
	public Texture tntAvailable;
	public Texture tntNotAvailable;
	/// <summary>
	/// notAvailable is shown on a tile button whose counter has reached zero. passed replaces the
	/// passLight image once enough have been saved.
	/// </summary>
	public Texture notAvailable;
	public Texture passed;
	
	/////***NUMBER TEXTURES***/////
	public Texture one;
	/// <summary>
	/// Digit textures indexed by counter value. The arrow counters can show 1 to 30, and the
	/// bridge, rock and TNT counters can show 1 to 20.
	/// </summary>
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
	public Texture sixteen;
	public Texture seventeen;
	public Texture eighteen;
	public Texture nineteen;
	public Texture twenty;
	public Texture twentyone;
	public Texture twentytwo;
	public Texture twentythree;
	public Texture twentyfour;
	public Texture twentyfive;
	public Texture twentysix;
	public Texture twentyseven;
	public Texture twentyeight;
	public Texture twentynine;
	public Texture thirty;
	
		/////***STAR COUNTING LMAGES***/////
	public Texture min1;
	/// <summary>
	/// minSave uses min1 to min4 for an EndLevel.gotToSaveCount of 1 to 4. Other targets keep
	/// whatever texture minSave already had.
	/// </summary>
	public Texture min2;
	public Texture min3;
	public Texture min4;
	
	/// <summary>
	/// Tiles the player can still place. A counter drops by one when its button is selected, not
	/// when the tile is placed. Cancelling the selection or picking another tile gives the one
	/// back.
	/// </summary>
	public int nLArrow;
	public int nRArrow;
	public int nUArrow;
	public int nDArrow;
	public int nBridge;
	public int nRock;
	/// <summary>
	/// Loaded from the "totalTNTCollected" key in Start. Selecting TNT spends one, and the current
	/// value plus one is saved when a level ends with TNTCollected set.
	/// </summary>
	int nTNT;
	
	//TILES
	public GameObject pLArrow;
	/// <summary>
	/// Prefabs instantiated on the tile under a tap. Arrows, rock and death on walkable tiles are
	/// placed at z 0.21, and bridge and rock over hazards at z 2.21.
	/// </summary>
	public GameObject pRArrow;
	public GameObject pUArrow;
	public GameObject pDArrow;
	public GameObject pBridge;
	public GameObject pRock;
	public GameObject pDeath;
	public GameObject pTNT;
	
	/// <summary>
	/// Parent whose direct children carry the HUD GUITextures. Start reads them once into temp.
	/// </summary>
	public Transform guiObj;
	/// <summary>
	/// Holds the children of guiObj. It is only used while Start matches tags.
	/// </summary>
	Transform[] temp;
	
	
	/// <summary>
	/// One ninth of Screen.width, computed with integer division. For example, a 1280 px wide
	/// screen gives 142. Every HUD rectangle in Start is a multiple or fraction of it.
	/// </summary>
	public int lvlImageSize; //to be used with the size of images on the GUI
	public Vector3 placement;
	/// <summary>
	/// True while the level runs. The pause button toggles it. When false, Update sets
	/// Time.timeScale to 0 and shows the pause menu.
	/// </summary>
	public bool notPauseLvl;
	
	//**Objects***//
	public GameObject spawn;
	/// <summary>
	/// end is the object tagged "GameController" and spawn the one tagged "soon". Update reads
	/// their EndLevel and LvlSpawn components on every access instead of caching them.
	/// </summary>
	public GameObject end;
	public GameObject start;
	public GameObject rockFall;
	public GameObject bridgeBurn;
	/// <summary>
	/// Holds the MusicSFX component whose flags are set before any scene change.
	/// </summary>
	GameObject audioMus;
	
	/// <summary>
	/// Lets the win sound play only once. It is set to false after the first frame in which the
	/// finished level shows the play button.
	/// </summary>
	public bool soundPlay;
	
	/// <summary>
	/// Key for this level's TNT pickup, built in Start from the scene name. It gets set to 1 when
	/// progress is saved with TNTCollected true.
	/// </summary>
	public string TNTName;
	public GameObject TNTObject;
	public bool TNTCollected;
	
	
	
	//Sound Effects
	public GameObject  fallS;
	/// <summary>
	/// Objects found by tag in Start. Each holds an AudioSource that is played through .audio, so a
	/// missing tag makes the first play of that sound fail.
	/// </summary>
	public GameObject  burnS;
	public GameObject  splashS;
	public GameObject  backS;
	public GameObject  forwardS;
	public GameObject  tntS;
	public GameObject  winS;
	
	/// <summary>
	/// Sets the starting zoom to 4 within limits of 3 to 5. Start sets notPauseLvl to true again,
	/// so the level never opens paused. In scene A1Lvl18 Start also raises the zoom to 5.
	/// </summary>
	public ZoomAS()
	{
		zoomMin = 3;
		zoomMax = 5;
		zoomDist = 4;
		notPauseLvl = true;
		soundPlay = true;
	}
	
	
	
	//////////////////////////////////////////////////////////////////////////////////////////////
	//////////////////////////////////////////////////////////////////////////////////////////////
	//					ON-START 							//
	//////////////////////////////////////////////////////////////////////////////////////////////
	
	public void Start ()
	{
		//Sound Effetcs
		burnS = GameObject.FindGameObjectWithTag("LavaS");
		// The Inspector values of the public sound fields are replaced here by tag lookups, so
		// each scene needs one object with each of these tags.
		fallS = GameObject.FindGameObjectWithTag("FallS");
		backS = GameObject.FindGameObjectWithTag("BackS");
		splashS = GameObject.FindGameObjectWithTag("SplashS");
		forwardS = GameObject.FindGameObjectWithTag("ForwardS");
		tntS = GameObject.FindGameObjectWithTag("TNTS");
		winS = GameObject.FindGameObjectWithTag("WinS");
		
		
		// This scene starts zoomed out to the maximum. The zoom steps below then move from 5 to 4
		// in one tap.
		if(Application.loadedLevelName == "A1Lvl18")
		{
			zoomDist = 5;
		}
		
		// Forces the level to start unpaused whatever value came from the scene.
		notPauseLvl = true;
		
		audioMus = GameObject.FindGameObjectWithTag("audio");
		
		
		// Update reads EndLevel from end and LvlSpawn from spawn, so both must exist with these
		// tags before the first frame.
		end = GameObject.FindGameObjectWithTag("GameController");
		spawn = GameObject.FindGameObjectWithTag("soon");
		
		//Camera Boundries, can't search for inactive objects
		panXYMin = GameObject.FindGameObjectWithTag("xyMin");
		// Both markers must be found, because the pan code dereferences them whenever a one-finger
		// drag happens.
		panXYMax = GameObject.FindGameObjectWithTag("xyMax");
		
		//Getting every GUI image objects
		int childCount;
		
		
		// Only direct children are read, so HUD images nested deeper are not found.
		childCount = guiObj.GetChildCount();
		temp = new Transform[childCount];
		
		
		//database of all the elements on this GUI image objects.
		for (int i=0; i < childCount; i++)
		{
			// Matches each child by exact tag. The first match ends the chain for that child. If
			// two children share a tag, the later one wins because it overwrites the field.
			temp[i] = guiObj.GetChild(i);
			
			//Arrows
			if (temp[i].tag == "leftArrow") 
			{
				// GetComponent by type returns null for a child without a GUITexture, and the
				// as-cast keeps that null.
				leftArrow = temp[i].GetComponent(typeof(GUITexture)) as GUITexture;
			}
			else if(temp[i].tag == "rightArrow") 
			{
				rightArrow = temp[i].GetComponent(typeof(GUITexture)) as GUITexture;
			}
			else if(temp[i].tag == "upArrow") 
			{
				upArrow = temp[i].GetComponent(typeof(GUITexture)) as GUITexture;
			}
			else if(temp[i].tag == "downArrow") 
			{
				downArrow = temp[i].GetComponent(typeof(GUITexture)) as GUITexture;
			}
			//Arrows
			
			
			//Bridge
			else if(temp[i].tag == "bridge") 
			{
				bridge = temp[i].GetComponent(typeof(GUITexture)) as GUITexture;
			}
			else if(temp[i].tag == "rock") 
			{
				rock = temp[i].GetComponent(typeof(GUITexture)) as GUITexture;
			}
			else if(temp[i].tag == "death") 
			{
				death = temp[i].GetComponent(typeof(GUITexture)) as GUITexture;
			}
			else if(temp[i].tag == "tnt") 
			{
				tnt = temp[i].GetComponent(typeof(GUITexture)) as GUITexture;
			}
			
			
			//Camera
			else if(temp[i].tag == "zoomIn") 
			{
				zoomIn = temp[i].GetComponent(typeof(GUITexture)) as GUITexture;
			}
			else if(temp[i].tag == "zoomOut") 
			{
				zoomOut = temp[i].GetComponent(typeof(GUITexture)) as GUITexture;
			}
			else if(temp[i].tag == "passElement") 
			{
				passLight = temp[i].GetComponent(typeof(GUITexture)) as GUITexture;
			}
			
			//GUI Items
			else if(temp[i].tag == "guiBackground") 
			{
				background = temp[i].GetComponent(typeof(GUITexture)) as GUITexture;
			}
			else if(temp[i].tag == "pause") 
			{
				pause = temp[i].GetComponent(typeof(GUITexture)) as GUITexture;
			}
			
			else if(temp[i].tag == "popUp") 
			{
				popUp = temp[i].GetComponent(typeof(GUITexture)) as GUITexture;
			}
			else if(temp[i].tag == "blackout") 
			{
				blackout = temp[i].GetComponent(typeof(GUITexture)) as GUITexture;
			}
			else if(temp[i].tag == "guiPlay") 
			{
				play = temp[i].GetComponent(typeof(GUITexture)) as GUITexture;
			}
			else if(temp[i].tag == "lvlSelect") 
			{
				lvlSelect = temp[i].GetComponent(typeof(GUITexture)) as GUITexture;
			}
			
			else if(temp[i].tag == "pauseTxt") 
			{
				pauseTxt = temp[i].GetComponent(typeof(GUITexture)) as GUITexture;
			}
			else if(temp[i].tag == "reload") 
			{
				reload = temp[i].GetComponent(typeof(GUITexture)) as GUITexture;
			}
			else if(temp[i].tag == "minSave") 
			{
				minSave = temp[i].GetComponent(typeof(GUITexture)) as GUITexture;
			}
			else if(temp[i].tag == "failTxt") 
			{
				lose = temp[i].GetComponent(typeof(GUITexture)) as GUITexture;
			}
			else if(temp[i].tag == "winTxt") 
			{
				win = temp[i].GetComponent(typeof(GUITexture)) as GUITexture;
			}
			
			//numbers
			else if(temp[i].tag == "lArrowNo") 
			{
				lArrowNo = temp[i].GetComponent(typeof(GUITexture)) as GUITexture;
			}
			else if(temp[i].tag == "rArrowNo") 
			{
				rArrowNo = temp[i].GetComponent(typeof(GUITexture)) as GUITexture;
			}
			else if(temp[i].tag == "uArrowNo") 
			{
				uArrowNo = temp[i].GetComponent(typeof(GUITexture)) as GUITexture;
			}
			else if(temp[i].tag == "dArrowNo") 
			{
				dArrowNo = temp[i].GetComponent(typeof(GUITexture)) as GUITexture;
			}
			else if(temp[i].tag == "bridgeNo") 
			{
				bridgeNo = temp[i].GetComponent(typeof(GUITexture)) as GUITexture;
			}
			else if(temp[i].tag == "rockNo") 
			{
				rockNo = temp[i].GetComponent(typeof(GUITexture)) as GUITexture;
			}
			else if(temp[i].tag == "tntNo") 
			{
				tntNo = temp[i].GetComponent(typeof(GUITexture)) as GUITexture;
			}
			
			
			else if(temp[i].tag == "Player") 
			{
				// The child tagged "Player" becomes the loading image, and the one tagged
				// "Respawn" becomes the second blackout layer.
				lvlLoad = temp[i].GetComponent(typeof(GUITexture)) as GUITexture;
			}
			else if(temp[i].tag == "Respawn") 
			{
				blackout2 = temp[i].GetComponent(typeof(GUITexture)) as GUITexture;
			}
		}
		
		//Initial setting of images at the GUI
		if(nBridge == 0){
			// A tile type that starts the level with none greys out its button at once. The arrow
			// buttons keep their scene texture here.
			bridge.guiTexture.texture = notAvailable;
		}
		
		if(nRock == 0){
			rock.guiTexture.texture = notAvailable;
		}

		// nTNT is read from PlayerPrefs only further down, so this check sees the value before
		// loading. The saved total then switches the button back to tntAvailable if it is above
		// zero.
		if(nTNT == 0){
			tnt.guiTexture.texture = notAvailable;
		}
		
		////////////////////////////////////////////////////////////////////////
		//						GUI_Size						////
		///////////////////////////////////////////////////////////////////////
		
		lvlImageSize = Screen.width/9;
		
		// With scale zero, a GUITexture is drawn exactly at its pixelInset rectangle. The position
		// only supplies the z used for draw order, and higher z is drawn over lower z.
		leftArrow.transform.position = new Vector3 (0,0,1);
		leftArrow.transform.localScale = Vector3.zero;
		
		rightArrow.transform.position = new Vector3 (0,0,1);
		rightArrow.transform.localScale = Vector3.zero;
		
		upArrow.transform.position = new Vector3 (0,0,1);
		upArrow.transform.localScale = Vector3.zero;
		
		downArrow.transform.position = new Vector3 (0,0,1);
		downArrow.transform.localScale = Vector3.zero;
		
		bridge.transform.position = new Vector3 (0,0,1);
		bridge.transform.localScale = Vector3.zero;
		
		rock.transform.position = new Vector3 (0,0,1);
		rock.transform.localScale = Vector3.zero;
		
		death.transform.position = new Vector3 (0,0,1);
		death.transform.localScale = Vector3.zero;
		
		tnt.transform.position = new Vector3 (0,0,1);
		tnt.transform.localScale = Vector3.zero;
		
		zoomIn.transform.position = new Vector3 (0,0,1);
		zoomIn.transform.localScale = Vector3.zero;
		
		zoomOut.transform.position = new Vector3 (0,0,1);
		zoomOut.transform.localScale = Vector3.zero;

		passLight.transform.position = new Vector3 (0,0,1);
		passLight.transform.localScale = Vector3.zero;
		
		// The panel backdrop uses z 0.5 so that the tile buttons at z 1 and the digits at 1.2 draw
		// on top of it.
		background.transform.position = new Vector3 (0,0,0.5f);
		background.transform.localScale = Vector3.zero;
		
		pause.transform.position = new Vector3 (0,0,1);
		pause.transform.localScale = Vector3.zero;
		
		// Draw order from back to front: popUp at 2 over the HUD, blackout at 1.5 between them,
		// menu images at 2.5, then blackout2 at 3 and lvlLoad at 3.5 covering everything while
		// loading.
		popUp.transform.position = new Vector3 (0,0,2);
		popUp.transform.localScale = Vector3.zero;
		
		
		// Digits sit at 1.2, just in front of their tile buttons at 1.
		uArrowNo.transform.position = new Vector3 (0,0,1.2f);
		uArrowNo.transform.localScale = Vector3.zero;
		
		rArrowNo.transform.position = new Vector3 (0,0,1.2f);
		rArrowNo.transform.localScale = Vector3.zero;
		
		dArrowNo.transform.position = new Vector3 (0,0,1.2f);
		dArrowNo.transform.localScale = Vector3.zero;
		
		lArrowNo.transform.position = new Vector3 (0,0,1.2f);
		lArrowNo.transform.localScale = Vector3.zero;
		
		bridgeNo.transform.position = new Vector3 (0,0,1.2f);
		bridgeNo.transform.localScale = Vector3.zero;
		
		rockNo.transform.position = new Vector3 (0,0,1.2f);
		rockNo.transform.localScale = Vector3.zero;
		
		tntNo.transform.position = new Vector3 (0,0,1.2f);
		tntNo.transform.localScale = Vector3.zero;
		
		blackout.transform.position = new Vector3 (0,0,1.5f);
		blackout.transform.localScale = Vector3.zero;
		
		
		play.transform.position = new Vector3 (0,0,2.5f);
		play.transform.localScale = Vector3.zero;
		
		lvlSelect.transform.position = new Vector3 (0,0,2.5f);
		lvlSelect.transform.localScale = Vector3.zero;
		
		pauseTxt.transform.position = new Vector3 (0,0,2.5f);
		pauseTxt.transform.localScale = Vector3.zero;
		
		win.transform.position = new Vector3 (0,0,2.5f);
		win.transform.localScale = Vector3.zero;
		
		lose.transform.position = new Vector3 (0,0,2.5f);
		lose.transform.localScale = Vector3.zero;
		
		minSave.transform.position = new Vector3 (0,0,2.5f);
		minSave.transform.localScale = Vector3.zero;
		
		reload.transform.position = new Vector3 (0,0,2.5f);
		reload.transform.localScale = Vector3.zero;
		
		blackout2.transform.position = new Vector3 (0,0,3);
		blackout2.transform.localScale = Vector3.zero;
		
		lvlLoad.transform.position = new Vector3 (0,0,3.5f);
		lvlLoad.transform.localScale = Vector3.zero;
		
		
		//pixels location to show the pixels on the position that is indicated on the CustomangleButtons		
		
		passLight.pixelInset = new Rect (Screen.width-3.1f*(lvlImageSize/2.425f), Screen.height-lvlImageSize/1.5f, lvlImageSize/2.5f, lvlImageSize/2.5f);
		// Screen coordinates start at the bottom left. With lvlImageSize 142 on a 1280 x 720
		// screen, zoomIn is about 94.7 px square at x ≈ 986.5 and y ≈ 562.5, and zoomOut sits at x
		// ≈ 1175.9 on the same row.
		zoomIn.pixelInset = new Rect (Screen.width-3.1f*(lvlImageSize/1.5f), Screen.height-lvlImageSize/1.25f, lvlImageSize/1.5f, lvlImageSize/1.5f);
		zoomOut.pixelInset = new Rect (Screen.width-1.1f*(lvlImageSize/1.5f), Screen.height-lvlImageSize/1.25f, lvlImageSize/1.5f, lvlImageSize/1.5f);
		
		// The tile grid has two columns, at Screen.width − 2.1·size and − 1.05·size, and four
		// rows, stepping down by about 1.05·size from height − 2·size. With size 142 and 1280 x
		// 720, the up arrow lands at (981.8, 436).
		upArrow.pixelInset = new Rect (Screen.width-2.1f*lvlImageSize, Screen.height-2*lvlImageSize, lvlImageSize, lvlImageSize);
		// Each digit is half a button wide and is offset 0.25·size right of its button's left
		// edge, on the same bottom edge.
		uArrowNo.pixelInset = new Rect (Screen.width-1.85f*lvlImageSize, Screen.height-2*lvlImageSize, lvlImageSize/2, lvlImageSize/2);
		downArrow.pixelInset = new Rect (Screen.width-1.05f*lvlImageSize, Screen.height-2*lvlImageSize, lvlImageSize, lvlImageSize);
		dArrowNo.pixelInset = new Rect (Screen.width-0.8f*lvlImageSize, Screen.height-2*lvlImageSize, lvlImageSize/2, lvlImageSize/2);
		
		
		leftArrow.pixelInset = new Rect (Screen.width-2.1f*lvlImageSize, Screen.height-3.15f*lvlImageSize, lvlImageSize, lvlImageSize);
		lArrowNo.pixelInset = new Rect (Screen.width-1.85f*lvlImageSize, Screen.height-3.16f*lvlImageSize, lvlImageSize/2, lvlImageSize/2);
		rightArrow.pixelInset = new Rect (Screen.width-1.05f*lvlImageSize, Screen.height-3.15f*lvlImageSize, lvlImageSize, lvlImageSize);
		rArrowNo.pixelInset = new Rect (Screen.width-0.8f*lvlImageSize, Screen.height-3.16f*lvlImageSize, lvlImageSize/2, lvlImageSize/2);
		
		
		bridge.pixelInset = new Rect (Screen.width-2.1f*lvlImageSize, Screen.height-4.2f*lvlImageSize, lvlImageSize, lvlImageSize);
		bridgeNo.pixelInset = new Rect (Screen.width-1.85f*lvlImageSize, Screen.height-4.2f*lvlImageSize, lvlImageSize/2, lvlImageSize/2);
		rock.pixelInset = new Rect (Screen.width-1.05f*lvlImageSize, Screen.height-4.2f*lvlImageSize, lvlImageSize, lvlImageSize);
		rockNo.pixelInset = new Rect (Screen.width-0.8f*lvlImageSize, Screen.height-4.2f*lvlImageSize, lvlImageSize/2, lvlImageSize/2);
		
		
		tnt.pixelInset = new Rect (Screen.width-2.1f*lvlImageSize, Screen.height-5.25f*lvlImageSize, lvlImageSize, lvlImageSize);
		tntNo.pixelInset = new Rect (Screen.width-1.85f*lvlImageSize, Screen.height-5.24f*lvlImageSize, lvlImageSize/2, lvlImageSize/2);
		death.pixelInset = new Rect (Screen.width-1.05f*lvlImageSize, Screen.height-5.25f*lvlImageSize, lvlImageSize, lvlImageSize);
		
		// The backdrop starts 0.2·size left of the grid and spans the full height. Its width
		// exceeds the remaining screen, so it runs off the right edge. Taps inside it skip the
		// board raycast.
		background.pixelInset = new Rect (Screen.width-2.3f*lvlImageSize, 0, Screen.width-2*lvlImageSize, Screen.height);
		// The pause button sits 5 px from the left at the top edge, outside the panel backdrop.
		pause.pixelInset = new Rect (5, Screen.height-lvlImageSize, lvlImageSize, lvlImageSize);
		
		// The menu panel covers the middle half of the screen in both directions. Play, level
		// select and reload share one row at Screen.height/2.7 − size/2.
		popUp.pixelInset = new Rect (Screen.width/4,Screen.height/4, Screen.width/2, Screen.height/2);
		play.pixelInset = new Rect (Screen.width/2 - (lvlImageSize/2),Screen.height/2.7f - (lvlImageSize/2), lvlImageSize, lvlImageSize);
		pauseTxt.pixelInset = new Rect (Screen.width/4, Screen.height/2.3f, Screen.width/2, Screen.height/2.3f);
		win.pixelInset = new Rect (Screen.width/3, Screen.height/2.5f, Screen.width/3, Screen.height/2.3f);
		lose.pixelInset = new Rect (Screen.width/3, Screen.height/2.5f, Screen.width/3, Screen.height/2.3f);
		lvlSelect.pixelInset = new Rect (Screen.width/2 - 2*(lvlImageSize/1.125f),Screen.height/2.7f - (lvlImageSize/2), lvlImageSize, lvlImageSize);
		reload.pixelInset = new Rect (Screen.width/2 + (lvlImageSize/1.25f) ,Screen.height/2.7f - (lvlImageSize/2), lvlImageSize, lvlImageSize);
		blackout.pixelInset = new Rect(0,0, Screen.width, Screen.height);
		// The star image starts 50 px below the bottom edge, so its lower part is off screen.
		minSave.pixelInset = new Rect(Screen.width/3,-50, Screen.width/3,Screen.height/2.3f);
		blackout2.pixelInset = new Rect (0,0, Screen.width, Screen.height);
		lvlLoad.pixelInset = new Rect (0,0, Screen.width, Screen.height);
		
		// Both loading layers stay hidden until Loading turns them on just before a scene change.
		blackout2.enabled = false;
		lvlLoad.enabled = false;
		
		// Builds the per-level key only when a TNT pickup object is assigned. Without one, TNTName
		// keeps whatever value it already had.
		if(TNTObject != null){
			TNTName = Application.loadedLevelName + "TNTCollected";
		}
		
		// Missing keys read as 0, so a first run starts with no TNT and a greyed-out button.
		nTNT = PlayerPrefs.GetInt("totalTNTCollected");
		
		if(nTNT > 0){
			tnt.guiTexture.texture = tntAvailable;
		}
		
		///////////////////////////////////////////////////////////////////////
		//						ON-START ENDS						  ////
		//////////////////////////////////////////////////////////////////////
	}
	
	/// <summary>
	/// Per-frame order: update the star image and counters, apply the pause or end state and the
	/// time scale, set the result images, handle new touches (board placement, HUD buttons or menu
	/// buttons), pan the camera, then apply the zoom.
	/// </summary>
	public void Update ()
	{
		// Fixed true value that the boolean flags of other components are compared against.
		bool cond = true;

		// Only in debug builds, pressing the A key wipes every PlayerPrefs key, which clears saved
		// scores and TNT, and writes the change to disk.
		if(Debug.isDebugBuild && Input.GetKeyDown("a")){
			print(1);
			PlayerPrefs.DeleteAll();
			PlayerPrefs.Save();
		}
		
		// The number to save in this level. It only chooses the star texture here. Whether minSave
		// is shown is decided further down in the same frame.
		int star = ((EndLevel) end.GetComponent(typeof(EndLevel))).gotToSaveCount;
		
		if (star == 0)
		{
			// Hiding here has no lasting effect, because the countdown and pause check below sets
			// minSave.enabled again every frame.
			minSave.enabled = false;
		}
		else if (star == 1)
		{
			minSave.texture = min1;
		}
		else if (star == 2)
		{
			minSave.texture = min2;
		}
		else if (star == 3)
		{
			minSave.texture = min3;
		}
		else if (star == 4)
		{
			minSave.texture = min4;
		}
		
		// Runs before any touch handling, so counters changed by this frame's taps show their new
		// digits on the next frame.
		Numbering ();
		
		// Running state: the end menu appears only once EndLevel reports the game finished. The
		// play button appears only if savedCount reached gotToSaveCount, for example 5 saved
		// against a target of 5.
		if (notPauseLvl == true)
		{
			pauseTxt.enabled = false;
			
			if (((EndLevel) end.GetComponent(typeof(EndLevel))).gameFinished == cond)
			{
				blackout.enabled = true;
				reload.enabled = true;
				lvlSelect.enabled = true;
				if(((EndLevel) end.GetComponent(typeof(EndLevel))).savedCount >= ((EndLevel) end.GetComponent(typeof(EndLevel))).gotToSaveCount){
					play.enabled = true;
					if(soundPlay == true)
					{
						// The win sound is played once per level load. soundPlay is not reset in
						// this script, and reloading the scene creates a fresh component.
						winS.audio.Play();
						soundPlay = false;
					}
				}
				popUp.enabled = true;
			}
			else
			{
				blackout.enabled = false;
				reload.enabled = false;
				lvlSelect.enabled = false;
				play.enabled = false;
				popUp.enabled = false;
			}
			// Time runs normally again whenever the level is unpaused, including after the play
			// button resumes from the pause menu.
			Time.timeScale = 1;
		}
		else
		{
			// Paused state: the pause caption shows only while the game is not finished, and every
			// menu button is offered.
			if(((EndLevel) end.GetComponent(typeof(EndLevel))).gameFinished == false){
				pauseTxt.enabled = true;
				
			}else{
				pauseTxt.enabled = false;
			}
			blackout.enabled = true;
			reload.enabled = true;
			lvlSelect.enabled = true;
			play.enabled = true;
			popUp.enabled = true;
			// Freezing time does not stop Update, so menu taps are still read while paused.
			Time.timeScale = 0;
			
		}
		
		
		// Once the target is reached, the indicator switches to the passed texture. Nothing in
		// this script switches it back.
		if(((EndLevel) end.GetComponent(typeof(EndLevel))).savedCount >= ((EndLevel) end.GetComponent(typeof(EndLevel))).gotToSaveCount)
		{
			passLight.texture = passed;
		}
		
		// The star target shows during the level's start countdown and while paused. Otherwise it
		// is hidden, which covers the win and lose screens too.
		if(((LvlSpawn) spawn.GetComponent(typeof(LvlSpawn))).countdownNotFinished == cond){
			minSave.enabled = true;
		}
		else if(notPauseLvl == false)
		{
			minSave.enabled = true;
		}
		else
		{
			minSave.enabled = false;
		}
		
		// Picks the result caption from the same saved-against-target test that gates the play
		// button.
		if (((EndLevel) end.GetComponent(typeof(EndLevel))).gameFinished == cond)
		{
			if(((EndLevel) end.GetComponent(typeof(EndLevel))).savedCount >= ((EndLevel) end.GetComponent(typeof(EndLevel))).gotToSaveCount)
			{
				win.enabled = true;
			}
			else{
				lose.enabled = true;
			}
		}
		else
		{
			win.enabled = false;
			lose.enabled = false;
		}
		
		if (Input.touchCount > 0) 
		{
			// Touches are only examined in a frame where the first touch is new. A second finger
			// landing while the first one is still down is ignored.
			if ( Input.GetTouch (0).phase == TouchPhase.Began )
			{
				
				for (int i=0; i < Input.touchCount; i++)
				{
					Touch touch = Input.GetTouch(i);
					
					// Every finger that began this frame is handled in turn, so two simultaneous
					// taps can both act, in finger order.
					if( Input.GetTouch(i).phase == TouchPhase.Began){
						RaycastHit hit;	//returning the objects hit by the finger
						
						// Board and HUD taps are handled only while running and unfinished.
						// Otherwise the touch goes to the menu buttons.
						if(notPauseLvl == true && ((EndLevel) end.GetComponent(typeof(EndLevel))).gameFinished == false)
						{
							// The ray comes from Camera.main, not from cam. A tap outside the
							// panel backdrop is cast up to 10000 units into the scene, and the tag
							// of the first collider hit decides what a selected tile does.
							Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(i).position);
							
							//Hit outside of the items on The Screen -> background
							if(background.guiTexture.HitTest(touch.position) == false){
								
								
								//Custom Placement
								if (Physics.Raycast(ray,out hit, 10000)) {
									
									// Code 5 is the bridge and 6 the rock. Codes 1 to 4 are the
									// up, right, down and left arrows, 7 is death and 8 is TNT.
									if(hit.transform.gameObject.tag == "water"){ //water
										if(chosenTile == 5){ //create the bridge to cross over the water
											Quaternion customAngle = Quaternion.identity;
											customAngle.eulerAngles = new Vector3(90,0,0);
											
											// The water tile is retagged "Player", which makes it
											// walkable for arrow placement. chosenTile returns to
											// 0 before the "Player" check below, so the same tap
											// places nothing else.
											hit.transform.gameObject.tag = "Player";
											
											Instantiate(pBridge, new Vector3(hit.transform.gameObject.transform.position.x, 
												hit.transform.gameObject.transform.position.y, 
												2.21f), customAngle);
											chosenTile = 0;
											splashS.audio.Play();
											
											// nBridge was already lowered at selection. So this
											// shows the available image if any bridges remain, for
											// example 1 left, and greys out the button at 0.
											if(nBridge > 0){
												bridge.guiTexture.texture = bridgeAvailable;
											}else{
												bridge.guiTexture.texture = notAvailable;
											}
										}
										// A rock dropped in water keeps the water tile's tag and
										// is itself tagged "water", so the tile stays water.
										if(chosenTile == 6){ //create a rockFall, and awalk over the ROCK cause it disappears after
											chosenTile = 0;
											
											Quaternion customAngle = Quaternion.identity;
											customAngle.eulerAngles = new Vector3(-90,180,0);
											rockFall = Instantiate(pRock, new Vector3(hit.transform.gameObject.transform.position.x,hit.transform.gameObject.transform.position.y, 2.21f), customAngle) as GameObject;
											rockFall.tag = "water";
											splashS.audio.Play();
											
											if(nRock > 0){
												rock.guiTexture.texture = rockAvailable;
											}else{
												rock.guiTexture.texture = notAvailable;
											}
										}
									}
									
									// On lava, a bridge is tagged "lava" and the tile keeps its
									// tag. A rock turns both the tile and itself into "Player"
									// ground.
									if(hit.transform.gameObject.tag == "lava"){//lava
										if(chosenTile == 5){
											Quaternion customAngle = Quaternion.identity;
											customAngle.eulerAngles = new Vector3(90,0,0);
											bridgeBurn = Instantiate(pBridge, new Vector3(hit.transform.gameObject.transform.position.x, 
												hit.transform.gameObject.transform.position.y, 
												2.21f), customAngle) as GameObject;
											bridgeBurn.tag = "lava";
											
											chosenTile = 0;
											burnS.audio.Play();
											
											if(nBridge > 0){
												bridge.guiTexture.texture = bridgeAvailable;
											}else{
												bridge.guiTexture.texture = notAvailable;
											}
										}
										if(chosenTile == 6){
											chosenTile = 0;
											// Clearing chosenTile first means that, even though
											// the tile is now tagged "Player", the check below
											// does not place a second rock on it.
											hit.transform.gameObject.tag = "Player";
											
											Quaternion customAngle = Quaternion.identity;
											customAngle.eulerAngles = new Vector3(-90,180,0);
											rockFall = Instantiate(pRock, new Vector3(hit.transform.gameObject.transform.position.x,hit.transform.gameObject.transform.position.y, 2.21f), customAngle)as GameObject;
											rockFall.tag = "Player";
											
											if(nRock > 0){
												rock.guiTexture.texture = rockAvailable;
											}else{
												rock.guiTexture.texture = notAvailable;
											}
										}
									}
									
									// A bridge over a fall makes the tile walkable, with no sound.
									// A rock dropped into it is tagged "fall", leaving the hazard
									// in place, and plays the fall sound.
									if(hit.transform.gameObject.tag == "fall"){//creating a bridge, or a rock to pass over the FALL
										if(chosenTile == 5){
											Quaternion customAngle = Quaternion.identity;
											customAngle.eulerAngles = new Vector3(90,0,0);
											
											hit.transform.gameObject.tag = "Player";
											
											Instantiate(pBridge, new Vector3(hit.transform.gameObject.transform.position.x, 
												hit.transform.gameObject.transform.position.y, 
												2.21f), customAngle);
											chosenTile = 0;
											
											if(nBridge > 0){
												bridge.guiTexture.texture = bridgeAvailable;
											}else{
												bridge.guiTexture.texture = notAvailable;
											}
										}
										if(chosenTile == 6){
											chosenTile = 0;
											
											Quaternion customAngle = Quaternion.identity;
											customAngle.eulerAngles = new Vector3(-90,180,0);
											rockFall = Instantiate(pRock, new Vector3(hit.transform.gameObject.transform.position.x,hit.transform.gameObject.transform.position.y, 2.21f), customAngle)as GameObject;
											rockFall.tag = "fall";
											fallS.audio.Play();
											if(nRock > 0){
												rock.guiTexture.texture = rockAvailable;
											}else{
												rock.guiTexture.texture = notAvailable;
											}
										}
									}
									
									// TNT only acts on objects tagged "rock" and destroys the hit
									// object. TNT already spent at selection is not given back.
									if(hit.transform.gameObject.tag == "rock" && chosenTile == 8){
										chosenTile = 0;
										
										tntS.audio.Play();
										Destroy(hit.transform.gameObject);
										if(nTNT > 0){
											tnt.guiTexture.texture = tntAvailable;
										}else{
											tnt.guiTexture.texture = notAvailable;
										}
									}
									
									// Arrows, rock and death can be placed on "Player" or "tnt"
									// tiles at z 0.21, using this object's rotation for the arrows
									// and death. Codes 5 and 8 have no case here, so a bridge or
									// TNT stays selected after tapping such a tile.
									if (hit.transform.gameObject.tag == "Player" || hit.transform.gameObject.tag == "tnt"){
										switch (chosenTile) {
										case 1:
											backS.audio.Play();
											Instantiate(pUArrow, new Vector3(hit.transform.gameObject.transform.position.x, 
												hit.transform.gameObject.transform.position.y, 
												0.21f), transform.rotation); //up, increasing the arrow number
											chosenTile = 0;
											if(nUArrow > 0){
												upArrow.guiTexture.texture = upAvailable;
											}else{
												upArrow.guiTexture.texture = notAvailable;
											}
											break;
										case 2:
											backS.audio.Play();
											Instantiate(pRArrow, new Vector3(hit.transform.gameObject.transform.position.x, 
												hit.transform.gameObject.transform.position.y, 
												0.21f), transform.rotation);
											chosenTile = 0;
											
											if(nRArrow > 0){
												rightArrow.guiTexture.texture = rightAvailable;
											}else{
												rightArrow.guiTexture.texture = notAvailable;
											}
											break;
											
										case 3:
											backS.audio.Play();
											Instantiate(pDArrow, new Vector3(hit.transform.gameObject.transform.position.x, 
												hit.transform.gameObject.transform.position.y, 
												0.21f), transform.rotation);
											chosenTile = 0;
											if(nDArrow > 0){
												downArrow.guiTexture.texture = downAvailable;
											}else{
												downArrow.guiTexture.texture = notAvailable;
											}
											break;
											
										case 4:
											backS.audio.Play();
											Instantiate(pLArrow, new Vector3(hit.transform.gameObject.transform.position.x, 
												hit.transform.gameObject.transform.position.y, 
												0.21f), transform.rotation);
											chosenTile = 0;
											if(nLArrow > 0){
												leftArrow.guiTexture.texture = leftAvailable;
											}else{
												leftArrow.guiTexture.texture = notAvailable;
											}
											break;
											
										// Unlike the hazard branches, a rock on walkable ground is
										// left untagged by this code and plays the back sound.
										case 6:
											backS.audio.Play();
											Quaternion customAngle = Quaternion.identity;
											customAngle.eulerAngles = new Vector3(-90,180,0);
											Instantiate(pRock, new Vector3(
												hit.transform.gameObject.transform.position.x, 
												hit.transform.gameObject.transform.position.y, 0.21f), customAngle);
											chosenTile = 0;
											if(nRock > 0){
												rock.guiTexture.texture = rockAvailable;
											}else{
												rock.guiTexture.texture = notAvailable;
											}
											break;
											
										// Death has no counter. Placing it only restores its
										// button image, so it can be placed any number of times.
										case 7:
											backS.audio.Play();
											Instantiate(pDeath, new Vector3(hit.transform.gameObject.transform.position.x, 
												hit.transform.gameObject.transform.position.y, 
												0.21f), transform.rotation);
											chosenTile = 0;
											death.guiTexture.texture = deathAvailable;
											break;
										}
									}
								}
								//Custom Placement
							}
							
							
							
							
							//TOUCH
							//Pause Menu
							if(pause.guiTexture.HitTest (touch.position))
							{
								// Each tap on the pause button flips the state. While paused, taps
								// go to the menu branch, which has no pause button check.
								notPauseLvl = !notPauseLvl;
								forwardS.audio.Play();
							}
							//Pause Menu
							
							
							//ARROWS
							//UP Arrow
							if(upArrow.guiTexture.HitTest (touch.position))
							{
								// Tapping the selected tile again cancels it and returns the spent
								// one. Otherwise, if any remain, the previous selection is
								// refunded first. For example, with nUArrow 2 and the right arrow
								// selected, the tap refunds the right arrow, sets nUArrow to 1 and
								// selects up.
								if(chosenTile == 1){
									chosenTile = 0;
									nUArrow += 1;
									upArrow.guiTexture.texture = upAvailable;
								} else if(nUArrow > 0){
									forwardS.audio.Play();
									// chosenPlacement must run before chosenTile is overwritten,
									// because it refunds based on the old code.
									chosenPlacement();
									chosenTile = 1;
									nUArrow -= 1;
									upArrow.guiTexture.texture = upNotAvailable;
								}
							}
							//UP Arrow
							
							
							
							//RIGHT Arrow
							if(rightArrow.guiTexture.HitTest (touch.position))
							{
								if(chosenTile == 2){
									chosenTile = 0;
									nRArrow += 1;
									rightArrow.guiTexture.texture = rightAvailable;
								} else if(nRArrow > 0){
									forwardS.audio.Play();
									chosenPlacement();
									chosenTile = 2;
									nRArrow -= 1;
									rightArrow.guiTexture.texture = rightNotAvailable;
								}	
							}
							//RIGHT Arrow
							
							
							
							//DOWN Arrow
							if(downArrow.guiTexture.HitTest (touch.position))
							{
								if(chosenTile == 3){
									chosenTile = 0;
									nDArrow += 1;
									downArrow.guiTexture.texture = downAvailable;
								} else if(nDArrow > 0){
									forwardS.audio.Play();
									chosenPlacement();
									chosenTile = 3;
									nDArrow -= 1;
									downArrow.guiTexture.texture = downNotAvailable;
								}
							}
							//DOWN Arrow
							
							
							
							//LEFT Arrow
							if(leftArrow.guiTexture.HitTest (touch.position))
							{
								if(chosenTile == 4){
									chosenTile = 0;
									nLArrow += 1;
									leftArrow.guiTexture.texture = leftAvailable;
								} else if(nLArrow > 0){
									chosenPlacement();
									forwardS.audio.Play();
									chosenTile = 4;
									nLArrow -= 1;
									leftArrow.guiTexture.texture = leftNotAvailable;
								}
							}
							//LEFT Arrow
							//-ARROWS
							
							
							//BRIDGE
							if(bridge.guiTexture.HitTest (touch.position))
							{
								if(chosenTile == 5){
									chosenTile = 0;
									nBridge += 1;
									bridge.guiTexture.texture = bridgeAvailable;
								} else if(nBridge > 0){
									chosenPlacement();
									forwardS.audio.Play();
									chosenTile = 5;
									nBridge -= 1;
									bridge.guiTexture.texture = bridgeNotAvailable;
								}
							}
							//-BRIDGE
							
							
							
							//ROCK
							if(rock.guiTexture.HitTest (touch.position))
							{
								if(chosenTile == 6){
									chosenTile = 0;
									nRock += 1;
									rock.guiTexture.texture = rockAvailable;
								} else if(nRock > 0){
									chosenPlacement();
									forwardS.audio.Play();
									chosenTile = 6;
									nRock -= 1;
									rock.guiTexture.texture = rockNotAvailable;
								}
							}
							//-ROCK
							
							//DEATH
							if(death.guiTexture.HitTest (touch.position))
							{
								// Death needs no stock, so any tap that does not cancel it selects
								// it, after refunding the previous tile.
								if(chosenTile == 7){
									chosenTile = 0;
									death.guiTexture.texture = deathAvailable;
								} else if (chosenTile != 7){
									chosenPlacement();
									forwardS.audio.Play();
									chosenTile = 7;
									death.guiTexture.texture = deathNotAvailable;
								}
							}
							
							//TNT
							if(tnt.guiTexture.HitTest (touch.position))
							{
								// Same pattern as the other tiles. The count returned on cancel
								// comes from the TNT total loaded from PlayerPrefs.
								if(chosenTile == 8){
									chosenTile = 0;
									nTNT += 1;
									tnt.guiTexture.texture = tntAvailable;
								} else if(nTNT > 0){
									chosenPlacement();
									chosenTile = 8;
									forwardS.audio.Play();
									nTNT -= 1;
									tnt.guiTexture.texture = tntNotAvailable;
								}
							}
							
							
							//ZOOM
							//UP
							if(zoomIn.guiTexture.HitTest (touch.position))
							{
								// zoomIn raises the orthographic size by 0.5 below the limit, and
								// 4.5 is snapped to 5. So from 3 the taps give 3.5, 4, then 5, and
								// at 5 nothing changes.
								backS.audio.Play();
								if(zoomDist < zoomMax){
									zoomDist += 0.5f;
								}
								
								if(zoomDist == 4.5f){
									zoomDist = 5;
								}
							}
							//UP
							
							//DOWN
							if(zoomOut.guiTexture.HitTest (touch.position))
							{
								forwardS.audio.Play();
								// zoomOut lowers the size by 0.5 above the limit, and 4.5 is
								// snapped to 4. So from 5 one tap gives 4, then 3.5 and 3. The 0.5
								// steps are exact in float, so these equality tests match.
								if(zoomDist > zoomMin){
									zoomDist -= 0.5f;
								}
								
								if(zoomDist == 4.5f){
									zoomDist = 4;
								}
							}
						}
						//Pause/End Menu
						else
						{
							// Taken from the active scene. Used as the PlayerPrefs key for the
							// level's best score and to choose the next scene.
							string lvlName;
							lvlName = Application.loadedLevelName;
							
							//******Next Lvl
							if(play.enabled && play.guiTexture.HitTest (touch.position)){
								// The level counts as complete only when every one of maxCount is
								// dead or saved, for example 10 = 3 dead + 7 saved. Until then,
								// play just resumes the level.
								if(((EndLevel) end.GetComponent(typeof(EndLevel))).maxCount == ((EndLevel) end.GetComponent(typeof(EndLevel))).deadCount + ((EndLevel) end.GetComponent(typeof(EndLevel))).savedCount)
								{
									// Starting the coroutine runs it up to its first yield right
									// away, so the loading overlay and sound start before the
									// scene load below is called.
									StartCoroutine( Loading() );
									
									// Keeps the best result per level. A missing key reads as 0,
									// so the first completion with any saved is stored.
									if(PlayerPrefs.GetInt(lvlName) < ((EndLevel) end.GetComponent(typeof(EndLevel))).savedCount)
									{
										PlayerPrefs.SetInt(lvlName, ((EndLevel) end.GetComponent(typeof(EndLevel))).savedCount);
									}
									
									// Marks this level's TNT as taken and stores the current count
									// plus one as the new total.
									if(TNTCollected == true)
									{
										PlayerPrefs.SetInt(TNTName, 1);
										PlayerPrefs.SetInt("totalTNTCollected", nTNT+1);
									}
									
									// Writes to disk before the scene change, so the progress
									// survives even if the app closes during loading.
									PlayerPrefs.Save();
									
									((MusicSFX) audioMus.GetComponent(typeof(MusicSFX))).musicChange = true;
									// Levels 1 to 23 load the next numbered level, level 24
									// returns to the area's level select, and the bonus levels
									// return to the bonus select with main menu music. An unlisted
									// scene name loads nothing.
									switch (lvlName) 
									{
									case "A1Lvl1":
										Application.LoadLevel("A1Lvl2");
										break;
									case "A1Lvl2":
										Application.LoadLevel("A1Lvl3");
										break;
									case "A1Lvl3":
										Application.LoadLevel("A1Lvl4");
										break;
									case "A1Lvl4":
										Application.LoadLevel("A1Lvl5");
										break;
									case "A1Lvl5":
										Application.LoadLevel("A1Lvl6");
										break;
									case "A1Lvl6":
										Application.LoadLevel("A1Lvl7");
										break;
									case "A1Lvl7":
										Application.LoadLevel("A1Lvl8");
										break;
									case "A1Lvl8":
										Application.LoadLevel("A1Lvl9");
										break;
									case "A1Lvl9":
										Application.LoadLevel("A1Lvl10");
										break;
									case "A1Lvl10":
										Application.LoadLevel("A1Lvl11");
										break;
									case "A1Lvl11":
										Application.LoadLevel("A1Lvl12");
										break;
									case "A1Lvl12":
										Application.LoadLevel("A1Lvl13");
										break;
									case "A1Lvl13":
										Application.LoadLevel("A1Lvl14");
										break;
									case "A1Lvl14":
										Application.LoadLevel("A1Lvl15");
										break;
									case "A1Lvl15":
										Application.LoadLevel("A1Lvl16");
										break;
									case "A1Lvl16":
										Application.LoadLevel("A1Lvl17");
										break;
									case "A1Lvl17":
										Application.LoadLevel("A1Lvl18");
										break;
									case "A1Lvl18":
										Application.LoadLevel("A1Lvl19");
										break;
									case "A1Lvl19":
										Application.LoadLevel("A1Lvl20");
										break;
									case "A1Lvl20":
										Application.LoadLevel("A1Lvl21");
										break;
									case "A1Lvl21":
										Application.LoadLevel("A1Lvl22");
										break;
									case "A1Lvl22":
										Application.LoadLevel("A1Lvl23");
										break;
									case "A1Lvl23":
										Application.LoadLevel("A1Lvl24");
										break;
									case "A1Lvl24":
										Application.LoadLevel("Area1LvlSelect");
										
										break;
									case "A1LvlB1":
									case "A1LvlB2":
									case "A1LvlB3":
									case "A1LvlB4":
										((MusicSFX) audioMus.GetComponent(typeof(MusicSFX))).mainMenuMusic = true;
										((MusicSFX) audioMus.GetComponent(typeof(MusicSFX))).musicChange = true;
										Application.LoadLevel("A1BonusLvlSelect");
										break;
									}
								}
								else
								{
									// Play on an incomplete level means "resume", so clearing the
									// pause lets the running branch take over on the next tap and
									// frame.
									notPauseLvl = true;
								}
							}
							
							// Level select always sets both music flags, but it saves progress
							// only if the level was complete.
							if (lvlSelect.guiTexture.HitTest (touch.position))
							{
								StartCoroutine( Loading() );
								
								((MusicSFX) audioMus.GetComponent(typeof(MusicSFX))).mainMenuMusic = true;
								((MusicSFX) audioMus.GetComponent(typeof(MusicSFX))).musicChange = true;
								
								if(((EndLevel) end.GetComponent(typeof(EndLevel))).maxCount == ((EndLevel) end.GetComponent(typeof(EndLevel))).deadCount + ((EndLevel) end.GetComponent(typeof(EndLevel))).savedCount)
								{
									if(PlayerPrefs.GetInt(lvlName) < ((EndLevel) end.GetComponent(typeof(EndLevel))).savedCount)
									{
										PlayerPrefs.SetInt(lvlName, ((EndLevel) end.GetComponent(typeof(EndLevel))).savedCount);
									}
									
									
									if(TNTCollected == true)
									{
										PlayerPrefs.SetInt(TNTName, 1);
										PlayerPrefs.SetInt("totalTNTCollected", nTNT+1);
									}
									
									PlayerPrefs.Save();
								}
								
								
								// The destination is chosen from EndLevel.currentLvl, not from the
								// scene name, so that field must hold one of these names or no
								// scene loads.
								switch (((EndLevel) end.GetComponent(typeof(EndLevel))).currentLvl) 
								{
								case "A1Lvl1":
								case "A1Lvl2":
								case "A1Lvl3":
								case "A1Lvl4":
								case "A1Lvl5":
								case "A1Lvl6":
								case "A1Lvl7":
								case "A1Lvl8":
								case "A1Lvl9":
								case "A1Lvl10":
								case "A1Lvl11":
								case "A1Lvl12":
								case "A1Lvl13":
								case "A1Lvl14":
								case "A1Lvl15":
								case "A1Lvl16":
								case "A1Lvl17":
								case "A1Lvl18":
								case "A1Lvl19":
								case "A1Lvl20":
								case "A1Lvl21":
								case "A1Lvl22":
								case "A1Lvl23":
								case "A1Lvl24":
									Application.LoadLevel ("Area1LvlSelect");
									break;
									
								case "A1LvlB1":
								case "A1LvlB2":
								case "A1LvlB3":
								case "A1LvlB4":
									Application.LoadLevel ("A1BonusLvlSelect");
									break;
								}
							}
							
							
							// Reload saves in the same way when complete, then reloads the current
							// scene, which resets every counter and the pause state.
							if (reload.guiTexture.HitTest (touch.position))
							{
								StartCoroutine (Loading ());
								
								if(((EndLevel) end.GetComponent(typeof(EndLevel))).maxCount == ((EndLevel) end.GetComponent(typeof(EndLevel))).deadCount + ((EndLevel) end.GetComponent(typeof(EndLevel))).savedCount)
								{
									if(PlayerPrefs.GetInt(lvlName) < ((EndLevel) end.GetComponent(typeof(EndLevel))).savedCount)
									{
										PlayerPrefs.SetInt(lvlName, ((EndLevel) end.GetComponent(typeof(EndLevel))).savedCount);
									}
									
									if(TNTCollected == true)
									{
										PlayerPrefs.SetInt(TNTName, 1);
										PlayerPrefs.SetInt("totalTNTCollected", nTNT+1);
									}
									
									PlayerPrefs.Save();
								}
								
								Application.LoadLevel(Application.loadedLevelName);
							}
							//******Next Lvl
						}
						//PAUSE / END MENUS
					}
				}
			}
		}
		
		
		/////////////////////////////////////////////////////////////////
		///FOLLOW//**FOLLOW**///FOLLOW//**FOLLOW**///FOLLOW//**FOLLOW**///FOLLOW//**FOLLOW**
		/////////                  CAMERA                /////////
		/////////////////////////////////////////////////////////////////
		
		if (notPauseLvl == true && ((EndLevel) end.GetComponent(typeof(EndLevel))).gameFinished == false)
		{
			// Panning works only with exactly one finger, while running and unfinished. Each frame
			// the finger moves, the camera moves by a fixed step in the drag's direction, however
			// far the finger went.
			if (Input.touchCount == 1)
			{
				// The comparisons below reduce to the sign of deltaPosition: x > x − dx holds when
				// dx > 0. So each axis moves at most one step per frame, and a diagonal drag moves
				// both.
				if (Input.GetTouch(0).phase == TouchPhase.Moved) 
				{
					//Moving Horizontal Right
					if (Input.GetTouch (0).position.x > Input.GetTouch(0).position.x - Input.GetTouch(0).deltaPosition.x)//right
					{		
						// The bound is checked before stepping, so the camera can end up to one
						// step past the marker.
						if (cam.transform.position.x < panXYMax.transform.position.x)
						{
							// The step depends on the core count and the zoom. With more than two
							// cores it ranges from 0.07 at zoom 5 to 0.11 at zoom 3, with one core
							// from 0.60 to 0.80, and with exactly two from 0.30 to 0.40.
							if(SystemInfo.processorCount > 2)
							{
								if (zoomDist == 5)
									cam.transform.position = new Vector3((cam.transform.position.x + 0.07f), cam.transform.position.y, cam.transform.position.z);
								else if (zoomDist == 4.5f)
									cam.transform.position = new Vector3((cam.transform.position.x + 0.08f), cam.transform.position.y, cam.transform.position.z);
								else if (zoomDist == 4)
									cam.transform.position = new Vector3((cam.transform.position.x + 0.09f), cam.transform.position.y, cam.transform.position.z);
								else if (zoomDist == 3.5f)
									cam.transform.position = new Vector3((cam.transform.position.x + 0.10f), cam.transform.position.y, cam.transform.position.z);
								else if (zoomDist == 3)
									cam.transform.position = new Vector3((cam.transform.position.x + 0.11f), cam.transform.position.y, cam.transform.position.z);
							}
							else if(SystemInfo.processorCount == 1)
							{
								if (zoomDist == 5)
									cam.transform.position = new Vector3((cam.transform.position.x + 0.60f), cam.transform.position.y, cam.transform.position.z);
								else if (zoomDist == 4.5f)
									cam.transform.position = new Vector3((cam.transform.position.x + 0.65f), cam.transform.position.y, cam.transform.position.z);
								else if (zoomDist == 4)
									cam.transform.position = new Vector3((cam.transform.position.x + 0.70f), cam.transform.position.y, cam.transform.position.z);
								else if (zoomDist == 3.5f)
									cam.transform.position = new Vector3((cam.transform.position.x + 0.75f), cam.transform.position.y, cam.transform.position.z);
								else if (zoomDist == 3)
									cam.transform.position = new Vector3((cam.transform.position.x + 0.80f), cam.transform.position.y, cam.transform.position.z);
							}
							else
							{
								if (zoomDist == 5)
									cam.transform.position = new Vector3((cam.transform.position.x + 0.30f), cam.transform.position.y, cam.transform.position.z);
								else if (zoomDist == 4.5f)
									cam.transform.position = new Vector3((cam.transform.position.x + 0.325f), cam.transform.position.y, cam.transform.position.z);
								else if (zoomDist == 4)
									cam.transform.position = new Vector3((cam.transform.position.x + 0.35f), cam.transform.position.y, cam.transform.position.z);
								else if (zoomDist == 3.5f)
									cam.transform.position = new Vector3((cam.transform.position.x + 0.375f), cam.transform.position.y, cam.transform.position.z);
								else if (zoomDist == 3)
									cam.transform.position = new Vector3((cam.transform.position.x + 0.40f), cam.transform.position.y, cam.transform.position.z);
							}				
						}
					}
					//Moving Horizontal Right
					
					
					//Moving Horizontal Left
					if (Input.GetTouch (0).position.x < Input.GetTouch(0).position.x - Input.GetTouch(0).deltaPosition.x) //Horizontal left
					{
						// A finger moving left (dx < 0) lowers camera x, stopping at the minimum
						// marker.
						if (cam.transform.position.x > panXYMin.transform.position.x)
						{
							//Size of Screen in Pixels to know the amount of touchs by dragging
							if(SystemInfo.processorCount > 2)
							{
								if (zoomDist == 5)
									cam.transform.position = new Vector3((cam.transform.position.x - 0.07f), cam.transform.position.y, cam.transform.position.z);
								else if (zoomDist == 4.5f)
									cam.transform.position = new Vector3((cam.transform.position.x - 0.08f), cam.transform.position.y, cam.transform.position.z);
								else if (zoomDist == 4)
									cam.transform.position = new Vector3((cam.transform.position.x - 0.09f), cam.transform.position.y, cam.transform.position.z);
								else if (zoomDist == 3.5f)
									cam.transform.position = new Vector3((cam.transform.position.x - 0.10f), cam.transform.position.y, cam.transform.position.z);
								else if (zoomDist == 3)
									cam.transform.position = new Vector3((cam.transform.position.x - 0.11f), cam.transform.position.y, cam.transform.position.z);
							}
							else if(SystemInfo.processorCount == 1)
							{
								if (zoomDist == 5)
									cam.transform.position = new Vector3((cam.transform.position.x - 0.60f), cam.transform.position.y, cam.transform.position.z);
								else if (zoomDist == 4.5f)
									cam.transform.position = new Vector3((cam.transform.position.x - 0.65f), cam.transform.position.y, cam.transform.position.z);
								else if (zoomDist == 4)
									cam.transform.position = new Vector3((cam.transform.position.x - 0.70f), cam.transform.position.y, cam.transform.position.z);
								else if (zoomDist == 3.5f)
									cam.transform.position = new Vector3((cam.transform.position.x - 0.75f), cam.transform.position.y, cam.transform.position.z);
								else if (zoomDist == 3)
									cam.transform.position = new Vector3((cam.transform.position.x - 0.80f), cam.transform.position.y, cam.transform.position.z);
							}
							else
							{
								if (zoomDist == 5)
									cam.transform.position = new Vector3((cam.transform.position.x - 0.30f), cam.transform.position.y, cam.transform.position.z);
								else if (zoomDist == 4.5f)
									cam.transform.position = new Vector3((cam.transform.position.x - 0.325f), cam.transform.position.y, cam.transform.position.z);
								else if (zoomDist == 4)
									cam.transform.position = new Vector3((cam.transform.position.x - 0.35f), cam.transform.position.y, cam.transform.position.z);
								else if (zoomDist == 3.5f)
									cam.transform.position = new Vector3((cam.transform.position.x - 0.375f), cam.transform.position.y, cam.transform.position.z);
								else if (zoomDist == 3)
									cam.transform.position = new Vector3((cam.transform.position.x - 0.40f), cam.transform.position.y, cam.transform.position.z);
							}
						}
					}
					//Moving Horizontal Left
					
					//Moving Vertical Down
					if (Input.GetTouch (0).position.y > Input.GetTouch(0).position.y - Input.GetTouch(0).deltaPosition.y)//Down
					{
						// A finger moving up the screen (dy > 0, since screen y grows upward)
						// lowers camera y, stopping at the minimum marker's y.
						if (cam.transform.position.y > panXYMin.transform.position.y)
						{
							if(SystemInfo.processorCount > 2)
							{
								if (zoomDist == 5)
									cam.transform.position = new Vector3(cam.transform.position.x, (cam.transform.position.y - 0.07f), cam.transform.position.z);
								else if (zoomDist == 4.5f)
									cam.transform.position = new Vector3(cam.transform.position.x, (cam.transform.position.y - 0.08f), cam.transform.position.z);
								else if (zoomDist == 4)
									cam.transform.position = new Vector3(cam.transform.position.x, (cam.transform.position.y - 0.09f), cam.transform.position.z);
								else if (zoomDist == 3.5f)
									cam.transform.position = new Vector3(cam.transform.position.x, (cam.transform.position.y - 0.10f), cam.transform.position.z);
								else if (zoomDist == 3)
									cam.transform.position = new Vector3(cam.transform.position.x, (cam.transform.position.y - 0.11f), cam.transform.position.z);
							}
							else if(SystemInfo.processorCount == 1)
							{
								if (zoomDist == 5)
									cam.transform.position = new Vector3(cam.transform.position.x, (cam.transform.position.y - 0.60f), cam.transform.position.z);
								else if (zoomDist == 4.5f)
									cam.transform.position = new Vector3(cam.transform.position.x, (cam.transform.position.y - 0.65f), cam.transform.position.z);
								else if (zoomDist == 4)
									cam.transform.position = new Vector3(cam.transform.position.x, (cam.transform.position.y - 0.70f), cam.transform.position.z);
								else if (zoomDist == 3.5f)
									cam.transform.position = new Vector3(cam.transform.position.x, (cam.transform.position.y - 0.75f), cam.transform.position.z);
								else if (zoomDist == 3)
									cam.transform.position = new Vector3(cam.transform.position.x, (cam.transform.position.y - 0.80f), cam.transform.position.z);
							}
							else
							{
								if (zoomDist == 5)
									cam.transform.position = new Vector3(cam.transform.position.x, (cam.transform.position.y - 0.30f), cam.transform.position.z);
								else if (zoomDist == 4.5f)
									cam.transform.position = new Vector3(cam.transform.position.x, (cam.transform.position.y - 0.325f), cam.transform.position.z);
								else if (zoomDist == 4)
									cam.transform.position = new Vector3(cam.transform.position.x, (cam.transform.position.y - 0.35f), cam.transform.position.z);
								else if (zoomDist == 3.5f)
									cam.transform.position = new Vector3(cam.transform.position.x, (cam.transform.position.y - 0.375f), cam.transform.position.z);
								else if (zoomDist == 3)
									cam.transform.position = new Vector3(cam.transform.position.x, (cam.transform.position.y - 0.40f), cam.transform.position.z);
							}
						}
					}
					//Moving Vertical Down
					
					
					//Moving Vertical Up
					if (Input.GetTouch (0).position.y < Input.GetTouch(0).position.y - Input.GetTouch(0).deltaPosition.y) //Vertical Up
					{
						// A finger moving down the screen (dy < 0) raises camera y, stopping at
						// the maximum marker's y.
						if (cam.transform.position.y < panXYMax.transform.position.y)
						{
							if(SystemInfo.processorCount > 2)
							{
								if (zoomDist == 5)
									cam.transform.position = new Vector3(cam.transform.position.x, (cam.transform.position.y + 0.07f), cam.transform.position.z);
								else if (zoomDist == 4.5f)
									cam.transform.position = new Vector3(cam.transform.position.x, (cam.transform.position.y + 0.08f), cam.transform.position.z);
								else if (zoomDist == 4)
									cam.transform.position = new Vector3(cam.transform.position.x, (cam.transform.position.y + 0.09f), cam.transform.position.z);
								else if (zoomDist == 3.5f)
									cam.transform.position = new Vector3(cam.transform.position.x, (cam.transform.position.y + 0.10f), cam.transform.position.z);
								else if (zoomDist == 3)
									cam.transform.position = new Vector3(cam.transform.position.x, (cam.transform.position.y + 0.11f), cam.transform.position.z);
							}
							else if(SystemInfo.processorCount == 1)
							{
								if (zoomDist == 5)
									cam.transform.position = new Vector3(cam.transform.position.x, (cam.transform.position.y + 0.60f), cam.transform.position.z);
								else if (zoomDist == 4.5f)
									cam.transform.position = new Vector3(cam.transform.position.x, (cam.transform.position.y + 0.65f), cam.transform.position.z);
								else if (zoomDist == 4)
									cam.transform.position = new Vector3(cam.transform.position.x, (cam.transform.position.y + 0.70f), cam.transform.position.z);
								else if (zoomDist == 3.5f)
									cam.transform.position = new Vector3(cam.transform.position.x, (cam.transform.position.y + 0.75f), cam.transform.position.z);
								else if (zoomDist == 3)
									cam.transform.position = new Vector3(cam.transform.position.x, (cam.transform.position.y + 0.80f), cam.transform.position.z);
							}
							else
							{		
								if (zoomDist == 5)
									cam.transform.position = new Vector3(cam.transform.position.x, (cam.transform.position.y + 0.30f), cam.transform.position.z);
								else if (zoomDist == 4.5f)
									cam.transform.position = new Vector3(cam.transform.position.x, (cam.transform.position.y + 0.325f), cam.transform.position.z);
								else if (zoomDist == 4)
									cam.transform.position = new Vector3(cam.transform.position.x, (cam.transform.position.y + 0.35f), cam.transform.position.z);
								else if (zoomDist == 3.5f)
									cam.transform.position = new Vector3(cam.transform.position.x, (cam.transform.position.y + 0.375f), cam.transform.position.z);
								else if (zoomDist == 3)
									cam.transform.position = new Vector3(cam.transform.position.x, (cam.transform.position.y + 0.40f), cam.transform.position.z);
							}
						}
					}
					//Moving Vertical Up
				}
			}
		}
		// Applied every frame, even when paused or finished, so a zoom tap shows on the same
		// frame.
		cam.orthographicSize = zoomDist;
		
		//////////////////////////////////////////////////////////////////
		///FOLLOW//**FOLLOW**///FOLLOW//**FOLLOW**///FOLLOW//**FOLLOW**///FOLLOW//**FOLLOW**
		/////////                  CAMERA                /////////
		/////////////////////////////////////////////////////////////////
		
	}
	
	/// <summary>
	/// Returns the tile held by the current selection to its counter and restores its button image.
	/// Callers then set chosenTile to the new choice. Death (7) has no counter, so it gets no
	/// refund case and its button keeps the not-available image until it is selected again.
	/// </summary>
	public void chosenPlacement (){ 
		if(chosenTile != 0){
			switch (chosenTile) {
			case 1:
				nUArrow += 1;
				upArrow.guiTexture.texture = upAvailable;
				break;
			case 2:
				nRArrow += 1;
				rightArrow.guiTexture.texture = rightAvailable;
				break;
			case 3:
				nDArrow += 1;
				downArrow.guiTexture.texture = downAvailable;
				break;
			case 4:
				nLArrow += 1;
				leftArrow.guiTexture.texture = leftAvailable;
				break;
			case 5:
				nBridge += 1;
				bridge.guiTexture.texture = bridgeAvailable;
				break;
			case 6:
				nRock += 1;
				rock.guiTexture.texture = rockAvailable;
				break;
			case 8:
				nTNT += 1;
				tnt.guiTexture.texture = tntAvailable;
				break;
			}
		}
	}
	
	/// <summary>
	/// Shows each counter's digit over its button and hides the digit at 0. Each digit is first
	/// enabled, and only case 0 disables it. A count above the mapped range (30 for arrows, 20 for
	/// the others) leaves the digit visible with its previous texture.
	/// </summary>
	public void Numbering (){
		//numbers ARROWS
		lArrowNo.enabled = true;
		switch (nLArrow) {
		case 0:
			lArrowNo.enabled = false;
			break;
		case 1:
			lArrowNo.texture = one;
			break;
		case 2:
			lArrowNo.texture = two;
			break;
		case 3:
			lArrowNo.texture = three;
			break;
		case 4:
			lArrowNo.texture =four ;
			break;
		case 5:
			lArrowNo.texture = five;
			break;
		case 6:
			lArrowNo.texture = six;
			break;
		case 7:
			lArrowNo.texture = seven;
			break;
		case 8:
			lArrowNo.texture = eight;
			break;
		case 9:
			lArrowNo.texture = nine;
			break;
		case 10:
			lArrowNo.texture = ten;
			break;
		case 11:
			lArrowNo.texture = eleven;
			break;
		case 12:
			lArrowNo.texture = twelve;
			break;
		case 13:
			lArrowNo.texture = thirteen;
			break;
		case 14:
			lArrowNo.texture = fourteen;
			break;
		case 15:
			lArrowNo.texture = fifteen;
			break;
		case 16:
			lArrowNo.texture = sixteen;
			break;
		case 17:
			lArrowNo.texture = seventeen;
			break;
		case 18:
			lArrowNo.texture = eighteen;
			break;
		case 19:
			lArrowNo.texture = nineteen;
			break;
		case 20:
			lArrowNo.texture = twenty;
			break;
		case 21:
			lArrowNo.texture = twentyone;
			break;
		case 22:
			lArrowNo.texture = twentytwo;
			break;
		case 23:
			lArrowNo.texture = twentythree;
			break;
		case 24:
			lArrowNo.texture = twentyfour;
			break;
		case 25:
			lArrowNo.texture = twentyfive;
			break;
		case 26:
			lArrowNo.texture = twentysix;
			break;
		case 27:
			lArrowNo.texture = twentyseven;
			break;
		case 28:
			lArrowNo.texture = twentyeight;
			break;
		case 29:
			lArrowNo.texture = twentynine;
			break;
		case 30:
			lArrowNo.texture = thirty;
			break;
		}
		
		rArrowNo.enabled = true;
		switch (nRArrow) {
		case 0:
			rArrowNo.enabled = false;
			break;
		case 1:
			rArrowNo.texture = one;
			break;
		case 2:
			rArrowNo.texture = two;
			break;
		case 3:
			rArrowNo.texture = three;
			break;
		case 4:
			rArrowNo.texture = four;
			break;
		case 5:
			rArrowNo.texture = five;
			break;
		case 6:
			rArrowNo.texture = six;
			break;
		case 7:
			rArrowNo.texture = seven;
			break;
		case 8:
			rArrowNo.texture = eight;
			break;
		case 9:
			rArrowNo.texture = nine;
			break;
		case 10:
			rArrowNo.texture = ten;
			break;
		case 11:
			rArrowNo.texture = eleven;
			break;
		case 12:
			rArrowNo.texture = twelve;
			break;
		case 13:
			rArrowNo.texture = thirteen;
			break;
		case 14:
			rArrowNo.texture = fourteen;
			break;
		case 15:
			rArrowNo.texture = fifteen;
			break;
		case 16:
			rArrowNo.texture = sixteen;
			break;
		case 17:
			rArrowNo.texture = seventeen;
			break;
		case 18:
			rArrowNo.texture = eighteen;
			break;
		case 19:
			rArrowNo.texture = nineteen;
			break;
		case 20:
			rArrowNo.texture = twenty;
			break;
		case 21:
			rArrowNo.texture = twentyone;
			break;
		case 22:
			rArrowNo.texture = twentytwo;
			break;
		case 23:
			rArrowNo.texture = twentythree;
			break;
		case 24:
			rArrowNo.texture = twentyfour;
			break;
		case 25:
			rArrowNo.texture = twentyfive;
			break;
		case 26:
			rArrowNo.texture = twentysix;
			break;
		case 27:
			rArrowNo.texture = twentyseven;
			break;
		case 28:
			rArrowNo.texture = twentyeight;
			break;
		case 29:
			rArrowNo.texture = twentynine;
			break;
		case 30:
			rArrowNo.texture = thirty;
			break;
		}
		
		dArrowNo.enabled = true;
		switch (nDArrow) {
		case 0:
			dArrowNo.enabled = false;
			break;
		case 1:
			dArrowNo.texture = one;
			break;
		case 2:
			dArrowNo.texture = two;
			break;
		case 3:
			dArrowNo.texture = three;
			break;
		case 4:
			dArrowNo.texture = four;
			break;
		case 5:
			dArrowNo.texture = five;
			break;
		case 6:
			dArrowNo.texture = six;
			break;
		case 7:
			dArrowNo.texture = seven;
			break;
		case 8:
			dArrowNo.texture = eight;
			break;
		case 9:
			dArrowNo.texture = nine;
			break;
		case 10:
			dArrowNo.texture = ten;
			break;
		case 11:
			dArrowNo.texture = eleven;
			break;
		case 12:
			dArrowNo.texture = twelve;
			break;
		case 13:
			dArrowNo.texture = thirteen;
			break;
		case 14:
			dArrowNo.texture = fourteen;
			break;
		case 15:
			dArrowNo.texture = fifteen;
			break;
		case 16:
			dArrowNo.texture = sixteen;
			break;
		case 17:
			dArrowNo.texture = seventeen;
			break;
		case 18:
			dArrowNo.texture = eighteen;
			break;
		case 19:
			dArrowNo.texture = nineteen;
			break;
		case 20:
			dArrowNo.texture = twenty;
			break;
		case 21:
			dArrowNo.texture = twentyone;
			break;
		case 22:
			dArrowNo.texture = twentytwo;
			break;
		case 23:
			dArrowNo.texture = twentythree;
			break;
		case 24:
			dArrowNo.texture = twentyfour;
			break;
		case 25:
			dArrowNo.texture = twentyfive;
			break;
		case 26:
			dArrowNo.texture = twentysix;
			break;
		case 27:
			dArrowNo.texture = twentyseven;
			break;
		case 28:
			dArrowNo.texture = twentyeight;
			break;
		case 29:
			dArrowNo.texture = twentynine;
			break;
		case 30:
			dArrowNo.texture = thirty;
			break;
		}
		
		uArrowNo.enabled = true;
		switch (nUArrow) {
		case 0:
			uArrowNo.enabled = false;
			break;
		case 1:
			uArrowNo.texture = one;
			break;
		case 2:
			uArrowNo.texture = two;
			break;
		case 3:
			uArrowNo.texture = three;
			break;
		case 4:
			uArrowNo.texture = four;
			break;
		case 5:
			uArrowNo.texture = five;
			break;
		case 6:
			uArrowNo.texture = six;
			break;
		case 7:
			uArrowNo.texture = seven;
			break;
		case 8:
			uArrowNo.texture = eight;
			break;
		case 9:
			uArrowNo.texture = nine;
			break;
		case 10:
			uArrowNo.texture = ten;
			break;
		case 11:
			uArrowNo.texture = eleven;
			break;
		case 12:
			uArrowNo.texture = twelve;
			break;
		case 13:
			uArrowNo.texture = thirteen;
			break;
		case 14:
			uArrowNo.texture = fourteen;
			break;
		case 15:
			uArrowNo.texture = fifteen;
			break;
		case 16:
			uArrowNo.texture = sixteen;
			break;
		case 17:
			uArrowNo.texture = seventeen;
			break;
		case 18:
			uArrowNo.texture = eighteen;
			break;
		case 19:
			uArrowNo.texture = nineteen;
			break;
		case 20:
			uArrowNo.texture = twenty;
			break;
		case 21:
			uArrowNo.texture = twentyone;
			break;
		case 22:
			uArrowNo.texture = twentytwo;
			break;
		case 23:
			uArrowNo.texture = twentythree;
			break;
		case 24:
			uArrowNo.texture = twentyfour;
			break;
		case 25:
			uArrowNo.texture = twentyfive;
			break;
		case 26:
			uArrowNo.texture = twentysix;
			break;
		case 27:
			uArrowNo.texture = twentyseven;
			break;
		case 28:
			uArrowNo.texture = twentyeight;
			break;
		case 29:
			uArrowNo.texture = twentynine;
			break;
		case 30:
			uArrowNo.texture = thirty;
			break;
		}
		//numbers ARROWS
		//numbers Tiles
		bridgeNo.enabled = true;
		// The bridge, rock and TNT digits map only 1 to 20. For example, a TNT total loaded as 25
		// keeps showing whatever digit was last set.
		switch (nBridge) {
		case 0:
			bridgeNo.enabled = false;
			break;
		case 1:
			bridgeNo.texture = one;
			break;
		case 2:
			bridgeNo.texture = two;
			break;
		case 3:
			bridgeNo.texture = three;
			break;
		case 4:
			bridgeNo.texture = four;
			break;
		case 5:
			bridgeNo.texture = five;
			break;
		case 6:
			bridgeNo.texture = six;
			break;
		case 7:
			bridgeNo.texture = seven;
			break;
		case 8:
			bridgeNo.texture = eight;
			break;
		case 9:
			bridgeNo.texture = nine;
			break;
		case 10:
			bridgeNo.texture = ten;
			break;
		case 11:
			bridgeNo.texture = eleven;
			break;
		case 12:
			bridgeNo.texture = twelve;
			break;
		case 13:
			bridgeNo.texture = thirteen;
			break;
		case 14:
			bridgeNo.texture = fourteen;
			break;
		case 15:
			bridgeNo.texture = fifteen;
			break;
		case 16:
			bridgeNo.texture = sixteen;
			break;
		case 17:
			bridgeNo.texture = seventeen;
			break;
		case 18:
			bridgeNo.texture = eighteen;
			break;
		case 19:
			bridgeNo.texture = nineteen;
			break;
		case 20:
			bridgeNo.texture = twenty;
			break;
		}
		
		rockNo.enabled = true;
		switch (nRock) {
		case 0:
			rockNo.enabled = false;
			break;
		case 1:
			rockNo.texture = one;
			break;
		case 2:
			rockNo.texture = two;
			break;
		case 3:
			rockNo.texture = three;
			break;
		case 4:
			rockNo.texture = four;
			break;
		case 5:
			rockNo.texture = five;
			break;
		case 6:
			rockNo.texture = six;
			break;
		case 7:
			rockNo.texture = seven;
			break;
		case 8:
			rockNo.texture = eight;
			break;
		case 9:
			rockNo.texture = nine;
			break;
		case 10:
			rockNo.texture = ten;
			break;
		case 11:
			rockNo.texture = eleven;
			break;
		case 12:
			rockNo.texture = twelve;
			break;
		case 13:
			rockNo.texture = thirteen;
			break;
		case 14:
			rockNo.texture = fourteen;
			break;
		case 15:
			rockNo.texture = fifteen;
			break;
		case 16:
			rockNo.texture = sixteen;
			break;
		case 17:
			rockNo.texture = seventeen;
			break;
		case 18:
			rockNo.texture = eighteen;
			break;
		case 19:
			rockNo.texture = nineteen;
			break;
		case 20:
			rockNo.texture = twenty;
			break;
		}
		
		tntNo.enabled = true;
		switch (nTNT) {
		case 0:
			tntNo.enabled = false;
			break;
		case 1:
			tntNo.texture = one;
			break;
		case 2:
			tntNo.texture = two;
			break;
		case 3:
			tntNo.texture = three;
			break;
		case 4:
			tntNo.texture = four;
			break;
		case 5:
			tntNo.texture = five;
			break;
		case 6:
			tntNo.texture = six;
			break;
		case 7:
			tntNo.texture = seven;
			break;
		case 8:
			tntNo.texture = eight;
			break;
		case 9:
			tntNo.texture = nine;
			break;
		case 10:
			tntNo.texture = ten;
			break;
		case 11:
			tntNo.texture = eleven;
			break;
		case 12:
			tntNo.texture = twelve;
			break;
		case 13:
			tntNo.texture = thirteen;
			break;
		case 14:
			tntNo.texture = fourteen;
			break;
		case 15:
			tntNo.texture = fifteen;
			break;
		case 16:
			tntNo.texture = sixteen;
			break;
		case 17:
			tntNo.texture = seventeen;
			break;
		case 18:
			tntNo.texture = eighteen;
			break;
		case 19:
			tntNo.texture = nineteen;
			break;
		case 20:
			tntNo.texture = twenty;
			break;
		}
		
		//numbers Tiles
	}
	
	/// <summary>
	/// Shows both loading overlays and plays the forward sound. Callers load a scene right after
	/// starting it, so only the part before the yield runs in the current scene.
	/// </summary>
	public IEnumerator  Loading (){
		blackout2.enabled = true;
		lvlLoad.enabled = true;
		forwardS.audio.Play();
		// Wait long enough for the loading image to be requested before anything continues. No
		// code follows the wait.
		yield return new WaitForSeconds (0.1f);
		
	}
	
	//////////////////////////////////////////////////////////////////////////////////////////////
	//////////////////////////////////////////////////////////////////////////////////////////////
	//					FUNCTIONS							    ////
	//////////////////////////////////////////////////////////////////////////////////////////////
}
