/*
 * Ticks the simulation of every character from one place, using two timers so on-screen characters
 * can be stepped at a different interval than off-screen and outside ones. Update adds frame time
 * to both timers and calls UpdateAllChars. Only afterwards does it reset any timer that has
 * reached its interval from mS_, so UpdateAllChars sees the full elapsed time. Each character
 * receives that time scaled by mS_.speed.
 */
using System;
using UnityEngine;

[Serializable]
public class charUpdateScript : MonoBehaviour
{
	private initScript init_;

	private menuScript menuScript_;

	private mainScript mS_;

	private saveScript saveS_;

	private cameraScript cameraS_;

	private auftragsScript auftragsS_;

	private mapScript mapS_;

	private float tickTimerVisible;

	private float tickTimerInvisible;

	[HideInInspector]
	public int aktStunde;

	[HideInInspector]
	public bool isEvakuierung;

	public virtual void Start()
	{
		saveS_ = (saveScript)GetComponent(typeof(saveScript));
		init_ = (initScript)GetComponent(typeof(initScript));
		menuScript_ = (menuScript)GetComponent(typeof(menuScript));
		mS_ = (mainScript)GetComponent(typeof(mainScript));
		auftragsS_ = (auftragsScript)GetComponent(typeof(auftragsScript));
		mapS_ = (mapScript)GetComponent(typeof(mapScript));
		cameraS_ = (cameraScript)GameObject.Find("Camera").GetComponent(typeof(cameraScript));
	}

	public virtual void Update()
	{
		bool flag = true;
		// While a savegame loads nothing is ticked, and the hour and evacuation caches are not
		// refreshed either.
		if (mS_.loadSavegame == flag)
		{
			return;
		}
		tickTimerVisible += Time.deltaTime;
		tickTimerInvisible += Time.deltaTime;
		UpdateAllChars();
		if (tickTimerVisible >= mS_.tickTimerCharsVisible)
		{
			tickTimerVisible = 0f;
		}
		if (tickTimerInvisible >= mS_.tickTimerCharsInvisible)
		{
			tickTimerInvisible = 0f;
		}
	}

	public virtual void UpdateAllChars()
	{
		int num = 0;
		// Refreshed every frame, even on frames where no character is ticked.
		aktStunde = mS_.GetTimeStundeInt();
		isEvakuierung = mS_.IsEvakuierung();
		// Example: with a visible interval of 0.1, a timer at 0.12 and speed 2, each visible
		// character gets UpdateMe(0.24).
		float num2 = tickTimerVisible * mS_.speed;
		float num3 = tickTimerInvisible * mS_.speed;
		if (tickTimerVisible >= mS_.tickTimerCharsVisible)
		{
			for (num = 0; num < mapS_.arrCharsScriptsVisible.Length; num++)
			{
				if ((bool)mapS_.arrCharsScriptsVisible[num])
				{
					mapS_.arrCharsScriptsVisible[num].UpdateMe(num2);
				}
			}
		}
		if (tickTimerInvisible < mS_.tickTimerCharsInvisible)
		{
			return;
		}
		for (num = 0; num < mapS_.arrayCharsScripts.Length; num++)
		{
			// Visible characters are skipped here because the loop above ticks them. The outside
			// characters below get no visibility filter.
			if ((bool)mapS_.arrayCharsScripts[num] && !mapS_.arrayCharsScripts[num].IsVisible())
			{
				mapS_.arrayCharsScripts[num].UpdateMe(num3);
			}
		}
		for (num = 0; num < mapS_.arrayCharsOutsideScripts.Length; num++)
		{
			if ((bool)mapS_.arrayCharsOutsideScripts[num])
			{
				mapS_.arrayCharsOutsideScripts[num].UpdateMe(num3);
			}
		}
	}
}
