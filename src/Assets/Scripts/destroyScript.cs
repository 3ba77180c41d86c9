/*
 * Destroys its object after lifeTime seconds; a negative starting lifeTime leaves it alone. With
 * isParticle set, it first stops the ParticleSystem and destroys the object 3 seconds later.
 */
using UnityEngine;

public class destroyScript : MonoBehaviour {
	public float lifeTime;
	public bool isParticle;
	
	public destroyScript () {
		lifeTime = 1f;
	}
	public virtual void Update () {
		bool YES = (bool)(true);
		if(lifeTime < 0)
			return;
		
		lifeTime -= Time.deltaTime;
		if(lifeTime < 0) {
			if(isParticle == (bool)(YES)) {
				((ParticleSystem)GetComponent(typeof(ParticleSystem))).Stop();
				lifeTime = 3;
				isParticle = false;
			} else
				Destroy(gameObject);
		}
	}
}
