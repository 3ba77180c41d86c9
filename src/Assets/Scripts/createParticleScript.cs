/*
 * Spawns myParticlePrefab as a child at random intervals between minTime and maxTime seconds.
 * Start registers this component with the root objectScript as schornsteinParticle, so the timer
 * only runs when that object calls UpdateMe with elapsed time. When the timer expires it always
 * rearms. It skips the spawn while a previous particle child still exists.
 */
using UnityEngine;

public class createParticleScript : MonoBehaviour {
	public GameObject myParticlePrefab;
	public float minTime;
	public float maxTime;
	private float timer;
	public objectScript myObjectScript_;
	
	public createParticleScript () {
		minTime = 10f;
		maxTime = 60f;
	}
	
	// Use this for initialisation
	public virtual void Start () {
		timer = Random.Range(minTime, maxTime);
		
		myObjectScript_ = (objectScript)transform.root.GetComponent(typeof(objectScript));
		myObjectScript_.schornsteinParticle = this;
	}
	public virtual void UpdateMe (float tickTimer){
		timer -= tickTimer;
		if(timer <= 0) {
			timer = Random.Range(minTime, maxTime);
			if(transform.childCount > 0) return;
			
			GameObject particle = (GameObject)Instantiate(myParticlePrefab, new Vector3(0, 0, 0), Quaternion.identity);
			particle.transform.SetParent(gameObject.transform, false);
			particle.transform.localPosition = new Vector3(0, 0, 0);
			particle.transform.eulerAngles = transform.eulerAngles;
		}
	}
}
