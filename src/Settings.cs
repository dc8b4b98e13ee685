/*
 * Builds and runs a touch-driven settings screen. Start finds the back and forward sound objects
 * and the audio object by tag, then assigns GUITextures from areaObj's children to fields
 * according to each child's tag and sizes them in pixels from the screen width. Each frame, Update
 * shows the music and sound checkmarks according to the MusicSFX component's flags and handles
 * taps on back, reset, the yes/no confirmation, the two toggles and credits. The enabled states of
 * credits2 and blackout act as shared screen state that every tap branch checks. OnGUI draws the
 * credits text while credits2 is visible.
 */
using UnityEngine;
using System;
[Serializable]
public class Settings : MonoBehaviour
{
	/// <summary>
	/// Each GUITexture field is set in Start from the child of areaObj whose tag matches the loop's
	/// string, not from the field name, so those tag strings are the only link between a scene
	/// object and its field.
	/// </summary>
	GUITexture backButton;
	GUITexture music;
	GUITexture musicBox;
	GUITexture musicCheck;
	GUITexture sfx;
	GUITexture sfxBox;
	GUITexture sfxCheck;
	GUITexture reset;
	GUITexture blurb;
	GUITexture yes;
	GUITexture no;
	GUITexture credits;
	GUITexture credits2;
	GUITexture settings;
	GUITexture blackout;
	/// <summary>
	/// Start reads children 0 through maxAreaNo, so areaObj must have at least 15 children or
	/// GetChild throws.
	/// </summary>
	int maxAreaNo = 14;
	public Transform areaObj;
	Transform[] temp;
	/// <summary>
	/// Base size in pixels for every inset in Start: one ninth of the screen width, truncated by
	/// integer division (a screen 900 px wide gives 100).
	/// </summary>
	int lvlImageSize;
	
	public GUISkin skin;
	
	GameObject audioMus;
	
	public GameObject forwardS;
	public GameObject backS;
	
	
	public void  Start ()
	{
		bool on = true;
		backS = GameObject.FindGameObjectWithTag("BackS");
		
		forwardS = GameObject.FindGameObjectWithTag("ForwardS");

		
		audioMus = GameObject.FindGameObjectWithTag("audio");
	
		temp = new Transform[maxAreaNo+1];
		// A child whose tag matches none of these strings sets no field, and any field left null
		// makes the layout code below throw.
		for (int i = 0; i < maxAreaNo + 1; i++){
			temp[i] = areaObj.GetChild(i);
			if(temp[i].tag == "Respawn")
				music = temp[i].GetComponent (typeof(GUITexture)) as GUITexture;
			else if (temp[i].tag == "Finish")
				musicBox = temp[i].GetComponent (typeof(GUITexture)) as GUITexture;
			else if (temp[i].tag == "back")
				backButton = temp[i].GetComponent (typeof(GUITexture)) as GUITexture;
			else if (temp[i].tag == "Player")
				musicCheck = temp[i].GetComponent (typeof(GUITexture)) as GUITexture;
			else if (temp[i].tag == "soon")
				sfx = temp[i].GetComponent (typeof(GUITexture)) as GUITexture;
			else if (temp[i].tag == "xyMax")
				sfxCheck = temp[i].GetComponent (typeof(GUITexture)) as GUITexture;
			else if (temp[i].tag == "creature")
				sfxBox = temp[i].GetComponent (typeof(GUITexture)) as GUITexture;
			else if (temp[i].tag == "xyMin")
				reset = temp[i].GetComponent (typeof(GUITexture)) as GUITexture;
			else if (temp[i].tag == "guiPlay")
				blurb = temp[i].GetComponent (typeof(GUITexture)) as GUITexture;
			else if (temp[i].tag == "guiSettings")
				yes = temp[i].GetComponent (typeof(GUITexture)) as GUITexture;
			else if (temp[i].tag == "guiSurvival")
				no = temp[i].GetComponent (typeof(GUITexture)) as GUITexture;
			else if (temp[i].tag == "area1")
				credits = temp[i].GetComponent (typeof(GUITexture)) as GUITexture;
			else if (temp[i].tag == "area3")
				settings = temp[i].GetComponent (typeof(GUITexture)) as GUITexture;
			else if (temp[i].tag == "area2")
				credits2 = temp[i].GetComponent (typeof(GUITexture)) as GUITexture;
			else if (temp[i].tag == "blackout")
				blackout = temp[i].GetComponent (typeof(GUITexture)) as GUITexture;
		}
		
		lvlImageSize = Screen.width / 9;
		
		// With position and scale zeroed, pixelInset gives the texture's absolute screen rectangle
		// in pixels from the bottom-left corner, which every inset below relies on.
		backButton.guiTexture.transform.position = Vector3.zero;
		backButton.guiTexture.transform.localScale = Vector3.zero;
		backButton.pixelInset = new Rect(5, 5, lvlImageSize, lvlImageSize);
		
		music.guiTexture.transform.position = Vector3.zero;
		music.guiTexture.transform.localScale = Vector3.zero;
		// On a 900x600 screen: x = 900/8 = 112, y = 300 + 100/7 = 300 + 14 = 314 (both integer
		// divisions), and the texture is 150x150.
		music.pixelInset = new Rect(Screen.width/8, Screen.height/2+lvlImageSize/7, lvlImageSize*1.5f, lvlImageSize*1.5f);
		
		musicBox.guiTexture.transform.position = Vector3.zero;
		musicBox.guiTexture.transform.localScale = Vector3.zero;
		musicBox.pixelInset = new Rect(Screen.width/3, Screen.height/2+(lvlImageSize/1.6f), lvlImageSize/2, lvlImageSize/2);
		
		musicCheck.guiTexture.transform.position = Vector3.zero;
		musicCheck.guiTexture.transform.localScale = Vector3.zero;
		// musicCheck gets exactly musicBox's rect, so the checkmark draws on top of the box;
		// sfxCheck and sfxBox share a rect the same way.
		musicCheck.pixelInset = new Rect(Screen.width/3, Screen.height/2+(lvlImageSize/1.6f), lvlImageSize/2, lvlImageSize/2);
		
		sfx.guiTexture.transform.position = Vector3.zero;
		sfx.guiTexture.transform.localScale = Vector3.zero;
		sfx.pixelInset = new Rect(Screen.width/2, Screen.height/2+(lvlImageSize/3), lvlImageSize*1.1f, lvlImageSize*1.1f);
		
		sfxBox.guiTexture.transform.position = Vector3.zero;
		sfxBox.guiTexture.transform.localScale = Vector3.zero;
		sfxBox.pixelInset = new Rect(2*(Screen.width/3), Screen.height/2+(lvlImageSize/1.6f), lvlImageSize/2, lvlImageSize/2);
		
		sfxCheck.guiTexture.transform.position = Vector3.zero;
		sfxCheck.guiTexture.transform.localScale = Vector3.zero;
		sfxCheck.pixelInset = new Rect(2*(Screen.width/3), Screen.height/2+(lvlImageSize/1.6f), lvlImageSize/2, lvlImageSize/2);
		
		
		
		reset.guiTexture.transform.position = Vector3.zero;
		reset.guiTexture.transform.localScale = Vector3.zero;
		// For lvlImageSize 100 on 900x600: 100*1.4/4 = 35, so the rect is x 415, y 265, 100 wide
		// and 35 high.
		reset.pixelInset = new Rect((Screen.width/2)-((lvlImageSize*1.4f)/4), 
		                            (Screen.height/2)-((lvlImageSize*1.4f)/4), 
		                            lvlImageSize*1, 
		                            lvlImageSize*1.4f/4);
		
		// The z values set the draw order among GUITextures: blackout at 1, blurb at 1.5, yes and
		// no at 2. The dialog therefore sits above the dimming layer and its buttons above the
		// blurb, while everything at z 0 stays underneath.
		blurb.guiTexture.transform.position = new Vector3(0, 0, 1.5f);
		blurb.guiTexture.transform.localScale = Vector3.zero;
		blurb.pixelInset = new Rect((Screen.width/2)- lvlImageSize*3, (Screen.height/2)-(lvlImageSize), 
		                            lvlImageSize*6, lvlImageSize*2);
		
		
		yes.guiTexture.transform.position = new Vector3(0, 0, 2);
		yes.guiTexture.transform.localScale = Vector3.zero;
		yes.pixelInset = new Rect((Screen.width/2)-(lvlImageSize*2), 
		                          (Screen.height/2)-(lvlImageSize), 
		                          lvlImageSize, lvlImageSize);
		
		no.guiTexture.transform.position = new Vector3(0, 0, 2);
		no.guiTexture.transform.localScale = Vector3.zero;
		no.pixelInset = new Rect((Screen.width/2)+(lvlImageSize), 
		                         (Screen.height/2)-(lvlImageSize), 
		                         lvlImageSize, lvlImageSize);
		
		
		//CREDITS
		credits.guiTexture.transform.position = Vector3.zero;
		credits.guiTexture.transform.localScale = Vector3.zero;
		credits.pixelInset = new Rect((Screen.width/2)-(lvlImageSize/1.7f), 
		                            (Screen.height/2)-(lvlImageSize*1.5f), 
		                            lvlImageSize*1.3f, lvlImageSize*1.3f);
		
		credits2.guiTexture.transform.position = Vector3.zero;
		credits2.guiTexture.transform.localScale = Vector3.zero;
		credits2.pixelInset = new Rect((Screen.width/2)-(lvlImageSize*1.5f), 
		                           (Screen.height/2)+(lvlImageSize/4), 
		                           lvlImageSize*3, lvlImageSize*3);
		
		//SETTINGS
		settings.guiTexture.transform.position = Vector3.zero;
		settings.guiTexture.transform.localScale = Vector3.zero;
		// settings takes the same rect as credits2, so the two overlap if both are enabled.
		settings.pixelInset = new Rect((Screen.width/2)-(lvlImageSize*1.5f), 
		                               (Screen.height/2)+(lvlImageSize/4), 
		                               lvlImageSize*3, lvlImageSize*3);
		
		blackout.guiTexture.transform.position = new Vector3(0, 0, 1);
		blackout.guiTexture.transform.localScale = Vector3.zero;
		blackout.pixelInset = new Rect(0, 0, Screen.width, Screen.height);
		
		
		// Requires an object tagged audio that carries a MusicSFX component; otherwise the cast
		// yields null and this line throws. Update recomputes this every frame and adds the
		// credits condition.
		if(((MusicSFX)audioMus.GetComponent(typeof(MusicSFX))).on == on)
			musicCheck.guiTexture.enabled = true;
		else
			musicCheck.guiTexture.enabled = false;
	
		
		
	}
		
	
	
	
	/// <summary>
	/// Screen state: credits2 visible means the credits page is open, and blackout visible means
	/// the reset confirmation is open.
	/// </summary>
	public void Update ()
	{
		bool on = true;
		// The checkmarks are recomputed each frame from the component's flags and stay hidden
		// while credits2 is shown, even though the back handler enables them for a frame.
		if(((MusicSFX)audioMus.GetComponent(typeof(MusicSFX))).on == on && credits2.guiTexture.enabled == false)
			musicCheck.guiTexture.enabled = true;
		else
			musicCheck.guiTexture.enabled = false;
		
		if(((MusicSFX)audioMus.GetComponent(typeof(MusicSFX))).onSFX == on && credits2.guiTexture.enabled == false)
			sfxCheck.guiTexture.enabled = true;
		else
			sfxCheck.guiTexture.enabled = false;
		
		
		if(Input.touchCount > 0)
		{
			// Every check below runs for each touch with no early exit. A state change made by one
			// branch is therefore seen by later branches for the same touch and by later touches
			// in the same frame.
			for(int i = 0; i < Input.touchCount; i++)
			{
				Touch touch = Input.GetTouch(i);
				
				if (touch.phase == TouchPhase.Began && backButton.guiTexture.HitTest(touch.position))
				{
					// On the settings page, back plays its sound and loads MainMenu, but does
					// nothing while the confirmation is open. On the credits page, it instead
					// hides credits2 and re-enables the settings controls.
					if(credits2.guiTexture.enabled == false)
					{
						if(blackout.guiTexture.enabled == false)
						{
							backS.audio.Play ();
							Application.LoadLevel ("MainMenu");
						}
					}
					else
					{
						backS.audio.Play ();
						credits2.guiTexture.enabled = false;
						
						music.guiTexture.enabled = true;
						musicBox.guiTexture.enabled = true;
						musicCheck.guiTexture.enabled = true;
		
						sfx.guiTexture.enabled = true;
						sfxCheck.guiTexture.enabled = true;
						sfxBox.guiTexture.enabled = true;
						
						reset.guiTexture.enabled = true;
						
						
						credits.guiTexture.enabled = true;
						settings.guiTexture.enabled = true;
					}
				}
					
				// Reset only opens the confirmation by showing blackout, blurb, yes and no. A
				// visible blackout then blocks back, the toggles and credits until yes or no is
				// tapped.
				if (touch.phase == TouchPhase.Began && reset.guiTexture.HitTest(touch.position) 
					&& credits2.guiTexture.enabled == false)
				{
					forwardS.audio.Play();
					blackout.guiTexture.enabled = true;
					
					blurb.guiTexture.enabled = true;
		
					yes.guiTexture.enabled = true;
					no.guiTexture.enabled = true;
				}
				if (touch.phase == TouchPhase.Began && yes.guiTexture.HitTest(touch.position) 
					&& blackout.guiTexture.enabled == on)
				{
					forwardS.audio.Play();
				    // Deletes every PlayerPrefs key and writes to disk at once, which includes the
				    // per-level TNTCollected keys that TNT reads in its Start.
				    PlayerPrefs.DeleteAll();
					PlayerPrefs.Save();
					
					blackout.guiTexture.enabled = false;
					blurb.guiTexture.enabled = false;
		
					yes.guiTexture.enabled = false;
					no.guiTexture.enabled = false;
				}
				
				if (touch.phase == TouchPhase.Began && no.guiTexture.HitTest(touch.position) 
					&& blackout.guiTexture.enabled == on)
				{
					backS.audio.Play();
					blackout.guiTexture.enabled = false;
					
					blurb.guiTexture.enabled = false;
		
					yes.guiTexture.enabled = false;
					no.guiTexture.enabled = false;
				}
				
				
				
				//act as an on off switch - SOUND & MUSIC
				if (touch.phase == TouchPhase.Began && musicBox.guiTexture.HitTest(touch.position) 
					&& credits2.guiTexture.enabled == false && blackout.guiTexture.enabled == false)
				{
					// The tap only sets switchB on MusicSFX; the music checkmark changes only when
					// that component's on flag changes, which is read at the top of Update.
					forwardS.audio.Play();
					((MusicSFX)audioMus.GetComponent(typeof(MusicSFX))).switchB = true;
					
				}
				
				if (touch.phase == TouchPhase.Began && sfxBox.guiTexture.HitTest(touch.position) 
					&& credits2.guiTexture.enabled == false && blackout.guiTexture.enabled == false)
				{
					// Same pattern for sound effects: switchA is set here, and sfxCheck follows
					// onSFX on the next Update.
					forwardS.audio.Play();
					((MusicSFX)audioMus.GetComponent(typeof(MusicSFX))).switchA = true;
				}
				
				
				//MAIN MENU TO CREDITS
				if (touch.phase == TouchPhase.Began && credits.guiTexture.HitTest(touch.position)
					&& blackout.guiTexture.enabled == false)
				{
					// Opening credits hides all settings controls and shows credits2, which OnGUI
					// uses as its signal to draw the credits text.
					forwardS.audio.Play();
					credits2.guiTexture.enabled = true;
					
					music.guiTexture.enabled = false;
					musicBox.guiTexture.enabled = false;
					musicCheck.guiTexture.enabled = false;
	
					sfx.guiTexture.enabled = false;
					sfxCheck.guiTexture.enabled = false;
					sfxBox.guiTexture.enabled = false;
					
					reset.guiTexture.enabled = false;
					
					credits.guiTexture.enabled = false;
					settings.guiTexture.enabled = false;
				}
				
				
			}
		}
	}
		
	public void OnGUI()
	{
		bool on = true;
		
		// The fontSize writes below change the label style of this assigned skin, so the last size
		// chosen stays in that skin for anything else that uses it.
		GUI.skin = skin;
		
		if(credits2.guiTexture.enabled == on && Screen.width > 400)
		{
			// Font size steps with width: 401 to 500 px gives 12, 501 to 900 gives 16, and wider
			// gives 20. The label starts at x = width/7.5 (106.7 on an 800 px screen), y =
			// height/3, and its 3000x3000 box keeps the text from clipping.
			if(Screen.width <= 500)
			{
				GUI.skin.label.fontSize = 12;
				GUI.Label(new Rect(Screen.width/7.5f, Screen.height/3, 3000, 3000), "Managing Director - Alex Reed\n\nLead Artist - Sam Hale\n\nLead Programmer - Jo Finch\n\nMusic from Chris Vale\n\nVisit us at: www.studio.example");
			}else if(Screen.width <= 900)
			{
				GUI.skin.label.fontSize = 16;
				GUI.Label(new Rect(Screen.width/7.5f, Screen.height/3, 3000, 3000), "Managing Director - Alex Reed\n\nLead Artist - Sam Hale\n\nLead Programmer - Jo Finch\n\nMusic from Chris Vale\n\nVisit us at: www.studio.example");
			}else
			{
				GUI.skin.label.fontSize = 20;
				GUI.Label(new Rect(Screen.width/7.5f, Screen.height/3, 3000, 3000), "Managing Director - Alex Reed\n\nLead Artist - Sam Hale\n\nLead Programmer - Jo Finch\n\nMusic from Chris Vale\n\nVisit us at: www.studio.example");
			}
		}
		
	}

}
