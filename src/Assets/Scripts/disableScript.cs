/*
 * Deactivates its object once it has been active for time seconds. The counter resets on disable,
 * so each reactivation gets the full time again.
 */
using UnityEngine;

public class disableScript : MonoBehaviour {
	public float time;
	public float alive;
	
	public disableScript () {
		time = 2f;
	}
	public virtual void Update () {
		alive += Time.deltaTime;
		if(alive < time) return;
		
		alive = 0;
		gameObject.SetActive(false);
	}
	
	public virtual void OnDisable () {
		alive = 0;
	}
}
