using UnityEngine;

public class Tide : MonoBehaviour 
{		
	public GameObject previousTide; //Fill in with previous tide in this or on main scripts controller

	public bool completed;

	public bool notStartedStarter = true;
	public bool notStarted = true;

	public bool edge;

	//Randomly placed tides
	public GameObject edge1; 
	public GameObject edge2; 
	public GameObject edge3; 

	//These materials are the inside color 
	public Material edge1M1; 
	public Material edge1M2;

	public Material edge2M1; 
	public Material edge2M2;

	public Material edge3M1; 

	//Progession
	public Material tide1;
	public Material tide2;
	public Material tide3;

	//End material/Finsihed	
	public Material full1;
	//The walls are split one will change color more often
	public Material full2;

	public Material full3;

	public int fullType; //Which skin to finish with

	//Audio
	public GameObject end;
	public GameObject lavaS;
	public GameObject drownS;

	//Timing
	public int startTime; //Time transition gameObject was turned on
	public  int timer; //Timer to calculate when to move to next transition
	public int lvlTimer; //Extra Time allow for water to be placed atart of level before transitioning

	public void Start()
	{
		end = GameObject.FindGameObjectWithTag("GameController");
		lavaS = GameObject.FindGameObjectWithTag("LavaS");
		drownS = GameObject.FindGameObjectWithTag("drownS");
		
		//Every tide will have a random material
		fullType = Random.Range(1,4);

		//First Delay
		timer = (int)Time.timeSinceLevelLoad;

	}
	
	public void Update()
	{
		bool done = true;
		//Level will not begin until other level is completed
		if( previousTide == null || previousTide.GetComponent<Tide>().completed == done)
		{
			if( previousTide == null )
			{
				//If the level ends up be turned on from the start it will lengthen the starter
				if(notStartedStarter == true)
				{
					startTime = (int)Time.timeSinceLevelLoad - timer;
					if( startTime > lvlTimer)
					{
						notStartedStarter = false;
					}
				}
				else
				{//Handles the render
					Rendering();
				}
			
			}
			else
			{//Handles the render
				Rendering();
			}
		}

	}
	//Creates Progression of tides
	public void Rendering()
	{
		//If false until level done 
		if( completed == false )
		{
			if( notStarted )//Set timer when the level was started
			{
				timer = (int)Time.timeSinceLevelLoad;
				notStarted = false;
				transform.renderer.enabled = true;
				
			}
			//Timer distance from when level was started
			startTime = (int)Time.timeSinceLevelLoad - timer;

			if( edge == false)
			{
				if(startTime < 1)
				{
					renderer.material = tide1;
				}
				else if(startTime < 2)
				{
					renderer.material = tide2;
				}
				else if(startTime < 3)
				{
					renderer.material = tide3;
				}
				else if(startTime < 4)
				{
					switch(fullType)
					{

					case 1:
						renderer.material = full1;
						edge1.renderer.material = edge1M1;
						edge2.renderer.material = edge2M1;
						break;
						
						
					case 2:
						renderer.material = full2;
						edge1.renderer.material = edge1M2;
						edge2.renderer.material = edge2M2;
						break;		
						
					case 3:
						edge1.renderer.material = edge1M1;
						edge2.renderer.material = edge2M2;
						renderer.material = full3;
						break;
					}
					//For border walls without his one is for water tides
					if(edge3!=null)
						edge3.renderer.material = edge3M1;
					
					completed = true;
					if( Application.loadedLevelName == "A1Lvl17" || Application.loadedLevelName == "A1Lvl20")
					{
						transform.tag = "lava"; 
					}
					else
					{
						transform.tag = "water";
					}
				
					
				}
			}
			//This is the starting fills that are just checking if they are not null
			else
			{
				if(startTime < 1)
				{
					renderer.material = edge1M1;						
				}
				else if(startTime < 2)
				{
					completed = true;
				}
			
			
			}
			
			

			
		}
	}

	public void OnTriggerStay(Collider creature)
	{
		if( transform.tag == "water" || transform.tag == "Respawn")
		{
			if( creature.tag == "creature")
			{
				float dist = Vector3.Distance(transform.position, creature.transform.position);

				//This will kill by proximity creature
				
				if( dist < 1.02f)
				{
					if( Application.loadedLevelName == "A1Lvl17" || Application.loadedLevelName == "A1Lvl20")
					{
						creature.tag = "lava";
						lavaS.audio.Play();
					} 
					else
					{//Kill the one who touches the water
						creature.tag = "water";
						drownS.audio.Play();
					}
					
					//Counts how many have died for win condition

					end.GetComponent<EndLevel>().deadCount ++;
					creature.collider.enabled = false;
				}
			}
		}



	}


		
	
}
