using UnityEngine;

//I use this script on my CubeChanges and GroundChanges
//This script will be used to align the user and level objects based on the grid

public class Aligner : MonoBehaviour 
{
//---------------------------------------------------------------------------------Init Mechanics
	void Start()
	{	//Align the transforms, then set the new transforms	
		Vector3 alignedPosition = transform.position;
		// Snaps once at start. For example, (2.6, 1.4, 5) becomes (3, 1, 5). Halves round to even,
		// so 2.5 gives 2.
		alignedPosition.x = Mathf.Round(transform.position.x);
		alignedPosition.y = Mathf.Round(transform.position.y);
		transform.position = alignedPosition;
	}
	
	void Update() 
	{
		
	}
}
