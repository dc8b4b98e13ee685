using UnityEngine;

[System.Serializable()]
public class LvlSpawnA1L10 : MonoBehaviour{
	public GameObject rightCreature;
	public Material rcArrowRight;
	
	public GameObject leftCreature;
	public Material lcArrowRight;
	public GameObject top;
	public GameObject middle;
	public GameObject down;
	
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
	public GameObject lvlSpawn;
	public int distance;
	public Camera cam;
	
	public void Start () {
		//Get the times the arrows should be active
		//Changed to LoadedLevel as it can be ready for input in the meantime while time only start for the scene when loaded. Those times are for the game.
		startTimerArrows = Time.timeSinceLevelLoad;
		noCreatures = creatureOrder.Length;
		//Center
		countdown.transform.position = Vector3.zero;
		countdown.transform.localScale = Vector3.zero;
		//Cetered
		countdown.guiTexture.pixelInset = new Rect(Screen.width/3, Screen.height/4,Screen.height/2,Screen.height/2);
		countdown.guiTexture.enabled = false;
	}
	
	
	public void Update () {
		//For now they area always true could cause runtime errors if they are overridden in inspector then when work with the arrowsNotFinished for example it should be checked as well
		ArrowTimer();
		Countdown();
		Instantiation();
	}
	
	public void ArrowTimer(){
		if(arrowsNotFinished){
			timer = Time.timeSinceLevelLoad - startTimerArrows;//Get current time - start time (can be used to set time scale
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
			DisplayArrow();
		}	
	}
	
	public void DisplayArrow(){			//Display valid arrow for the creature
		if(arrowsOn){
			switch(creatureOrder[arrowNo]){
			case 1:
				top.renderer.enabled = true;
				top.renderer.material = rcArrowRight;
				break;
			case 2:
				middle.renderer.enabled = true;
				middle.renderer.material = lcArrowRight;
				break;
			case 3:
				down.renderer.enabled = true;
				down.renderer.material = rcArrowRight;
				break;
			}
		}
		else{
				top.renderer.enabled = false;
				middle.renderer.enabled = false;
				down.renderer.enabled = false;
		}
	}
	
	public void Countdown(){
		if(!arrowsNotFinished && countdownNotFinished){
				
				timer = Time.timeSinceLevelLoad - startTimerCountdown;					//Get current time - start time
				
				countdown.guiTexture.enabled = true;
				if(timer < 1) countdown.guiTexture.texture = five;
				else if (timer < 2) countdown.guiTexture.texture = four;
				else if (timer < 3) countdown.guiTexture.texture = three;
				else if (timer < 4) countdown.guiTexture.texture = two;
				else if (timer < 5) countdown.guiTexture.texture = one;
				else{
					lvlSpawn.GetComponent<LvlSpawn>().countdownNotFinished = false;
					countdownNotFinished = false;
					countdown.guiTexture.enabled = false;
					startTimerCreatures = Time.timeSinceLevelLoad;
				}
		}
	}
	
	public void Instantiation(){
		if(!arrowsNotFinished && !countdownNotFinished){
				timer = Time.timeSinceLevelLoad - startTimerCreatures;					//Get current time - start time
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
		}
	}

	public void CreatureType(){
		int i = creatureOrder[count];
		Quaternion creatureRotationPlane = Quaternion.identity;
		creatureRotationPlane.eulerAngles = new Vector3(0, 270, -90);
		
		switch(i)													//Instantiate the creatures with valid look up based on import or manually created
		{
		case 1:
			Instantiate(rightCreature,new Vector3(top.transform.position.x,top.transform.position.y,0),creatureRotationPlane);
		
			break;
		case 2:
			Instantiate(leftCreature,new Vector3(middle.transform.position.x,middle.transform.position.y,0),creatureRotationPlane);
		
			break;
		case 3:
			Instantiate(rightCreature,new Vector3(down.transform.position.x,down.transform.position.y,0),creatureRotationPlane);
		
			break;
		}
	}
}
