/*
 * Drives one button in a skill tree. Start caches mainScript, textScript and menuScript from the
 * Main object and finds this button's Schloss, Inactive and Stern children. Update then fills the
 * tooltip and refreshes lock state, star and arrow colours every frame from the unlock flags in
 * mS_.skills. A skill can be bought when it has no prerequisites or when at least one prerequisite
 * in skillAbhaenging is unlocked. Clicking spends neededPoints from the shared skillpoints pool
 * and sets this skill's flag, which the other buttons read on their next Update.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public partial class skillButtonScript : MonoBehaviour {
 private mainScript mS_ ;
 
 private menuScript menuS_ ;
 
 private textScript tS_ ;
 
 private tooltipScript myTooltipS_ ;
 
 private GameObject mySchloss ;
 
 private GameObject myInactive ;
 
 private GameObject myStern ;
 
 private Button myButton ;
 
 
 public int skillID ;
 
 public int neededPoints ;
 
 public GameObject[] skillAbhaenging ;
 
 public GameObject[] arrowsUnlock ;
 
 public skillButtonScript() {
  this.neededPoints = 1 ;
 }
 
 public virtual void Start () {
  this.mS_ = ((mainScript)GameObject.Find("Main").GetComponent(typeof(mainScript)));
  this.tS_ = ((textScript)GameObject.Find("Main").GetComponent(typeof(textScript)));
  this.menuS_ = ((menuScript)GameObject.Find("Main").GetComponent(typeof(menuScript)));
  this.myTooltipS_ = ((tooltipScript)this.GetComponent(typeof(tooltipScript)));
  this.mySchloss = ((GameObject)this.transform.Find("Schloss").gameObject);
  this.myInactive = ((GameObject)this.transform.Find("Inactive").gameObject);
  this.myStern = ((GameObject)this.transform.Find("Stern").gameObject);
  this.myButton = ((Button)this.GetComponent(typeof(Button)));
  // Start resets neededPoints to 1, so a cost set in the inspector does not reach BUTTON_Click.
  this.neededPoints = 1 ;
  this.SetNeededSkillPointsTexture();
  this.SetTooltip();
 }
 
 public virtual void Update () {
  this.SetTooltip();
  this.UpdateSchloss();
  this.UpdateStern();
  this.UpdateArrows();
 }
 
 public virtual void SetTooltip () {
  // Once c holds text, the tooltip is left alone, so it is built only once. The two length checks
  // make it wait until the text tables are loaded.
  if (this.myTooltipS_.c.Length > 0) {
   return;
  }
  if (this.tS_.skills.Length <= 0) {
   return;
  }
  if (this.tS_.skillVal.Length <= 0) {
   return;
  }
  System.String s =  string.Empty;
  s = this.tS_.skills[this.skillID];
  // The <NUM> placeholder in the skill description is replaced by this skill's entry in skillVal.
  s = s.Replace("<NUM>", this.tS_.skillVal[this.skillID]);
  this.myTooltipS_.c = s;
 }
 
 public virtual void UpdateArrows () {
  System.Boolean freigeschaltet =  true;
  for (int i = 0; i < this.arrowsUnlock.Length; i++) {
   if (((UnityEngine.Object)(this.arrowsUnlock[i])) == true) {
    if (this.mS_.skills[this.skillID] == freigeschaltet) {
     ((Image)((Image)this.arrowsUnlock[i].GetComponent(typeof(Image)))).color = this.menuS_.colors[9];
    }
    else {
     ((Image)((Image)this.arrowsUnlock[i].GetComponent(typeof(Image)))).color = this.menuS_.colors[10];
    }
   }
  }
 }
 
 public virtual void UpdateStern () {
  this.myStern.SetActive(this.mS_.skills[this.skillID]);
 }
 
 public virtual void UpdateSchloss () {
  System.Boolean freigeschaltet =  true;
  if (this.skillAbhaenging.Length <= 0) {
   this.mySchloss.SetActive(false);
   this.myInactive.SetActive(false);
   this.myButton.interactable = true;
  }
  else {
   // One unlocked prerequisite is enough: with two prerequisites where only the second is
   // unlocked, the loop returns at i = 1 with the button enabled.
   for (int i = 0; i < this.skillAbhaenging.Length; i++) {
    int sID =  ((skillButtonScript)this.skillAbhaenging[i].GetComponent(typeof(skillButtonScript))).skillID;
    if (this.mS_.skills[sID] == freigeschaltet) {
     this.mySchloss.SetActive(false);
     this.myInactive.SetActive(false);
     this.myButton.interactable = true;
     return;
    }
   }
   this.mySchloss.SetActive(true);
   this.myInactive.SetActive(true);
   this.myButton.interactable = false;
  }
 }
 
 public virtual void SetNeededSkillPointsTexture () {
  GameObject oldText =  ((GameObject)this.transform.Find("Stufe").gameObject);
  if (((UnityEngine.Object)(oldText)) == true) {
   Destroy(oldText);
  }
 }
 
 public virtual void BUTTON_Click () {
  System.Boolean freigeschaltet =  true;
  this.menuS_.PlaySound(11, true);
  // Clicking an already unlocked skill only plays the click sound.
  if (this.mS_.skills[this.skillID] == freigeschaltet) {
   return;
  }
  if (this.mS_.skillpoints < this.neededPoints) {
   this.menuS_.guiObjects[101].SetActive(true);
  }
  else {
   this.mS_.skills[this.skillID] = freigeschaltet;
   this.menuS_.PlaySound(17, true);
   // Example: with 3 points and neededPoints 1, the pool drops to 2.
   this.mS_.skillpoints = this.mS_.skillpoints - this.neededPoints;
  }
 }
}
