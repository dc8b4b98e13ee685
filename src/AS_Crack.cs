using UnityEngine;

//I use this script on my Crack objects
//Anything that destroys a part of the world will go on this one

public class AS_Crack : MonoBehaviour 
{
//-----------------------------------------------------------------------------Variables
	public bool open;									//Check to see if the crack is open; if it is kill the creature
	public GameObject end, mainCamCam;					//For pulling data from the end level and camera scripts
	public Material cracked1, cracked2;					//For changing the material on a part of the world; to make it more realistic
	public int crackType;								//To pick a random instance of the material type
	public GameObject crackS, fallS;					//For kinds of destruction to the world; and kill of the creature
	
//-----------------------------------------------------------------------------Init Mechanics
	void Start()
	{	//Pull the date for the end game script, c amera script; as well as the kind of destruction, and kill for the creature
		crackS = GameObject.FindGameObjectWithTag("CrackS");
		fallS = GameObject.FindGameObjectWithTag("FallS");
		end = GameObject.FindGameObjectWithTag("GameController");
		mainCamCam = GameObject.FindGameObjectWithTag("MainCamera");
		// The integer overload excludes the upper bound, so crackType is only ever 1 or 2.
		crackType = Random.Range(1,3);
	}
//-----------------------------------------------------------------------------Constant Call
	void Update()
	{	//apply the new material, for crack type
		// Once the crack is open, the chosen material is reassigned every frame.
		if(transform.transform.tag == "fall")
		{
			if(crackType == 1)
			{
				gameObject.renderer.material = cracked1;
			}
			else
				gameObject.renderer.material = cracked2;
		}
	}
//-----------------------------------------------------------------------------Check Trigger
	void OnTriggerStay (Collider creatureObject)
	{	//Make sure its the creature or the rock
		// Only an open crack kills. The "fall" tag is set when a creature walks off it.
		if(transform.transform.tag == "fall")
		if (creatureObject.tag == "creature" || creatureObject.tag == "rock")
		{	//Make sure its the creature
			// Only solid colliders count, so trigger colliders with the creature or rock tag are
			// ignored.
			if(!creatureObject.collider.isTrigger)
			{	//Make sure its close to the creature and that its the creature
				float distance = Vector3.Distance(gameObject.transform.position, creatureObject.transform.position);

				// The radius is wider than other hazards, at 1.1 units.
				if(distance < 1.1f)
				{
					if(transform.transform.tag == "fall")
						creatureObject.tag = "fall";
		
					// A rock falling in raises deadCount too. Retagging stops the same object
					// being counted again.
					end.GetComponent<EndLevel>().deadCount+=1;
					fallS.audio.Play();
				}	//End if for distance
				
			}	
		}
	}
//-----------------------------------------------------------------------------Check on Exit
	void OnTriggerExit(Collider creature)
	{	//Get the pause state if not paused proceed
		// The main camera must carry ZoomAS, and it is fetched on every exit.
		ZoomAS pausedLvl = (ZoomAS)mainCamCam.GetComponent(typeof(ZoomAS));
		bool notPaused = true;

		// open makes the crack open and play its sound only once. Exits while paused are ignored.
		if(!open && pausedLvl.notPauseLvl == notPaused)									//Not paused?	
		if (creature.tag == "creature")												//Check if its the creature
		{														
			// The creature leaving turns this spot into a hole for whatever enters next.
			transform.transform.tag = "fall";
			open = true;															//Set bool to open; so it doesnt overlap
			crackS.audio.Play();
		}
	}
	
}
