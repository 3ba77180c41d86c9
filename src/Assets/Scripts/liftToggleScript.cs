/*
 * A UI toggle that writes its on/off state into one of four time-slot lift-close maps and tints
 * its checkmark and background to show lift status. Each frame Update copies the inverted toggle
 * value into the mapLiftClose map picked by tab (0-3), for every cell of the object's footprint.
 * It then calls UpdateToggleColor. The creator must set objectScript_, mapScript_, mS_ and the
 * position; Update does nothing while objectScript_ is null.
 */
#pragma warning disable 1591
[System.Serializable]
public class liftToggleScript : UnityEngine.MonoBehaviour {

public mainScript mS_;
public mapScript mapScript_;
public objectScript objectScript_;
public int myPosX;
public int myPosY;
public int tab;
public UnityEngine.GameObject myCheckmark;
public UnityEngine.GameObject myLabel;
public UnityEngine.GameObject myBackground;
private UnityEngine.UI.Image myCheckmarkImage;
private UnityEngine.UI.Text myLabelText;
private UnityEngine.UI.Image myBackgroundImage;

public liftToggleScript()
{
// -1 marks a position that has not been assigned yet, so it must be set together with
// objectScript_.
this.myPosX = -1;
this.myPosY = -1;
}

public virtual void Start()
{
this.myCheckmarkImage = ((UnityEngine.UI.Image)this.myCheckmark.GetComponent(typeof(UnityEngine.UI.Image)));
this.myBackgroundImage = ((UnityEngine.UI.Image)this.myBackground.GetComponent(typeof(UnityEngine.UI.Image)));
this.myLabelText = ((UnityEngine.UI.Text)this.myLabel.GetComponent(typeof(UnityEngine.UI.Text)));
}

public virtual void Update()
{
if (this.objectScript_ == null)
{
return;
}
this.UpdateToggleColor();
for (int x = 0; x < this.objectScript_.mySize; x += 1)
{
for (int y = 0; y < this.objectScript_.myHeight; y += 1)
{
// The footprint spans mySize columns and myHeight rows from (myPosX, myPosY); for example mySize
// 3, myHeight 1 at (10,4) writes cells (10,4), (11,4) and (12,4). A toggle that is on stores
// false, meaning not closed. A tab outside 0-3 writes nothing.
int currentTab = this.tab;
if ((currentTab == 0))
{
this.mapScript_.mapLiftClose_0bis6[this.myPosX + x, this.myPosY + y] = !((UnityEngine.UI.Toggle)this.GetComponent(typeof(UnityEngine.UI.Toggle))).isOn;
}
else
{
if ((currentTab == 1))
{
this.mapScript_.mapLiftClose_6bis12[this.myPosX + x, this.myPosY + y] = !((UnityEngine.UI.Toggle)this.GetComponent(typeof(UnityEngine.UI.Toggle))).isOn;
}
else
{
if ((currentTab == 2))
{
this.mapScript_.mapLiftClose_12bis18[this.myPosX + x, this.myPosY + y] = !((UnityEngine.UI.Toggle)this.GetComponent(typeof(UnityEngine.UI.Toggle))).isOn;
}
else
{
if ((currentTab == 3))
{
this.mapScript_.mapLiftClose_18bis24[this.myPosX + x, this.myPosY + y] = !((UnityEngine.UI.Toggle)this.GetComponent(typeof(UnityEngine.UI.Toggle))).isOn;
}
}
}
}
}
}
}

public virtual void UpdateToggleColor()
{
// Stays null until Start has run, so frames before that skip the colouring.
if (this.myCheckmarkImage == null)
{
return;
}
this.myCheckmarkImage.color = UnityEngine.Color.white;
this.myBackgroundImage.color = this.mS_.menuScript_.colors[14];
// The background turns black when any of lift slots 0-3 holds a lift whose row equals myPosY.
for (int lift = 0; lift < 4; lift += 1)
{
if ((this.objectScript_.GetMyLift(lift) != null && ((liftScript)this.objectScript_.GetMyLift(lift).GetComponent(typeof(liftScript))).GetY() == this.myPosY))
{
this.myBackgroundImage.color = UnityEngine.Color.black;
break;
}
}
// The first matching cell decides the checkmark colour, and mapWaitForLift beats
// mapWaitForLiftInner at the same cell. With no match the checkmark stays white.
for (int x = 0; x < this.objectScript_.mySize; x += 1)
{
for (int y = 0; y < this.objectScript_.myHeight; y += 1)
{
if ((this.mapScript_.mapWaitForLift[this.myPosX + x, this.myPosY + y] == true))
{
this.myCheckmarkImage.color = this.mS_.menuScript_.colors[6];
return;
}
if ((this.mapScript_.mapWaitForLiftInner[this.myPosX + x, this.myPosY + y] == true))
{
this.myCheckmarkImage.color = this.mS_.menuScript_.colors[12];
return;
}
}
}
}

}
#pragma warning restore 1591
