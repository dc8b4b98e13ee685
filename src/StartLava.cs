/*
 * Holds inspector-set references for a lava tide: edge objects with alternate materials, tide and
 * full materials, an end object, start flags and integer timers. It defines no methods, so these
 * values are used only by other components.
 */
using UnityEngine;
using System;
[Serializable]
public class StartLava : MonoBehaviour
{
	public GameObject previousTide;
	
	public bool completed;//first start false
	public bool notStartedStarter = true; // first start true
	public bool notStarted = true;
	
	public GameObject edge1;
	
	public GameObject edge2;
	
	
	
	public GameObject edge3;
	
	public Material edge1M1;
	public Material edge1M2;

	public Material edge2M1;
	public Material edge2M2;
	
	public Material edge3M1;
	
	public Material tide1;
	public Material tide2;
	public Material tide3;
	
	public Material full1;
	public Material full2;
	public Material full3;
	
	public int fullType;
	
	public GameObject end;
	
	public int startTime;
	public int timer;
	public int lvlTimer;

}
