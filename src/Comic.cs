using UnityEngine;

//I use this comic script to show the player how to get through the level
//Will be hidden once the new scene loads, and button presses

public class Comic : MonoBehaviour 
{
//------------------------------------------------------------------------------Variables
	public Camera cam;													//For getting the camera
	
	private Transform area1;											//For linking the areas
	private Transform area2; 
	
	private GUITexture backButton;										//For the buttons
	private GUITexture hand;
	
	int maxAreaNo;														//Max array size

	public Transform areaObj;											//For pulling the childern objects
	private Transform[] temp;											//For holding those objects
	private int lvlImageSize;											//For the GUI Image size
	
	public GameObject forwardS;											//For the sounds

	public Comic()
	{
		maxAreaNo = 3;													//Set here
	}
//------------------------------------------------------------------------------Init Mechanics
	void Start() 
	{
		forwardS = GameObject.FindGameObjectWithTag("ForwardS");		//Get the sound object

		// Reads maxAreaNo + 1 = 4 children by index, so areaObj needs at least four. Fields are
		// filled by tag, and a missing back or Respawn tag fails in the setup below.
		temp = new Transform[maxAreaNo + 1];							//Children are not limited to one area	
		for(int i = 0; i < maxAreaNo + 1; i++)
		{
			temp[i] = areaObj.GetChild(i);								//Assign the object to the array child

			if(temp[i].tag == "area1")									//Assign by tag
			area1 = temp[i];
			else
			if(temp[i].tag == "area2")									//Assign by tab
			area2 = temp[i];
			else
			if(temp[i].tag == "back")									//Assign by tag
			backButton = temp[i].GetComponent(typeof(GUITexture)) as GUITexture;
			else
			if(temp[i].tag == "Respawn")								//Assign by tag
			hand = temp[i].GetComponent(typeof(GUITexture)) as GUITexture;
		}

		lvlImageSize = Screen.width / 9;								//Set based on screen width

		backButton.guiTexture.transform.position = Vector3.zero;		//Set the position to the middle of the screen
		backButton.guiTexture.transform.localScale = Vector3.zero;		//Make sure the scale is zero
		backButton.guiTexture.pixelInset = new Rect(5, 5, lvlImageSize,lvlImageSize );		//Position on screen

		hand.guiTexture.transform.position = Vector3.zero;				//Set the position to the middle of the screen
		hand.guiTexture.transform.localScale = Vector3.zero;			//Make sure the scale is zero
		// The hand hint is one image square, e.g. 120 px on a 1080 px wide screen, 5 px from the
		// left and top.
		hand.guiTexture.pixelInset = new Rect(5, Screen.height-(lvlImageSize+5), lvlImageSize, lvlImageSize );	//Position on screen
	}
//-------------------------------------------------------------------------------Virtual Buttons
	void Update() 
	{	//Find the touch with raycast
		for(int i = 0; i < Input.touchCount; ++i)
		if(Input.GetTouch(i ).phase == TouchPhase.Began)					//Began touch
		{
			// The back button here goes forward to level select, so it plays the forward sound.
			if(backButton.guiTexture.HitTest(Input.GetTouch(i).position)) 	//Check its the button
			{
				forwardS.audio.Play();										//Sound effect
				Application.LoadLevel("Area1LvlSelect");					//Load the level selection
			}
		}
//-------------------------------------------------------------------------------Horiontal Movement
		if(Input.touchCount == 1)
		if(Input.GetTouch(0).phase == TouchPhase.Moved)						//Make sure the touch Has been moved
		{
			// This reduces to deltaPosition.x < 0, a leftward swipe, which pans toward area2.
			if(Input.GetTouch(0).position.x < Input.GetTouch(0).position.x - Input.GetTouch(0).deltaPosition.x)	//Check desired direction
			{
				// The step is applied per frame, not scaled by deltaTime: 0.1 with more than two
				// cores, 0.4 with one, 0.2 with two. The bound is tested before the step, so the
				// camera can pass area2 by up to one step.
				if(cam.transform.position.x < area2.transform.position.x)
				if(SystemInfo.processorCount > 2)
				cam.transform.position += new Vector3(0.1f, 0, 0);
				else
				if(SystemInfo.processorCount == 1)
				cam.transform.position += new Vector3(0.4f, 0, 0);
				else
				cam.transform.position += new Vector3(0.2f, 0, 0);

			}
				
			if(Input.GetTouch(0).position.x > Input.GetTouch(0).position.x - Input.GetTouch(0).deltaPosition.x)	//Check desired direction
			{
				if(cam.transform.position.x > area1.transform.position.x)
				if(SystemInfo.processorCount > 2)
				cam.transform.position -= new Vector3(0.1f, 0, 0);
				else
				if(SystemInfo.processorCount == 1)
				cam.transform.position -= new Vector3(0.4f, 0, 0);
				else
				cam.transform.position -= new Vector3(0.2f, 0, 0);
			}
		}
//-----------------------------------------------------------------------Hide GUI element
		if(cam.transform.position.x > -2)
		hand.guiTexture.enabled = false;
	}
}
