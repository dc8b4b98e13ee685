/*
 * A component whose constructor and per-frame Update both do nothing.
 */
using UnityEngine;

public class BackButton : MonoBehaviour 
{
	public BackButton()
	{
	}

	void Update()
	{
	}
}
