/*
 * Writes a floor label into this object's TextMesh, then removes the script. For example, y 8
 * gives floor 4 and the text tS_.floor[2].
 */
using UnityEngine;

[System.Serializable]
public class textEtageScript : MonoBehaviour {
 
 public textEtageScript() {

 }
 
 public virtual void Start () {
  textScript tS_ = ((textScript)GameObject.Find("Main").GetComponent(typeof(textScript)));
  TextMesh myText_ =  ((TextMesh)this.gameObject.GetComponent(typeof(TextMesh)));
  if (((UnityEngine.Object)(myText_)) == true) {
   int etage =  Mathf.RoundToInt(this.transform.position.y / 2);
   myText_.text = tS_.floor[etage - 2];
  }
  Destroy(this);
 }
}
