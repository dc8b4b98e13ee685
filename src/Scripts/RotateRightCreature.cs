/*
 * Moves a creature forward every frame, turns it 90 degrees right on each collision, and plays a
 * death sequence once its own tag is water, fall or lava. Start sets the step from the processor
 * count. Update moves the creature and, after it is tagged, zeroes the speed, disables the
 * collider and rounds x and y. Water and lava use notStarted so that timer is recorded and above
 * is destroyed only on the first tagged frame, then choose materials from the whole seconds since.
 */
using System;
using UnityEngine;

[System.Serializable]
public class RotateRightCreature : MonoBehaviour
{
	public Material drown1;
	public Material drown2;  
	public Material drown3;
	
	public Material burn1;
	public Material burn2;
	public Material burn3;
	
	private float creatureSpeed;
	
	public int startTime;
	public int timer;
	
	private bool notStarted;
	
	public GameObject above;
	
	public RotateRightCreature()
	{
		this.creatureSpeed = 0.04f;
		this.notStarted =  true;
	}
	
	public virtual void  Start ()
	{
		// This is a per-frame distance: 0.08 with one core, 0.04 with two, and 0.02 with more than
		// two.
		if (SystemInfo.processorCount == 1)
			this.creatureSpeed = 0.08f;
		if (SystemInfo.processorCount > 2)
			this.creatureSpeed = 0.02f;
	}
	public virtual void  Update ()
	{
		// Only an exact timeScale of 1 allows movement.
		if (Time.timeScale == 1)
			this.transform.Translate(Vector3.forward * this.creatureSpeed);
		if (this.transform.tag == "water" || this.transform.tag == "fall" || this.transform.tag == "lava") {
			this.transform.collider.enabled =  false;
			this.creatureSpeed = 0;
			Vector3 position = this.transform.position;
			position.x = Mathf.Round(this.transform.position.x);
			this.transform.position = position;
			position = this.transform.position;
			position.y = Mathf.Round(this.transform.position.y);
			this.transform.position = position;
			if (this.transform.tag == "water") {
				if (this.notStarted == true) { 
					this.timer = (int) Time.timeSinceLevelLoad; 
					this.notStarted = false; 
					UnityEngine.Object.Destroy(this.above);
				}
				 
				// The whole-second count starts from a truncated time, so stage one can be shorter
				// than a second; counts 3 and 4 keep the third material, and a count of 5 or more
				// destroys the creature.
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
				Vector3 scale = this.transform.localScale;
				scale.x = this.transform.localScale.x -  0.03f;
				this.transform.localScale = scale;
				scale = this.transform.localScale;
				scale.z = this.transform.localScale.z -  0.03f;
				this.transform.localScale = scale;
				// Destruction waits for x alone to fall below zero, about 34 frames from a scale
				// of 1.
				if (!(this.transform.localScale.x >= 0))
					UnityEngine.Object.Destroy(this.gameObject);

			}
			if (this.transform.tag == "lava") {
				if (this.notStarted == true) { 
					this.timer = (int) Time.timeSinceLevelLoad; 
					this.notStarted = false; 
					UnityEngine.Object.Destroy(this.above);
				}
				Quaternion rotation = this.transform.rotation;
				rotation.eulerAngles = new Vector3(90, 0, 0);
				// Set every frame, so the creature stays at 90 degrees about x while burning.
				this.transform.rotation = rotation;
				this.startTime = (int)(Time.timeSinceLevelLoad - this.timer);
				if (this.startTime < 1)
					this.renderer.material = burn1;
				else if (this.startTime < 2)
					this.renderer.material = burn2;
				else if (this.startTime < 3)
					this.renderer.material = burn3;
				else if (this.startTime > 4)
					UnityEngine.Object.Destroy(this.gameObject);
			}
		}
	}
	public virtual void  OnCollisionEnter ( Collision collision )
	{
		// A positive y angle turns right, and x and y are then rounded to whole units.
		this.transform.Rotate(new Vector3(0, 90, 0));
		Vector3 position = this.transform.position;
		position.x = Mathf.Round(this.transform.position.x);
		this.transform.position = position;
		position = this.transform.position;
		position.y = Mathf.Round(this.transform.position.y);
		this.transform.position = position;
	}
	public virtual void Main () {}
}
