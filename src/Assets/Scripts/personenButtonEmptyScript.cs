/*
 * Stands in for a person button and creates the real button only when it first comes on screen.
 * Update keeps calling CheckIsVisible until the bottom-left corner of the rect lies within the
 * screen height and charScript_ is set. It then instantiates guiPrefabs[2] as a child and passes
 * it mS_ and charScript_. After that, ready stops further checks.
 */
#pragma warning disable 1591
[System.Serializable]
public class personenButtonEmptyScript : UnityEngine.MonoBehaviour {

public charScript charScript_;
public mainScript mS_;
public menuScript menuS_;
private UnityEngine.RectTransform myRect;
private bool ready;
public UnityEngine.Vector3[] v3;

public virtual System.Collections.IEnumerator Start()
{
this.myRect = ((UnityEngine.RectTransform)this.GetComponent(typeof(UnityEngine.RectTransform)));
// v3 receives its four-element array only after five yielded frames; while v3 is empty,
// CheckIsVisible does nothing.
yield return null;
yield return null;
yield return null;
yield return null;
yield return null;
this.v3 = new UnityEngine.Vector3[4];
}

public virtual void Update()
{
if ((!this.ready))
{
this.CheckIsVisible();
}
}

public virtual void CheckIsVisible()
{
if (UnityScript.Lang.Extensions.get_length(this.v3) > 0)
{
this.myRect.GetWorldCorners(this.v3);
// GetWorldCorners puts the bottom-left corner first, and only its y is compared with the screen
// height.
if ((this.v3[0].y > 0 && this.v3[0].y < UnityEngine.Screen.height && this.charScript_ != null))
{
this.ready = true;
UnityEngine.GameObject buttonObject = UnityEngine.Object.Instantiate<UnityEngine.GameObject>(this.menuS_.guiPrefabs[2], this.gameObject.transform);
((UnityEngine.RectTransform)buttonObject.GetComponent(typeof(UnityEngine.RectTransform))).anchoredPosition = new UnityEngine.Vector2(0f, 0f);
personenButtonScript button = ((personenButtonScript)buttonObject.GetComponent(typeof(personenButtonScript)));
button.mS_ = this.mS_;
button.charScript_ = this.charScript_;
}
}
}

/// <summary>
/// Closes the person list, selects this person and moves the camera to them.
/// </summary>
public virtual void BUTTON_Klick()
{
this.mS_.menuScript_.BUTTON_Close_Personen();
this.mS_.menuScript_.Select_Person(this.charScript_);
this.mS_.cameraScript_.JumpToChar(this.charScript_);
}

}
#pragma warning restore 1591
