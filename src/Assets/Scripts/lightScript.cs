/*
 * Switches a light's renderer and, while it is visible, turns it to face the camera and can make
 * it blink by toggling its scale. The renderer is on at night or when alwaysOn is set. It is off
 * when disableWhenCharInRoom is set and the root object has used slots. The owner drives UpdateMe
 * with a frame time, as lightUpdateScript does, and Start must run first to cache the renderer,
 * camera and original scale.
 */
#pragma warning disable 1591
[System.Serializable]
public class lightScript : UnityEngine.MonoBehaviour {

private UnityEngine.GameObject main_;
private mainScript mS_;
private UnityEngine.GameObject camera_;
public bool alwaysOn;
public bool lookToCamera;
public float blinkTime;
public bool blinkRandom;
public bool disableWhenCharInRoom;
private float blinkTimer;
private UnityEngine.Vector3 orgScale;
private UnityEngine.Renderer myRenderer;
private objectScript myObjectScript_;

public lightScript()
{
this.lookToCamera = true;
}

public virtual void Start()
{
if (this.main_ == null)
{
this.main_ = UnityEngine.GameObject.Find("Main");
}
if (this.mS_ == null)
{
this.mS_ = ((mainScript)this.main_.GetComponent(typeof(mainScript)));
}
this.camera_ = UnityEngine.GameObject.Find("Camera");
this.myRenderer = ((UnityEngine.Renderer)this.GetComponent(typeof(UnityEngine.Renderer)));
this.orgScale = this.transform.localScale;
this.myObjectScript_ = ((objectScript)this.transform.root.GetComponent(typeof(objectScript)));
this.gameObject.tag = "Light";
}

public virtual void UpdateMe(float time_)
{
// The occupancy rule applies only when the root has an objectScript, and it overrides both night
// and alwaysOn; in this branch there is no facing and no blinking.
if (this.myObjectScript_ != null && this.myObjectScript_.usedSlots > 0 && this.disableWhenCharInRoom == true)
{
if (this.myRenderer.enabled == true)
{
this.myRenderer.enabled = false;
}
}
else
{
if (this.mS_.IsNight() == true || this.alwaysOn == true)
{
if ((!this.myRenderer.enabled))
{
this.myRenderer.enabled = true;
}
}
else
{
if (this.myRenderer.enabled == true)
{
this.myRenderer.enabled = false;
}
}
// Facing the camera and blinking are skipped while the light is off screen.
if (this.myRenderer.isVisible == true)
{
if ((this.lookToCamera == true))
{
this.transform.LookAt(this.camera_.transform);
}
if ((this.blinkTime > 0))
{
if ((this.blinkRandom == true))
{
// Integer Random.Range(0,10) returns 0-9, so only a 9 passes. That is a one-in-ten chance per call
// to jump the timer to blinkTime, which forces a toggle on this call whenever time_ is positive.
if ((UnityEngine.Random.Range(0, 10) > 8))
{
this.blinkTimer = this.blinkTime;
}
}
this.blinkTimer += time_;
if ((this.blinkTimer > this.blinkTime))
{
this.blinkTimer = 0f;
// Blinking alternates between zero scale and the scale saved in Start.
if ((this.transform.localScale.x > 0))
{
this.transform.localScale = new UnityEngine.Vector3(0f, 0f, 0f);
}
else
{
this.transform.localScale = this.orgScale;
}
}
}
}
}
}

}
#pragma warning restore 1591
