/*
 * Moves a balloon along its forward axis at speed times game speed. Once x passes -345 it jumps to
 * 639, and once it passes 640 it jumps to -344. Each jump is followed by a random pause of 0 to 20
 * seconds before it moves again.
 */
using UnityEngine;

public class balloonScript : MonoBehaviour {
	public mainScript mS_;
	
	public float speed = 1f;
	public float waitTimer;
	
	// Use this for initialisation
	public virtual void Start () {
		mS_ = (mainScript)GameObject.Find("Main").GetComponent(typeof(mainScript));
	}
	
	public virtual void Update () {
		waitTimer -= Time.deltaTime;
		if(waitTimer > 0) return;
		
		transform.Translate(Vector3.forward * Time.deltaTime * speed * (float)mS_.speed);
		
		if(transform.position.x < -345) {
			int rightX = 639;
			Vector3 pos = transform.position;
			pos.x = rightX;
			transform.position = pos;
			waitTimer = Random.Range(0f, 20f);
		} else if(transform.position.x > 640) {
			int leftX = -344;
			Vector3 pos1 = transform.position;
			pos1.x = leftX;
			transform.position = pos1;
			waitTimer = Random.Range(0f, 20f);
		}
	}
}
