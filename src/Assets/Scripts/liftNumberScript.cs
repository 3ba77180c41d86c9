/*
 * Colours a lift's number label by choosing one of five materials from mainScript.matLiftNumbers,
 * based on per-cell flags that mapScript holds at the lift's grid cell. Start finds the shared
 * Main object and caches the grid cell of the root object. It also registers this label on the
 * root objectScript as liftNumber or liftNumberTrans. UpdateMe indexes the maps with the cached
 * cell, so Start must run first. Inside UpdateMe the time-slot flag is tested first, then the
 * close flag, then the waiting flags.
 */
#pragma warning disable 1591
[System.Serializable]
public class liftNumberScript : UnityEngine.MonoBehaviour {

public UnityEngine.Material matUnselect;
public UnityEngine.Material matSelect;
public UnityEngine.Material matClose;
public UnityEngine.Material matWarteetage;
/// <summary>
/// Chooses the objectScript field this label registers in: liftNumberTrans when true, liftNumber
/// otherwise.
/// </summary>
public bool trans;
private UnityEngine.GameObject main_;
private mainScript mS_;
private UnityEngine.Renderer myRenderer;
private mapScript mapScript_;
private UnityEngine.Renderer visbileCheckRenderer;
private objectScript myObjectScript_;
private int myX;
private int myY;
/// <summary>
/// Column offsets +2, +3 and +4 from the lift's cell, computed once in Start and used to probe
/// mapWaitForLiftInner beside the lift.
/// </summary>
private int myXplus2;
private int myXplus3;
private int myXplus4;

public virtual void Start()
{
this.main_ = UnityEngine.GameObject.Find("Main");
this.myRenderer = (UnityEngine.Renderer)this.gameObject.GetComponent(typeof(UnityEngine.Renderer));
this.mapScript_ = ((mapScript)this.main_.GetComponent(typeof(mapScript)));
this.mS_ = ((mainScript)this.main_.GetComponent(typeof(mainScript)));
this.myObjectScript_ = ((objectScript)this.transform.root.GetComponent(typeof(objectScript)));
if ((!this.trans))
{
this.myObjectScript_.liftNumber = this;
}
else
{
this.myObjectScript_.liftNumberTrans = this;
}
// The cell comes from the root object rather than this label, so every label under one root shares
// the same cell.
this.myX = this.mapScript_.GetX(this.transform.root.gameObject);
this.myY = this.mapScript_.GetY(this.transform.root.gameObject);
this.myXplus2 = (this.myX + 2);
this.myXplus3 = (this.myX + 3);
this.myXplus4 = (this.myX + 4);
((UnityEngine.TextMesh)this.GetComponent(typeof(UnityEngine.TextMesh))).font = this.mS_.liftFont;
}

public virtual void UpdateMe()
{
// Hours 0-5 read the 0bis6 map, 6-11 the 6bis12 map, and so on; for example hour 13 reads
// mapLiftWarteetage_12bis18. A set flag beats every other state and returns with material 3. An
// hour outside 0-23 skips this check.
int hour = this.mS_.GetTimeStundeInt();
if ((hour >= 0 && hour < 6))
{
if ((this.mapScript_.mapLiftWarteetage_0bis6[this.myX, this.myY] == true))
{
this.myRenderer.material = this.mS_.matLiftNumbers[3];
return;
}
}
else
{
if ((hour >= 6 && hour < 12))
{
if ((this.mapScript_.mapLiftWarteetage_6bis12[this.myX, this.myY] == true))
{
this.myRenderer.material = this.mS_.matLiftNumbers[3];
return;
}
}
else
{
if ((hour >= 12 && hour < 18))
{
if ((this.mapScript_.mapLiftWarteetage_12bis18[this.myX, this.myY] == true))
{
this.myRenderer.material = this.mS_.matLiftNumbers[3];
return;
}
}
else
{
if ((hour >= 18 && hour < 24))
{
if ((this.mapScript_.mapLiftWarteetage_18bis24[this.myX, this.myY] == true))
{
this.myRenderer.material = this.mS_.matLiftNumbers[3];
return;
}
}
}
}
}
// After the time check the order is: close flag gives material 2; otherwise a waiting flag gives 1
// or 4; with no flag the material is 0.
if ((this.mapScript_.mapLiftClose[this.myX, this.myY] == true))
{
this.myRenderer.material = this.mS_.matLiftNumbers[2];
}
else
{
// Each offset cell counts only together with its lift reference on objectScript: column +2 with
// myLift2, +4 with myLift3, +3 with myLiftBig2.
if ((this.mapScript_.mapWaitForLift[this.myX, this.myY] == true || this.mapScript_.mapWaitForLiftInner[this.myX, this.myY] == true || ((this.mapScript_.mapWaitForLiftInner[this.myXplus2, this.myY] == true && this.myObjectScript_.myLift2 != null) || ((this.mapScript_.mapWaitForLiftInner[this.myXplus4, this.myY] == true && this.myObjectScript_.myLift3 != null) || (this.mapScript_.mapWaitForLiftInner[this.myXplus3, this.myY] == true && this.myObjectScript_.myLiftBig2 != null)))))
{
// If mapWaitForLift is set at the own cell it wins over any inner flag, so both set gives material
// 1.
if ((this.mapScript_.mapWaitForLift[this.myX, this.myY] == true))
{
this.myRenderer.material = this.mS_.matLiftNumbers[1];
}
else
{
this.myRenderer.material = this.mS_.matLiftNumbers[4];
}
}
else
{
this.myRenderer.material = this.mS_.matLiftNumbers[0];
}
}
}

}
#pragma warning restore 1591
