/*
 * Drives a spawned car along its forward axis at speed times game speed, and destroys it once x
 * leaves -45 to 465. When settings exist and background is off, the car is parked at y -99999 and
 * its audio stops. Otherwise y returns to orgY, and the audio is also stopped while autoSound is
 * on.
 */
using UnityEngine;

public class carScript : MonoBehaviour {
	public mainScript mS_;
	public AudioSource myAudioSource;
	
	public float speed = 1f;
	public float orgY;
	
	// Use this for initialisation
	public virtual void Start () {
		myAudioSource = (AudioSource)GetComponent(typeof(AudioSource));
	}
	
	public virtual void Update () {
		bool YES = (bool)(true);
		if(!myAudioSource)
			myAudioSource = (AudioSource)GetComponent(typeof(AudioSource));
			
		if(mS_.settings_) {
			if(!mS_.settings_.background) {
				int hiddenY = -99999;
				Vector3 hiddenPos = transform.position;
				hiddenPos.y = hiddenY;
				transform.position = hiddenPos;
				if(myAudioSource) myAudioSource.Stop();
				return;
			}
			
			float posY = orgY;
			Vector3 pos = transform.position;
			pos.y = posY;
			transform.position = pos;
			
			if(mS_.settings_.autoSound == YES && myAudioSource) myAudioSource.Stop();
		}
		
		Move((float)mS_.speed);
	}

	public virtual void Move (float gameSpeed){
		transform.Translate(Vector3.forward * Time.deltaTime * speed * gameSpeed);
		
		if(transform.position.x > 465 || transform.position.x < -45) 
			Destroy(gameObject);
	}
	
	/// <summary>
	/// Moves the car as far in one step as cycles frames would; carSpawn uses this to place new
	/// cars part way along the road.
	/// </summary>
	public virtual void Prewarm (int cylces){
		Move((float)mS_.speed * (float)cylces);
	}
}
