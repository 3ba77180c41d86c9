/*
 * Fills one row of the transport list for a stair or lift object: name in guiObjects[0], person
 * counts in guiObjects[1], maintenance cost in guiObjects[2], picture in guiObjects[3] and, for an
 * evacuation stair, guiObjects[4]. SetData runs once from Start, so the row shows the values
 * present at creation. BUTTON_Klick closes the list, jumps the camera to the object and selects
 * it.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class transportButtonScript : MonoBehaviour {
 public GameObject[] guiObjects ;
 
 public objectScript objectScript_ ;
 
 public mainScript mS_ ;
 
 public Color[] colors ;
 
 public transportButtonScript() {

 }
 
 public virtual void Start () {
  this.SetData();
 }
 
 public virtual void SetAlert () {

 }
 
 public virtual void SetData () {
  System.Boolean rBtn =  true;
  // Rows built without an objectScript_ stay blank.
  if (((UnityEngine.Object)(this.objectScript_)) != true) {
   return;
  }
  if (this.objectScript_.isLift == rBtn) {
   for (int i = 0; i < 4; i++) {
    this.objectScript_.GetMyLift(i);
   }
  }
  System.String name =  string.Empty;
  if (this.objectScript_.isTreppe == rBtn) {
   if (this.objectScript_.myName.Length > 0) {
    name = this.objectScript_.myName;
   }
   else {
    name = this.mS_.RoomName(this.objectScript_.typ, true);
   }
  }
  else {
   // Non-stair objects take the name of the lift at GetMyLift(0); with no such lift, the name
   // stays empty.
   GameObject lif =  this.objectScript_.GetMyLift(0);
   if (((UnityEngine.Object)(lif)) == true) {
    liftScript lS_ =  ((liftScript)lif.GetComponent(typeof(liftScript)));
    if (lS_.myName.Length > 0) {
     name = lS_.myName;
    }
    else {
     name = this.mS_.RoomName(this.objectScript_.typ, true);
    }
   }
  }
  ((Text)((Text)this.guiObjects[0].GetComponent(typeof(Text)))).text = name;
  // The picture is copied only when menuScript_ and a picture for this typ both exist.
  if (((UnityEngine.Object)(this.mS_.menuScript_)) == true && ((UnityEngine.Object)(this.mS_.menuScript_.objectPics[this.objectScript_.typ])) == true) {
   ((Image)((Image)this.guiObjects[3].GetComponent(typeof(Image)))).sprite = ((Image)((Image)this.mS_.menuScript_.objectPics[this.objectScript_.typ].GetComponent(typeof(Image)))).sprite;
  }
  if (this.objectScript_.isLift == rBtn) {
   // Lift cost is per floor: floors 2 to 6 span 5 floors, so a CalcUnterhaltungskosten of 100
   // shows $500.
   int count =  this.objectScript_.ErmittleLiftMaxEtage() - this.objectScript_.ErmittleLiftMinEtage() + 1;
   ((Text)((Text)this.guiObjects[2].GetComponent(typeof(Text)))).text = "$" + this.mS_.GetMoney(((long)(count * this.objectScript_.CalcUnterhaltungskosten())));
  }
  else {
   ((Text)((Text)this.guiObjects[2].GetComponent(typeof(Text)))).text = "$" + this.mS_.GetMoney(((long)(this.objectScript_.CalcUnterhaltungskosten())));
  }
  // Stairs show their own personenGestern / personenHeute counts.
  if (this.objectScript_.isTreppe == rBtn) {
   ((Text)((Text)this.guiObjects[1].GetComponent(typeof(Text)))).text = this.objectScript_.personenGestern + " / " + this.objectScript_.personenHeute;
   if (this.objectScript_.evacTreppe == rBtn) {
    this.guiObjects[4].SetActive(true);
   }
  }
  else {
   // Other objects sum personenHeute into p and personenGestern into _p over whichever of myLift,
   // myLift2, myLift3 and myLiftBig2 are set, shown as _p / p.
   int p =  0;
   int _p =  0;
   if (((UnityEngine.Object)(this.objectScript_.myLift)) == true) {
    p += ((liftScript)this.objectScript_.myLift.GetComponent(typeof(liftScript))).personenHeute;
    _p += ((liftScript)this.objectScript_.myLift.GetComponent(typeof(liftScript))).personenGestern;
   }
   if (((UnityEngine.Object)(this.objectScript_.myLift2)) == true) {
    p += ((liftScript)this.objectScript_.myLift2.GetComponent(typeof(liftScript))).personenHeute;
    _p += ((liftScript)this.objectScript_.myLift2.GetComponent(typeof(liftScript))).personenGestern;
   }
   if (((UnityEngine.Object)(this.objectScript_.myLift3)) == true) {
    p += ((liftScript)this.objectScript_.myLift3.GetComponent(typeof(liftScript))).personenHeute;
    _p += ((liftScript)this.objectScript_.myLift3.GetComponent(typeof(liftScript))).personenGestern;
   }
   if (((UnityEngine.Object)(this.objectScript_.myLiftBig2)) == true) {
    p += ((liftScript)this.objectScript_.myLiftBig2.GetComponent(typeof(liftScript))).personenHeute;
    _p += ((liftScript)this.objectScript_.myLiftBig2.GetComponent(typeof(liftScript))).personenGestern;
   }
   ((Text)((Text)this.guiObjects[1].GetComponent(typeof(Text)))).text = _p + " / " + p;
  }
 }
 
 public virtual void BUTTON_Klick () {
  this.mS_.menuScript_.BUTTON_Close_Transports();
  this.mS_.menuScript_.cameraScript_.JumpToRoom(this.objectScript_);
  // mousePos is set to the object's coordinates so that Pick(false) selects this object.
  this.mS_.menuScript_.mousePos.x = this.objectScript_.GetX();
  this.mS_.menuScript_.mousePos.y = this.objectScript_.GetY();
  this.mS_.menuScript_.Pick(false);
 }
}
