using UnityEngine;

//I use this script on the GUI camera that flies between the level areas
//This will allow the user to select world areas

public class AreaSelectCam : MonoBehaviour 
{
//---------------------------------------------------------------------------------Variables
	public Camera cam;																					//Pull from the camera
	
	private Transform area1;	public GameObject area1obj;												//Area GUI buttons 
	private Transform area2; 	public GameObject area2obj;												//Area GUI buttons 
	private Transform area3;	public GameObject area3obj;												//Area GUI buttons 
	private Transform soon; 	public GameObject soonobj;												//Area GUI buttons 
	
	private GUITexture backButton;																		//For the back button
	private GUITexture title;																			//For the title
	
	private int currentArea;																			//For the current area switch
	int maxAreaNo;																						//For the last option in the switch
	
	private float speed;																				//For the world movements
	
	public Transform areaObj;																			//For pulling the GUI elements 
	private Transform[] temp;																			//For creating a child
	private int lvlImageSize;																			//For the size of level images; meassured by unity initialised at start
	
	public bool notMoving;																				//For toggling world movement
	public float timer;	public float startTime;															//For starting world movement
	public bool notStarted;																				//For starting the timer
	public int prevArea;																				//For keeping track of the movement
	
	public GameObject forwardS, backS;																	//For backwards and forward sound scene changes
//---------------------------------------------------------------------------------Var State
	public AreaSelectCam()
	{
		// maxAreaNo only sizes the child scan in Start; the swipe and switch code below keep
		// currentArea in 0..2 separately.
		maxAreaNo = 4;
		speed = 8;

		notMoving = true;
		notStarted = true;
	}
//---------------------------------------------------------------------------------Init Mechanics
	void Start() 
	{	
		backS = GameObject.FindGameObjectWithTag("BackS");
		forwardS = GameObject.FindGameObjectWithTag("ForwardS");

		// Reads exactly maxAreaNo + 1 = 5 children by index, so areaObj needs at least five. Each
		// child is matched by tag, and a later child with the same tag overwrites an earlier one.
		// A missing back or Respawn tag leaves its field null, and the setup below then fails.
		temp = new Transform[maxAreaNo + 1];
		for(int i = 0; i < maxAreaNo + 1; i++)														//For all the possible areas; as many objects as child elements
		{	//Assign the child elements
			temp[i] = areaObj.GetChild(i);

			if(temp[i].tag == "area1")
			area1 = temp[i];
			else
			if(temp[i].tag == "area2")
			area2 = temp[i];
			else
			if(temp[i].tag == "area3")
			area3 = temp[i];
			else
			if(temp[i].tag == "back")
			backButton = temp[i].GetComponent(typeof(GUITexture)) as GUITexture;
			else
			if(temp[i].tag == "Respawn")
			title = temp[i].GetComponent(typeof(GUITexture)) as GUITexture;
		}

		// Integer division, e.g. a 1080 px wide screen gives 120 px.
		lvlImageSize = Screen.width / 9;																//Find the size of the GUI image; base it on screen width

		backButton.guiTexture.transform.position = Vector3.zero;										//Set the transform stuff here
		backButton.guiTexture.transform.localScale = Vector3.zero;
		backButton.guiTexture.pixelInset = new Rect(5, 5, lvlImageSize,lvlImageSize );

		title.guiTexture.transform.position = Vector3.zero;												//Set the transform stuff here
		title.guiTexture.transform.localScale = Vector3.zero;
		// With 120 px the title is 480 px square and its bottom edge sits 305 px below the top of
		// the screen.
		title.guiTexture.pixelInset = new Rect(5, Screen.height-(lvlImageSize*2.5f+5), lvlImageSize * 4, lvlImageSize * 4 );
	}
//---------------------------------------------------------------------------------Virtual Buttons
	void Update() 
	{	//BOOL state; for ease of reading
		// shipFound never changes, so the swipe checks below only test whether notMoving is true.
		bool shipFound = true;

		for(int i = 0; i < Input.touchCount; ++i)
		if(Input.GetTouch(i).phase == TouchPhase.Began)													//Check if the player has touched only once; registered within the scope
		{	//This is for cliecking the GUI buttons, and moving to the next level
			RaycastHit hit = new RaycastHit();
			Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(i).position);
				
			// Only a touch on the area1 button while area 0 is selected loads a scene from here.
			if (Physics.Raycast(ray, out hit, 10000) && currentArea == 0 && hit.transform.gameObject.tag == "area1")
			{
				forwardS.audio.Play();																	//Play sound effect for hitting a button

				// The comic plays only while Area1Comic is not 1; clearing PlayerPrefs in Settings
				// makes it play again.
				if(PlayerPrefs.GetInt("Area1Comic") != 1)												//If this is the first time playing, play the comic
				{
					PlayerPrefs.SetInt("Area1Comic", 1);
					PlayerPrefs.Save();

					Application.LoadLevel("Comic");
				}
				else
					Application.LoadLevel("Area1LvlSelect");											//Level selection
			}

			// Repeats the outer Began check.
			if(Input.GetTouch(i).phase == TouchPhase.Began)												//Still within began
			if(backButton.guiTexture.HitTest(Input.GetTouch(i).position)) 								//Check its the button
			{
				backS.audio.Play();
				Application.LoadLevel("MainMenu");														//Main menu
			}
		}

//---------------------------------------------------------------------------------Horizontal Swipe
		if(Input.touchCount == 1)
		if(Input.GetTouch(0).phase == TouchPhase.Moved)													//Make sure the touch Has been moved
		{
			// This reduces to deltaPosition.x > 0, a rightward swipe, e.g. delta 5 gives x > x -
			// 5. It steps currentArea down toward 0.
			if(Input.GetTouch(0).position.x > Input.GetTouch(0).position.x - Input.GetTouch(0).deltaPosition.x)	//Check that the user is moving forward
			{
				// Swipes are ignored while a move is running. prevArea records the area being left
				// so that case 1 knows which way to travel.
				if(currentArea > 0 && notMoving == shipFound)											//Check for size and bool state
				{
					if(currentArea == 1)																//Toggle the movement
					prevArea = 1;
					if(currentArea == 2)
					prevArea = 2;

					currentArea--;																		//Next area forward

					notMoving = false;																	//System is now moving
				}
			}
				
			// This reduces to deltaPosition.x < 0, a leftward swipe, which steps currentArea up,
			// capped at 2.
			if(Input.GetTouch (0).position.x < Input.GetTouch(0).position.x - Input.GetTouch(0).deltaPosition.x)//Check that the area is moving backwards
			{
				if(currentArea < 2 && notMoving == shipFound)											//Check sizse and bool state
				{
					if(currentArea == 0)
					prevArea = 0;
					if(currentArea == 1)
					prevArea = 1;

					currentArea++;																		//Next Area Backwards

					notMoving = false;
				}
			}
		}
//---------------------------------------------------------------------------------Area switch
		switch(currentArea)
		{
			case 0:																						//This is the switch for the main menu stature of the buttons; Area 1
				area1obj.transform.localScale = new Vector3(4,4f,4f);									//Make the button bigger
				area2obj.transform.localScale = new Vector3(3,3,3);										//Make the button smaller

				area3obj.transform.localScale = new Vector3(3,3,3);										//Make the button smaller
				break;
			
			case 1:																						//Area 2 
				area2obj.transform.localScale = new Vector3(4,4,4);										//Make the button bigger
				area1obj.transform.localScale = new Vector3(3,3,3);										//Make the button smaller
				
				area3obj.transform.localScale = new Vector3(3,3,3);										//Make the button smaller
				break;
			
			case 2: 																					//Area 3
				area3obj.transform.localScale = new Vector3(4,4,4);										//Make the button bigger
				area2obj.transform.localScale = new Vector3(3,3,3);										//Make the button smaller
				area1obj.transform.localScale = new Vector3(3,3,3);										//Make the button smaller
				break;

		}

//---------------------------------------------------------------------------------World Movement
		if(notMoving == false)
		{
			// The camera moves along x at speed (8 units per second) until it is within 0.2 of the
			// target area. Arriving re-enables swipes and rearms the timer.
			switch(currentArea)
			{	//Check for each area, and move to that selection
				case 0:

				// The timer is captured once per move; notStarted is set back only on arrival.
				if(notStarted)																			//Start stopwatch
				{
					timer = Time.timeSinceLevelLoad;
					notStarted = false;
				}

				float distance = Vector3.Distance (transform.position, area1.transform.position);		//Calculate the distance between the end transform and current
				if(distance > 0.2f)
				{
					// Area 0 is only reached by moving toward -x and area 2 only toward +x. Case 1
					// can be reached from either side, so it alone uses prevArea.
					transform.Translate(new Vector3(-speed,0,0) * Time.deltaTime);

					// Despite its name, startTime holds the seconds elapsed since the move began.
					// After 2 seconds x is snapped straight onto the target.
					startTime = Time.timeSinceLevelLoad - timer;										//Check the timing
					if(startTime > 2)
					{

					float end = area1.transform.position.x;												//If its in position just set the position											
					Vector3 temp = transform.position;													//And toggle that this event is finished
					temp.x = end;
					transform.position = temp;
					}	
				}
				else
				{
					notMoving = true;
					notStarted = true;
				}
				break;

				case 1:

				if(notStarted)																			//Start stopwatch
				{
					timer = Time.timeSinceLevelLoad;
					notStarted = false;
				}

				float distance2 = Vector3.Distance (transform.position, area2.transform.position);		//Calculate the distance between the end transform and current
				if(distance2 > 0.2f)
				{
					if(prevArea < currentArea)															//Check for if the movement is forward
					transform.Translate(new Vector3(speed,0,0) * Time.deltaTime);
					else																				//Else back
					transform.Translate(new Vector3(-speed,0,0) * Time.deltaTime);

					startTime = Time.timeSinceLevelLoad - timer;										//Check the timing
					if(startTime > 2)
					{

					float end = area2.transform.position.x;												//If its in position just set the position											
					Vector3 temp = transform.position;													//And toggle that this event is finished
					temp.x = end;
					transform.position = temp;
					}
				}
				else
				{
					notMoving = true;
					notStarted = true;
				}
				break;

				case 2:

				if(notStarted)																			//Start stopwatch
				{
					timer = Time.timeSinceLevelLoad;
					notStarted = false;
				}

				float distance3 = Vector3.Distance (transform.position, area3.transform.position);		//Calculate the distance between the end transform and current
				if(distance3 > 0.2f)
				{
					transform.Translate(new Vector3(speed,0,0) * Time.deltaTime);						//Move little

					startTime = Time.timeSinceLevelLoad - timer;										//Check the timing
					if(startTime > 2)
					{
					float end = area3.transform.position.x;												//If its in position just set the position											
					Vector3 temp = transform.position;													//And toggle that this event is finished
					temp.x = end;
					transform.position = temp;
					}
				}
				else
				{
					notMoving = true;
					notStarted = true;
				}
				break;
			}
		}
	}
}
