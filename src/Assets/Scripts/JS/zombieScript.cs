using System;
using UnityEngine;

[Serializable]
public class zombieScript : MonoBehaviour {
	public float myTimer;
	public charScript charS_;
	public zombieScript()
	{
		this.myTimer = (float)5;
	}

	public virtual void  Start()
	{
		charScript charScript = (charScript)((Component)this).GetComponent(typeof(charScript));
		this.charS_ = charScript;
	}

	public virtual void  Update()
	{
		if ((!this.charS_.IsVisible()))
		{
			return;
		}
		this.myTimer -= Time.deltaTime;
		if ((((float)this.myTimer > (float)0)))
		{
			return;
		}
		this.myTimer = UnityEngine.Random.Range(5.0f, 15.0f);
		this.charS_.menuS_.PlaySound(UnityEngine.Random.Range(24, 29), false);
	}

	public virtual new void  Main()
	{
	}
}
