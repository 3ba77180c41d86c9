/*
 * Turns this object every frame to face the GameObject named "Camera", which is found once in
 * Start.
 */
using UnityEngine;

public class billboardScript : MonoBehaviour {
	private GameObject camera_;
	
	// Use this for initialisation
	public virtual void Start () {
		camera_ = GameObject.Find("Camera");
	}
	
	public virtual void Update () {
		transform.LookAt(camera_.transform);
	}
}
