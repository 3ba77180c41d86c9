/*
 * Runs the everyday operations of a placed building object. It scrubs construction animations and
 * scans the lift shafts in the mapScript_ transport grids. It works out upkeep, renovation and
 * buy-back prices, takes the object through renovation and cleaning, spawns visitor characters
 * with coroutines, and toggles door and status icons. Shared state comes from mapScript_ (grids,
 * lift list, redraw flag), mS_ (money, hour, skills) and menuScript_. ErmittleLiftMinEtage and
 * ErmittleLiftMaxEtage feed GetMyLift. UpdateRenovierung sets isOnRenovierung, which Renoviere
 * requires before it does anything.
 */
using UnityEngine;
using System.Collections;

public partial class objectScript : MonoBehaviour
{
	/// <summary>
	/// Sets every Animation under the construction object to a time that grows as constructTimer
	/// falls. This maps the whole build onto the first four seconds of each clip.
	/// </summary>
	public virtual void SetBuildAnimTime()
	{
		bool i = true;

		if(isSand == i) 
		{
			return;
		}

		// The timeToConstruct check keeps the division below from dividing by zero.
		if(timeToConstruct > 0 && construct.Length > 0 && myConstruct_Object != null)
		{
			Animation[] antInsts = (Animation[])myConstruct_Object.GetComponentsInChildren<Animation>();
			
			for(int n = 0; n < antInsts.Length; n++)
			{
				// The clip is started first so that its state is active before its time is
				// written.
				if(!antInsts[n].isPlaying)antInsts[n].Play();
				
				string clipname = antInsts[n].clip.name;
				// Example: timeToConstruct 20 and constructTimer 15 give (4/20)*5 = 1.0 s;
				// constructTimer 0 gives 4.0 s.
				float value = (4f/timeToConstruct) * (timeToConstruct - constructTimer);
				antInsts[n][clipname].time = value;
			}
		}
	}

	/// <summary>
	/// Freezes each child clip at speed zero, so the construction animation only moves when
	/// SetBuildAnimTime writes a new time.
	/// </summary>
	public virtual void SetBuildAnimSpeed(float s)
	{
		bool i = true;
		
		if(isSand == i) 
		{
			return;
		}

		if(timeToConstruct > 0 && construct.Length > 0 && myConstruct_Object != null)
		{
			Animation[] antInsts = (Animation[])myConstruct_Object.GetComponentsInChildren<Animation>();
			
			for(int n = 0; n < antInsts.Length; n++)
			{
				string clipname = antInsts[n].clip.name;
				antInsts[n][clipname].speed = 0f;
			}
		}
	}

	/// <summary>
	/// Walks down the object's own column from its own row until it meets a -1 cell in
	/// mapTypTransport, and returns the row just above that gap. Example: rows 7 to 4 are transport
	/// and row 3 is -1, so starting at 7 returns 4. If no -1 is found down to row 1, it returns -1,
	/// because row 0 is never tested.
	/// </summary>
	public virtual int ErmittleLiftMinEtage()
	{
		int i = 0;

		int etageFirst = 0;
		int min = -1;
		int myX = GetX();
		int myY = GetY();

		etageFirst = myY;

		for(i = etageFirst; i > 0; i--)
		{
			if(mapScript_.mapTypTransport[myX,i] == -1)
			{
				min = i + 1;
				break;
			}
		}
		
		return min;
	}
	
	/// <summary>
	/// Mirror of ErmittleLiftMinEtage going upward. The first -1 at row i gives i-1. Example: rows
	/// 7 to 12 are transport and row 13 is -1, so the result is 12. It returns -1 if no gap exists
	/// below mapY.
	/// </summary>
	public virtual int ErmittleLiftMaxEtage()
	{
		int i = 0;
		
		int etageFirst = 0;
		int max = -1;
		int myX = GetX();
		int myY = GetY();

		etageFirst = myY;

		for(i = etageFirst; i < mapScript_.mapY; i++)
		{
			if(mapScript_.mapTypTransport[myX,i] == -1)
			{
				max = i-1;
				break;
			}
		}
		
		return max;
	}

	/// <summary>
	/// Clears the waiting-floor flag for time slot t (0 to 3, one grid per slot) on every row of
	/// the contiguous shaft around the object. Any other t clears nothing.
	/// </summary>
	public virtual void ClearWarteEtage(int t)
	{
		int i = 0;
		
		int etageFirst = 0;
		int max = -1;
		int myX = GetX();
		int myY = GetY();
		
		etageFirst = myY;
		
		// The downward pass stops at the first non-transport cell and never reaches row 0. The
		// upward pass starts again at the object's own row, so that row is cleared twice, which
		// does no harm.
		for(i = etageFirst; i > 0; i--)
		{
			if(mapScript_.mapTypTransport[myX,i] != -1)
			{
				if(t == 0)mapScript_.mapLiftWarteetage_0bis6[myX,i] = false;
				if(t == 1)mapScript_.mapLiftWarteetage_6bis12[myX,i] = false;
				if(t == 2)mapScript_.mapLiftWarteetage_12bis18[myX,i] = false;
				if(t == 3)mapScript_.mapLiftWarteetage_18bis24[myX,i] = false;
			}else{
				break;
			}
		}
		
		for(i = etageFirst; i < mapScript_.mapY; i++)
		{
			if(mapScript_.mapTypTransport[myX,i] != -1)
			{
				if(t == 0)mapScript_.mapLiftWarteetage_0bis6[myX,i] = false;
				if(t == 1)mapScript_.mapLiftWarteetage_6bis12[myX,i] = false;
				if(t == 2)mapScript_.mapLiftWarteetage_12bis18[myX,i] = false;
				if(t == 3)mapScript_.mapLiftWarteetage_18bis24[myX,i] = false;
			}else{
				break;
			}
		}
	}
	
	/// <summary>
	/// Returns a flagged waiting row for slot t. Every row below the object, down to row 1, is
	/// searched before any row above it. Example: own row 10 with flags at 12 and 3 returns 3.
	/// Unlike ClearWarteEtage, the search does not stop at shaft gaps. It returns -1 when nothing
	/// is flagged or t is outside 0 to 3.
	/// </summary>
	public virtual int GetWarteEtage(int t)
	{
		bool i = true;
		int n = 0;
		int max = -1;
		int myX = GetX();
		int myY = GetY();
		int timeH = mS_.GetTimeStundeInt();

		if(t == 0)
		{
			for(n = myY; n > 0; n--)
			{
				if(mapScript_.mapLiftWarteetage_0bis6[myX,n] == i)
				{
					return n;
				}
			}
			
			for(n = myY; n < mapScript_.mapY; n++)
			{
				if(mapScript_.mapLiftWarteetage_0bis6[myX,n] == i)
				{
					return n;
				}
			}
		}
		
		if(t == 1)
		{
			for(n = myY; n > 0; n--)
			{
				if(mapScript_.mapLiftWarteetage_6bis12[myX,n] == i)
				{
					return n;
				}
			}
			
			for(n = myY; n < mapScript_.mapY; n++)
			{
				if(mapScript_.mapLiftWarteetage_6bis12[myX,n] == i)
				{
					return n;
				}
			}
		}
		
		if(t == 2)
		{
			for(n = myY; n > 0; n--)
			{
				if(mapScript_.mapLiftWarteetage_12bis18[myX,n] == i)
				{
					return n;
				}
			}
			
			for(n = myY; n < mapScript_.mapY; n++)
			{
				if(mapScript_.mapLiftWarteetage_12bis18[myX,n] == i)
				{
					return n;
				}
			}
		}
		
		if(t == 3)
		{
			for(n = myY; n > 0; n--)
			{
				if(mapScript_.mapLiftWarteetage_18bis24[myX,n] == i)
				{
					return n;
				}
			}
			
			for(n = myY; n < mapScript_.mapY; n++)
			{
				if(mapScript_.mapLiftWarteetage_18bis24[myX,n] == i)
				{
					return n;
				}
			}
		}
		
		return -1;
	}

	/// <summary>
	/// Returns the lift object for slot liftNr. Slots 0 to 3 each keep a cached field, and each
	/// maps to a column offset of 0, 2, 4 or 3 from the object's x. On a cache miss the lift list
	/// is searched and a match is stored back into that slot's field. Other liftNr values search
	/// column myX but cache nothing.
	/// </summary>
	public virtual GameObject GetMyLift(int liftNr)
	{
		int liftOffsetX = 0;

		if(liftNr == 0)
		{
			liftOffsetX = 0;

			if(myLift != null)
			{
				return myLift;
			}
		}

		if(liftNr == 1)
		{
			liftOffsetX = 2;
			
			if(myLift2 != null)
			{
				return myLift2;
			}
		}

		if(liftNr == 2)
		{
			liftOffsetX = 4;
			
			if(myLift3 != null)
			{
				return myLift3;
			}
		}

		if(liftNr == 3)
		{
			liftOffsetX = 3;
			
			if(myLiftBig2 != null)
			{
				return myLiftBig2;
			}
		}

		int n = 0;
		int foundLift = -1;

		int myX = GetX();
		int myY = GetY();

		// The floor range is measured in the object's own column, so a lift in an offset column
		// must span exactly the same rows to match.
		int liftMinY = ErmittleLiftMinEtage();
		int liftMaxY = ErmittleLiftMaxEtage();

		// Null entries in arrayLifts are skipped. The first lift matching both column and range
		// wins, and null comes back if none matches.
		for(n = 0; n < mapScript_.arrayLifts.Length;n++)
		{
			if(mapScript_.arrayLifts[n] != null)
			{
				if(mapScript_.GetX(mapScript_.arrayLifts[n]) == (myX + liftOffsetX))
				{
					liftScript liftScript_ = (liftScript)mapScript_.arrayLifts[n].GetComponent(typeof(liftScript));
					
					if(liftMinY == liftScript_.minY && liftMaxY == liftScript_.maxY)
					{
						if(liftNr == 0)myLift = mapScript_.arrayLifts[n];
						if(liftNr == 1)myLift2 = mapScript_.arrayLifts[n];
						if(liftNr == 2)myLift3 = mapScript_.arrayLifts[n];
						if(liftNr == 3)myLiftBig2 = mapScript_.arrayLifts[n];

						return mapScript_.arrayLifts[n];
					}
				}
			}
		}
		
		return null;
	}

	/// <summary>
	/// Works out upkeep as an int rounded down to a multiple of 10. Closed rooms cost 0. A skill
	/// percentage cuts the cost by (100 - skill)/100. Rooms with settable hours pay
	/// unterhaltskosten per standardArbeitszeit hour for each open hour.
	/// </summary>
	public virtual int CalcUnterhaltungskosten()
	{
		bool i = true;

		// mS_ is looked up lazily, because the cost methods may run before it is assigned.
		if(mS_ == null) FindScript();

		if(closedRoom == i)return 0;

		float preisF = 0;

		float faktor_unterhalt = (100f - mS_.SKILL_GetUnterhaltungskosten()) * 0.01f;
		
		float faktorTime = 1f;
		float faktorPreis = 1f;
		float standardOpedningTime = standardArbeitszeit;
		
		if(canSetArbeitszeit == i)
		{
			// Example: open 8 to 20 (12 h), unterhaltskosten 500, standard 8 h and skill 10 give
			// 12*(500/8) = 750, then 750*0.9 = 675, which rounds down to 670 below.
			faktorTime = betretenMax - betretenMin;
			faktorPreis = unterhaltskosten;
			faktorPreis /= standardOpedningTime;
			faktorTime *= faktorPreis;

			preisF = faktorTime * faktor_unterhalt;
		}else{
			preisF = (unterhaltskosten) * faktor_unterhalt;
		}

		int p = (int)preisF;
		// The integer division drops the last digit, so RoundToInt here only converts an int that
		// is already whole.
		int outPreis = Mathf.RoundToInt((int)(p/10) * 10);
		
		return outPreis;
	}

	/// <summary>
	/// Renovation costs 30% of preis, reduced by the renovation skill and rounded. Example: preis
	/// 1000 and skill 20 give 300*0.8 = 240.
	/// </summary>
	public virtual int CalcRenovierungskosten()
	{
		if(mS_ == null) FindScript();

		float faktor_kosten = (100f - mS_.SKILL_GetRenovierungskosten()) * 0.01f;

		float preisF = (preis*0.3f) * faktor_kosten;
		
		return Mathf.RoundToInt(preisF);
	}

	/// <summary>
	/// True only for rooms that carry one of the listed attraction flags. Sand is rejected first,
	/// whatever its other flags are.
	/// </summary>
	public virtual bool IsAttraktion()
	{
		bool i = true;

		if(isSand == i)return false;
		if(isRoom == i && 	(isCinema == i ||
		                     isCasino == i ||
		                     isPool == i ||
		                     isSeeworld == i ||
		                     isKunstausstellung == i ||
		                     isSpielhalle == i ||
		                     isFitnessstudio == i ||
		                     isZoo == i ||
		                     isBuecherei == i ||
		                     isDisco == i ||
		                     isKirche == i ||
		                     isSternenwarte == i ||
		                     isTheater == i ||
		                     isBallraum == i ||
		                     isMuseum == i ||
		                     isRiesenrad == i ||
		                     isBotanGarten == i ||
		                     isBaloon == i
		                     ) == i)return true;

		return false;
	}

	/// <summary>
	/// Same pattern as IsAttraktion for service rooms. An antenna counts as a service even without
	/// isRoom.
	/// </summary>
	public virtual bool IsService()
	{
		bool i = true;
		
		if(isSand == i)return false;
		if(isAntenne == i)return true;
		if(isRoom == i && 	(isWaschsalon == i ||
		                     isMedicalCenter == i ||
		                     isKlo == i ||
		                     isServer == i ||
		                     isLagerraum == i ||
		                     isParking == i ||
		                     isSecurity == i ||
		                     isRecycling == i ||
		                     isFeuerwehr == i ||
		                     isInstandhaltung == i ||
		                     isBunker == i ||
		                     isBank == i ||
		                     isKonferenzraum == i ||
		                     isHotelreinigung == i ||
		                     isUBahn == i ||
		                     isStrom == i ||
		                     isWasser == i ||
		                     isMultimedia == i ||
		                     isRezeption == i ||
		                     isSolar == i ||
		                     isHubschrauber == i ||
		                     isReinigung == i ||
		                     isPost == i ||
		                     isAutovermietung == i
		                     ) == i)return true;

		return false;
	}
	
	public virtual float GetZustand()
	{
		return zustand;
	}

	/// <summary>
	/// When zustand reaches 0 or below, a room with a renovation prefab enters renovation. The
	/// tenant is moved out, the room tile is hidden, room effects are recalculated and a scaffold
	/// object is spawned. The block also runs when the flag is already set but the scaffold is
	/// gone, so the scaffold is rebuilt and the tenant steps repeat. Once zustand is positive
	/// again, the next call destroys the scaffold. isOnRenovierung itself is only reset by
	/// Renoviere.
	/// </summary>
	public virtual void UpdateRenovierung()
	{
		if(zustand <= 0)
		{
			if(isRoom == false)return;
			if(renovierung.Length <= 0)return;
			
			if(isOnRenovierung == false || myRenovierung_Object == null)
			{
				isOnRenovierung = true;
				
				if(myMieterScript_ != null)
				{
					myMieterScript_.MoveOutside();
					myMieterScript_.SetOutside();
				}

				if(gfxIndex != -1)
				{
					if(tiles[gfxIndex] != null)DisableTileForce(tiles[gfxIndex]);
				}
				
				mapScript_.UpdateRoomAuswirkungen();
				
				if(myRenovierung_Object == null)
				{
					myRenovierung_Object = (GameObject)Instantiate(renovierung[0],new Vector3(0f,0f,0f),Quaternion.identity);
					myRenovierung_Object.transform.SetParent (gameObject.transform, false);
				
					myRenovierung_Object.transform.eulerAngles = new Vector3(0f,180f,0f);
					myRenovierung_Object.transform.localPosition = new Vector3(0f,0f,0f);
					
					// Doors are searched in the new scaffold object, and then every room's
					// graphics are redrawn.
					FindDoors(myRenovierung_Object);
					mapScript_.updateAllRoomGFX = true;
				}
			}
		}else{
			
			if(myRenovierung_Object != null) Destroy(myRenovierung_Object);
		}
	}

	/// <summary>
	/// Completes a pending renovation. Unless kostenlos is set, the price must be covered by
	/// mS_.money. A manual attempt that fails shows an error text and a sound, while an automatic
	/// one fails silently. The method returns before charging or resetting anything when mS_.tS_ is
	/// null, even when the renovation is free.
	/// </summary>
	public virtual void Renoviere(bool automatic,bool kostenlos)
	{
		bool n = true;

		if(isOnRenovierung == false)return;

		int price = CalcRenovierungskosten();
		
		if(mS_.tS_ == null)return;
		
		if(kostenlos == false)
		{
			if(price > mS_.money)
			{
				if(automatic == false)
				{
					StartCoroutine(menuScript_.ShowBuildErrorText(mS_.tS_.text[116]));
					menuScript_.PlaySound(18,true);
				}
				return;
			}

			// The price is charged before the state reset, so a failed payment above leaves the
			// room under renovation.
			mS_.AddMoney((long)(-price),7);

			StartCoroutine(CreateFlyingUnterhaltungskosten(price));
		}


		// Full condition also clears the dirty and maintenance-en-route flags. The scaffold is
		// removed later by UpdateRenovierung, once it sees zustand above 0.
		zustand = 100;		
		isOnRenovierung = false;
		hotelSchmutzig = false;
		instandhaltungUnterwegs = false;
		
		SetGFX();

		if(IsVisible() == n)
		{
			GameObject sWob = (GameObject)Instantiate(mS_.prefabsParticle[9],new Vector3(0f,0f,0f),Quaternion.identity);
			sWob.transform.position = transform.position;
			
			// Centres the particle on an object mySize tiles wide whose origin is its first tile.
			// Example: mySize 3 shifts x by 1.0.
			sWob.transform.position = new Vector3(sWob.transform.position.x + ((mySize * 0.5f) - 0.5f),sWob.transform.position.y,sWob.transform.position.z);
			sWob.transform.eulerAngles = new Vector3(-90f,0f,0f);
			timerShowNewMieter = 0.5f;
		}

		mapScript_.updateAllRoomGFX = true;
	}

	/// <summary>
	/// Cleans a dirty hotel. It clears both the dirty flag and the cleaner-en-route flag, redraws
	/// the room and shows a particle only while the object is visible.
	/// </summary>
	public virtual void HotelReinigung()
	{
		bool n = true;

		if(isHotel == false)return;
		
		if(hotelSchmutzig == false)return;
		
		if(mS_.tS_ == null)return;

		hotelfrauUnterwegs = false;
		hotelSchmutzig = false;
		
		SetGFX();

		if(IsVisible() == n)
		{
			GameObject sWob = (GameObject)Instantiate(mS_.prefabsParticle[21],new Vector3(0f,0f,0f),Quaternion.identity);
			sWob.transform.position = transform.position;
			
			sWob.transform.position = new Vector3(sWob.transform.position.x + ((mySize * 0.5f) - 0.5f),sWob.transform.position.y,sWob.transform.position.z);
			sWob.transform.eulerAngles = new Vector3(-90f,0f,0f);
			timerShowNewMieter = 0.5f;
		}
	}

	/// <summary>
	/// Spawns the construction object once, from construct[0], as a child turned 180 degrees around
	/// y at the local origin. A later call does nothing while that object exists.
	/// </summary>
	public virtual void CreateConstructObject()
	{
		if(myConstruct_Object == null)
		{
			myConstruct_Object = (GameObject)Instantiate(construct[0],new Vector3(0f,0f,0f),Quaternion.identity);
			myConstruct_Object.transform.SetParent (gameObject.transform, false);
			
			myConstruct_Object.transform.eulerAngles = new Vector3(0f,180f,0f);
			myConstruct_Object.transform.localPosition = new Vector3(0f,0f,0f);
		}
	}

	public virtual void ActivateDistanceQuad()
	{
		if(distanceQuad == null)return;
		if(distanceQuad.activeSelf == false)distanceQuad.SetActive(true);
	}

	/// <summary>
	/// Hides an active distance quad unless this object is the one selected in either room panel.
	/// </summary>
	public virtual void UpdateDistanceQuad()
	{
		bool n = true;

		if(distanceQuad == null)return;
		if(distanceQuad.activeSelf == false)return;
		if(menuScript_.selected_Update_Panel_RoomEigener == this)return;
		
		if(menuScript_.selected_Update_Panel_RoomMiete == this)return;
		
		if(distanceQuad.activeSelf == n)distanceQuad.SetActive(false);
	}

	/// <summary>
	/// Offices and shops report closed only when mS_.wochentag equals 3. Every other object and
	/// weekday returns false.
	/// </summary>
	public virtual bool GetWochenendeClosed()
	{
		bool n = true;

		if(mS_.wochentag == 3)
		{
			if(isOffice == n)return true;
			if(isShop == n)return true;
		}else{
			return false;
		}

		return false;
	}

	/// <summary>
	/// Noise value. Objects with x below 9999 that are under construction (constructTimer &gt;= 0)
	/// or renovation return 1. A negative laerm is returned unchanged. A positive one is cut by 20%
	/// when the skill for any matching category is owned. Example: laerm 5 with the restaurant
	/// skill gives 4.
	/// </summary>
	public virtual float GetLaerm()
	{
		bool n = true;

		if(mS_ == null) FindScript();

		if(transform.position.x < 9999)
		{
			if(constructTimer >= 0)
			{
				return 1f;
			}

			if(isOnRenovierung == n)
			{
				return 1f;
			}
		}

		if(laerm < 0)
		{
			return laerm;
			
		}else{
			
			bool skill = false;
			
			if(isRestaurant == n)
			{
				if(mS_.skills[38] == n)skill = n;
			}
			
			if(IsAttraktion() == n)
			{
				if(mS_.skills[39] == n)skill = n;
			}
			
			if(IsService() == n)
			{
				if(mS_.skills[40] == n)skill = n;
			}
			
			// One owned skill is enough, and owning several does not stack the reduction.
			return (skill != n) ? laerm : (laerm * 0.8f);
		}
	}

	/// <summary>
	/// Dirt counterpart of GetLaerm with the same gates and the same 20% cut, using skill indices
	/// 52 to 54.
	/// </summary>
	public virtual float GetSchmutz()
	{
		bool n = true;

		if(mS_ == null) FindScript();

		if(transform.position.x < 9999)
		{
			if(constructTimer >= 0)
			{
				return 1f;
			}

			if(isOnRenovierung == n)
			{
				return 1f;
			}
		}

		if(schmutz < 0)
		{
			return schmutz;
			
		}else{
			
			bool skill = false;
			
			if(isRestaurant == n)
			{
				if(mS_.skills[52] == n)skill = n;
			}
			
			if(IsAttraktion() == n)
			{
				if(mS_.skills[53] == n)skill = n;
			}
			
			if(IsService() == n)
			{
				if(mS_.skills[54] == n)skill = n;
			}
			
			return (skill != n) ? schmutz : (schmutz * 0.8f);
		}
	}

	public virtual float GetQuality()
	{
		return qualitaet;
	}

	public virtual float GetSicherheit()
	{
		return sicherheit;
	}

	/// <summary>
	/// Attaches a colour overlay. Antennas always get one. Other objects need isRoom and must not
	/// be sand, stairs, lift, burnt or one of the misc kinds. The overlay receives its references
	/// before InitTypColor and is registered in mapScript_.arrTypColorScript before its first
	/// UpdateMe.
	/// </summary>
	public virtual void CreateTypColor()
	{
		bool n = true;

		if(isAntenne == false)
		{
			if(isRoom == false)return;
			if(isSand == n)return;
			if(isTreppe == n)return;
			if(isLift == n)return;
			
			if(isAbgebrannt == n)return;
			if(isMiscClean == n)return;
			if(isMiscQuality == n)return;
			if(isMiscSecurity == n)return;
		}

		GameObject typColorImage1 = (GameObject)Instantiate(mS_.prefabMisc[4]);
		typColorImage1.transform.SetParent (this.gameObject.transform, false);
		typColorScript typColorScript_ = (typColorScript)typColorImage1.GetComponent(typeof(typColorScript));
		typColorScript_.main_ = main_;
		typColorScript_.mS_ = mS_;
		typColorScript_.menuS_ = menuScript_;
		typColorScript_.InitTypColor(this);

		mapScript_.arrTypColorScript.Add(typColorScript_);
		typColorScript_.UpdateMe();
	}

	/// <summary>
	/// Offices and shops open at a random hour from 6 to 13, because the int Random.Range excludes
	/// 14. They stay open 8 hours and close between 14 and 21. Other objects keep their hours.
	/// </summary>
	public virtual void SetRandomOeffnungszeiten()
	{
		bool n = true;

		if(isOffice == n)
		{
			betretenMin = Random.Range(6,14);
			betretenMax = betretenMin+8;
		}else if(isShop == n)
		{
			betretenMin = Random.Range(6,14);
			betretenMax = betretenMin+8;
		}
	}
	
	/// <summary>
	/// Buy-back is 125% of verkauf, with the fraction dropped. Example: 999 gives 1248.
	/// </summary>
	public virtual int GetReuckkaufPreis()
	{
		int p = verkauf;

		p = (int)(p * 1.25f);
		
		return p;;
	}

	/// <summary>
	/// Spawns at most one service visitor. The chance drops as transport happiness rises, and the
	/// visitor is skipped half the time below row 10 or in rain. After a random delay of up to one
	/// second, the object and the room state are checked again, since they may have changed
	/// meanwhile. Service visitors only come between 6 and 20 o'clock, whatever the room's hours
	/// are.
	/// </summary>
	public virtual IEnumerator CreateServiceBesucher()
	{
		bool n = true;

		if(createServiceBesucher == false)yield break;
		// Service and attraction visitors share the createdAttractionBesucher counter, so both
		// count against maxSlots.
		if(createdAttractionBesucher >= maxSlots) yield break;

		if(mS_.GetTransportHappynessPercent() > Random.Range(0,100))
		{
			yield break;
		}
		
		if(mS_.IsEventActiv() == n)
		{
			yield break;
		}
		
		if(GetY() < 10  && Random.Range(0,100) < 50)
		{
			yield break;
		}
		
		if(weatherS_.IsRain() == n  && Random.Range(0,100) < 50)
		{
			yield break;
		}
		
		if(IsErreichbar() == false)
		{
			yield break;
		}

		yield return new WaitForSeconds(Random.Range(0.1f,1f));
		// Unity's overloaded == makes this true once the object has been destroyed during the
		// wait.
		if(this == null)yield break;

		if(usedSlots >= maxSlots)
		{
			yield break;
		}

		if(createdAttractionBesucher >= maxSlots) yield break;

		if(mS_.GetTimeStundeInt() < 6 || mS_.GetTimeStundeInt() >= 20)
		{
			yield break;
		}

		if(isOnRenovierung == n)
		{
			yield break;
		}
		
		if(constructTimer >= 0)
		{
			yield break;
		}
		
		if(closedRoom == n)
		{
			yield break;
		}
		
		if(keinStrom == n)
		{
			yield break;
		}
		
		if(keinWasser == n)
		{
			yield break;
		}
		
		if(keinMultimedia == n)
		{
			yield break;
		}

		// The new character is placed at the spawn point, targeted at this object and linked to it
		// by reference and by ID. The counter is raised only after a successful spawn.
		GameObject go = mS_.CreateChar(-1,-1);
		charScript script_ = (charScript)go.GetComponent(typeof(charScript));
		
		script_.SetCharToSpawnPoint();
		script_.SetNewTarget(gameObject);
		script_.loadedFromSavegame = true;
		script_.attractionBesucher_ = this;
		script_.attractionBesucherID = ID;
		createdAttractionBesucher++;
	}

	/// <summary>
	/// Uses the same entry gates as CreateServiceBesucher, but spawns up to 1 + maxSlots/5
	/// visitors, each after its own delay. Example: maxSlots 12 allows 3. Every iteration re-checks
	/// slots, the room's own betretenMin to betretenMax hours and the room state, and the first
	/// failed check ends the whole coroutine.
	/// </summary>
	public virtual IEnumerator CreateAttractionBesucher()
	{
		bool n = true;
		
		if(createAttractionBesucher == false)yield break;
		if(createdAttractionBesucher >= maxSlots) yield break;
		
		if(mS_.GetTransportHappynessPercent() > Random.Range(0,100))
		{
			yield break;
		}
		
		if(mS_.IsEventActiv() == n)
		{
			yield break;
		}
		
		if(GetY() < 10  && Random.Range(0,100) < 50)
		{
			yield break;
		}
		
		if(weatherS_.IsRain() == n  && Random.Range(0,100) < 50)
		{
			yield break;
		}
		
		if(IsErreichbar() == false)
		{
			yield break;
		}
		
		int anz = 0;

		while(anz < 1+(maxSlots/5))
		{
			yield return new WaitForSeconds(Random.Range(0.1f,1f));
		
			if(this == null)yield break;
		
			if(usedSlots >= maxSlots)
			{
				yield break;
			}

			if(createdAttractionBesucher >= maxSlots) yield break;

			if(mS_.GetTimeStundeInt() < betretenMin || mS_.GetTimeStundeInt() >= betretenMax)
			{
				yield break;
			}

			if(isOnRenovierung == n)
			{
				yield break;
			}
			
			if(constructTimer >= 0)
			{
				yield break;
			}
			
			if(closedRoom == n)
			{
				yield break;
			}
			
			if(keinStrom == n)
			{
				yield break;
			}
			
			if(keinWasser == n)
			{
				yield break;
			}
			
			if(keinMultimedia == n)
			{
				yield break;
			}
		
			GameObject go = mS_.CreateChar(-1,-1);
			charScript script_ = (charScript)go.GetComponent(typeof(charScript));
			
			script_.SetCharToSpawnPoint();
			script_.SetNewTarget(gameObject);
			script_.loadedFromSavegame = true;
			script_.attractionBesucher_ = this;
			script_.attractionBesucherID = ID;
			createdAttractionBesucher++;

			anz++;
		}
	}

	/// <summary>
	/// Shows the closed door and plays its closing animation. An already visible door is left
	/// alone. Rooms under construction or renovation, and shops without a tenant (mieterID -1 or
	/// below), get no door.
	/// </summary>
	public virtual void CloseShopDoor()
	{
		bool n = true;

		if(closedDoor == null)return;
		
		if(closedDoor.activeSelf == n)return;
		
		if(isOnRenovierung == n || constructTimer >= 0)
		{
			if(closedDoor.activeSelf == n)closedDoor.SetActive(false);
			
		}else if(isShop == n && mieterID <= -1)
		{
			if(closedDoor.activeSelf == n)closedDoor.SetActive(false);
			
		}else{
			
			if(closedDoor.activeSelf == false)closedDoor.SetActive(true);
			
			((Animation)closedDoor.GetComponent(typeof(Animation))).Play("closedDoor");
		}
	}

	/// <summary>
	/// Hides a visible closed door. When the object is visible and may open, the opening animation
	/// plays for 0.15 s before the door is hidden. Rooms under construction, under renovation or
	/// without a shop tenant, and objects that are not visible, hide it at once.
	/// </summary>
	public virtual IEnumerator OpenShopDoor()
	{
		bool n = true;

		if(closedDoor == null)yield break;
		
		if(closedDoor.activeSelf == false)yield break;
		
		if(IsVisible() == n)
		{
			if(isOnRenovierung == n || constructTimer >= 0)
			{
				if(closedDoor.activeSelf == n)closedDoor.SetActive(false);
				yield break;
				
			}else if(isShop == n && mieterID <= -1)
			{
				if(closedDoor.activeSelf == n)closedDoor.SetActive(false);
				
				yield break;
				
			}
			
			((Animation)closedDoor.GetComponent(typeof(Animation))).Play("closedDoorOpen");
			
			yield return new WaitForSeconds(0.15f);
			if(this == null)yield break;
			
			if(closedDoor.activeSelf == n)closedDoor.SetActive(false);
			
		}else{
			
			if(closedDoor.activeSelf == n)closedDoor.SetActive(false);
			
		}
	}

	/// <summary>
	/// Only restaurants are handled. Inside betretenMin to betretenMax and not closed, the door
	/// opens, otherwise it closes. A random delay of up to one second comes first, so doors of many
	/// rooms do not all switch in the same frame.
	/// </summary>
	public virtual IEnumerator UpdateClosedSign()
	{
		bool n = true;

		if(closedDoor == null)yield break;
		
		if(isRestaurant == n)
		{
			if(mS_.GetTimeStundeInt() >= betretenMin && mS_.GetTimeStundeInt() < betretenMax && !closedRoom)
			{
				yield return new WaitForSeconds(Random.Range(0,1f));
				if(this == null)yield break;
				StartCoroutine(OpenShopDoor());
			}else{
				yield return new WaitForSeconds(Random.Range(0,1f));
				if(this == null)yield break;
				CloseShopDoor();
			}
			
			yield break;
		}
	}

	/// <summary>
	/// Applies only to rooms with settable hours. The closed icon appears for a closed room without
	/// build priority, centred over its width and near its top, slightly in front of the face.
	/// </summary>
	public virtual void UpdateClosedRoomIcon()
	{
		bool n = true;
		
		if(canSetArbeitszeit == false)return;
		
		if(closedRoom == false || bauPrioritaet == n)
		{
			if(closedRoomObject != null) Destroy(closedRoomObject);	// Icon ausschalten wenn Sache schon fertig ist oder wenn etwas im Bau ist.
		}else{
			
			if(closedRoom == n)
			{
				if(closedRoomObject == null)
				{
					closedRoomObject = (GameObject)Instantiate(mS_.prefabsGUI[2]);
					closedRoomObject.transform.SetParent (this.gameObject.transform);
					closedRoomObject.transform.localPosition = new Vector3((mySize-1)*0.5f,myHeight - 0.5f,-0.975f);
				}
			}
		}
	}

	/// <summary>
	/// The priority icon exists only while bauPrioritaet is set and constructTimer is above zero.
	/// It sits at the same spot as the closed icon.
	/// </summary>
	public virtual void UpdateBauPrioritaetIcon()
	{
		bool n = true;
			
		if(bauPrioritaet == false || constructTimer <= 0)
		{
			if(bauPrioritaetObject != null) Destroy(bauPrioritaetObject);	// Icon ausschalten wenn Sache schon fertig ist
		}else{
			
			if(bauPrioritaet == n)
			{
				if(bauPrioritaetObject == null)
				{
					bauPrioritaetObject = (GameObject)Instantiate(mS_.prefabsGUI[3]);
					bauPrioritaetObject.transform.SetParent (this.gameObject.transform);
					bauPrioritaetObject.transform.localPosition = new Vector3((mySize-1)*0.5f,myHeight - 0.5f,-0.975f);
				}
			}
		}
	}
}
