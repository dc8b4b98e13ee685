using UnityEngine;

//I use this script on my DeathTimer objects
//This will destroy the creature for a time based limit

public class AS_DeathTimer : MonoBehaviour 
{
//-----------------------------------------------------------------------------Variables
	public int startTime;								//For starting the timer
	public int timer;									//For timing the creatures state
	
	public int tracker;									//For tracking the state
	public bool on;										//For checking state
	
//-----------------------------------------------------------------------------Var State
	public AS_DeathTimer()
	{
		// tracker starts odd, so the hazard begins switched on.
		tracker = 1;
	}
//-----------------------------------------------------------------------------Update Call
	void Update()
	{	//start the timer; devide the tracker; and toggle the state
		TimerStart ();
		
		if(tracker % 2 == 1)
			on = true;
		else
			on = false;
	}
//-----------------------------------------------------------------------------Timing Function
	public void TimerStart()
	{	//Start the game timer
		// The cast truncates, so timer holds whole seconds since the last toggle.
		timer = (int)(Time.timeSinceLevelLoad - startTime);
		
		// This toggles after six whole seconds. For example, with startTime 0 at 6.2s, timer is 6,
		// tracker becomes 2 (off) and startTime becomes 6.
		if(timer > 5)										//Plus the tracker so state is correct
		{
			tracker+=1;
			startTime += timer;
		}
	}
//-----------------------------------------------------------------------------Check Trigger
	void OnTriggerStay (Collider creature)
	{
		if (creature.tag == "creature")
		{	//Check if and destory if the state is right for the creature
			float distance = Vector3.Distance(gameObject.transform.position, creature.transform.position);
			
			// The creature must be almost exactly at the centre.
			if(distance < 0.05f)
			{
				if(on)
				Destroy(creature.gameObject);
			}
		}
	}
}
