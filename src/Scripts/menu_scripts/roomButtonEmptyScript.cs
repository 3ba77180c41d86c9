/*
 * A button for one room: on Start it labels itself with the room's own name, or the name for its
 * type when that is empty, and copies the type's picture. A click closes the room list, moves the
 * camera to the room and picks at the room's coordinates as if the mouse were there.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class roomButtonEmptyScript : MonoBehaviour {
 public GameObject[] guiObjects ;
 
 public objectScript objectScript_ ;
 
 public mainScript mS_ ;
 
 public menuScript menuS_ ;
 
 public virtual void Start () {
  this.SetData();
 }
 
 public virtual void SetData () {
  if (((UnityEngine.Object)(this.objectScript_)) != true) {
   return;
  }
  System.String name =  this.mS_.RoomName(this.objectScript_.typ, true);
  if (this.objectScript_.myName.Length > 0) {
   name = this.objectScript_.myName;
  }
  ((Text)((Text)this.guiObjects[0].GetComponent(typeof(Text)))).text = name;
  // A type with no picture object leaves the sprite of guiObjects[1] unchanged.
  if (((UnityEngine.Object)(this.menuS_.objectPics[this.objectScript_.typ])) == true) {
   ((Image)((Image)this.guiObjects[1].GetComponent(typeof(Image)))).sprite = ((Image)((Image)this.menuS_.objectPics[this.objectScript_.typ].GetComponent(typeof(Image)))).sprite;
  }
 }
 
 public virtual void BUTTON_Klick () {
  this.mS_.menuScript_.BUTTON_Close_Rooms();
  this.mS_.menuScript_.cameraScript_.JumpToRoom(this.objectScript_);
  // Pick reads mousePos, so these coordinates must be set before it runs.
  this.mS_.menuScript_.mousePos.x = this.objectScript_.GetX();
  this.mS_.menuScript_.mousePos.y = this.objectScript_.GetY();
  this.mS_.menuScript_.Pick(true);
 }
}
