using UnityEngine;

//I use this script on my MovingDeath objects
//I use this to kill the creature is the creature doesnt knock it back or get killed by the rolling; the defence

public class AS_MovingDeath : MonoBehaviour 
{
//-------------------------------------------------------------------------------------Variables
	public float creatureSpeed;										//For the creatures speed
	
	public int waypoint;											//For the switch feature
	public Transform waypointVector1;								//For the switch point 1
	public Transform waypointVector2;								//For the switch point 2
	
//-------------------------------------------------------------------------------------Var State
	public AS_MovingDeath()
	{
		// Speed is in units per frame because Translate is not scaled by Time.deltaTime. At 60
		// frames, 0.1 gives 6 units a second.
		creatureSpeed = 0.1f;
		waypoint = 1;
	}
//-------------------------------------------------------------------------------------Update Call
	void Update()
	{	//Translate the movement	
		// The move uses the facing set by LookAt on the previous frame.
		transform.Translate(Vector3.forward * creatureSpeed);
		
		// An odd count heads to point 1 and an even count to point 2, so each arrival reverses the
		// patrol.
		if(waypoint % 2 == 1)										//Point 1
		{	//Move to new waypoint on arrival
			transform.LookAt(waypointVector1);
			
			float distance = Vector3.Distance(gameObject.transform.position, waypointVector1.transform.position);
			
			if(distance < 0.05f)
			waypoint+=1;
		}
		else
		{	//Move to new waypoint on arrival
			transform.LookAt(waypointVector2);
			
			float distance = Vector3.Distance(gameObject.transform.position, waypointVector2.transform.position);
			
			if(distance < 0.05f)
			waypoint+=1;
		}
	}
//-------------------------------------------------------------------------------------Mechanics
	void OnTriggerEnter(Collider creature)
	{	//Destroy creature on impact
		// There is no distance check here. Any contact with a creature kills it.
		if (creature.tag == "creature")
		{
			Destroy(creature.gameObject);
		}
	}
}
