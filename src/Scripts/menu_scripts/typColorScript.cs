/*
 * Places a coloured box over a room to show its type. InitTypColor, called with the room's
 * objectScript, sizes the box to the room's width and height and picks a material by type; it
 * destroys the box when no type matches. UpdateMe shows or hides the box to match the toggle in
 * guiObjects[208]. menuS_ must be assigned before Start or InitTypColor, because FindScripts reads
 * the toggle through it.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class typColorScript : MonoBehaviour {
 [HideInInspector]
 public GameObject main_ ;
 
 [HideInInspector]
 public mainScript mS_ ;
 
 [HideInInspector]
 public menuScript menuS_ ;
 
 private Toggle typToggle ;
 
 private MeshRenderer myMeshRenderer ;
 
 
 public Material[] col_materials ;
 
 public objectScript myObjectScript_ ;
 
 public typColorScript() {

 }
 
 public virtual void Start () {
  this.FindScripts();
 }
 
 public virtual void FindScripts () {
  if (((UnityEngine.Object)(this.typToggle)) != true) {
   this.typToggle = ((Toggle)this.menuS_.guiObjects[208].GetComponent(typeof(Toggle)));
  }
  if (((UnityEngine.Object)(this.myMeshRenderer)) != true) {
   this.myMeshRenderer = ((MeshRenderer)this.GetComponent(typeof(MeshRenderer)));
  }
 }
 
 public virtual void InitTypColor (objectScript objScript_) {
  System.Boolean col =  true;
  this.FindScripts();
  this.myObjectScript_ = objScript_;
  // For height 1 the box sits at y 0.475 with scale y 1.95. Heights other than 1 and 2 leave the
  // transform as it was.
  if (this.myObjectScript_.myHeight == 1) {
   float i1;
   Vector3 v1;
   float i2;
   Vector3 v2;
   float i3;
   Vector3 v3;
   int i4;
   Vector3 v4;
   float i5;
   Vector3 v5;
   int i6;
   Vector3 v6;
   // x = mySize / 2 - 0.5 centres the box over mySize units whose first unit is centred at 0. For
   // example, mySize 3 gives x 1 and scale x 3, covering -0.5 to 2.5; z is fixed at -0.49.
   i1 = this.myObjectScript_.mySize * 0.5F - 0.5F;
   v1 = this.transform.localPosition;
   v1.x = i1;
   this.transform.localPosition = v1;
   i2 = 0.475F;
   v2 = this.transform.localPosition;
   v2.y = i2;
   this.transform.localPosition = v2;
   i3 = -0.49F;
   v3 = this.transform.localPosition;
   v3.z = i3;
   this.transform.localPosition = v3;
   i4 = this.myObjectScript_.mySize;
   v4 = this.transform.localScale;
   v4.x = i4;
   this.transform.localScale = v4;
   i5 = 1.95F;
   v5 = this.transform.localScale;
   v5.y = i5;
   this.transform.localScale = v5;
   i6 = 1;
   v6 = this.transform.localScale;
   v6.z = i6;
   this.transform.localScale = v6;
  }
  else if (this.myObjectScript_.myHeight == 2) {
   float i1;
   Vector3 v1;
   float i2;
   Vector3 v2;
   float i3;
   Vector3 v3;
   int i4;
   Vector3 v4;
   float i5;
   Vector3 v5;
   int i6;
   Vector3 v6;
   i1 = this.myObjectScript_.mySize * 0.5F - 0.5F;
   v1 = this.transform.localPosition;
   v1.x = i1;
   this.transform.localPosition = v1;
   // Height 2 uses the same layout with y 1.475 and scale y 3.95: one unit higher and two units
   // taller.
   i2 = 1.475F;
   v2 = this.transform.localPosition;
   v2.y = i2;
   this.transform.localPosition = v2;
   i3 = -0.49F;
   v3 = this.transform.localPosition;
   v3.z = i3;
   this.transform.localPosition = v3;
   i4 = this.myObjectScript_.mySize;
   v4 = this.transform.localScale;
   v4.x = i4;
   this.transform.localScale = v4;
   i5 = 3.95F;
   v5 = this.transform.localScale;
   v5.y = i5;
   this.transform.localScale = v5;
   i6 = 1;
   v6 = this.transform.localScale;
   v6.z = i6;
   this.transform.localScale = v6;
  }
  // The first matching flag wins, so a room marked both office and shop gets the office material.
  if (this.myObjectScript_.isOffice == col) {
   ((Renderer)this.myMeshRenderer).material = this.col_materials[3];
  }
  else if (this.myObjectScript_.isShop == col) {
   ((Renderer)this.myMeshRenderer).material = this.col_materials[5];
  }
  else if (this.myObjectScript_.isHotel == col) {
   ((Renderer)this.myMeshRenderer).material = this.col_materials[2];
  }
  else if (this.myObjectScript_.isRestaurant == col) {
   ((Renderer)this.myMeshRenderer).material = this.col_materials[4];
  }
  else if (this.myObjectScript_.isWohnung == col || this.myObjectScript_.isEigentumswohnung == col) {
   ((Renderer)this.myMeshRenderer).material = this.col_materials[6];
  }
  else if (this.myObjectScript_.IsAttraktion() == col) {
   ((Renderer)this.myMeshRenderer).material = this.col_materials[1];
  }
  else if (this.myObjectScript_.IsService() == col) {
   ((Renderer)this.myMeshRenderer).material = this.col_materials[0];
  }
  else {
   // Rooms of no listed type lose the overlay. Destroy takes effect at the end of the frame, so
   // the log line can still read the root's name.
   Destroy(this.gameObject);
   Debug.Log("Destroy: " + this.gameObject.transform.root.name);
  }
 }
 
 public virtual void UpdateMe () {
  System.Boolean visible =  true;
  // enabled is written only when it differs from the toggle.
  if (this.typToggle.isOn == visible) {
   if (!((Renderer)this.myMeshRenderer).enabled) {
    ((Renderer)this.myMeshRenderer).enabled = true;
   }
  }
  else if (((Renderer)this.myMeshRenderer).enabled == visible) {
   ((Renderer)this.myMeshRenderer).enabled = false;
  }
 }
}
