/*
 * Moves a train along its forward axis at speed times the game speed, so it stands still while
 * game speed is zero. It wraps from x below -145 back to x 440.
 */
using UnityEngine;

[System.Serializable]
public class trainScript : MonoBehaviour {
 public mainScript mS_ ;
 
 public settingsScript settings_ ;
 
 private AudioSource audio_ ;
 
 public float speed ;
 
 public trainScript() {
  this.speed = 1.0F ;
 }
 
 public virtual void Start () {
  this.mS_ = ((mainScript)GameObject.Find("Main").GetComponent(typeof(mainScript)));
  this.settings_ = ((settingsScript)GameObject.Find("Main").GetComponent(typeof(settingsScript)));
  this.audio_ = ((AudioSource)this.GetComponent(typeof(AudioSource)));
 }
 
 public virtual void Update () {
  System.Boolean DEMOMODE =  true;
  this.transform.Translate(Vector3.forward * Time.deltaTime * this.speed * this.mS_.speed);
  if (this.transform.position.x < -145) {
   int x =  440;
   Vector3 v3 =  this.transform.position;
   v3.x = x;
   this.transform.position = v3;
  }
  else if (this.mS_.DEMOMODE == DEMOMODE || this.settings_.ubahnSound == DEMOMODE) {
   if (((Behaviour)this.audio_).enabled == DEMOMODE) {
    ((Behaviour)this.audio_).enabled = false;
   }
  }
  else if (!((Behaviour)this.audio_).enabled) {
   ((Behaviour)this.audio_).enabled = true;
  }
 }
}
