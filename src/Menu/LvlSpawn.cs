using UnityEngine;

[System.Serializable()]
public class LvlSpawn : MonoBehaviour{
	public GameObject rightCreature;
	public Material rcArrowUp;
	public Material rcArrowRight;
	public Material rcArrowDown;
	public Material rcArrowLeft;
	
	public GameObject leftCreature;
	public Material lcArrowUp;
	public Material lcArrowRight;
	public Material lcArrowDown;
	public Material lcArrowLeft;
	
	public GameObject backCreature;
	public Material bcArrowUp;
	public Material bcArrowRight;
	public Material bcArrowDown;
	public Material bcArrowLeft;
	
	public Material questionMark;
	public GameObject up;
	public GameObject right;
	public GameObject down;
	public GameObject left;
	
	private float startTimerArrows;
	private float startTimerCountdown;
	private float startTimerCreatures;
	
	private bool arrowsNotFinished = true;
	private float timer;
	private bool start;
	
	private bool arrowsOn;
	private int arrowNo;
	public int[] creatureOrder;
	private int noCreatures;
	private int count;
	
	public bool countdownNotFinished = true;
	
	public Texture five;
	public Texture four;
	public Texture three;
	public Texture two;
	public Texture one;
	
	public GUITexture countdown;
	public bool timeS = true;
	public bool timeStart = true;
	
	public GameObject timerS;
	public GameObject startS;
	
	private int distance = 2;
	public Camera cam;

	/// <summary>
	/// Caches the two sound objects by tag. Countdown plays their audio later, so both tagged
	/// objects must exist in the scene by then.
	/// </summary>
	public void Start () {
		//Find the sound outside
		startS = GameObject.FindGameObjectWithTag("StartS");
		timerS = GameObject.FindGameObjectWithTag("TimerS");
		//Get the times the arrows should be active
		//Changed to LoadedLevel as it can be ready for input in the meantime while time only start for the scene when loaded. Those times are for the game.
		
		if(Application.loadedLevelName != "A1Lvl10"){
			// All phase timers are measured with Time.timeSinceLevelLoad, so each phase's clock
			// starts from this level's load, not from application start.
			startTimerArrows = Time.timeSinceLevelLoad;
			// The array length picks the schedule used in ArrowTimer and Instantiation. Only 3, 4,
			// 5, 6, 10 and 15 have a case. With any other length no case matches, the arrow phase
			// never ends, and the countdown and spawning never start.
			noCreatures = creatureOrder.Length;
			//Center
			countdown.transform.position = Vector3.zero;
			countdown.transform.localScale = Vector3.zero;
			//Cetered
			countdown.guiTexture.pixelInset = new Rect(Screen.width/3, Screen.height/4,Screen.height/2,Screen.height/2);
			// Kept hidden during the arrow preview. Countdown turns it on when that phase begins.
			countdown.guiTexture.enabled = false;
		}
	}
	
	
	/// <summary>
	/// The order of these calls matters. When one phase ends it stores its end time in the same
	/// frame, so the next phase starts with a timer near zero.
	/// </summary>
	public void Update () {
		if(Application.loadedLevelName != "A1Lvl10"){
			//For now they area always true, could cause runtime errors if they are overridden in inspector then when work with the arrowsNotFinished for example it should be checked as well
			ArrowTimer();
			Countdown();
			Instantiation();
		}
	}
	
	/// <summary>
	/// Plays the arrow preview that comes before the countdown. Each arrow is shown for a fixed
	/// window, and a 0.35 s off gap comes before each one.
	/// </summary>
	public void ArrowTimer(){
		// The shared timer field is overwritten at the start of each phase, so its value only
		// holds within one phase.
		if(arrowsNotFinished){
			timer = Time.timeSinceLevelLoad - startTimerArrows;//Get current time - start time (can be used to set time scale
			switch(noCreatures){
				case 3:							//Time within creatures					//arrow manually or automatically coded depending on creatures input
					if(timer < 0.35f) arrowsOn = false;
					else if(timer < 2.05f){
						arrowsOn = true;
						arrowNo = 0;
					}
					else if (timer < 2.25f) arrowsOn = false;
					else if(timer < 3.75f){
						arrowsOn = true;
						arrowNo = 1;
					}
					else if (timer < 4.1f) arrowsOn = false;
					else if(timer < 4.8f){
						arrowsOn = true;
						arrowNo = 2;
					}
					else{
						arrowsOn = false;
						arrowsNotFinished = false;
						startTimerCountdown = Time.timeSinceLevelLoad;
					}
					break;
				case 4:							//Time within creatures					//arrow manually or automatically coded depending on creatures input
					// With four creatures, each arrow is on for 0.9 s after a 0.35 s gap, so the
					// preview ends at 4 x 1.25 = 5 s.
					if(timer < 0.35f) arrowsOn = false;
					else if(timer < 1.25f){
						arrowsOn = true;
						arrowNo = 0;
					}
					else if (timer < 1.6f) arrowsOn = false;
					else if(timer < 2.5f){
						arrowsOn = true;
						arrowNo = 1;
					}
					else if (timer < 2.85f) arrowsOn = false;
					else if(timer < 3.75f){
						arrowsOn = true;
						arrowNo = 2;
					}
					else if (timer < 4.1f) arrowsOn = false;
					else if(timer < 5f){
						arrowsOn = true;
						arrowNo = 3;
					}
					else{
						arrowsOn = false;
						arrowsNotFinished = false;
						startTimerCountdown = Time.timeSinceLevelLoad;
					}
					break;
				case 5:							//Time within creatures					//arrow manually or automatically coded depending on creatures input
					if(timer < 0.35f) arrowsOn = false;
					else if(timer < 0.9f){
						arrowsOn = true;
						arrowNo = 0;
					}
					else if (timer < 1.25f) arrowsOn = false;
					else if(timer < 1.8f){
						arrowsOn = true;
						arrowNo = 1;
					}
					else if (timer < 2.15f) arrowsOn = false;
					else if(timer < 2.7f){
						arrowsOn = true;
						arrowNo = 2;
					}
					else if (timer < 3.05f) arrowsOn = false;
					else if(timer < 3.6f){
						arrowsOn = true;
						arrowNo = 3;
					}
					else if (timer < 3.95f) arrowsOn = false;
					else if(timer < 4.5f){
						arrowsOn = true;
						arrowNo = 4;
					}
					else{
						arrowsOn = false;
						arrowsNotFinished = false;
						startTimerCountdown = Time.timeSinceLevelLoad;
					}
					break;
				case 6:							//Time within creatures					//arrow manually or automatically coded depending on creatures input
					if(timer < 0.35f) arrowsOn = false;
					else if(timer < 0.7f){
						arrowsOn = true;
						arrowNo = 0;
					}
					else if (timer < 1.05f) arrowsOn = false;
					else if(timer < 1.4f){
						arrowsOn = true;
						arrowNo = 1;
					}
					else if (timer < 1.75f) arrowsOn = false;
					else if(timer < 2.1f){
						arrowsOn = true;
						arrowNo = 2;
					}
					else if (timer < 2.45f) arrowsOn = false;
					else if(timer < 2.8f){
						arrowsOn = true;
						arrowNo = 3;
					}
					else if (timer < 3.15f) arrowsOn = false;
					else if(timer < 3.5f){
						arrowsOn = true;
						arrowNo = 4;
					}
					else if (timer < 3.85f) arrowsOn = false;
					else if(timer < 4.2f){
						arrowsOn = true;
						arrowNo = 5;
					}
					else{
						arrowsOn = false;
						arrowsNotFinished = false;
						startTimerCountdown = Time.timeSinceLevelLoad;
					}
					break;
				// For 10 or 15 creatures, only creatureOrder[0..2] get an arrow preview. The other
				// entries still spawn later.
				case 10:						//Time within creatures					//arrow manually or automatically coded depending on creatures input
					if(timer < 0.35f) arrowsOn = false;
					else if(timer < 0.7f){
						arrowsOn = true;
						arrowNo = 0;
					}
					else if (timer < 1.05f) arrowsOn = false;
					else if(timer < 1.4f){
						arrowsOn = true;
						arrowNo = 1;
					}
					else if (timer < 1.75f) arrowsOn = false;
					else if(timer < 2.1f){
						arrowsOn = true;
						arrowNo = 2;
					}
					else{
						arrowsOn = false;
						arrowsNotFinished = false;
						startTimerCountdown = Time.timeSinceLevelLoad;
					}
					break;
				case 15:
					if(timer < 0.35f) arrowsOn = false;
					else if(timer < 0.7f){
						arrowsOn = true;
						arrowNo = 0;
					}
					else if (timer < 1.05f) arrowsOn = false;
					else if(timer < 1.4f){
						arrowsOn = true;
						arrowNo = 1;
					}
					else if (timer < 1.75f) arrowsOn = false;
					else if(timer < 2.1f){
						arrowsOn = true;
						arrowNo = 2;
					}
					else{
						arrowsOn = false;
						arrowsNotFinished = false;
						startTimerCountdown = Time.timeSinceLevelLoad;
					}
					break;
			}
			// This runs every frame, even when no case matched. In that case arrowsOn stays false
			// and all four arrows stay hidden.
			DisplayArrow();
		}	
	}
	
	/// <summary>
	/// Shows the arrow for creatureOrder[arrowNo]. Codes 1-4 use the right creature's materials,
	/// 5-8 the left creature's, and 9-12 the back creature's, in the order up, right, down, left.
	/// Code 13 puts the question mark on all four arrows.
	/// </summary>
	public void DisplayArrow(){			//Display valid arrow for the creature
		// Only the arrows for the current code are switched on, and none are switched off here.
		// The 0.35 s off gaps between arrows hide the previous one before the next appears.
		if(arrowsOn){
			switch(creatureOrder[arrowNo]){
			case 1:
				up.renderer.enabled = true;
				up.renderer.material = rcArrowUp;
				break;
			case 2:
				right.renderer.enabled = true;
				right.renderer.material = rcArrowRight;
				break;
			case 3:
				down.renderer.enabled = true;
				down.renderer.material = rcArrowDown;
				break;
			case 4:
				left.renderer.enabled = true;
				left.renderer.material = rcArrowLeft;
				break;
			case 5:
				up.renderer.enabled = true;
				up.renderer.material = lcArrowUp;
				break;
			case 6:
				right.renderer.enabled = true;
				right.renderer.material = lcArrowRight;
				break;
			case 7:
				down.renderer.enabled = true;
				down.renderer.material = lcArrowDown;
				break;
			case 8:
				left.renderer.enabled = true;
				left.renderer.material = lcArrowLeft;
				break;
			case 9:
				up.renderer.enabled = true;
				up.renderer.material = bcArrowUp;
				break;
			case 10:
				right.renderer.enabled = true;
				right.renderer.material = bcArrowRight;
				break;
			case 11:
				down.renderer.enabled = true;
				down.renderer.material = bcArrowDown;
				break;
			case 12:
				left.renderer.enabled = true;
				left.renderer.material = bcArrowLeft;
				break;
			case 13:
				up.renderer.enabled = true;
				right.renderer.enabled = true;
				down.renderer.enabled = true;
				left.renderer.enabled = true;
				up.renderer.material = questionMark;
				right.renderer.material = questionMark;
				down.renderer.material = questionMark;
				left.renderer.material = questionMark;
				break;
			}
		}
		else{
				up.renderer.enabled = false;
				right.renderer.enabled = false;
				down.renderer.enabled = false;
				left.renderer.enabled = false;
		}
	}
	
	/// <summary>
	/// Shows five to one, one second each, after the arrow preview has ended, then plays the start
	/// sound.
	/// </summary>
	public void Countdown(){
		if(!arrowsNotFinished && countdownNotFinished){
				timer = Time.timeSinceLevelLoad - startTimerCountdown;					//Get current time - start time
				
				countdown.guiTexture.enabled = true;
				if(timer < 1){
					countdown.guiTexture.texture = five;
					// timeS flips every second, so the tick plays once per number, not once per
					// frame. After "one" it is false, which lets the start sound play exactly
					// once.
					if (timeS == true) {
						timerS.audio.Play();
						timeS = false;
					}
				}
				else if (timer < 2){
					countdown.guiTexture.texture = four;
					if (timeS == false) {
						timerS.audio.Play();
						timeS = true;
					}
				}
				else if (timer < 3){
					countdown.guiTexture.texture = three;
					if (timeS == true) {
						timerS.audio.Play();
						timeS = false;
					}
				}
				else if (timer < 4){
					countdown.guiTexture.texture = two;
					if (timeS == false) {
						timerS.audio.Play();
						timeS = true;
					}
				}
				else if (timer < 5){
					countdown.guiTexture.texture = one;
					if (timeS == true) {
						timerS.audio.Play();
						timeS = false;
					}
				}
				else{
					if (timeS == false) {
						startS.audio.Play(); 
						timeS = true;
					}
					
					// Records the time spawning begins. Instantiation reads it only after this
					// flag is cleared.
					countdownNotFinished = false;
					countdown.guiTexture.enabled = false;
					startTimerCreatures = Time.timeSinceLevelLoad;
				}
		}
	}
	
	/// <summary>
	/// Spawns creature k when the timer is in the range [k*distance, (k+1)*distance) and count
	/// equals k. With distance 2, the spawns come about 0, 2, 4, ... seconds after the start sound.
	/// </summary>
	public void Instantiation(){
		if(!arrowsNotFinished && !countdownNotFinished){
				timer = Time.timeSinceLevelLoad - startTimerCreatures;					//Get current time - start time
				switch(noCreatures)
				{
				case 3:												// To make it flexible // system can be used where a new look up list is set if more arrows are required
					if(timer < 1*distance){
						// count is also the index into creatureOrder used by CreatureType. It must
						// be incremented only after the call.
						if(count == 0){													// count is to stop the method from being called more than it should
							CreatureType();
							count ++;
						}
					}
					else if(timer < 2*distance){
						if(count == 1){
							CreatureType();
							count ++;
						}
					}
					else if(timer < 3*distance){
						if(count == 2){
							CreatureType();
							count ++;
						}
					}
					break;
					
				case 4:												// To make it flexible // system can be used where a new look up list is set if more arrows are required
					if(timer < 1*distance){
						if(count == 0){													// count is to stop the method from being called more than it should
							CreatureType();
							count ++;
						}
					}
					else if(timer < 2*distance){
						if(count == 1){
							CreatureType();
							count ++;
						}
					}
					else if(timer < 3*distance){
						if(count == 2){
							CreatureType();
							count ++;
						}
					}
					else if(timer < 4*distance){
						if(count == 3){
							CreatureType();
							count ++;
						}
					}
					break;
					
				case 5:												// To make it flexible // system can be used where a new look up list is set if more arrows are required
					if(timer < 1*distance){
						if(count == 0){													// count is to stop the method from being called more than it should
							CreatureType();
							count ++;
						}
					}
					else if(timer < 2*distance){
						if(count == 1){
							CreatureType();
							count ++;
						}
					}
					else if(timer < 3*distance){
						if(count == 2){
							CreatureType();
							count ++;
						}
					}
					else if(timer < 4*distance){
						if(count == 3){
							CreatureType();
							count ++;
						}
					}
					else if(timer < 5*distance){
						if(count == 4){
							CreatureType();
							count ++;
						}
					}
					break;
					
				case 6:												// To make it flexible // system can be used where a new look up list is set if more arrows are required
					if(timer < 1*distance){
						if(count == 0){													// count is to stop the method from being called more than it should
							CreatureType();
							count ++;
						}
					}
					else if(timer < 2*distance){
						if(count == 1){
							CreatureType();
							count ++;
						}
					}
					else if(timer < 3*distance){
						if(count == 2){
							CreatureType();
							count ++;
						}
					}
					else if(timer < 4*distance){
						if(count == 3){
							CreatureType();
							count ++;
						}
					}
					else if(timer < 5*distance){
						if(count == 4){
							CreatureType();
							count ++;
						}
					}
					else if(timer < 6*distance){
						if(count == 5){
							CreatureType();
							count ++;
						}
					}
					break;
				case 10:			// To make it flexible // system can be used where a new look up list is set if more arrows are required
					if(timer < 1*distance){
						if(count == 0){													// count is to stop the method from being called more than it should
							CreatureType();
							count ++;
						}
					}
					else if(timer < 2*distance){
						if(count == 1){
							CreatureType();
							count ++;
						}
					}
					else if(timer < 3*distance){
						if(count == 2){
							CreatureType();
							count ++;
						}
					}
					else if(timer < 4*distance){
						if(count == 3){
							CreatureType();
							count ++;
						}
					}
					else if(timer < 5*distance){
						if(count == 4){
							CreatureType();
							count ++;
						}
					}
					else if(timer < 6*distance){
						if(count == 5){
							CreatureType();
							count ++;
						}
					}
					else if(timer < 7*distance){
						if(count == 6){
							CreatureType();
							count ++;
						}
					}
					else if(timer < 8*distance){
						if(count == 7){
							CreatureType();
							count ++;
						}
					}
					else if(timer < 9*distance){
						if(count == 8){
							CreatureType();
							count ++;
						}
					}
					else if(timer < 10*distance){
						if(count == 9){
							CreatureType();
							count ++;
						}
					}
					break;
				case 15:			// To make it flexible // system can be used where a new look up list is set if more arrows are required
					if(timer < 1*distance){
						if(count == 0){													// count is to stop the method from being called more than it should
							CreatureType();
							count ++;
						}
					}
					else if(timer < 2*distance){
						if(count == 1){
							CreatureType();
							count ++;
						}
					}
					else if(timer < 3*distance){
						if(count == 2){
							CreatureType();
							count ++;
						}
					}
					else if(timer < 4*distance){
						if(count == 3){
							CreatureType();
							count ++;
						}
					}
					else if(timer < 5*distance){
						if(count == 4){
							CreatureType();
							count ++;
						}
					}
					else if(timer < 6*distance){
						if(count == 5){
							CreatureType();
							count ++;
						}
					}
					else if(timer < 7*distance){
						if(count == 6){
							CreatureType();
							count ++;
						}
					}
					else if(timer < 8*distance){
						if(count == 7){
							CreatureType();
							count ++;
						}
					}
					else if(timer < 9*distance){
						if(count == 8){
							CreatureType();
							count ++;
						}
					}
					else if(timer < 10*distance){
						if(count == 9){
							CreatureType();
							count ++;
						}
					}
					else if(timer < 11*distance){
						if(count == 10){
							CreatureType();
							count ++;
						}
					}
					else if(timer < 12*distance){
						if(count == 11){
							CreatureType();
							count ++;
						}
					}
					else if(timer < 13*distance){
						if(count == 12){
							CreatureType();
							count ++;
						}
					}
					else if(timer < 14*distance){
						if(count == 13){
							CreatureType();
							count ++;
						}
					}
					else if(timer < 15*distance){
						if(count == 14){
							CreatureType();
							count ++;
						}
					}
					break;
			}
		}
	}
	
	/// <summary>
	/// Spawns creatureOrder[count] at this object's x and y with z forced to 0. The code picks
	/// which creature prefab to use and the rotation (up, right, down, left), using the same groups
	/// as DisplayArrow. Code 13 and any unlisted code spawn nothing, but count still advances.
	/// </summary>
	public void CreatureType(){
		int i = creatureOrder[count];
		Quaternion creatureRotationUp = Quaternion.identity;
		Quaternion creatureRotationRight = Quaternion.identity;
		Quaternion creatureRotationDown = Quaternion.identity;
		Quaternion creatureRotationLeft = Quaternion.identity;
		// These Euler angles are set on identity rotations. Each one turns the prefab to face the
		// direction for its code.
		creatureRotationUp.eulerAngles = new Vector3(-90, 180, 0);				// set up rotation vectors for the creatures
		creatureRotationRight.eulerAngles = new Vector3(0, 270, -90);
		creatureRotationDown.eulerAngles = new Vector3(90, 0, 0);
		creatureRotationLeft.eulerAngles = new Vector3(0, 90, 90);
		switch(i)													//Instantiate the creatures with valid look up based on import or manually created
		{
		case 1:
			Instantiate(rightCreature,new Vector3(transform.position.x,transform.position.y,0),creatureRotationUp);
			break;
		case 2:
			Instantiate(rightCreature,new Vector3(transform.position.x,transform.position.y,0),creatureRotationRight);
			break;
		case 3:
			Instantiate(rightCreature,new Vector3(transform.position.x,transform.position.y,0),creatureRotationDown);
			break;
		case 4:
			Instantiate(rightCreature,new Vector3(transform.position.x,transform.position.y,0),creatureRotationLeft);
			break;
			
		case 5:
			Instantiate(leftCreature,new Vector3(transform.position.x,transform.position.y,0),creatureRotationUp);
			break;
		case 6:
			Instantiate(leftCreature,new Vector3(transform.position.x,transform.position.y,0),creatureRotationRight);
			break;
		case 7:
			Instantiate(leftCreature,new Vector3(transform.position.x,transform.position.y,0),creatureRotationDown);
			break;
		case 8:
			Instantiate(leftCreature,new Vector3(transform.position.x,transform.position.y,0),creatureRotationLeft);
			break;
			
		case 9:
			Instantiate(backCreature,new Vector3(transform.position.x,transform.position.y,0),creatureRotationUp);
			break;
		case 10:
			Instantiate(backCreature,new Vector3(transform.position.x,transform.position.y,0),creatureRotationRight);
			break;
		case 11:
			Instantiate(backCreature,new Vector3(transform.position.x,transform.position.y,0),creatureRotationDown);
			break;
		case 12:
			Instantiate(backCreature,new Vector3(transform.position.x,transform.position.y,0),creatureRotationLeft);
			break;
		}
	}
}
