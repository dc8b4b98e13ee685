/*
 * Plays background music on one audio object that survives scene loads, and mutes or unmutes
 * eleven sound-effect objects by setting their volume. Both settings are kept in PlayerPrefs,
 * where 0 means on and 1 means off. Start restores them. Update acts on three flags set from
 * elsewhere: musicChange picks and plays a clip for the current scene, switchB toggles music and
 * switchA toggles sound effects. Each flag is cleared once handled, so each request runs one time.
 */
using UnityEngine;

[System.Serializable]
public class MusicSFX : MonoBehaviour {
	
	public AudioClip main, a1One , a1Two, a1Three, a2One, a2Two, a2Three, a3One, a3Two, a3Three;
	public int rand;
	public bool musicChange;
	public bool mainMenuMusic = true;
	public bool on = true;
	public bool onSFX = true;
	public bool switchB;
	public bool switchA;
	public GameObject drownS, fallS, backS, forwardS, splashS, startS, timerS, TNTS, winS, lavaS, crackS;
	
	void  Start (){
		// Keeps this object, and so the playing music, alive when a new scene loads.
		DontDestroyOnLoad(transform.gameObject);
		audio.loop = true;
		// A missing key reads as 0, so on a first run music starts on.
		if(PlayerPrefs.GetInt("MusicOn") == 0){
			audio.Play ();
				on = true;}
		else
			on = false;
		
		// Sound effects are silenced by volume rather than stopped, so other code can still
		// trigger them.
		if(PlayerPrefs.GetInt("SFXOn") == 0){
			drownS.audio.volume = 1;
			fallS.audio.volume = 1;
			backS.audio.volume = 1;
			forwardS.audio.volume = 1;
			splashS.audio.volume = 1;
			startS.audio.volume = 1;
			timerS.audio.volume = 1;
			TNTS.audio.volume = 1;
			winS.audio.volume = 1;
			crackS.audio.volume = 1;
			lavaS.audio.volume = 1;
			onSFX = true;}
		else
		{
			drownS.audio.volume = 0;
			fallS.audio.volume = 0;
			backS.audio.volume = 0;
			forwardS.audio.volume = 0;
			splashS.audio.volume = 0;
			startS.audio.volume = 0;
			timerS.audio.volume = 0;
			TNTS.audio.volume = 0;
			winS.audio.volume = 0;
			crackS.audio.volume = 0;
			lavaS.audio.volume = 0;
			onSFX = false;}
		}
	
	void  Update (){
		if(musicChange == true){
			// For these scenes, mainMenuMusic selects the main clip; otherwise one of the three a1
			// clips is drawn at random.
			if(Application.loadedLevelName == "Splash" || Application.loadedLevelName == "A1Lvl1" || Application.loadedLevelName == "A1Lvl2" || Application.loadedLevelName == "A1Lvl3" || Application.loadedLevelName == "A1Lvl4" || Application.loadedLevelName == "A1Lvl5" || Application.loadedLevelName == "A1Lvl6" || Application.loadedLevelName == "A1Lvl7" || Application.loadedLevelName == "A1Lvl8" || Application.loadedLevelName == "A1Lvl9" || Application.loadedLevelName == "A1Lvl10" || Application.loadedLevelName == "A1Lvl11" || Application.loadedLevelName == "A1Lvl12" || Application.loadedLevelName == "A1Lvl13" || Application.loadedLevelName == "A1Lvl14" || Application.loadedLevelName == "A1Lvl15" || Application.loadedLevelName == "A1Lvl16" || Application.loadedLevelName == "A1Lvl17" || Application.loadedLevelName == "A1Lvl18"|| Application.loadedLevelName == "A1Lvl19" || Application.loadedLevelName == "A1Lvl20" || Application.loadedLevelName == "A1Lvl21" || Application.loadedLevelName == "A1Lvl22" || Application.loadedLevelName == "A1Lvl23" || Application.loadedLevelName == "A1Lvl24" || Application.loadedLevelName == "A1LvlB1" || Application.loadedLevelName == "A1LvlB2"|| Application.loadedLevelName == "A1LvlB3" || Application.loadedLevelName == "A1LvlB4"){
				if(mainMenuMusic == true)
					audio.clip = main;
				else{
					// The integer Random.Range excludes its upper bound, so rand is 1, 2 or 3. For
					// example, 2 selects a1Two.
					rand = Random.Range(1,4);
					if(rand == 1)
						audio.clip = a1One;
					if(rand == 2)
						audio.clip = a1Two;
					if(rand >= 3)
						audio.clip = a1Three;
				}
			}
			if(Application.loadedLevelName == "A1BonusLvlSelect" || Application.loadedLevelName == "Area1LvlSelect"){
				if(mainMenuMusic == true)
					audio.clip = main;
				else{
					rand = Random.Range(1,4);
					if(rand == 1)
						audio.clip = a1One;
					if(rand == 2)
						audio.clip = a1Two;
					if(rand >= 3)
						audio.clip = a1Three;
				}
			}
			// The clip is swapped even while music is off, but it only plays when on is true. In a
			// scene not listed above, the previous clip restarts.
			if(on == true)
				audio.Play();
			musicChange = false;
		}
		if(switchB){
			if(on){
				audio.Stop( );
				// The stored value is the new state, set before on is flipped below.
				PlayerPrefs.SetInt("MusicOn",1);}
			else{
				audio.Play( );
				PlayerPrefs.SetInt("MusicOn",0);}
			on = !on;
			switchB = false;
			PlayerPrefs.Save ();
		}
		if(switchA){
			if(onSFX){
				drownS.audio.volume = 0;
				fallS.audio.volume = 0;
				backS.audio.volume = 0;
				forwardS.audio.volume = 0;
				splashS.audio.volume = 0;
				startS.audio.volume = 0;
				timerS.audio.volume = 0;
				TNTS.audio.volume = 0;
				winS.audio.volume = 0;
				crackS.audio.volume = 0;
				lavaS.audio.volume = 0;
				PlayerPrefs.SetInt("SFXOn",1);}
			else{
				drownS.audio.volume = 1;
				fallS.audio.volume = 1;
				backS.audio.volume = 1;
				forwardS.audio.volume = 1;
				splashS.audio.volume = 1;
				startS.audio.volume = 1;
				timerS.audio.volume = 1;
				TNTS.audio.volume = 1;
				winS.audio.volume = 1;
				crackS.audio.volume = 1;
				lavaS.audio.volume = 1;
				PlayerPrefs.SetInt("SFXOn",0);}
			// onSFX flips after the volumes change, so its new value matches the volume just set.
			onSFX = !onSFX;
			switchA = false;
			// Writes the preference to disk now rather than at quit.
			PlayerPrefs.Save ();
		}
		
	}
}
