/*
 * A button for one person: on Start it writes the linked character's name into guiObjects[0] and
 * picks the icon for guiObjects[1] by that character's male flag. A click closes the person list,
 * selects the character and moves the camera to it.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class personenButtonScript : MonoBehaviour {
 public GameObject[] guiObjects ;
 
 public charScript charScript_ ;
 
 public mainScript mS_ ;
 
 public virtual void Start () {
  this.SetData();
 }
 
 public virtual void SetData () {
  // Without a linked character the button keeps its blank text and icon.
  if (((UnityEngine.Object)(this.charScript_)) != true) {
   return;
  }
  ((Text)((Text)this.guiObjects[0].GetComponent(typeof(Text)))).text = this.charScript_.myName;
  if (!this.charScript_.male) {
   ((Image)((Image)this.guiObjects[1].GetComponent(typeof(Image)))).sprite = this.mS_.menuScript_.guiTextures[9];
  }
  else {
   ((Image)((Image)this.guiObjects[1].GetComponent(typeof(Image)))).sprite = this.mS_.menuScript_.guiTextures[13];
  }
 }
 
 public virtual void BUTTON_Klick () {
  this.mS_.menuScript_.BUTTON_Close_Personen();
  this.mS_.menuScript_.Select_Person(this.charScript_);
  this.mS_.cameraScript_.JumpToChar(this.charScript_);
 }
}
