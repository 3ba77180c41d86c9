/*
 * Draws one animated bar of a bar chart. SetBalken sizes the bar relative to the highest value,
 * sets its label and colour, and empties the fill. Update then grows the fill back to full and
 * shows the label once the bar is full and taller than 55 units.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class statisticBalkenScript : MonoBehaviour {
 private mainScript mS_ ;
 
 public Image myImage ;
 
 public GameObject myText ;
 
 
 public float value ;
 
 public statisticBalkenScript() {
  this.value = 100 ;
 }
 
 public virtual void Start () {
  this.FindScripts();
 }
 
 public virtual void FindScripts () {
  if (((UnityEngine.Object)(this.mS_)) != true) {
   this.mS_ = ((mainScript)GameObject.Find("Main").GetComponent(typeof(mainScript)));
  }
  if (((UnityEngine.Object)(this.myImage)) != true) {
   this.myImage = ((Image)this.GetComponent(typeof(Image)));
  }
  if (((UnityEngine.Object)(this.myText)) != true) {
   this.myText = ((GameObject)this.transform.Find("Text").gameObject);
  }
 }
 
 public virtual void Update () {
  System.Single speed =  0.1F;
  this.transform.localScale = new Vector3(1, 1, 1);
  if (this.myImage.fillAmount < 1.0F) {
   // The fill closes 10% of the remaining gap per frame and snaps to full past 0.99.
   this.myImage.fillAmount = Mathf.Lerp(this.myImage.fillAmount, 1.0F, speed);
   if (this.myImage.fillAmount >= 0.99F) {
    this.myImage.fillAmount = 1.0F;
    if (((RectTransform)((RectTransform)this.gameObject.GetComponent(typeof(RectTransform)))).sizeDelta.y > 55) {
     this.myText.SetActive(true);
    }
   }
  }
 }
 
 public virtual void SetBalken (float i, float highest, float size, float width, string t, int col) {
  this.FindScripts();
  // Height is proportional to the value: size 200, highest 50 and i 25 give 100. Anything below 3
  // is raised to 3 so small values stay visible.
  float height =  size / highest;
  height *= i;
  if (height < 3) {
   height = 3;
  }
  this.value = i;
  this.myText.SetActive(false);
  // The string null clears the label. A one-character t is used as a prefix to the formatted money
  // value, and a longer t is shown as given.
  if (t != "null") {
   if (t.Length <= 1) {
    ((Text)((Text)this.myText.GetComponent(typeof(Text)))).text = t + this.mS_.GetMoney(((long)(i)));
   }
   else {
    ((Text)((Text)this.myText.GetComponent(typeof(Text)))).text = t;
   }
  }
  else {
   ((Text)((Text)this.myText.GetComponent(typeof(Text)))).text =  string.Empty;
  }
  this.myImage.fillAmount = 0;
  float fWith =  width;
  Vector2 v2 =  ((RectTransform)((RectTransform)this.gameObject.GetComponent(typeof(RectTransform)))).sizeDelta;
  v2.x = fWith;
  ((RectTransform)((RectTransform)this.gameObject.GetComponent(typeof(RectTransform)))).sizeDelta = v2;
  float fHeight =  height;
  Vector2 _v2 =  ((RectTransform)((RectTransform)this.gameObject.GetComponent(typeof(RectTransform)))).sizeDelta;
  _v2.y = fHeight;
  ((RectTransform)((RectTransform)this.gameObject.GetComponent(typeof(RectTransform)))).sizeDelta = _v2;
  // With col -1, only a positive bar equal to the highest value gets colors[5]; other bars keep
  // their current colour.
  if (col == -1) {
   if (i == highest && i > 0) {
    ((Graphic)this.myImage).color = this.mS_.menuScript_.colors[5];
   }
  }
  else {
   ((Graphic)this.myImage).color = this.mS_.menuScript_.colors[col];
  }
 }
}
