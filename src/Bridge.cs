using UnityEngine;

//I use this script on my Bridge objects
//I use this for objects that are to be burnt

public class Bridge : MonoBehaviour 
{
//----------------------------------------------------------------Variables
	public Material burn1, burn2, burn3;				//Textures; to show reaction to lava touch
	public int startTime, timer;						//Timing for destruction

	public bool notStarted;								//Check for timer

//----------------------------------------------------------------Var State
	public Bridge()
	{
		notStarted = true;
	}
//----------------------------------------------------------------Standard Update Call
	void Update() 
	{
		// Burning starts once this object's tag is "lava". Nothing in this class sets it.
		if(transform.transform.tag == "lava")
		{	//Reset the mesh and disable it, so nothing crashed;
			// The collider is turned off so nothing collides with the bridge while it burns.
			collider.enabled = false;										
			
			if(notStarted)													//Start the counter
			{	
				// timer holds the whole second burning began, and startTime below holds the
				// elapsed seconds.
				timer = (int)Time.timeSinceLevelLoad;
				notStarted = false;										//Set to false on start
			}
			
			startTime = (int)(Time.timeSinceLevelLoad - timer);				//Track the time down
			
			// Seconds 0, 1 and 2 show burn1, burn2 and burn3. The bridge stays on burn3 through 4
			// and is destroyed from 5.
			if(startTime < 1)												//Show the burn stages, then destroy
				renderer.material = burn1;
			else if(startTime < 2)
				renderer.material = burn2;
			else if(startTime < 3)
				renderer.material = burn3;
			else if(startTime > 4)
				Destroy(gameObject);
		}
	}	
}
