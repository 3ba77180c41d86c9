/*
 * Placeholder row in the transport list that builds its real row only once it is on screen. Start
 * waits five frames before allocating the corner buffer, and CheckIsVisible does nothing while v3
 * is empty. The first frame the bottom-left corner lies strictly between 0 and Screen.height, it
 * instantiates guiPrefabs[4] as a child, passes on mS_ and objectScript_, and sets ready so this
 * happens once.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class transportButtonEmptyScript : MonoBehaviour {
 public objectScript objectScript_ ;
 
 public mainScript mS_ ;
 
 public menuScript menuS_ ;
 
 private RectTransform myRect ;
 
 private bool ready ;
 
 public Vector3[] v3 ;
 
 public transportButtonEmptyScript() {
  this.ready = false ;
 }
 
 public virtual IEnumerator Start () {
  this.myRect = ((RectTransform)this.GetComponent(typeof(RectTransform)));
  yield return null;
  yield return null;
  yield return null;
  yield return null;
  yield return null;
  this.v3 = new Vector3[4];
 }
 
 public virtual void Update () {
  if (!this.ready) {
   this.CheckIsVisible();
  }
 }
 
 public virtual void CheckIsVisible () {
  if (this.v3.Length > 0) {
   this.myRect.GetWorldCorners(this.v3);
   if (!((this.v3[0].y <= 0) || (this.v3[0].y >= Screen.height))) {
    if (((UnityEngine.Object)(this.objectScript_)) == true) {
     this.ready = true;
     GameObject _clone =  ((GameObject)Instantiate(this.menuS_.guiPrefabs[4], this.gameObject.transform));
     ((RectTransform)((RectTransform)_clone.GetComponent(typeof(RectTransform)))).anchoredPosition = new Vector2(0, 0);
     transportButtonScript tbS_ =  ((transportButtonScript)_clone.GetComponent(typeof(transportButtonScript)));
     tbS_.mS_ = this.mS_;
     tbS_.objectScript_ = this.objectScript_;
    }
   }
  }
 }
 
 /// <summary>
 /// Closes the list and moves the camera to the room, then selects it by placing mousePos on the
 /// object's coordinates before Pick.
 /// </summary>
 public virtual void BUTTON_Klick () {
  this.mS_.menuScript_.BUTTON_Close_Transports();
  this.mS_.menuScript_.cameraScript_.JumpToRoom(this.objectScript_);
  this.mS_.menuScript_.mousePos.x = this.objectScript_.GetX();
  this.mS_.menuScript_.mousePos.y = this.objectScript_.GetY();
  this.mS_.menuScript_.Pick(false);
 }
}
