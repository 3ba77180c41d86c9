/*
 * At startup, a window below a height of 20 gets materialWindow on its MeshRenderer. The script
 * then removes itself, leaving the GameObject in place.
 */
using System;
using UnityEngine;

[Serializable]
public class windowScript : MonoBehaviour {
	public Material materialWindow;
	public virtual void  Start()
	{
		if (this.transform.position.y < 20f)
		{
			((MeshRenderer)this.GetComponent(typeof(MeshRenderer))).material = this.materialWindow;
		}
		UnityEngine.Object.Destroy(this);
	}

	public virtual new void  Main()
	{
	}
}
