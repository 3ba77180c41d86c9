/*
 * Lights a room's renderer only while the parent room is open to enter and not closed, and it
 * changes only when UpdateMe is called. For example, with betretenMin 8 and betretenMax 17 it is
 * lit from hour 8 through hour 16.
 */
#pragma warning disable 1591
[System.Serializable]
public class roomLightScript : UnityEngine.MonoBehaviour {

public UnityEngine.GameObject main_;
public mainScript mS_;
private UnityEngine.Renderer myRenderer;
private objectScript myObjectScript_;

public virtual void UpdateMe()
{
// The renderer and the parent's objectScript are looked up only on the first call. The parent
// needs an objectScript, because the check below reads it.
if (this.myObjectScript_ == null)
{
this.myRenderer = ((UnityEngine.Renderer)this.GetComponent(typeof(UnityEngine.Renderer)));
this.myObjectScript_ = ((objectScript)this.transform.parent.GetComponent(typeof(objectScript)));
}
if (this.mS_.GetTimeStundeInt() >= this.myObjectScript_.betretenMin && this.mS_.GetTimeStundeInt() < this.myObjectScript_.betretenMax && !this.myObjectScript_.closedRoom)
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
}

}
#pragma warning restore 1591
