/*
 * Walks a background character forward at speed times the main script's game speed, and destroys
 * it once x leaves the range -45 to 465. Each frame with settings present, a false background
 * setting parks it at y -99999 and skips movement; otherwise y is restored to orgY. charSpawn
 * assigns mS_, speed and orgY.
 */
using UnityEngine;

public class backgroundCharScript : MonoBehaviour {
	public mainScript mS_;
	
	public float speed = 1f;
	public Animator animator;
	public float orgY;
	
	// Use this for initialisation
	public virtual void Start () {
		if(!mS_) mS_ = (mainScript)GameObject.Find("Main").GetComponent(typeof(mainScript));
		animator = (Animator)GetComponentInChildren(typeof(Animator));
	}
	public virtual void Update () {
		if(mS_.settings_) {
			if(!mS_.settings_.background) {
				int hiddenY = -99999;
				Vector3 hiddenPos = transform.position;
				hiddenPos.y = hiddenY;
				transform.position = hiddenPos;
				return;
			}
			
			float posY = orgY;
			Vector3 pos = transform.position;
			pos.y = posY;
			transform.position = pos;
		}
		
		SetAnimationSpeed((float)mS_.speed);
		Move((float)mS_.speed);
	}
	
	public virtual void Move (float gameSpeed){
		transform.Translate(Vector3.forward * Time.deltaTime * speed * gameSpeed);
		
		if(transform.position.x > 465 || transform.position.x < -45) 
			Destroy(gameObject);
	}
	
	public virtual void Prewarm (int cylces){
		// Multiplying the game speed by cycles moves the character as far in one call as that many
		// frames would.
		Move((float)mS_.speed * (float)cylces);
	}
	
	// Set the speed of the animation
	public virtual void SetAnimationSpeed (float i){
		if(!animator)
			return;
			
		// The animation plays at 0.4 of the walk speed times game speed; for example, speed 2 at
		// game speed 1 gives 0.8.
		animator.speed = i * (speed * 0.4f);
	}
}
