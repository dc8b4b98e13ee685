/*
 * Removes itself at start if PlayerPrefs holds 1 under the key made from the loaded level name
 * plus "TNTCollected". Otherwise, once a staying collider comes within 1.02 units, it sets
 * TNTCollected on the main camera's ZoomAS and destroys itself.
 */
using UnityEngine;
using System;
[Serializable]
public class TNT : MonoBehaviour
{
	public string TNTName;
	
	public int TNTCollected;
	
	GameObject mainCamCam;
	

	public void  Start ()
	{
		TNTName = Application.loadedLevelName + "TNTCollected";	
		
		if(PlayerPrefs.GetInt(TNTName) == 1)
		{
			Destroy(this.gameObject);
		}
		
		
		mainCamCam = GameObject.FindGameObjectWithTag("MainCamera");
	}
	
		
	
	
	
	public void OnTriggerStay (Collider creature)
	{
		float distance = Vector3.Distance(transform.position, creature.transform.position);
		if (!(distance >= 1.02f))
		{
			((ZoomAS)mainCamCam.GetComponent(typeof(ZoomAS))).TNTCollected = true;
			Destroy(this.gameObject);
		}
	}
	
}
