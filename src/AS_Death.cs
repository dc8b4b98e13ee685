using UnityEngine;

//I use this script on my Death objects
//This destroys the creature if he comes into contact

public class AS_Death : MonoBehaviour 
{
//-----------------------------------------------------------------------------Variables
	public GameObject end;								//For pulling data from the end game script	
	
//-----------------------------------------------------------------------------Init Mechanics
	void Start()
	{	//Pull the data from the end game script
		// end must be tagged GameController before any creature touches this.
		end = GameObject.FindGameObjectWithTag("GameController");
	}
//-----------------------------------------------------------------------------Check Trigger
	void OnTriggerStay (Collider creature)
	{	//Check if its the creature
		if (creature.tag == "creature")
		{	//Make sure its close to the creature and that its the creature
			float distance = Vector3.Distance(gameObject.transform.position, creature.transform.position);
			
			// The trigger keeps firing, so the kill waits until the creature is within 0.3 units.
			if(distance < 0.3f)
			{	//Destroy in all occurances; increase the death count, inform of death
				Destroy(creature.gameObject);
				end.GetComponent<EndLevel>().deadCount+=1;
				
				// The hazard removes itself along with the creature, so it works as a one-use
				// trap.
				Destroy(gameObject);
			}
		}
	}
}
