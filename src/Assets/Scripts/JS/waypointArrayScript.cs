/*
 * Holds an array of waypoint GameObjects assigned in the Inspector; it has no behaviour of its
 * own.
 */
using System;
using UnityEngine;

[Serializable]
public class waypointArrayScript : MonoBehaviour {
	public GameObject[] waypoints;

	public virtual new void  Main()
	{
	}
}
