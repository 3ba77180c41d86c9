/*
 * Shows one shared tooltip near the mouse. Callers must call Tooltip every frame while hovering.
 * Each call sets tooltipOn and adds to tooltipTimer, and Update clears the flag, so a frame with
 * no call hides the tooltip and key picture and restarts the timer. The text appears only after
 * more than 0.5 seconds of unbroken calls.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class tooltipMainScript : MonoBehaviour {
 [HideInInspector]
 public mainScript mS_ ;
 
 [HideInInspector]
 public textScript tS_ ;
 
 [HideInInspector]
 public settingsScript settings_ ;
 
 
 public GameObject tooltipMain ;
 
 public GameObject tooltipText ;
 
 public GameObject tooltipPanel ;
 
 public GameObject picKey ;
 
 public GameObject txtKey ;
 
 private bool tooltipOn ;
 
 private float tooltipTimer ;
 
 public tooltipMainScript() {

 }
 
 public virtual void Start () {
  this.mS_ = ((mainScript)this.GetComponent(typeof(mainScript)));
  this.tS_ = ((textScript)this.GetComponent(typeof(textScript)));
  this.settings_ = ((settingsScript)this.GetComponent(typeof(settingsScript)));
 }
 
 public virtual void Update () {
  System.Boolean tt =  true;
  if (this.tooltipOn == tt) {
   this.tooltipOn = false;
  }
  else {
   this.tooltipTimer = 0;
   if (this.picKey.activeSelf == tt) {
    this.picKey.SetActive(false);
   }
   this.tooltipMain.SetActive(false);
  }
 }
 
 public virtual void Tooltip (System.String c) {
  this.tooltipTimer += Time.deltaTime;
  this.tooltipOn = true;
  if (this.tooltipTimer > 0.5F) {
   this.UpdateTooltip(c);
  }
 }
 
 public virtual void Shortcut (System.String c) {
  System.Boolean tt =  true;
  if (c.Length > 0) {
   if (!this.picKey.activeSelf) {
    this.picKey.SetActive(true);
   }
   ((Text)((Text)this.txtKey.GetComponent(typeof(Text)))).text = c;
  }
  else if (this.picKey.activeSelf == tt) {
   this.picKey.SetActive(false);
  }
 }
 
 public virtual void UpdateTooltip (System.String tooltipString) {
  this.tooltipMain.SetActive(true);
  ((Text)((Text)this.tooltipText.GetComponent(typeof(Text)))).text = "\n " + tooltipString + " \n";
  System.Single mX =  Input.mousePosition.x;
  System.Single mY =  Input.mousePosition.y;
  int w =  (int)(((RectTransform)((RectTransform)this.tooltipPanel.GetComponent(typeof(RectTransform)))).rect.width);
  int h =  (int)(((RectTransform)((RectTransform)this.tooltipPanel.GetComponent(typeof(RectTransform)))).rect.height);
  w = (int)(w * this.settings_.guiScale);
  h = (int)(h * this.settings_.guiScale);
  // The panel is offset by half its scaled size from the cursor. On the far half of the screen it
  // is moved to the cursor's left (or below); otherwise it is pushed 20% further out. Dividing by
  // guiScale turns screen pixels back into canvas units.
  mX = Input.mousePosition.x + w * 0.5F;
  if (Input.mousePosition.x > Screen.width * 0.5F) {
   mX -= w;
  }
  else {
   mX += w * 0.2F;
  }
  // Example: guiScale 2, panel width 100 and mouse x 300 on a 1920-wide screen give w 200 and mX
  // 300 + 100 + 40 = 440, then 220.
  mX /= this.settings_.guiScale;
  mY = Input.mousePosition.y + h * 0.5F;
  if (Input.mousePosition.y > Screen.height * 0.5F) {
   mY -= h;
  }
  else {
   mY += h * 0.2F;
  }
  mY /= this.settings_.guiScale;
  ((RectTransform)((RectTransform)this.tooltipMain.GetComponent(typeof(RectTransform)))).anchoredPosition = new Vector2(mX, mY);
 }
}
