/*
 * Scales this object's AudioSource by the global sound settings each frame. Start records the
 * source's own volume as a base. UpdateSound multiplies that base by settings_.volumeSound,
 * applies the soundDisabled mute flag, and silences the source while game speed is zero or less if
 * muteOnPause is set.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class soundScript : MonoBehaviour {
 private mainScript mS_ ;
 
 private settingsScript settings_ ;
 
 private AudioSource audio_source ;
 
 private float orgVolume ;
 
 
 public bool muteOnPause ;
 
 public bool newMieterSound ;
 
 public soundScript() {
  this.muteOnPause = true ;
 }
 
 public virtual void Start () {
  GameObject main =  GameObject.Find("Main");
  this.settings_ = ((settingsScript)main.GetComponent(typeof(settingsScript)));
  this.mS_ = ((mainScript)main.GetComponent(typeof(mainScript)));
  this.audio_source = ((AudioSource)this.GetComponent(typeof(AudioSource)));
  this.orgVolume = this.audio_source.volume;
  this.DestroySound();
 }
 
 public virtual void Update () {
  this.UpdateSound();
 }
 
 public virtual void UpdateSound () {
  System.Boolean DEMOMODE =  true;
  if (((UnityEngine.Object)(this.audio_source)) != true) {
   this.audio_source = ((AudioSource)this.GetComponent(typeof(AudioSource)));
  }
  else {
   System.Single vol =  1.0F;
   if (((UnityEngine.Object)(this.settings_)) == true) {
    // Example: a base volume of 0.5 with volumeSound 0.8 plays at 0.4.
    vol = this.orgVolume * this.settings_.volumeSound;
    if (this.mS_.speed <= 0 && this.muteOnPause == DEMOMODE) {
     vol = 0;
    }
    this.audio_source.mute = this.settings_.soundDisabled;
    this.audio_source.volume = vol;
   }
  }
 }
 
 public virtual void DestroySound () {
  System.Boolean can_destroy =  true;
  // Playback is stopped at Start only when both this source and the settings have newMieterSound
  // set.
  if (this.newMieterSound == can_destroy && this.settings_.newMieterSound == can_destroy && ((UnityEngine.Object)(this.audio_source)) == true) {
   this.audio_source.Stop();
  }
 }
}
