/*
 * Moves one lift car along a vertical shaft of transport cells and picks target floors from the
 * map's call flags. It carries characters parented under it and removes itself when its shaft cell
 * disappears. Each frame, Update refreshes the icon, shaft bounds, animation speed, passenger
 * count and minimap marker, then calls MoveLift up to mS_.speed times and finally checks for
 * removal. MoveLift keeps the state: waitTimer counts down a stop, goY holds the target row (-1
 * for none) and aktSpeed ramps up and down. On arrival it clears that floor's calls, starts a
 * stop, and checks exits before boarding.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class liftScript : MonoBehaviour
{
	[HideInInspector]
	public mapScript mapScript_;

	[HideInInspector]
	public GameObject main_;

	[HideInInspector]
	public menuScript menuScript_;

	[HideInInspector]
	public initScript init_;

	[HideInInspector]
	public mainScript mS_;

	[HideInInspector]
	public settingsScript settings_;

	/// <summary>
	/// -1 marks an unassigned lift; Start then draws a random ID and renames the object after it.
	/// </summary>
	public int ID = -1;

	public int liftTyp;

	public string myName = string.Empty;

	public int maxPersonen = 3;

	public float speed = 3f;

	public float aktSpeed;

	/// <summary>
	/// Stop durations in seconds for each six-hour band of the game clock, applied on arrival. Zero
	/// or less becomes 1.
	/// </summary>
	public int wait_0bis6 = 2;

	public int wait_6bis12 = 2;

	public int wait_12bis18 = 2;

	public int wait_18bis24 = 2;

	/// <summary>
	/// Target choice mode for each six-hour band: 0 nearest request, 1 prefer up, 2 prefer down, 3
	/// random direction. Any other value chooses no target.
	/// </summary>
	public int verhalten_0bis6;

	public int verhalten_6bis12;

	public int verhalten_12bis18;

	public int verhalten_18bis24;

	public int personenHeute;

	public int personenGestern;

	[HideInInspector]
	public GameObject liftMinimapObject;

	/// <summary>
	/// Passenger count, refreshed once a second from the child count.
	/// </summary>
	public int personen;

	public float waitTimer;

	/// <summary>
	/// Lowest and highest reachable rows of the shaft, recomputed every frame.
	/// </summary>
	public int minY = -1;

	public int maxY = -1;

	/// <summary>
	/// Target row, or -1 while idle or stopped.
	/// </summary>
	public int goY = -1;

	/// <summary>
	/// Column used for outer calls and waiting-floor flags. Inner requests use the current column
	/// from GetX instead.
	/// </summary>
	public int originalX;

	private GameObject icon;

	private Animation myAnim;

	private AudioSource audioMove;

	private AudioSource audioBell;

	private MeshRenderer myVisibleCheck;

	private float timerForPersonen;

	public virtual void Start()
	{
		if (ID == -1)
		{
			ID = UnityEngine.Random.Range(1, 99999999);
			base.name = "LIFT_" + ID;
		}
		FindScript();
		if (!icon)
		{
			icon = transform.Find("Icon").gameObject;
		}
		if (!audioMove)
		{
			audioMove = (AudioSource)transform.Find("SFX_MOVE").GetComponent(typeof(AudioSource));
		}
		if (!audioBell)
		{
			audioBell = (AudioSource)transform.Find("SFX_BELL").GetComponent(typeof(AudioSource));
		}
		if (!myVisibleCheck)
		{
			myVisibleCheck = (MeshRenderer)transform.Find("VisibleCheck").GetComponent(typeof(MeshRenderer));
		}
		if (!liftMinimapObject)
		{
			// Creates a minimap marker from prefabMisc[11] under GUI object 38 unless one is
			// already assigned.
			liftMinimapObject = (GameObject)UnityEngine.Object.Instantiate(mS_.prefabMisc[11], new Vector3(0f, 0f, 0f), Quaternion.identity);
			liftMinimapObject.transform.SetParent(menuScript_.guiObjects[38].transform);
		}
	}

	public virtual void FindScript()
	{
		// Each reference is resolved only when missing, so MoveLift and ErmittleMinMaxEtage can
		// call this repeatedly at little cost.
		if (!main_)
		{
			main_ = GameObject.Find("Main");
		}
		if (!mS_)
		{
			mS_ = (mainScript)main_.GetComponent(typeof(mainScript));
		}
		if (!mapScript_)
		{
			mapScript_ = (mapScript)main_.GetComponent(typeof(mapScript));
		}
		if (!init_)
		{
			init_ = (initScript)main_.GetComponent(typeof(initScript));
		}
		if (!menuScript_)
		{
			menuScript_ = (menuScript)main_.GetComponent(typeof(menuScript));
		}
		if (!myAnim)
		{
			myAnim = (Animation)GetComponent(typeof(Animation));
		}
		if (!settings_)
		{
			settings_ = (settingsScript)main_.GetComponent(typeof(settingsScript));
		}
	}

	public virtual void Update()
	{
		bool flag = true;
		UpdateIcon();
		ErmittleMinMaxEtage();
		SetAnimationSpeed(mS_.speed);
		ErmittleAnzahlDerPersonen();
		SetLiftMinimap();
		// Each extra MoveLift call advances both movement and the stop countdown, so game speed
		// scales them. For example, speed 3 gives three calls and speed 2.5 also three, while
		// speed 0 freezes the lift. The loop ends once the lift arrives, so a new stop is not
		// shortened within the same frame.
		for (int i = 0; i < mS_.speed; i++)
		{
			if (MoveLift() == flag)
			{
				break;
			}
		}
		// Runs after movement, so a removed shaft is handled even in the middle of a trip.
		UpdateLiftRemoved();
	}

	public virtual void SetLiftMinimap()
	{
		bool @in = true;
		// The marker is hidden whenever GUI object 36 is inactive.
		if (!menuScript_.guiObjects[36].activeSelf)
		{
			if (liftMinimapObject.activeSelf == @in)
			{
				liftMinimapObject.SetActive(false);
			}
			return;
		}
		if (!liftMinimapObject)
		{
			return;
		}
		if (!liftMinimapObject.activeSelf)
		{
			liftMinimapObject.SetActive(true);
		}
		float x = transform.position.x;
		Vector2 anchoredPosition = (liftMinimapObject.GetComponent(typeof(RectTransform)) as RectTransform).anchoredPosition;
		anchoredPosition.x = x;
		((RectTransform)liftMinimapObject.GetComponent(typeof(RectTransform))).anchoredPosition = anchoredPosition;
		// The marker's x follows the lift's world x directly; its y is the world y shifted down by
		// 240.
		float num2 = -240f + transform.position.y;
		Vector2 anchoredPosition3 = (liftMinimapObject.GetComponent(typeof(RectTransform)) as RectTransform).anchoredPosition;
		anchoredPosition3.y = num2;
		((RectTransform)liftMinimapObject.GetComponent(typeof(RectTransform))).anchoredPosition = anchoredPosition3;
	}

	public virtual void FixedUpdate()
	{
		// Keeps the lift on layer 0 by resetting it whenever it has been changed.
		if (gameObject.layer != 0)
		{
			SetLayerRecursively(gameObject, 0);
		}
	}

	public virtual void SetAnimationSpeed(float i)
	{
		bool flag = true;
		// Animation speed is only adjusted while the VisibleCheck renderer is on screen.
		if (!(myVisibleCheck.isVisible == flag))
		{
			return;
		}
		switch (liftTyp)
		{
		// Types 0, 3 and 4 share the lift1T clip; other types change nothing.
		case 0:
			myAnim["lift1T"].speed = i;
			break;
		case 1:
			myAnim["lift2T"].speed = i;
			break;
		case 2:
			myAnim["liftTExpress"].speed = i;
			break;
		case 3:
			myAnim["lift1T"].speed = i;
			break;
		case 4:
			myAnim["lift1T"].speed = i;
			break;
		}
	}

	public virtual void UpdateLiftRemoved()
	{
		bool va = true;
		int x = GetX();
		int y = GetY();
		// A non-negative value means the lift still stands on a transport cell.
		if (mapScript_.mapTypTransport[x, y] > -1)
		{
			return;
		}
		// If its cell emptied but the cell above or below holds a lift, the car is shifted by
		// init_.yOffset toward that cell and its trip is dropped.
		if (mapScript_.mapTypTransport[x, y] == -1 && mapScript_.IsIDLift(mapScript_.mapTypTransport[x, y + 1]) == va)
		{
			Vector3 position = transform.position;
			position.y = position.y + init_.yOffset;
			transform.position = position;
			goY = -1;
		}
		else if (mapScript_.mapTypTransport[x, y] == -1 && mapScript_.IsIDLift(mapScript_.mapTypTransport[x, y - 1]) == va)
		{
			Vector3 position3 = transform.position;
			position3.y = position3.y - init_.yOffset;
			transform.position = position3;
			goY = -1;
		}
		else
		{
			// Only a cell value of exactly -1 removes the lift; other negative values leave it
			// untouched.
			if (!(mapScript_.mapTypTransport[x, y] == -1))
			{
				return;
			}
			UnityScript.Lang.Array array = new UnityScript.Lang.Array();
			Transform child = null;
			// Characters are collected first and unparented in a second pass, so the child list
			// does not change while it is being enumerated. Each one is sent back to spawn before
			// the marker and the lift are destroyed.
			foreach (Transform item2 in transform as IEnumerable)
			{
				child = item2;
				if (child.CompareTag("Char"))
				{
					charScript charScript = (charScript)child.GetComponent(typeof(charScript));
					charScript.SetToSpawn();
					array.Push(child);
				}
			}
			foreach (Transform item3 in array as IEnumerable)
			{
				child = item3;
				child.parent = null;
			}
			if ((bool)liftMinimapObject)
			{
				UnityEngine.Object.Destroy(liftMinimapObject);
			}
			UnityEngine.Object.Destroy(gameObject);
		}
	}

	public virtual void UpdateIcon()
	{
		bool a = true;
		if (IsFull() == a)
		{
			if (!icon.activeSelf)
			{
				icon.SetActive(true);
			}
		}
		else if (icon.activeSelf == a)
		{
			icon.SetActive(false);
		}
	}

	public virtual int GetMaxPersonen()
	{
		return maxPersonen + mS_.SKILL_GetLiftPersonen();
	}

	public virtual bool IsFull()
	{
		// Full means personen has reached GetMaxPersonen. For example, 3 seats plus a skill bonus
		// of 1 makes the lift full at 4.
		return ((personen < GetMaxPersonen()) ? false : true) ? true : false;
	}

	public virtual bool MoveLift()
	{
		bool vm = true;
		if (!mapScript_)
		{
			FindScript();
		}
		// A full lift counts down six times as fast, so a 2 second stop ends after about 0.33
		// seconds.
		waitTimer -= Time.deltaTime;
		if (IsFull() == vm)
		{
			waitTimer -= Time.deltaTime * 5f;
		}
		if (waitTimer > 0f)
		{
			return false;
		}
		waitTimer = 0f;
		int i = 0;
		int x = GetX();
		int y = GetY();
		int timeStundeInt = mS_.GetTimeStundeInt();
		// A new target is chosen only when none is set. 99999 marks that no request was found in a
		// direction.
		if (goY == -1)
		{
			int num = 99999;
			int num2 = 99999;
			// Scans start at the current row, so a request there is found at distance 0. Inner
			// requests count only while passengers are aboard, and a full lift ignores outer
			// calls.
			if (!IsFull())
			{
				for (i = y; i <= maxY; i++)
				{
					if (mapScript_.mapWaitForLift[originalX, i] == vm || (mapScript_.mapWaitForLiftInner[x, i] == vm && HasPersonen() == vm))
					{
						num = i;
						break;
					}
				}
				for (i = y; i >= minY; i--)
				{
					if (mapScript_.mapWaitForLift[originalX, i] == vm || (mapScript_.mapWaitForLiftInner[x, i] == vm && HasPersonen() == vm))
					{
						num2 = i;
						break;
					}
				}
			}
			else
			{
				for (i = y; i <= maxY; i++)
				{
					if (mapScript_.mapWaitForLiftInner[x, i] == vm)
					{
						num = i;
						break;
					}
				}
				for (i = y; i >= minY; i--)
				{
					if (mapScript_.mapWaitForLiftInner[x, i] == vm)
					{
						num2 = i;
						break;
					}
				}
			}
			// An empty lift with no requests heads for the waiting floor marked for the current
			// six-hour band, skipping its own row.
			if (num == 99999 && num2 == 99999 && personen <= 0)
			{
				for (i = y; i <= maxY; i++)
				{
					if (timeStundeInt >= 0 && timeStundeInt < 6 && mapScript_.mapLiftWarteetage_0bis6[originalX, i] == vm && y != i)
					{
						num = i;
						break;
					}
					if (timeStundeInt >= 6 && timeStundeInt < 12 && mapScript_.mapLiftWarteetage_6bis12[originalX, i] == vm && y != i)
					{
						num = i;
						break;
					}
					if (timeStundeInt >= 12 && timeStundeInt < 18 && mapScript_.mapLiftWarteetage_12bis18[originalX, i] == vm && y != i)
					{
						num = i;
						break;
					}
					if (timeStundeInt >= 18 && timeStundeInt < 24 && mapScript_.mapLiftWarteetage_18bis24[originalX, i] == vm && y != i)
					{
						num = i;
						break;
					}
				}
				for (i = y; i >= minY; i--)
				{
					if (timeStundeInt >= 0 && timeStundeInt < 6 && mapScript_.mapLiftWarteetage_0bis6[originalX, i] == vm && y != i)
					{
						num2 = i;
						break;
					}
					if (timeStundeInt >= 6 && timeStundeInt < 12 && mapScript_.mapLiftWarteetage_6bis12[originalX, i] == vm && y != i)
					{
						num2 = i;
						break;
					}
					if (timeStundeInt >= 12 && timeStundeInt < 18 && mapScript_.mapLiftWarteetage_12bis18[originalX, i] == vm && y != i)
					{
						num2 = i;
						break;
					}
					if (timeStundeInt >= 18 && timeStundeInt < 24 && mapScript_.mapLiftWarteetage_18bis24[originalX, i] == vm && y != i)
					{
						num2 = i;
						break;
					}
				}
			}
			int num3 = 0;
			if (timeStundeInt >= 0 && timeStundeInt < 6)
			{
				num3 = verhalten_0bis6;
			}
			if (timeStundeInt >= 6 && timeStundeInt < 12)
			{
				num3 = verhalten_6bis12;
			}
			if (timeStundeInt >= 12 && timeStundeInt < 18)
			{
				num3 = verhalten_12bis18;
			}
			if (timeStundeInt >= 18 && timeStundeInt < 24)
			{
				num3 = verhalten_18bis24;
			}
			int num4 = num3;
			if (num4 == 0)
			{
				// Mode 0: the nearest request wins, so at row 5 with requests at 8 and 3 the lift
				// goes to 3, and a tie is broken randomly. With no requests both values are 99999,
				// so goY becomes 99999 and is reset below.
				if (num == num2)
				{
					if (UnityEngine.Random.Range(0, 100) > 50)
					{
						goY = num;
					}
					else
					{
						goY = num2;
					}
				}
				else if (Mathf.Abs(num - y) < Mathf.Abs(num2 - y))
				{
					goY = num;
				}
				else
				{
					goY = num2;
				}
			}
			else if (num4 == 1)
			{
				// Mode 1: go up if there is any request above; otherwise sweep to the shaft bottom
				// when something is below.
				if (num != 99999)
				{
					goY = num;
				}
				else if (y != minY && num2 != 99999)
				{
					goY = minY;
				}
			}
			else if (num4 == 2)
			{
				// Mode 2: go down if there is any request below; otherwise go to the shaft top
				// when something is above.
				if (num2 != 99999)
				{
					goY = num2;
				}
				else if (goY != maxY && num != 99999)
				{
					goY = maxY;
				}
			}
			else if (num4 == 3)
			{
				// Mode 3 may pick a direction with no request. The lift then stays idle for this
				// call even if the other side has one.
				if (UnityEngine.Random.Range(0, 100) > 50)
				{
					goY = num;
				}
				else
				{
					goY = num2;
				}
			}
			if (goY == 99999)
			{
				goY = -1;
			}
			// The move sound plays only when a target was set, the lift is visible, transports are
			// not shown transparent and settings_.liftSound is false.
			if (goY != -1 && myVisibleCheck.isVisible == vm && !menuScript_.transportObjectsTransparent && !settings_.liftSound)
			{
				audioMove.Play();
			}
		}
		if (goY == -1)
		{
			return false;
		}
		// num5 is the distance before this step and num6 the top speed. For example, speed 3 with
		// a 20 percent skill bonus gives 3 * 1.2 = 3.6.
		float num5 = Mathf.Abs(goY - mapScript_.GetYfloat(gameObject));
		float num6 = speed * ((100f + mS_.SKILL_GetLiftSpeed()) * 0.01f);
		if (num6 > aktSpeed)
		{
			// Accelerates by 2 percent of the remaining gap to top speed on each call.
			aktSpeed = Mathf.Lerp(aktSpeed, num6, 0.02f);
		}
		// Within one row of the target, speed is capped at num6 times the remaining distance,
		// which slows the approach.
		if (num5 < 1f && aktSpeed > num6 * num5)
		{
			aktSpeed = num6 * num5;
		}
		// A floor of 10 percent of top speed keeps the car moving until it arrives.
		if (aktSpeed < num6 * 0.1f)
		{
			aktSpeed = num6 * 0.1f;
		}
		if ((float)goY > mapScript_.GetYfloat(gameObject))
		{
			Vector3 position = transform.position;
			position.y = position.y + aktSpeed * Time.deltaTime;
			transform.position = position;
		}
		if ((float)goY < mapScript_.GetYfloat(gameObject))
		{
			Vector3 position3 = transform.position;
			position3.y = position3.y - aktSpeed * Time.deltaTime;
			transform.position = position3;
		}
		float num7 = Mathf.Abs(goY - mapScript_.GetYfloat(gameObject));
		// Arrival is detected when a step did not reduce the distance, meaning it reached or
		// passed the target. For example, moving from 4.95 to 5.05 toward row 5 leaves 0.05 either
		// way, so the car counts as arrived and snaps to the row.
		if (!(num5 <= num7))
		{
			return false;
		}
		aktSpeed = 0f;
		float num12 = mapScript_.TransformY(goY);
		Vector3 position5 = transform.position;
		position5.y = num12;
		transform.position = position5;
		// Clears the outer call at originalX and the inner request at the current column for the
		// reached row.
		mapScript_.mapWaitForLift[originalX, goY] = false;
		mapScript_.mapWaitForLiftInner[x, goY] = false;
		if (timeStundeInt >= 0 && timeStundeInt < 6)
		{
			waitTimer = wait_0bis6;
		}
		if (timeStundeInt >= 6 && timeStundeInt < 12)
		{
			waitTimer = wait_6bis12;
		}
		if (timeStundeInt >= 12 && timeStundeInt < 18)
		{
			waitTimer = wait_12bis18;
		}
		if (timeStundeInt >= 18 && timeStundeInt < 24)
		{
			waitTimer = wait_18bis24;
		}
		// This also covers an hour outside 0 to 24, which leaves waitTimer at 0.
		if (!(waitTimer > 0f))
		{
			waitTimer = 1f;
		}
		goY = -1;
		myAnim.Play();
		if (myVisibleCheck.isVisible == vm && !menuScript_.transportObjectsTransparent && !settings_.liftSound)
		{
			audioBell.Play();
		}
		// Exits are checked before boarding. Returning true ends Update's remaining MoveLift calls
		// for this frame.
		CharsCheckAustieg();
		CharsCheckEinstieg();
		return true;
	}

	public virtual void ErmittleMinMaxEtage()
	{
		if (!mapScript_)
		{
			FindScript();
		}
		int i = 0;
		maxY = -1;
		minY = -1;
		int x = GetX();
		int y = GetY();
		// Example: with a shaft over rows 3 to 7 and the lift at row 5, the scans find empty cells
		// at 8 and 2, giving maxY 7 and minY 3. The downward scan never checks row 0. If no empty
		// cell lies above, maxY stays -1 and MoveLift's upward scans run zero times.
		for (i = y; i < mapScript_.mapY; i++)
		{
			if (mapScript_.mapTypTransport[x, i] == -1)
			{
				maxY = i - 1;
				break;
			}
		}
		for (i = y; i > 0; i--)
		{
			if (mapScript_.mapTypTransport[x, i] == -1)
			{
				minY = i + 1;
				break;
			}
		}
	}

	public virtual int GetX()
	{
		return mapScript_.GetX(gameObject);
	}

	public virtual int GetY()
	{
		return mapScript_.GetY(gameObject);
	}

	public virtual void SetLayerRecursively(GameObject obj, int newLayer)
	{
		// Subtrees on layers 5 or 15 or tagged IS keep their layers. Children tagged Char are not
		// descended into, so passengers keep their own layers.
		if (obj.layer == 5 || obj.layer == 15 || obj.tag == "IS")
		{
			return;
		}
		obj.layer = newLayer;
		foreach (Transform item in obj.transform as IEnumerable)
		{
			Transform transform = item;
			if (!(transform.tag == "Char"))
			{
				SetLayerRecursively(transform.gameObject, newLayer);
			}
		}
	}

	public virtual void ErmittleAnzahlDerPersonen()
	{
		timerForPersonen += Time.deltaTime;
		if (timerForPersonen >= 1f)
		{
			timerForPersonen = 0f;
			// Five children are treated as fixed parts of the lift; the rest count as passengers.
			personen = transform.childCount - 5;
		}
	}

	public virtual bool HasPersonen()
	{
		// Reads the child count live rather than the once-a-second personen value.
		return ((transform.childCount - 5 <= 0) ? false : true) ? true : false;
	}

	public virtual void CharsCheckAustieg()
	{
		for (int i = 0; i < transform.childCount; i++)
		{
			Transform child = gameObject.transform.GetChild(i);
			if ((bool)child && child.gameObject.CompareTag("Char"))
			{
				((charScript)child.gameObject.GetComponent(typeof(charScript))).IsInLift(this);
			}
		}
	}

	public virtual void CharsCheckEinstieg()
	{
		bool b = true;
		if (personen >= GetMaxPersonen())
		{
			return;
		}
		for (int i = 0; i < mapScript_.arrayCharsScripts.Length; i++)
		{
			// Candidates have slotID -1, a positive warten value and a lift as their next object.
			// Boarding stops once personen reaches capacity.
			if ((bool)mapScript_.arrayCharsScripts[i] && mapScript_.arrayCharsScripts[i].slotID == -1 && !(mapScript_.arrayCharsScripts[i].warten <= 0) && (bool)mapScript_.arrayCharsScripts[i].nextObjectScript_ && mapScript_.arrayCharsScripts[i].nextObjectScript_.isLift == b)
			{
				mapScript_.arrayCharsScripts[i].LiftEinstieg(transform.gameObject, this);
				if (personen >= GetMaxPersonen())
				{
					break;
				}
			}
		}
	}
}
