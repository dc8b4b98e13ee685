using UnityEngine;

//I use this script on my CubeChange objects
//Anything that is will change the rotation and position of a creature is here

public class AS_ChangeRight : MonoBehaviour 
{
//-----------------------------------------------------------------------------Variables
	public GameObject above;	

//-----------------------------------------------------------------------------Init Mechanics
	void OnTriggerEnter(Collider creature)
	{
		// Runs for any collider that enters, not only creatures, so the first touch of anything
		// removes the object above.
		Destroy (above);		//If its not destroyed its already on the ground
	}
//-----------------------------------------------------------------------------Check Trigger
	void OnTriggerStay (Collider creature)
	{
		if (creature.tag == "creature")
		{	//Make sure its close to the creature and that its the creature
			float distance = Vector3.Distance(gameObject.transform.position, creature.transform.position);

			// The trigger keeps firing while the creature is inside, so this waits until it is
			// within 0.3 units of the centre.
			if(distance < 0.3f)
			{	//Change the rotation and align the creature to the grid
				creature.gameObject.transform.rotation = Quaternion.Euler(0,270,-90);		
				Vector3 alignedPosition = creature.transform.position;
				// Only x and y snap to this cube's whole-number grid; z keeps the creature's own
				// value.
				alignedPosition.x = Mathf.Round(transform.position.x);
				alignedPosition.y = Mathf.Round(transform.position.y);				
				creature.transform.position = alignedPosition;
				
				// Removing this object makes the turn happen once instead of every physics step.
				Destroy(gameObject);
			}
		}
	}
}
