/*
 * Feeds one UI element's tooltip and shortcut text to the tooltipMainScript on Main. Start adds a
 * newTooltip component. While its on flag is true, Update sends the shortcut label every frame,
 * plus the tooltip text if c is not empty, which keeps the shared tooltip shown.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

[System.Serializable]
public class tooltipScript : MonoBehaviour {
 private tooltipMainScript tmS_ ;
 
 private newTooltip tp ;
 
 
 public int textID ;
 
 public System.String textArray ;
 
 public System.String c ;
 
 public int shortcut ;
 
 public tooltipScript() {
  this.textArray =  string.Empty;
  this.shortcut = -1;
 }
 
 public virtual void Start () {
  GameObject MainGO =  GameObject.Find("Main");
  if (((UnityEngine.Object)(MainGO)) == true) {
   this.tmS_ = ((tooltipMainScript)MainGO.GetComponent(typeof(tooltipMainScript)));
  }
  this.gameObject.AddComponent<newTooltip>();
  this.tp = ((newTooltip)this.GetComponent(typeof(newTooltip)));
 }
 
 public virtual void Update () {
  System.Boolean mousing =  true;
  if (this.tp.on == mousing) {
   this.tmS_.Shortcut(this.SetShortcut());
   if (this.textArray.Length <= 0) {
    if (this.c.Length > 0) {
     this.tmS_.Tooltip(this.c);
    }
   }
   else {
    this.SetText();
    if (this.c.Length > 0) {
     this.tmS_.Tooltip(this.c);
    }
   }
  }
 }
 
 public virtual void SetText () {
  // textArray picks the table c is read from; any other value leaves c unchanged. <br> markers
  // become line breaks.
  switch (this.textArray) {
  case "text":
   this.c = this.tmS_.tS_.text[this.textID];
   break;
  case "rooms":
   this.c = this.tmS_.tS_.rooms[this.textID];
   break;
  }
  this.c = this.c.Replace("<br>", "\n");
 }
 
 public virtual System.String SetShortcut () {
  // shortcut -1 means no key, giving an empty string that hides the key picture.
  if (this.shortcut > -1) {
   System.String _text =  this.tmS_.tS_.keys[this.shortcut];
   _text = _text.Replace("<br>", "\n");
   return _text;
  }
  else {
   return  string.Empty;
  }
 }
}
