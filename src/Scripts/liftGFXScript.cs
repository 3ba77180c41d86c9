/*
 * Shows or hides the top and bottom end pieces of a lift shaft segment, each with a transparent
 * twin. A piece is shown when the map cell directly above or below in mapTypTransport is empty
 * (-1), so only shaft ends display caps.
 */
using System;
using UnityEngine;

[Serializable]
public class liftGFXScript : MonoBehaviour
{
	[HideInInspector]
	public mainScript mS_;

	public GameObject top;

	public GameObject down;

	public GameObject top_trans;

	public GameObject down_trans;

	public objectScript objectScript_;

	private int myX;

	private int myY;

	private int myYplus1;

	private int myYminus1;

	public virtual void Start()
	{
		FindScript();
	}

	/// <summary>
	/// Registers this component on its objectScript and caches its grid column and the rows
	/// directly above and below it. This cache is only refreshed when FindScript runs again.
	/// </summary>
	public virtual void FindScript()
	{
		if (!objectScript_)
		{
			objectScript_ = (objectScript)GetComponent(typeof(objectScript));
		}
		objectScript_.liftGFX = this;
		myX = objectScript_.GetX();
		myY = objectScript_.GetY();
		myYplus1 = myY + 1;
		myYminus1 = myY - 1;
	}

	public virtual void UpdateMe()
	{
		bool flag = true;
		// Without both references it only retries FindScript and skips drawing for this call.
		if (!mS_ || !objectScript_)
		{
			FindScript();
			return;
		}
		if (mS_.mapScript_.mapTypTransport[myX, myYplus1] == -1)
		{
			// The activeSelf checks avoid calling SetActive when the state already matches.
			if (!top.activeSelf)
			{
				top.SetActive(true);
			}
			if (!top_trans.activeSelf)
			{
				top_trans.SetActive(true);
			}
		}
		else
		{
			if (top.activeSelf == flag)
			{
				top.SetActive(false);
			}
			if (top_trans.activeSelf == flag)
			{
				top_trans.SetActive(false);
			}
		}
		if (mS_.mapScript_.mapTypTransport[myX, myYminus1] == -1)
		{
			if (!down.activeSelf)
			{
				down.SetActive(true);
			}
			if (!down_trans.activeSelf)
			{
				down_trans.SetActive(true);
			}
		}
		else
		{
			if (down.activeSelf == flag)
			{
				down.SetActive(false);
			}
			if (down_trans.activeSelf == flag)
			{
				down_trans.SetActive(false);
			}
		}
	}
}
