using System;
using UnityEngine;

[Serializable]
public class windowScript : MonoBehaviour {
	public Material materialWindow;
	public virtual void  Start()
	{
		if ((((float)((Component)this).transform.position.y < (float)20)))
		{
			((Renderer)(MeshRenderer)((Component)this).GetComponent(typeof(MeshRenderer))).material = this.materialWindow;
		}
		UnityEngine.Object.Destroy(this);
	}

	public virtual new void  Main()
	{
	}
}
