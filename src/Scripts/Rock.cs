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
		if ((this.transform as Transform).tag == "water") {
				((this.collider as Collider) as Collider).enabled = false;
				if (this.notStarted == true) { 
					this.timer = (int) Time.timeSinceLevelLoad; 
					this.notStarted = false;
				}
				this.startTime = (int)(Time.timeSinceLevelLoad - this.timer);
				if (this.startTime < 1)
					(this.renderer as Renderer).material = drown1;
				else if (this.startTime < 2)
					(this.renderer as Renderer).material = drown2;
				else if (this.startTime < 3)
					(this.renderer as Renderer).material = drown3;
				else if (this.startTime > 4)
					UnityEngine.Object.Destroy((this.gameObject as GameObject));
			}
			if ((this.transform as Transform).tag == "fall") {
				((this.collider as Collider) as Collider).enabled = false;
				Vector3 scale = (this.transform as Transform).localScale;
				scale.x = (this.transform as Transform).localScale.x -  0.003f; 
				(this.transform as Transform).localScale = scale;
				print((this.transform as Transform).localScale);
				scale = (this.transform as Transform).localScale;
				scale.z = (this.transform as Transform).localScale.z -  0.003f;
				(this.transform as Transform).localScale = scale;
				if (!((this.transform as Transform).localScale.x >= 0)) {
					UnityEngine.Object.Destroy((this.gameObject as GameObject));
				}
			}
			if ((this.transform as Transform).tag == "Player")
				((this.collider as Collider) as Collider).enabled = false;
	}
	public virtual void Main () {}
}
