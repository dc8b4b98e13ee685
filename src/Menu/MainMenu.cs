/*
 * Builds a three-button touch menu. Start finds the sound object by tag, picks the three
 * GUITexture children of guiObj by tag, and sets their insets to left, centre and right slots.
 * Update then plays the sound and loads a scene when a new touch lands on a button.
 */
using UnityEngine;

[System.Serializable()]
public class MainMenu : MonoBehaviour{	
	private GUITexture guiSett;
	private GUITexture guiPlay;
	private GUITexture guiSurv;
	public Transform guiObj;
	private Transform[] temp;
	private int lvlImageSize;
	public GameObject forwardS;
	
	public void Start () {
		forwardS = GameObject.FindGameObjectWithTag("ForwardS");
		int count;
		count = guiObj.GetChildCount();
		temp = new Transform[count];
		for(int i = 0; i < count; i++){
			temp[i] = guiObj.GetChild(i);
			// A child with none of the three tags is skipped, and a tag that never appears leaves
			// its field unset.
			if(temp[i].tag == "guiSettings") guiSett = (GUITexture)temp[i].GetComponent(typeof(GUITexture));
			else if (temp[i].tag == "guiSurvival") guiSurv = (GUITexture)temp[i].GetComponent(typeof(GUITexture));
			else if (temp[i].tag == "guiPlay") guiPlay = (GUITexture)temp[i].GetComponent(typeof(GUITexture));
		}
		
		// Each button is a square a little under a fifth of the screen width, so a 1110 px wide
		// screen gives 200 px.
		lvlImageSize = (int)(Screen.width/5.55f);
		//Reset it
		transform.position = Vector3.zero;
		transform.localScale = Vector3.zero;
		//Place the image at the right
		guiSurv.guiTexture.pixelInset = new Rect(Screen.width-(lvlImageSize+10),10,lvlImageSize,lvlImageSize);
		guiPlay.guiTexture.pixelInset = new Rect(Screen.width/2-lvlImageSize/2,10,lvlImageSize,lvlImageSize);
		guiSett.guiTexture.pixelInset = new Rect(10,10,lvlImageSize,lvlImageSize);
	}
	
	
	public void Update () {
		if(Input.touchCount > 0){
			for(int i = 0; i < Input.touchCount; i++){
				Touch touch = Input.GetTouch(i);
				
				// Only touches in their Began phase count, so a finger held down over a button
				// does not trigger again on later frames.
				if(touch.phase == TouchPhase.Began && guiPlay.guiTexture.HitTest(touch.position)){
					forwardS.audio.Play(); 
					Application.LoadLevel("AreaSelect");
				}
				else if(touch.phase == TouchPhase.Began && guiSett.guiTexture.HitTest(touch.position)){
					forwardS.audio.Play(); 
					Application.LoadLevel("Settings");
				}
				else if (touch.phase == TouchPhase.Began && guiSurv.guiTexture.HitTest(touch.position)){
					forwardS.audio.Play(); 
					Application.LoadLevel("Survival");
				}
			}
		}
	}
}
