using UnityEngine;

//I use this script on my ConstantDeath objects
//Anything that will kill something will go on this script

public class AS_ConstantDeath : MonoBehaviour 
{
//-----------------------------------------------------------------------------Variables
	public GameObject end;								//For pulling data from the end script
	public GameObject drownS, fallS, burnS;				//For the kinds of death the user can receive

//------------------------------------------------------------------------------Init Mechanics
	void Start()
	{	//Pull the date for the end game script, as well as the sound kind for the death
		// These tags must exist in the scene at start; the fields are never looked up again.
		end = GameObject.FindGameObjectWithTag("GameController");
		burnS = GameObject.FindGameObjectWithTag("LavaS");
		fallS = GameObject.FindGameObjectWithTag("FallS");
		drownS = GameObject.FindGameObjectWithTag("drownS");
	}
//------------------------------------------------------------------------------Check Trigger
	void OnTriggerStay (Collider creature)
	{	//To prevent death, change the tag for the outcomes, then sound for each type of death
		// "Respawn", "fall2" and "lava2" behave exactly like "water", "fall" and "lava".
		if(transform.transform.tag == "water" || transform.transform.tag == "Respawn" 	//Constant death for water
		|| transform.transform.tag == "fall" || transform.transform.tag == "fall2"		//Constant death for fall
		||transform.transform.tag == "lava" || transform.transform.tag == "lava2")		//Constant death for lava
		{	//Make sure its the creature and that it is close to the thing touching
			if (creature.tag == "creature")
			{	//Make sure its close to the creature and that its the creature
				float distance = Vector3.Distance(gameObject.transform.position, creature.transform.position);
				
				// This object is never removed, but retagging the creature makes the check above
				// fail afterwards. Each creature is counted once.
				if(distance < 0.2f)
				{	//Check the tag and play the correct sound
					if(transform.transform.tag == "water" || transform.transform.tag == "Respawn")
					{
						creature.tag = "water";
						drownS.audio.Play();
					}
					if(transform.transform.tag == "fall" || transform.transform.tag == "fall2")
					{
						creature.tag = "fall";
						fallS.audio.Play ();
					}
					if(transform.transform.tag == "lava" || transform.transform.tag == "lava2")
					{
						creature.tag = "lava";	
						burnS.audio.Play();
					}

					// Raised for every death kind, once per creature because of the retag.
					end.GetComponent<EndLevel>().deadCount+=1;
				} // End if in distance
					
			}
		}
	}		
}
