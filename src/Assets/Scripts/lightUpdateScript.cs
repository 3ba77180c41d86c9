/*
 * Every frame passes the frame's delta time to the lightScript on the same object.
 */
#pragma warning disable 1591
[System.Serializable]
public class lightUpdateScript : UnityEngine.MonoBehaviour {

private lightScript myLight;

public virtual void Start()
{
this.myLight = ((lightScript)this.GetComponent(typeof(lightScript)));
}

public virtual void Update()
{
this.myLight.UpdateMe(UnityEngine.Time.deltaTime);
}

}
#pragma warning restore 1591
