/*
 * Plays a random sound, index 24 to 28, from the character's menu script at intervals of 5 to 15
 * seconds. This happens only while the character is visible.
 */
using System;
using UnityEngine;

[Serializable]
public class zombieScript : MonoBehaviour {
	public float myTimer;
	public charScript charS_;
	public zombieScript()
	{
		this.myTimer = 5f;
	}

	public virtual void  Start()
	{
		this.charS_ = (charScript)this.GetComponent(typeof(charScript));
	}

	public virtual void  Update()
	{
		if (!this.charS_.IsVisible())
		{
			return;
		}
		// The countdown pauses while the character is not visible and uses Time.deltaTime without
		// the game speed factor.
		this.myTimer -= Time.deltaTime;
		if (this.myTimer > 0f)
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
