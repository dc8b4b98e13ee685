using UnityEngine;

public class Timer : MonoBehaviour {
	
	public int startTime; //Time up to  level was played 
	public int timer; //Used as a value to keep track of time 
	
	private GameObject audioMus; 

	//Identify game objects
	public void Start()
	{
		audioMus = GameObject.FindGameObjectWithTag("audio");
		
	}
	
	public void Update()
	{
		TimerStart();
		//When the time plays out go to overworld menu
		if( startTime > 3 )
		{
			audioMus.GetComponent<MusicSFX>().musicChange = true;
			
			Application.LoadLevel("MainMenu");
			
		}
	}
	
	//Set timer
	public void TimerStart()
	{
		timer = (int)(Time.timeSinceLevelLoad - startTime);
		startTime += timer;
		
	}
}
