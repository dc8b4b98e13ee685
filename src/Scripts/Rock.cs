/*
 * Handles a rock's end states according to its own tag. Water disables the collider, steps through
 * three materials by whole seconds and then destroys the rock. Fall shrinks it in x and z until x
 * drops below zero. Player only disables the collider.
 */
using System;
using UnityEngine;

[System.Serializable]
public class Rock : MonoBehaviour
{
	public Material drown1;
	public Material drown2;  
	public Material drown3;
	
	public int startTime;
	public int timer;
	
	public bool notStarted;
	
	public Rock()
	{
		this.notStarted =  true;
	}
	
	public virtual void  Update ()
	{
		if (this.transform.tag == "water") {
				this.collider.enabled = false;
				if (this.notStarted == true) { 
					this.timer = (int) Time.timeSinceLevelLoad; 
					this.notStarted = false;
				}
				// Truncation makes the first stage last under a second; counts 3 and 4 keep
				// drown3.
				this.startTime = (int)(Time.timeSinceLevelLoad - this.timer);
				if (this.startTime < 1)
					this.renderer.material = drown1;
				else if (this.startTime < 2)
					this.renderer.material = drown2;
				else if (this.startTime < 3)
					this.renderer.material = drown3;
				else if (this.startTime > 4)
					UnityEngine.Object.Destroy(this.gameObject);
			}
			if (this.transform.tag == "fall") {
				this.collider.enabled = false;
				Vector3 scale = this.transform.localScale;
				// At 0.003 per frame, an x scale of 1 takes about 334 frames to go negative.
				scale.x = this.transform.localScale.x -  0.003f; 
				this.transform.localScale = scale;
				print(this.transform.localScale);
				scale = this.transform.localScale;
				scale.z = this.transform.localScale.z -  0.003f;
				this.transform.localScale = scale;
				if (!(this.transform.localScale.x >= 0)) {
					UnityEngine.Object.Destroy(this.gameObject);
				}
			}
			if (this.transform.tag == "Player")
				this.collider.enabled = false;
	}
	public virtual void Main () {}
}
