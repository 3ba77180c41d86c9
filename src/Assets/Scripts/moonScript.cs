/*
 * Each frame places the object relative to its starting local position using mainScript.uhrzeit. x
 * moves 1.4 units per unit of uhrzeit, and y follows a sine of uhrzeit times 0.01 with an
 * amplitude of 30.
 */
#pragma warning disable 1591
[System.Serializable]
public class moonScript : UnityEngine.MonoBehaviour {

private mainScript mS_;
private UnityEngine.Vector3 orgPos;

public virtual void Start()
{
this.mS_ = ((mainScript)UnityEngine.GameObject.Find("Main").GetComponent(typeof(mainScript)));
this.orgPos = this.transform.localPosition;
}

public virtual void Update()
{
// Going back to orgPos first stops the offsets from piling up across frames.
this.transform.localPosition = this.orgPos;
float newX = this.transform.localPosition.x + this.mS_.uhrzeit * 1.4f;
UnityEngine.Vector3 position = this.transform.localPosition;
position.x = newX;
this.transform.localPosition = position;
float newY = this.transform.localPosition.y + UnityEngine.Mathf.Sin(this.mS_.uhrzeit * 0.01f) * 30f;
position = this.transform.localPosition;
position.y = newY;
this.transform.localPosition = position;
}

}
#pragma warning restore 1591
