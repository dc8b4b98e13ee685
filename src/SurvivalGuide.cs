/*
 * Runs a three-button survival menu. Start finds the back and forward sound objects, assigns
 * areaObj's first four children to the back, creature, obstacle and title textures by tag, and
 * sets pixel rects derived from the screen width. Update plays a sound and loads MainMenu,
 * Creature or Obstacle when a touch begins over the matching button.
 */
using UnityEngine;
using System;
[Serializable]
public class SurvivalGuide : MonoBehaviour
{
	/// <summary>
	/// Start reads children 0 through maxAreaNo, so areaObj needs at least four children. A tag
	/// matching none of the four strings leaves its field null, and the layout code then throws.
	/// </summary>
	int maxAreaNo = 3;
	
	GUITexture backButton;
	GUITexture creatureButton;
	GUITexture obstacleButton;
	GUITexture title;
	
	public Transform areaObj;
	Transform[] temp;
	int lvlImageSize;
	
	public GameObject forwardS;
	public GameObject backS;
	
	
	public void  Start ()
	{
		backS = GameObject.FindGameObjectWithTag("BackS");
		
		forwardS = GameObject.FindGameObjectWithTag("ForwardS");
		
		
	
		temp = new Transform[maxAreaNo+1];
		for (int i = 0; i < maxAreaNo + 1; i++){
			temp[i] = areaObj.GetChild(i);
			if(temp[i].tag == "back")
				backButton = temp[i].GetComponent (typeof(GUITexture)) as GUITexture;
			else if (temp[i].tag == "creature")
				creatureButton = temp[i].GetComponent (typeof(GUITexture)) as GUITexture;
			else if (temp[i].tag == "guiSurvival")
				obstacleButton = temp[i].GetComponent (typeof(GUITexture)) as GUITexture;
			else if (temp[i].tag == "Respawn")
				title = temp[i].GetComponent (typeof(GUITexture)) as GUITexture;
		}
		
		// A 900x600 screen gives 100. Back is then 5,5,100,100, creature sits at x 200 and
		// obstacle at x 550, both at y 190 and 150 px square, and the title is 400 px square at x
		// 250, y 250.
		lvlImageSize = Screen.width / 9;
		
		// Zeroed position and scale make each pixelInset an absolute screen rectangle in pixels.
		backButton.guiTexture.transform.position = Vector3.zero;
		backButton.guiTexture.transform.localScale = Vector3.zero;
		
		creatureButton.guiTexture.transform.position = Vector3.zero;
		creatureButton.guiTexture.transform.localScale = Vector3.zero;
		
		obstacleButton.guiTexture.transform.position = Vector3.zero;
		obstacleButton.guiTexture.transform.localScale = Vector3.zero;
		
		title.guiTexture.transform.position = Vector3.zero;
		title.guiTexture.transform.localScale = Vector3.zero;
		
		
		backButton.pixelInset = new Rect(5, 5, lvlImageSize, lvlImageSize);
		
		creatureButton.pixelInset = new Rect((lvlImageSize*2), Screen.height/2-(lvlImageSize*1.1f), 
		                              lvlImageSize*1.5f, lvlImageSize*1.5f);
		
		obstacleButton.pixelInset = new Rect(Screen.width-(lvlImageSize*3.5f), Screen.height/2-(lvlImageSize*1.1f), 
		                                       lvlImageSize*1.5f, lvlImageSize*1.5f);
		
		title.pixelInset = new Rect((Screen.width/2)-lvlImageSize*2, (3)*(Screen.height/4)-(lvlImageSize*2), 
		                            lvlImageSize*4, lvlImageSize*4);
	}

	
	public void Update () 
	{

			// Nothing here stops the loop after a scene load is requested, so the remaining
			// buttons and touches are still tested in the same frame.
			for(int i = 0; i < Input.touchCount; i++)
			{
				if(Input.GetTouch(i).phase == TouchPhase.Began)
				{
					if(Input.GetTouch(i).phase == TouchPhase.Began)
						if(backButton.guiTexture.HitTest(Input.GetTouch(i).position))
						{
							backS.audio.Play();
							Application.LoadLevel("MainMenu");
						}
					if(Input.GetTouch(i).phase == TouchPhase.Began)
						if(creatureButton.guiTexture.HitTest(Input.GetTouch(i).position))
						{
							forwardS.audio.Play();
							Application.LoadLevel("Creature");
						}
					if(Input.GetTouch(i).phase == TouchPhase.Began)
						if(obstacleButton.guiTexture.HitTest(Input.GetTouch(i).position))
						{
							forwardS.audio.Play();
							Application.LoadLevel("Obstacle");
						}
						
				}
			}

		
	}

}
