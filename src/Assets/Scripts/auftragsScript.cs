/*
 * Runs up to three concurrent player tasks, each stored at the same slot index across auftragID,
 * auftragSoll, auftragIst and auftragXP, with -1 marking an empty slot. SetNewAuftraege fills
 * empty slots: GetNewAuftrag picks an ID that fits the current map, then Auftrag rolls that task's
 * target and reward. Game events arrive through the Auftrag... event methods. Each sets a one-shot
 * field, runs Auftrag in check mode on every slot, then clears all fields through ResetCheck. When
 * progress reaches the target, Add pays out XP and money and empties the slot.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Must sit on the same GameObject as mainScript, textScript, menuScript and mapScript, because
/// FindScripts looks each of them up with GetComponent on this object only.
/// </summary>
[Serializable]
public class auftragsScript : MonoBehaviour
{
	/// <summary>
	/// These four references are set only by FindScripts, which Start calls. Any method that
	/// reaches through them must run after Start.
	/// </summary>
	private mainScript mS_;

	private textScript tS_;

	private menuScript menuS_;

	private mapScript mapScript_;

	/// <summary>
	/// Task ID per slot, -1 for an empty slot. IDs 0 to 58 are build tasks, each tied to one
	/// room-type number inside Auftrag; IDs 100 to 108 are counter tasks advanced by the other
	/// event methods. CreateArray sets the length to 3, and CheckDoppelt indexes slots 0 to 2
	/// directly, so the length has to stay at least 3.
	/// </summary>
	public int[] auftragID;

	/// <summary>
	/// Target amount per slot, rolled by Auftrag in setRandom mode and -1 while the slot is empty;
	/// a task completes once auftragIst reaches or passes it.
	/// </summary>
	public int[] auftragSoll;

	/// <summary>
	/// Progress per slot: reset to 0 when a task is rolled and raised only by Add.
	/// </summary>
	public int[] auftragIst;

	/// <summary>
	/// XP reward per slot, computed from the target when the task is rolled. GetAuftragMoney
	/// derives the money reward from it, so it must be read before RemoveAuftrag resets it to -1.
	/// </summary>
	public int[] auftragXP;

	/// <summary>
	/// One-shot event inputs read by Auftrag in check mode. Each stays -1 except during a call to
	/// its event method, which sets it, checks all slots, then clears every field through
	/// ResetCheck. The counter tasks only test for a value above 0.
	/// </summary>
	public int auftrag_restaurant = -1;

	public int auftrag_besucher = -1;

	public int auftrag_hotel = -1;

	public int auftrag_attraktionen = -1;

	public int auftrag_mietvertrag = -1;

	/// <summary>
	/// Holds the room-type number passed to AuftragBuild and is compared for equality with each
	/// build task's number, so -1 never matches a build task.
	/// </summary>
	public int auftrag_build = -1;

	public int auftrag_parkplatz = -1;

	/// <summary>
	/// Holds the amount passed to AuftragMiete or AuftragUmsatz. That amount is added to progress
	/// as given, not counted as 1.
	/// </summary>
	public int auftrag_miete = -1;

	public int auftrag_umsatz = -1;

	public int auftrag_wohnungsverkauf = -1;

	/// <summary>
	/// FindScripts must run first: CreateArray writes into menuS_.bufferAuftragHide and would hit a
	/// null reference otherwise.
	/// </summary>
	public virtual void Start()
	{
		FindScripts();
		CreateArray();
	}

	/// <summary>
	/// Each lookup searches only this GameObject. A component that is not there leaves its field
	/// null, and the first access through that field throws.
	/// </summary>
	public virtual void FindScripts()
	{
		mS_ = (mainScript)GetComponent(typeof(mainScript));
		tS_ = (textScript)GetComponent(typeof(textScript));
		menuS_ = (menuScript)GetComponent(typeof(menuScript));
		mapScript_ = (mapScript)GetComponent(typeof(mapScript));
	}

	/// <summary>
	/// Allocates the three slots and marks them all empty: every array entry becomes -1 and every
	/// hide flag true. Running it again replaces the arrays and so discards any running tasks.
	/// </summary>
	public virtual void CreateArray()
	{
		auftragID = new int[3];
		auftragSoll = new int[3];
		auftragIst = new int[3];
		auftragXP = new int[3];
		menuS_.bufferAuftragHide = new bool[3];
		// The loop bound comes from auftragID, so the other three arrays and the hide buffer must
		// be created with the same length.
		for (int i = 0; i < auftragID.Length; i++)
		{
			auftragID[i] = -1;
			auftragSoll[i] = -1;
			auftragIst[i] = -1;
			auftragXP[i] = -1;
			menuS_.bufferAuftragHide[i] = true;
		}
	}

	/// <summary>
	/// Fills every empty slot with a new task and leaves occupied slots untouched. Slots are
	/// handled in order 0, 1, 2. GetNewAuftrag therefore already sees IDs assigned earlier in the
	/// same call, and CheckDoppelt keeps all three distinct.
	/// </summary>
	public virtual void SetNewAuftraege()
	{
		// Once mS_.level has reached mS_.maxLevel no new tasks are handed out; tasks already in
		// their slots stay and can still complete.
		if (mS_.level >= mS_.maxLevel)
		{
			return;
		}
		for (int i = 0; i < auftragID.Length; i++)
		{
			if (auftragID[i] != -1)
			{
				continue;
			}
			// The sound plays once per slot filled, so filling all three empty slots plays it
			// three times.
			menuS_.PlaySound(21, false);
			// The ID must be stored before Auftrag runs, because Auftrag switches on
			// auftragID[slot] to decide which target and reward to roll.
			auftragID[i] = GetNewAuftrag();
			Auftrag(i, false, true, false);
			// A hide flag of false marks the slot as in use; RemoveAuftrag and CreateArray set it
			// back to true.
			menuS_.bufferAuftragHide[i] = false;
			// Slots 0, 1 and 2 each have their own entry at guiObjects index 181, 182 or 183.
			// Switching that object off and straight back on re-runs its enable-time behaviour, so
			// the slot refreshes even if it was already active.
			if (i == 0)
			{
				menuS_.guiObjects[181].SetActive(false);
				menuS_.guiObjects[181].SetActive(true);
			}
			if (i == 1)
			{
				menuS_.guiObjects[182].SetActive(false);
				menuS_.guiObjects[182].SetActive(true);
			}
			if (i == 2)
			{
				menuS_.guiObjects[183].SetActive(false);
				menuS_.guiObjects[183].SetActive(true);
			}
			// Slot i uses guiObjects index 190 + i for its Animation, the same mapping Add relies
			// on; for example, slot 2 uses 192.
			Animation animation = (Animation)menuS_.guiObjects[190 + i].GetComponent(typeof(Animation));
			StartCoroutine(ResetAnimationPlus1(animation));
			// Runs alongside the rewind coroutine; three seconds later the slot is passed to
			// menuS_.PointerExit_Auftrag.
			StartCoroutine(HideAuftrag(i));
		}
	}

	/// <summary>
	/// Coroutine that waits three seconds, then calls menuS_.PointerExit_Auftrag for the slot.
	/// WaitForSeconds counts scaled time, so while Time.timeScale is 0 the call is held back.
	/// </summary>
	public virtual IEnumerator HideAuftrag(int i)
	{
		yield return new WaitForSeconds(3f);
		menuS_.PointerExit_Auftrag(i);
	}

	/// <summary>
	/// Empties one slot by setting all four values back to -1 and raising its hide flag. Once
	/// auftragID is -1, Auftrag's switch matches no case, so later event checks skip the slot and
	/// SetNewAuftraege will refill it. The slot index is not range-checked and must be 0 to 2.
	/// </summary>
	public virtual void RemoveAuftrag(int slot)
	{
		auftragID[slot] = -1;
		auftragSoll[slot] = -1;
		auftragIst[slot] = -1;
		auftragXP[slot] = -1;
		menuS_.bufferAuftragHide[slot] = true;
	}

	/// <summary>
	/// Reports that an object of room type typ was built. Each slot's build task compares typ with
	/// its own room number; for example, typ 3 advances a slot holding ID 0 by one. ResetCheck must
	/// follow so the value cannot affect later checks.
	/// </summary>
	public virtual void AuftragBuild(int typ)
	{
		auftrag_build = typ;
		// All three slots are checked, empty ones included, because Auftrag ignores an empty slot.
		// A slot completed here is emptied by Add at once and stays empty until SetNewAuftraege
		// runs again.
		for (int i = 0; i < 3; i++)
		{
			Auftrag(i, false, false, true);
		}
		ResetCheck();
	}

	/// <summary>
	/// Follows the same pattern as AuftragBuild, for counter task 101: the flag is set to 1, all
	/// three slots are checked, and all flags are cleared. Each call adds exactly 1 to that task's
	/// progress.
	/// </summary>
	public virtual void AuftragBesucher()
	{
		auftrag_besucher = 1;
		for (int i = 0; i < 3; i++)
		{
			Auftrag(i, false, false, true);
		}
		ResetCheck();
	}

	/// <summary>
	/// Advances counter task 102 by 1 per call, following the same set, check and clear pattern.
	/// </summary>
	public virtual void AuftragHotel()
	{
		auftrag_hotel = 1;
		for (int i = 0; i < 3; i++)
		{
			Auftrag(i, false, false, true);
		}
		ResetCheck();
	}

	/// <summary>
	/// Advances counter task 108 by 1 per call.
	/// </summary>
	public virtual void AuftragWohnungsverkauf()
	{
		auftrag_wohnungsverkauf = 1;
		for (int i = 0; i < 3; i++)
		{
			Auftrag(i, false, false, true);
		}
		ResetCheck();
	}

	/// <summary>
	/// Advances counter task 103 by 1 per call.
	/// </summary>
	public virtual void AuftragAttraktion()
	{
		auftrag_attraktionen = 1;
		for (int i = 0; i < 3; i++)
		{
			Auftrag(i, false, false, true);
		}
		ResetCheck();
	}

	/// <summary>
	/// Advances counter task 104 by 1 per call.
	/// </summary>
	public virtual void AuftragMietvertrag()
	{
		auftrag_mietvertrag = 1;
		for (int i = 0; i < 3; i++)
		{
			Auftrag(i, false, false, true);
		}
		ResetCheck();
	}

	/// <summary>
	/// Advances counter task 100 by 1 per call.
	/// </summary>
	public virtual void AuftragRestaurant()
	{
		auftrag_restaurant = 1;
		for (int i = 0; i < 3; i++)
		{
			Auftrag(i, false, false, true);
		}
		ResetCheck();
	}

	/// <summary>
	/// Advances counter task 105 by 1 per call.
	/// </summary>
	public virtual void AuftragParkplatz()
	{
		auftrag_parkplatz = 1;
		for (int i = 0; i < 3; i++)
		{
			Auftrag(i, false, false, true);
		}
		ResetCheck();
	}

	/// <summary>
	/// Unlike the counting events, this adds the amount itself to task 106's progress. For example,
	/// with target 1500 and progress 1400, AuftragMiete(200) brings it to 1600 and completes the
	/// task. An amount of 0 or less does nothing, because the check requires a value above 0.
	/// </summary>
	public virtual void AuftragMiete(int amount)
	{
		auftrag_miete = amount;
		for (int i = 0; i < 3; i++)
		{
			Auftrag(i, false, false, true);
		}
		ResetCheck();
	}

	/// <summary>
	/// Works like AuftragMiete for task 107: the amount is added to progress, and amounts of 0 or
	/// less are ignored.
	/// </summary>
	public virtual void AuftragUmsatz(int amount)
	{
		auftrag_umsatz = amount;
		for (int i = 0; i < 3; i++)
		{
			Auftrag(i, false, false, true);
		}
		ResetCheck();
	}

	/// <summary>
	/// Clears every event field at once, not only the one the caller set. Every event method
	/// therefore leaves all of them at -1, whichever one it used.
	/// </summary>
	public virtual void ResetCheck()
	{
		auftrag_restaurant = -1;
		auftrag_besucher = -1;
		auftrag_hotel = -1;
		auftrag_attraktionen = -1;
		auftrag_mietvertrag = -1;
		auftrag_build = -1;
		auftrag_parkplatz = -1;
		auftrag_miete = -1;
		auftrag_umsatz = -1;
		auftrag_wohnungsverkauf = -1;
	}

	/// <summary>
	/// Adds amount to a slot's progress and plays the slot's animation; reaching the target pays
	/// out and empties the slot. In the completion branch, the description and money are read while
	/// auftragID, auftragSoll and auftragXP still hold the task, and only then does RemoveAuftrag
	/// reset them. Progress beyond the target is not carried over.
	/// </summary>
	public virtual void Add(int slot, int amount)
	{
		auftragIst[slot] += amount;
		// guiObjects index 190 + slot is the slot's animated element, the same index
		// SetNewAuftraege uses.
		Animation component = (Animation)menuS_.guiObjects[190 + slot].GetComponent(typeof(Animation));
		component.Play();
		// Reaching or overshooting completes the task. For example, target 5, progress 4 and
		// amount 2 give 6, which completes it.
		if (auftragIst[slot] >= auftragSoll[slot])
		{
			// In description mode Auftrag returns the filled-in text as an object, hence the cast.
			string s = (string)Auftrag(slot, true, false, false);
			// GetAuftragMoney is evaluated here and again two steps below; both calls read the
			// same auftragXP and so give the same amount.
			StartCoroutine(menuS_.ShowAuftragMessage(s, auftragXP[slot], GetAuftragMoney(slot)));
			mS_.xp += auftragXP[slot];
			mS_.money += GetAuftragMoney(slot);
			// Runs after the XP is added, so the level check sees the new total.
			mS_.CheckNewLevel();
			RemoveAuftrag(slot);
			menuS_.PlaySound(22, false);
			// The rewind coroutine stops, on the next frame, the animation started above.
			StartCoroutine(ResetAnimationPlus1(component));
		}
	}

	/// <summary>
	/// Coroutine that rewinds the auftragPlus clip to its start, plays it, and stops it one frame
	/// later. The animated object is left at the clip's opening pose. The Animation must contain a
	/// state named auftragPlus.
	/// </summary>
	public virtual IEnumerator ResetAnimationPlus1(Animation anim)
	{
		anim["auftragPlus"].normalizedTime = 0f;
		anim.Play();
		yield return null;
		anim.Stop();
	}

	/// <summary>
	/// Reports whether any of the three slots already holds ID i; GetNewAuftrag uses it to keep
	/// slot IDs distinct. It reads indexes 0 to 2 directly.
	/// </summary>
	public virtual bool CheckDoppelt(int i)
	{
		if (auftragID[0] != i && auftragID[1] != i && auftragID[2] != i)
		{
			return false;
		}
		return true;
	}

	/// <summary>
	/// Picks an ID for a new task in two phases. It first scans every placed object once and
	/// tallies properties into local totals. It then loops over a fixed list of candidates, each
	/// guarded by a random roll, map conditions and CheckDoppelt, and returns the first that
	/// passes. The totals are not refreshed inside the loop, so every pass judges the same snapshot
	/// of the map.
	/// </summary>
	public virtual int GetNewAuftrag()
	{
		// flag is simply true, so every "== flag" below is a plain test for true.
		bool flag = true;
		int roomType = 0;
		int freeUnits = 0;
		int attraktionen = 0;
		int restaurants = 0;
		int noLoeschanlage = 0;
		int noInstandhaltung = 0;
		int beschwerdeWc = 0;
		int beschwerdeWaschsalon = 0;
		int noRezeption = 0;
		int parking = 0;
		int hotels = 0;
		int offices = 0;
		int shops = 0;
		int wohnungen = 0;
		int beschwerdeServerraum = 0;
		int beschwerdeLagerraum = 0;
		int beschwerdeKonferenzraum = 0;
		int beschwerdeBank = 0;
		int beschwerdeBunker = 0;
		int beschwerdeMedical = 0;
		int beschwerdeRestaurant = 0;
		int beschwerdeSicherheit = 0;
		int beschwerdeSchmutz = 0;
		// Skips null entries and destroyed Unity objects, which also test as false.
		for (int i = 0; i < mapScript_.arrayObjectScripts.Length; i++)
		{
			if (!mapScript_.arrayObjectScripts[i])
			{
				continue;
			}
			// A unit counts as free when its mieterID is -1 or lower. An object flagged as more
			// than one of office, shop and Wohnung is counted once per flag.
			if (mapScript_.arrayObjectScripts[i].isOffice == flag && mapScript_.arrayObjectScripts[i].mieterID <= -1)
			{
				freeUnits++;
			}
			if (mapScript_.arrayObjectScripts[i].isShop == flag && mapScript_.arrayObjectScripts[i].mieterID <= -1)
			{
				freeUnits++;
			}
			if (mapScript_.arrayObjectScripts[i].isWohnung == flag && mapScript_.arrayObjectScripts[i].mieterID <= -1)
			{
				freeUnits++;
			}
			if (mapScript_.arrayObjectScripts[i].isOffice == flag)
			{
				offices++;
			}
			if (mapScript_.arrayObjectScripts[i].isShop == flag)
			{
				shops++;
			}
			if (mapScript_.arrayObjectScripts[i].isWohnung == flag)
			{
				wohnungen++;
			}
			if (mapScript_.arrayObjectScripts[i].IsAttraktion() == flag)
			{
				attraktionen++;
			}
			if (mapScript_.arrayObjectScripts[i].isRestaurant == flag)
			{
				restaurants++;
			}
			if (mapScript_.arrayObjectScripts[i].isParking == flag)
			{
				parking++;
			}
			if (mapScript_.arrayObjectScripts[i].isHotel == flag)
			{
				hotels++;
			}
			// Each complaint total is the number of objects whose complaint flag is set. Several
			// of these totals are later used directly as percentage thresholds, so larger maps
			// raise those chances.
			if (mapScript_.arrayObjectScripts[i].beschwerde_waschsalon == flag)
			{
				beschwerdeWaschsalon++;
			}
			if (mapScript_.arrayObjectScripts[i].beschwerde_wc == flag)
			{
				beschwerdeWc++;
			}
			if (mapScript_.arrayObjectScripts[i].beschwerde_serverraum == flag)
			{
				beschwerdeServerraum++;
			}
			if (mapScript_.arrayObjectScripts[i].beschwerde_lagerraum == flag)
			{
				beschwerdeLagerraum++;
			}
			if (mapScript_.arrayObjectScripts[i].beschwerde_konferenzraum == flag)
			{
				beschwerdeKonferenzraum++;
			}
			if (mapScript_.arrayObjectScripts[i].beschwerde_bank == flag)
			{
				beschwerdeBank++;
			}
			if (mapScript_.arrayObjectScripts[i].beschwerde_bunker == flag)
			{
				beschwerdeBunker++;
			}
			if (mapScript_.arrayObjectScripts[i].beschwerde_medical == flag)
			{
				beschwerdeMedical++;
			}
			if (mapScript_.arrayObjectScripts[i].beschwerde_restaurant == flag)
			{
				beschwerdeRestaurant++;
			}
			if (mapScript_.arrayObjectScripts[i].beschwerde_sicherheit == flag)
			{
				beschwerdeSicherheit++;
			}
			if (mapScript_.arrayObjectScripts[i].beschwerde_schmutz == flag)
			{
				beschwerdeSchmutz++;
			}
			// These three totals count objects that lack a feature. Every non-null object is
			// tested, whatever its type.
			if (!mapScript_.arrayObjectScripts[i].HasLoeschanlage())
			{
				noLoeschanlage++;
			}
			if (!mapScript_.arrayObjectScripts[i].HasInstandhaltung())
			{
				noInstandhaltung++;
			}
			if (!mapScript_.arrayObjectScripts[i].HasRezeption())
			{
				noRezeption++;
			}
		}
		// With int arguments, Random.Range excludes its upper bound, so Range(0, 100) yields 0 to
		// 99. A test of "<= 5" passes for 6 of those 100 values (6%), and "<= 1" for 2%.
		// Candidates are tried in this fixed order on every pass, so earlier ones win more often
		// when several qualify. The loop ends only through a return.
		while (true)
		{
			// Task 100 needs at least one restaurant object and no slot already holding it.
			if ((UnityEngine.Random.Range(0, 100) <= 5) && (restaurants > 0) && !CheckDoppelt(100))
			{
				return 100;
			}
			// Task 101 has no map condition; the only requirement is that no slot holds it yet.
			if ((UnityEngine.Random.Range(0, 100) <= 5) && !CheckDoppelt(101))
			{
				return 101;
			}
			if ((UnityEngine.Random.Range(0, 100) <= 5) && (hotels > 0) && !CheckDoppelt(102))
			{
				return 102;
			}
			if ((UnityEngine.Random.Range(0, 100) <= 5) && (attraktionen > 0) && !CheckDoppelt(103))
			{
				return 103;
			}
			if ((UnityEngine.Random.Range(0, 100) <= 5) && (freeUnits > 0) && !CheckDoppelt(104))
			{
				return 104;
			}
			if ((UnityEngine.Random.Range(0, 100) <= 5) && (parking > 0) && !CheckDoppelt(105))
			{
				return 105;
			}
			// Task 106 needs at least one office, shop or Wohnung, whether rented or free.
			if ((UnityEngine.Random.Range(0, 100) <= 5) && ((offices > 0) || (shops > 0) || (wohnungen > 0)) && !CheckDoppelt(106))
			{
				return 106;
			}
			// Task 107 needs at least one restaurant or attraction.
			if ((UnityEngine.Random.Range(0, 100) <= 5) && ((restaurants > 0) || (attraktionen > 0)) && !CheckDoppelt(107))
			{
				return 107;
			}
			// Only a 2% roll, and at least one of unlock entries 64, 65 or 66 must be set.
			if ((UnityEngine.Random.Range(0, 100) <= 1) && ((mS_.unlock[64] == flag) || (mS_.unlock[65] == flag) || (mS_.unlock[66] == flag)) && !CheckDoppelt(108))
			{
				return 108;
			}
			// From here on, each block pairs a room-type number (roomType) with the build-task ID
			// it returns. Auftrag maps the ID back to the same number; for example, roomType 3
			// here and case 0 there both use 3. The two lists must be edited together. Every block
			// also requires the room type to be unlocked and its buildLastDayObjects count to be 0
			// or below.
			if (UnityEngine.Random.Range(0, 100) <= 1)
			{
				roomType = 3;
				if ((mS_.unlock[roomType] == flag) && mapScript_.buildLastDayObjects[roomType] <= 0 && !CheckDoppelt(0))
				{
					return 0;
				}
			}
			if (UnityEngine.Random.Range(0, 100) <= 1)
			{
				roomType = 4;
				if ((mS_.unlock[roomType] == flag) && mapScript_.buildLastDayObjects[roomType] <= 0 && !CheckDoppelt(1))
				{
					return 1;
				}
			}
			if (UnityEngine.Random.Range(0, 100) <= 1)
			{
				roomType = 8;
				if ((mS_.unlock[roomType] == flag) && mapScript_.buildLastDayObjects[roomType] <= 0 && !CheckDoppelt(2))
				{
					return 2;
				}
			}
			if (UnityEngine.Random.Range(0, 100) <= 1)
			{
				roomType = 9;
				if ((mS_.unlock[roomType] == flag) && mapScript_.buildLastDayObjects[roomType] <= 0 && !CheckDoppelt(3))
				{
					return 3;
				}
			}
			if (UnityEngine.Random.Range(0, 100) <= 1)
			{
				roomType = 10;
				if ((mS_.unlock[roomType] == flag) && mapScript_.buildLastDayObjects[roomType] <= 0 && !CheckDoppelt(4))
				{
					return 4;
				}
			}
			if (UnityEngine.Random.Range(0, 100) <= 1)
			{
				roomType = 11;
				if ((mS_.unlock[roomType] == flag) && mapScript_.buildLastDayObjects[roomType] <= 0 && !CheckDoppelt(5))
				{
					return 5;
				}
			}
			// Some room types also need maxObjects above 0 for that type before they can be
			// offered.
			if (UnityEngine.Random.Range(0, 100) <= 1)
			{
				roomType = 12;
				if ((mS_.unlock[roomType] == flag) && mapScript_.maxObjects[roomType] > 0 && mapScript_.buildLastDayObjects[roomType] <= 0 && !CheckDoppelt(6))
				{
					return 6;
				}
			}
			// This roll is weighted by complaints: with beschwerdeWaschsalon at 3 it passes for
			// values 0 to 3, a 4% chance. With no complaints the roll still passes on 0, but the
			// inner test beschwerdeWaschsalon > 0 then rejects it.
			if (UnityEngine.Random.Range(0, 100) <= beschwerdeWaschsalon)
			{
				roomType = 13;
				if ((mS_.unlock[roomType] == flag) && (beschwerdeWaschsalon > 0) && mapScript_.buildLastDayObjects[roomType] <= 0 && !CheckDoppelt(7))
				{
					return 7;
				}
			}
			// This build task has a flat 2% roll and is offered only while beschwerdeRestaurant is
			// above 0; several later blocks use the same condition.
			if (UnityEngine.Random.Range(0, 100) <= 1)
			{
				roomType = 14;
				if ((mS_.unlock[roomType] == flag) && (beschwerdeRestaurant > 0) && mapScript_.buildLastDayObjects[roomType] <= 0 && !CheckDoppelt(8))
				{
					return 8;
				}
			}
			if (UnityEngine.Random.Range(0, 100) <= 1)
			{
				roomType = 15;
				if ((mS_.unlock[roomType] == flag) && mapScript_.maxObjects[roomType] > 0 && mapScript_.buildLastDayObjects[roomType] <= 0 && !CheckDoppelt(9))
				{
					return 9;
				}
			}
			if (UnityEngine.Random.Range(0, 100) <= 1)
			{
				roomType = 16;
				if ((mS_.unlock[roomType] == flag) && (beschwerdeRestaurant > 0) && mapScript_.buildLastDayObjects[roomType] <= 0 && !CheckDoppelt(10))
				{
					return 10;
				}
			}
			if (UnityEngine.Random.Range(0, 100) <= 1)
			{
				roomType = 17;
				if ((mS_.unlock[roomType] == flag) && mapScript_.buildLastDayObjects[roomType] <= 0 && !CheckDoppelt(11))
				{
					return 11;
				}
			}
			if (UnityEngine.Random.Range(0, 100) <= 1)
			{
				roomType = 18;
				if ((mS_.unlock[roomType] == flag) && mapScript_.buildLastDayObjects[roomType] <= 0 && !CheckDoppelt(12))
				{
					return 12;
				}
			}
			if (UnityEngine.Random.Range(0, 100) <= 1)
			{
				roomType = 19;
				if ((mS_.unlock[roomType] == flag) && mapScript_.maxObjects[roomType] > 0 && mapScript_.buildLastDayObjects[roomType] <= 0 && !CheckDoppelt(13))
				{
					return 13;
				}
			}
			if (UnityEngine.Random.Range(0, 100) <= beschwerdeSicherheit)
			{
				roomType = 20;
				if ((mS_.unlock[roomType] == flag) && (beschwerdeSicherheit > 0) && mapScript_.buildLastDayObjects[roomType] <= 0 && !CheckDoppelt(14))
				{
					return 14;
				}
			}
			if (UnityEngine.Random.Range(0, 100) <= 1)
			{
				roomType = 21;
				if ((mS_.unlock[roomType] == flag) && (beschwerdeRestaurant > 0) && mapScript_.buildLastDayObjects[roomType] <= 0 && !CheckDoppelt(15))
				{
					return 15;
				}
			}
			if (UnityEngine.Random.Range(0, 100) <= 1)
			{
				roomType = 22;
				if ((mS_.unlock[roomType] == flag) && (beschwerdeRestaurant > 0) && mapScript_.buildLastDayObjects[roomType] <= 0 && !CheckDoppelt(16))
				{
					return 16;
				}
			}
			if (UnityEngine.Random.Range(0, 100) <= 1)
			{
				roomType = 23;
				if ((mS_.unlock[roomType] == flag) && mapScript_.buildLastDayObjects[roomType] <= 0 && !CheckDoppelt(17))
				{
					return 17;
				}
			}
			if (UnityEngine.Random.Range(0, 100) <= 1)
			{
				roomType = 24;
				if ((mS_.unlock[roomType] == flag) && (beschwerdeRestaurant > 0) && mapScript_.buildLastDayObjects[roomType] <= 0 && !CheckDoppelt(18))
				{
					return 18;
				}
			}
			if (UnityEngine.Random.Range(0, 100) <= 1)
			{
				roomType = 25;
				if ((mS_.unlock[roomType] == flag) && (beschwerdeRestaurant > 0) && mapScript_.buildLastDayObjects[roomType] <= 0 && !CheckDoppelt(19))
				{
					return 19;
				}
			}
			if (UnityEngine.Random.Range(0, 100) <= 1)
			{
				roomType = 26;
				if ((mS_.unlock[roomType] == flag) && (beschwerdeRestaurant > 0) && mapScript_.buildLastDayObjects[roomType] <= 0 && !CheckDoppelt(20))
				{
					return 20;
				}
			}
			if (UnityEngine.Random.Range(0, 100) <= 1)
			{
				roomType = 27;
				if ((mS_.unlock[roomType] == flag) && (beschwerdeRestaurant > 0) && mapScript_.buildLastDayObjects[roomType] <= 0 && !CheckDoppelt(21))
				{
					return 21;
				}
			}
			if (UnityEngine.Random.Range(0, 100) <= 1)
			{
				roomType = 28;
				if ((mS_.unlock[roomType] == flag) && mapScript_.maxObjects[roomType] > 0 && mapScript_.buildLastDayObjects[roomType] <= 0 && !CheckDoppelt(22))
				{
					return 22;
				}
			}
			if (UnityEngine.Random.Range(0, 100) <= beschwerdeWc)
			{
				roomType = 29;
				if ((mS_.unlock[roomType] == flag) && (beschwerdeWc > 0) && mapScript_.buildLastDayObjects[roomType] <= 0 && !CheckDoppelt(23))
				{
					return 23;
				}
			}
			// The roll is weighted by beschwerdeSchmutz, but the task is offered only above 15
			// complaints. ID 45 further down uses the same total with a threshold of just above 0.
			if (UnityEngine.Random.Range(0, 100) <= beschwerdeSchmutz)
			{
				roomType = 30;
				if ((mS_.unlock[roomType] == flag) && (beschwerdeSchmutz > 15) && mapScript_.buildLastDayObjects[roomType] <= 0 && !CheckDoppelt(24))
				{
					return 24;
				}
			}
			if (UnityEngine.Random.Range(0, 100) <= 1)
			{
				roomType = 31;
				if ((mS_.unlock[roomType] == flag) && mapScript_.maxObjects[roomType] > 0 && mapScript_.buildLastDayObjects[roomType] <= 0 && !CheckDoppelt(25))
				{
					return 25;
				}
			}
			if (UnityEngine.Random.Range(0, 100) <= beschwerdeMedical)
			{
				roomType = 32;
				if ((mS_.unlock[roomType] == flag) && (beschwerdeMedical > 0) && mapScript_.buildLastDayObjects[roomType] <= 0 && !CheckDoppelt(26))
				{
					return 26;
				}
			}
			if (UnityEngine.Random.Range(0, 100) <= 1)
			{
				roomType = 33;
				if ((mS_.unlock[roomType] == flag) && mapScript_.maxObjects[roomType] > 0 && mapScript_.buildLastDayObjects[roomType] <= 0 && !CheckDoppelt(27))
				{
					return 27;
				}
			}
			// The remaining blocks take room-type numbers out of numeric order, while the returned
			// IDs keep counting upward from 28.
			if (UnityEngine.Random.Range(0, 100) <= 1)
			{
				roomType = 46;
				if ((mS_.unlock[roomType] == flag) && mapScript_.buildLastDayObjects[roomType] <= 0 && !CheckDoppelt(28))
				{
					return 28;
				}
			}
			if (UnityEngine.Random.Range(0, 100) <= 1)
			{
				roomType = 61;
				if ((mS_.unlock[roomType] == flag) && mapScript_.buildLastDayObjects[roomType] <= 0 && !CheckDoppelt(29))
				{
					return 29;
				}
			}
			if (UnityEngine.Random.Range(0, 100) <= 1)
			{
				roomType = 62;
				if ((mS_.unlock[roomType] == flag) && mapScript_.buildLastDayObjects[roomType] <= 0 && !CheckDoppelt(30))
				{
					return 30;
				}
			}
			if (UnityEngine.Random.Range(0, 100) <= 1)
			{
				roomType = 63;
				if ((mS_.unlock[roomType] == flag) && mapScript_.buildLastDayObjects[roomType] <= 0 && !CheckDoppelt(31))
				{
					return 31;
				}
			}
			if (UnityEngine.Random.Range(0, 100) <= 1)
			{
				roomType = 64;
				if ((mS_.unlock[roomType] == flag) && mapScript_.buildLastDayObjects[roomType] <= 0 && !CheckDoppelt(32))
				{
					return 32;
				}
			}
			if (UnityEngine.Random.Range(0, 100) <= 1)
			{
				roomType = 65;
				if ((mS_.unlock[roomType] == flag) && mapScript_.buildLastDayObjects[roomType] <= 0 && !CheckDoppelt(33))
				{
					return 33;
				}
			}
			if (UnityEngine.Random.Range(0, 100) <= 1)
			{
				roomType = 66;
				if ((mS_.unlock[roomType] == flag) && mapScript_.buildLastDayObjects[roomType] <= 0 && !CheckDoppelt(34))
				{
					return 34;
				}
			}
			// Weighted by the bunker complaint count; the same pattern applies to the bank,
			// Konferenzraum, Lagerraum and Serverraum blocks below.
			if (UnityEngine.Random.Range(0, 100) <= beschwerdeBunker)
			{
				roomType = 55;
				if ((mS_.unlock[roomType] == flag) && (beschwerdeBunker > 0) && mapScript_.buildLastDayObjects[roomType] <= 0 && !CheckDoppelt(35))
				{
					return 35;
				}
			}
			if (UnityEngine.Random.Range(0, 100) <= beschwerdeBank)
			{
				roomType = 56;
				if ((mS_.unlock[roomType] == flag) && (beschwerdeBank > 0) && mapScript_.buildLastDayObjects[roomType] <= 0 && !CheckDoppelt(36))
				{
					return 36;
				}
			}
			if (UnityEngine.Random.Range(0, 100) <= 1)
			{
				roomType = 57;
				if ((mS_.unlock[roomType] == flag) && mapScript_.maxObjects[roomType] > 0 && mapScript_.buildLastDayObjects[roomType] <= 0 && !CheckDoppelt(37))
				{
					return 37;
				}
			}
			if (UnityEngine.Random.Range(0, 100) <= 1)
			{
				roomType = 58;
				if ((mS_.unlock[roomType] == flag) && mapScript_.maxObjects[roomType] > 0 && mapScript_.buildLastDayObjects[roomType] <= 0 && !CheckDoppelt(38))
				{
					return 38;
				}
			}
			if (UnityEngine.Random.Range(0, 100) <= beschwerdeKonferenzraum)
			{
				roomType = 59;
				if ((mS_.unlock[roomType] == flag) && (beschwerdeKonferenzraum > 0) && mapScript_.buildLastDayObjects[roomType] <= 0 && !CheckDoppelt(39))
				{
					return 39;
				}
			}
			if (UnityEngine.Random.Range(0, 100) <= 1)
			{
				roomType = 60;
				if ((mS_.unlock[roomType] == flag) && mapScript_.maxObjects[roomType] > 0 && mapScript_.buildLastDayObjects[roomType] <= 0 && !CheckDoppelt(40))
				{
					return 40;
				}
			}
			// Offered only when more than 15 objects lack HasLoeschanlage, with a flat 2% roll; ID
			// 42 below applies the same threshold to HasInstandhaltung.
			if (UnityEngine.Random.Range(0, 100) <= 1)
			{
				roomType = 53;
				if ((mS_.unlock[roomType] == flag) && (noLoeschanlage > 15) && mapScript_.buildLastDayObjects[roomType] <= 0 && !CheckDoppelt(41))
				{
					return 41;
				}
			}
			if (UnityEngine.Random.Range(0, 100) <= 1)
			{
				roomType = 54;
				if ((mS_.unlock[roomType] == flag) && (noInstandhaltung > 15) && mapScript_.buildLastDayObjects[roomType] <= 0 && !CheckDoppelt(42))
				{
					return 42;
				}
			}
			if (UnityEngine.Random.Range(0, 100) <= beschwerdeLagerraum)
			{
				roomType = 72;
				if ((mS_.unlock[roomType] == flag) && (beschwerdeLagerraum > 0) && mapScript_.buildLastDayObjects[roomType] <= 0 && !CheckDoppelt(43))
				{
					return 43;
				}
			}
			if (UnityEngine.Random.Range(0, 100) <= beschwerdeServerraum)
			{
				roomType = 73;
				if ((mS_.unlock[roomType] == flag) && (beschwerdeServerraum > 0) && mapScript_.buildLastDayObjects[roomType] <= 0 && !CheckDoppelt(44))
				{
					return 44;
				}
			}
			if (UnityEngine.Random.Range(0, 100) <= beschwerdeSchmutz)
			{
				roomType = 51;
				if ((mS_.unlock[roomType] == flag) && (beschwerdeSchmutz > 0) && mapScript_.buildLastDayObjects[roomType] <= 0 && !CheckDoppelt(45))
				{
					return 45;
				}
			}
			// Weighted by the number of objects without HasRezeption, and offered only when that
			// number exceeds 10. For example, with 12 such objects the roll passes for 0 to 12, a
			// 13% chance.
			if (UnityEngine.Random.Range(0, 100) <= noRezeption)
			{
				roomType = 112;
				if ((mS_.unlock[roomType] == flag) && (noRezeption > 10) && mapScript_.buildLastDayObjects[roomType] <= 0 && !CheckDoppelt(46))
				{
					return 46;
				}
			}
			// Offered when mS_.strom minus mS_.verbrauchStrom is below 10, with a 6% roll. ID 50
			// below uses the same test for another room type; IDs 49 and 52 test multimedia the
			// same way, and ID 48 tests wasser.
			if (UnityEngine.Random.Range(0, 100) <= 5)
			{
				roomType = 76;
				if ((mS_.unlock[roomType] == flag) && (mS_.strom - mS_.verbrauchStrom < 10) && mapScript_.buildLastDayObjects[roomType] <= 0 && !CheckDoppelt(47))
				{
					return 47;
				}
			}
			if (UnityEngine.Random.Range(0, 100) <= 5)
			{
				roomType = 77;
				if ((mS_.unlock[roomType] == flag) && (mS_.wasser - mS_.verbrauchWasser < 10) && mapScript_.buildLastDayObjects[roomType] <= 0 && !CheckDoppelt(48))
				{
					return 48;
				}
			}
			if (UnityEngine.Random.Range(0, 100) <= 5)
			{
				roomType = 78;
				if ((mS_.unlock[roomType] == flag) && (mS_.multimedia - mS_.verbrauchMultimedia < 10) && mapScript_.buildLastDayObjects[roomType] <= 0 && !CheckDoppelt(49))
				{
					return 49;
				}
			}
			if (UnityEngine.Random.Range(0, 100) <= 5)
			{
				roomType = 131;
				if ((mS_.unlock[roomType] == flag) && (mS_.strom - mS_.verbrauchStrom < 10) && mapScript_.buildLastDayObjects[roomType] <= 0 && !CheckDoppelt(50))
				{
					return 50;
				}
			}
			if (UnityEngine.Random.Range(0, 100) <= 1)
			{
				roomType = 129;
				if ((mS_.unlock[roomType] == flag) && mapScript_.maxObjects[roomType] > 0 && mapScript_.buildLastDayObjects[roomType] <= 0 && !CheckDoppelt(51))
				{
					return 51;
				}
			}
			if (UnityEngine.Random.Range(0, 100) <= 5)
			{
				roomType = 132;
				if ((mS_.unlock[roomType] == flag) && (mS_.multimedia - mS_.verbrauchMultimedia < 10) && mapScript_.buildLastDayObjects[roomType] <= 0 && !CheckDoppelt(52))
				{
					return 52;
				}
			}
			if (UnityEngine.Random.Range(0, 100) <= 1)
			{
				roomType = 133;
				if ((mS_.unlock[roomType] == flag) && mapScript_.maxObjects[roomType] > 0 && mapScript_.buildLastDayObjects[roomType] <= 0 && !CheckDoppelt(53))
				{
					return 53;
				}
			}
			if (UnityEngine.Random.Range(0, 100) <= 1)
			{
				roomType = 136;
				if ((mS_.unlock[roomType] == flag) && mapScript_.maxObjects[roomType] > 0 && mapScript_.buildLastDayObjects[roomType] <= 0 && !CheckDoppelt(54))
				{
					return 54;
				}
			}
			if (UnityEngine.Random.Range(0, 100) <= 1)
			{
				roomType = 137;
				if ((mS_.unlock[roomType] == flag) && mapScript_.maxObjects[roomType] > 0 && mapScript_.buildLastDayObjects[roomType] <= 0 && !CheckDoppelt(55))
				{
					return 55;
				}
			}
			if (UnityEngine.Random.Range(0, 100) <= 1)
			{
				roomType = 138;
				if ((mS_.unlock[roomType] == flag) && mapScript_.maxObjects[roomType] > 0 && mapScript_.buildLastDayObjects[roomType] <= 0 && !CheckDoppelt(56))
				{
					return 56;
				}
			}
			if (UnityEngine.Random.Range(0, 100) <= 1)
			{
				roomType = 139;
				if ((mS_.unlock[roomType] == flag) && mapScript_.maxObjects[roomType] > 0 && mapScript_.buildLastDayObjects[roomType] <= 0 && !CheckDoppelt(57))
				{
					return 57;
				}
			}
			// This is the last candidate. If nothing qualifies on a pass, the loop starts over
			// with fresh rolls.
			if (UnityEngine.Random.Range(0, 100) <= 1)
			{
				roomType = 140;
				if ((mS_.unlock[roomType] == flag) && mapScript_.maxObjects[roomType] > 0 && mapScript_.buildLastDayObjects[roomType] <= 0 && !CheckDoppelt(58))
				{
					return 58;
				}
			}
		}
	}

	/// <summary>
	/// Single dispatcher for all per-task rules, switched on auftragID[slot]. getDescription
	/// returns the task text; setRandom rolls auftragSoll, zeroes auftragIst and sets auftragXP;
	/// check calls Add when the matching event field is set. With all three flags false it returns
	/// the task's unlock index boxed as an int. With getDescription set, the method returns before
	/// looking at the other flags.
	/// </summary>
	public virtual object Auftrag(int slot, bool getDescription, bool setRandom, bool check)
	{
		bool flag = true;
		// Every XP reward is multiplied by 15. For example, a target of 4 at 10 XP per unit gives
		// 4 * 10 * 15 = 600.
		int xpFactor = 15;
		switch (auftragID[slot])
		{
		// Build task for room type 3: the target is 1 to 9 buildings (Range excludes 10) and the
		// XP is target * 150. Rolling 4 gives 600 XP, which GetAuftragMoney turns into 3400 money.
		case 0:
			if (getDescription == flag)
			{
				return GetText(slot, tS_.text[264], mS_.RoomName(3, true));
			}
			if (setRandom == flag)
			{
				auftragSoll[slot] = UnityEngine.Random.Range(1, 10);
				auftragIst[slot] = 0;
				auftragXP[slot] = auftragSoll[slot] * 10 * xpFactor;
			}
			// Only AuftragBuild(3) advances this task, because the other event methods leave
			// auftrag_build at -1.
			if (check == flag && auftrag_build == 3)
			{
				Add(slot, 1);
			}
			// Query mode returns the room-type number, which GetRandomAuftrag uses as an index
			// into mS_.unlock.
			if (!getDescription && !setRandom && !check)
			{
				return 3;
			}
			return null;
		// Has the same structure as case 0 and differs only in room number (4), target range (1 to
		// 6) and XP per unit (15). Every build case up to ID 58 follows this pattern.
		case 1:
			if (getDescription == flag)
			{
				return GetText(slot, tS_.text[264], mS_.RoomName(4, true));
			}
			if (setRandom == flag)
			{
				auftragSoll[slot] = UnityEngine.Random.Range(1, 7);
				auftragIst[slot] = 0;
				auftragXP[slot] = auftragSoll[slot] * 15 * xpFactor;
			}
			if (check == flag && auftrag_build == 4)
			{
				Add(slot, 1);
			}
			if (!getDescription && !setRandom && !check)
			{
				return 4;
			}
			return null;
		case 2:
			if (getDescription == flag)
			{
				return GetText(slot, tS_.text[264], mS_.RoomName(8, true));
			}
			if (setRandom == flag)
			{
				auftragSoll[slot] = UnityEngine.Random.Range(1, 10);
				auftragIst[slot] = 0;
				auftragXP[slot] = auftragSoll[slot] * 10 * xpFactor;
			}
			if (check == flag && auftrag_build == 8)
			{
				Add(slot, 1);
			}
			if (!getDescription && !setRandom && !check)
			{
				return 8;
			}
			return null;
		case 3:
			if (getDescription == flag)
			{
				return GetText(slot, tS_.text[264], mS_.RoomName(9, true));
			}
			if (setRandom == flag)
			{
				auftragSoll[slot] = UnityEngine.Random.Range(1, 6);
				auftragIst[slot] = 0;
				auftragXP[slot] = auftragSoll[slot] * 15 * xpFactor;
			}
			if (check == flag && auftrag_build == 9)
			{
				Add(slot, 1);
			}
			if (!getDescription && !setRandom && !check)
			{
				return 9;
			}
			return null;
		case 4:
			if (getDescription == flag)
			{
				return GetText(slot, tS_.text[264], mS_.RoomName(10, true));
			}
			if (setRandom == flag)
			{
				auftragSoll[slot] = UnityEngine.Random.Range(1, 4);
				auftragIst[slot] = 0;
				auftragXP[slot] = auftragSoll[slot] * 20 * xpFactor;
			}
			if (check == flag && auftrag_build == 10)
			{
				Add(slot, 1);
			}
			if (!getDescription && !setRandom && !check)
			{
				return 10;
			}
			return null;
		case 5:
			if (getDescription == flag)
			{
				return GetText(slot, tS_.text[264], mS_.RoomName(11, true));
			}
			if (setRandom == flag)
			{
				auftragSoll[slot] = UnityEngine.Random.Range(1, 6);
				auftragIst[slot] = 0;
				auftragXP[slot] = auftragSoll[slot] * 10 * xpFactor;
			}
			if (check == flag && auftrag_build == 11)
			{
				Add(slot, 1);
			}
			if (!getDescription && !setRandom && !check)
			{
				return 11;
			}
			return null;
		// The target here is fixed at 1, so the whole reward comes from the per-unit XP: 100 * 15
		// = 1500.
		case 6:
			if (getDescription == flag)
			{
				return GetText(slot, tS_.text[264], mS_.RoomName(12, true));
			}
			if (setRandom == flag)
			{
				auftragSoll[slot] = 1;
				auftragIst[slot] = 0;
				auftragXP[slot] = auftragSoll[slot] * 100 * xpFactor;
			}
			if (check == flag && auftrag_build == 12)
			{
				Add(slot, 1);
			}
			if (!getDescription && !setRandom && !check)
			{
				return 12;
			}
			return null;
		case 7:
			if (getDescription == flag)
			{
				return GetText(slot, tS_.text[264], mS_.RoomName(13, true));
			}
			if (setRandom == flag)
			{
				auftragSoll[slot] = 1;
				auftragIst[slot] = 0;
				auftragXP[slot] = auftragSoll[slot] * 50 * xpFactor;
			}
			if (check == flag && auftrag_build == 13)
			{
				Add(slot, 1);
			}
			if (!getDescription && !setRandom && !check)
			{
				return 13;
			}
			return null;
		case 8:
			if (getDescription == flag)
			{
				return GetText(slot, tS_.text[264], mS_.RoomName(14, true));
			}
			if (setRandom == flag)
			{
				auftragSoll[slot] = 1;
				auftragIst[slot] = 0;
				auftragXP[slot] = auftragSoll[slot] * 50 * xpFactor;
			}
			if (check == flag && auftrag_build == 14)
			{
				Add(slot, 1);
			}
			if (!getDescription && !setRandom && !check)
			{
				return 14;
			}
			return null;
		case 9:
			if (getDescription == flag)
			{
				return GetText(slot, tS_.text[264], mS_.RoomName(15, true));
			}
			if (setRandom == flag)
			{
				auftragSoll[slot] = 1;
				auftragIst[slot] = 0;
				auftragXP[slot] = auftragSoll[slot] * 100 * xpFactor;
			}
			if (check == flag && auftrag_build == 15)
			{
				Add(slot, 1);
			}
			if (!getDescription && !setRandom && !check)
			{
				return 15;
			}
			return null;
		case 10:
			if (getDescription == flag)
			{
				return GetText(slot, tS_.text[264], mS_.RoomName(16, true));
			}
			if (setRandom == flag)
			{
				auftragSoll[slot] = 1;
				auftragIst[slot] = 0;
				auftragXP[slot] = auftragSoll[slot] * 50 * xpFactor;
			}
			if (check == flag && auftrag_build == 16)
			{
				Add(slot, 1);
			}
			if (!getDescription && !setRandom && !check)
			{
				return 16;
			}
			return null;
		case 11:
			if (getDescription == flag)
			{
				return GetText(slot, tS_.text[264], mS_.RoomName(17, true));
			}
			if (setRandom == flag)
			{
				auftragSoll[slot] = UnityEngine.Random.Range(1, 10);
				auftragIst[slot] = 0;
				auftragXP[slot] = auftragSoll[slot] * 10 * xpFactor;
			}
			if (check == flag && auftrag_build == 17)
			{
				Add(slot, 1);
			}
			if (!getDescription && !setRandom && !check)
			{
				return 17;
			}
			return null;
		case 12:
			if (getDescription == flag)
			{
				return GetText(slot, tS_.text[264], mS_.RoomName(18, true));
			}
			if (setRandom == flag)
			{
				auftragSoll[slot] = UnityEngine.Random.Range(1, 6);
				auftragIst[slot] = 0;
				auftragXP[slot] = auftragSoll[slot] * 20 * xpFactor;
			}
			if (check == flag && auftrag_build == 18)
			{
				Add(slot, 1);
			}
			if (!getDescription && !setRandom && !check)
			{
				return 18;
			}
			return null;
		case 13:
			if (getDescription == flag)
			{
				return GetText(slot, tS_.text[264], mS_.RoomName(19, true));
			}
			if (setRandom == flag)
			{
				auftragSoll[slot] = 1;
				auftragIst[slot] = 0;
				auftragXP[slot] = auftragSoll[slot] * 100 * xpFactor;
			}
			if (check == flag && auftrag_build == 19)
			{
				Add(slot, 1);
			}
			if (!getDescription && !setRandom && !check)
			{
				return 19;
			}
			return null;
		case 14:
			if (getDescription == flag)
			{
				return GetText(slot, tS_.text[264], mS_.RoomName(20, true));
			}
			if (setRandom == flag)
			{
				auftragSoll[slot] = 1;
				auftragIst[slot] = 0;
				auftragXP[slot] = auftragSoll[slot] * 100 * xpFactor;
			}
			if (check == flag && auftrag_build == 20)
			{
				Add(slot, 1);
			}
			if (!getDescription && !setRandom && !check)
			{
				return 20;
			}
			return null;
		case 15:
			if (getDescription == flag)
			{
				return GetText(slot, tS_.text[264], mS_.RoomName(21, true));
			}
			if (setRandom == flag)
			{
				auftragSoll[slot] = 1;
				auftragIst[slot] = 0;
				auftragXP[slot] = auftragSoll[slot] * 50 * xpFactor;
			}
			if (check == flag && auftrag_build == 21)
			{
				Add(slot, 1);
			}
			if (!getDescription && !setRandom && !check)
			{
				return 21;
			}
			return null;
		case 16:
			if (getDescription == flag)
			{
				return GetText(slot, tS_.text[264], mS_.RoomName(22, true));
			}
			if (setRandom == flag)
			{
				auftragSoll[slot] = 1;
				auftragIst[slot] = 0;
				auftragXP[slot] = auftragSoll[slot] * 50 * xpFactor;
			}
			if (check == flag && auftrag_build == 22)
			{
				Add(slot, 1);
			}
			if (!getDescription && !setRandom && !check)
			{
				return 22;
			}
			return null;
		case 17:
			if (getDescription == flag)
			{
				return GetText(slot, tS_.text[264], mS_.RoomName(23, true));
			}
			if (setRandom == flag)
			{
				auftragSoll[slot] = UnityEngine.Random.Range(1, 4);
				auftragIst[slot] = 0;
				auftragXP[slot] = auftragSoll[slot] * 20 * xpFactor;
			}
			if (check == flag && auftrag_build == 23)
			{
				Add(slot, 1);
			}
			if (!getDescription && !setRandom && !check)
			{
				return 23;
			}
			return null;
		case 18:
			if (getDescription == flag)
			{
				return GetText(slot, tS_.text[264], mS_.RoomName(24, true));
			}
			if (setRandom == flag)
			{
				auftragSoll[slot] = 1;
				auftragIst[slot] = 0;
				auftragXP[slot] = auftragSoll[slot] * 50 * xpFactor;
			}
			if (check == flag && auftrag_build == 24)
			{
				Add(slot, 1);
			}
			if (!getDescription && !setRandom && !check)
			{
				return 24;
			}
			return null;
		case 19:
			if (getDescription == flag)
			{
				return GetText(slot, tS_.text[264], mS_.RoomName(25, true));
			}
			if (setRandom == flag)
			{
				auftragSoll[slot] = 1;
				auftragIst[slot] = 0;
				auftragXP[slot] = auftragSoll[slot] * 75 * xpFactor;
			}
			if (check == flag && auftrag_build == 25)
			{
				Add(slot, 1);
			}
			if (!getDescription && !setRandom && !check)
			{
				return 25;
			}
			return null;
		case 20:
			if (getDescription == flag)
			{
				return GetText(slot, tS_.text[264], mS_.RoomName(26, true));
			}
			if (setRandom == flag)
			{
				auftragSoll[slot] = 1;
				auftragIst[slot] = 0;
				auftragXP[slot] = auftragSoll[slot] * 50 * xpFactor;
			}
			if (check == flag && auftrag_build == 26)
			{
				Add(slot, 1);
			}
			if (!getDescription && !setRandom && !check)
			{
				return 26;
			}
			return null;
		case 21:
			if (getDescription == flag)
			{
				return GetText(slot, tS_.text[264], mS_.RoomName(27, true));
			}
			if (setRandom == flag)
			{
				auftragSoll[slot] = 1;
				auftragIst[slot] = 0;
				auftragXP[slot] = auftragSoll[slot] * 50 * xpFactor;
			}
			if (check == flag && auftrag_build == 27)
			{
				Add(slot, 1);
			}
			if (!getDescription && !setRandom && !check)
			{
				return 27;
			}
			return null;
		case 22:
			if (getDescription == flag)
			{
				return GetText(slot, tS_.text[264], mS_.RoomName(28, true));
			}
			if (setRandom == flag)
			{
				auftragSoll[slot] = 1;
				auftragIst[slot] = 0;
				auftragXP[slot] = auftragSoll[slot] * 100 * xpFactor;
			}
			if (check == flag && auftrag_build == 28)
			{
				Add(slot, 1);
			}
			if (!getDescription && !setRandom && !check)
			{
				return 28;
			}
			return null;
		case 23:
			if (getDescription == flag)
			{
				return GetText(slot, tS_.text[264], mS_.RoomName(29, true));
			}
			if (setRandom == flag)
			{
				auftragSoll[slot] = 1;
				auftragIst[slot] = 0;
				auftragXP[slot] = auftragSoll[slot] * 50 * xpFactor;
			}
			if (check == flag && auftrag_build == 29)
			{
				Add(slot, 1);
			}
			if (!getDescription && !setRandom && !check)
			{
				return 29;
			}
			return null;
		case 24:
			if (getDescription == flag)
			{
				return GetText(slot, tS_.text[264], mS_.RoomName(30, true));
			}
			if (setRandom == flag)
			{
				auftragSoll[slot] = 1;
				auftragIst[slot] = 0;
				auftragXP[slot] = auftragSoll[slot] * 50 * xpFactor;
			}
			if (check == flag && auftrag_build == 30)
			{
				Add(slot, 1);
			}
			if (!getDescription && !setRandom && !check)
			{
				return 30;
			}
			return null;
		case 25:
			if (getDescription == flag)
			{
				return GetText(slot, tS_.text[264], mS_.RoomName(31, true));
			}
			if (setRandom == flag)
			{
				auftragSoll[slot] = 1;
				auftragIst[slot] = 0;
				auftragXP[slot] = auftragSoll[slot] * 100 * xpFactor;
			}
			if (check == flag && auftrag_build == 31)
			{
				Add(slot, 1);
			}
			if (!getDescription && !setRandom && !check)
			{
				return 31;
			}
			return null;
		case 26:
			if (getDescription == flag)
			{
				return GetText(slot, tS_.text[264], mS_.RoomName(32, true));
			}
			if (setRandom == flag)
			{
				auftragSoll[slot] = 1;
				auftragIst[slot] = 0;
				auftragXP[slot] = auftragSoll[slot] * 100 * xpFactor;
			}
			if (check == flag && auftrag_build == 32)
			{
				Add(slot, 1);
			}
			if (!getDescription && !setRandom && !check)
			{
				return 32;
			}
			return null;
		case 27:
			if (getDescription == flag)
			{
				return GetText(slot, tS_.text[264], mS_.RoomName(33, true));
			}
			if (setRandom == flag)
			{
				auftragSoll[slot] = 1;
				auftragIst[slot] = 0;
				auftragXP[slot] = auftragSoll[slot] * 75 * xpFactor;
			}
			if (check == flag && auftrag_build == 33)
			{
				Add(slot, 1);
			}
			if (!getDescription && !setRandom && !check)
			{
				return 33;
			}
			return null;
		// Room type 46 breaks the numeric run. The number in RoomName, in the auftrag_build test
		// and in the return must still match the roomType paired with ID 28 in GetNewAuftrag.
		case 28:
			if (getDescription == flag)
			{
				return GetText(slot, tS_.text[264], mS_.RoomName(46, true));
			}
			if (setRandom == flag)
			{
				auftragSoll[slot] = UnityEngine.Random.Range(1, 4);
				auftragIst[slot] = 0;
				auftragXP[slot] = auftragSoll[slot] * 20 * xpFactor;
			}
			if (check == flag && auftrag_build == 46)
			{
				Add(slot, 1);
			}
			if (!getDescription && !setRandom && !check)
			{
				return 46;
			}
			return null;
		case 29:
			if (getDescription == flag)
			{
				return GetText(slot, tS_.text[264], mS_.RoomName(61, true));
			}
			if (setRandom == flag)
			{
				auftragSoll[slot] = UnityEngine.Random.Range(1, 8);
				auftragIst[slot] = 0;
				auftragXP[slot] = auftragSoll[slot] * 20 * xpFactor;
			}
			if (check == flag && auftrag_build == 61)
			{
				Add(slot, 1);
			}
			if (!getDescription && !setRandom && !check)
			{
				return 61;
			}
			return null;
		case 30:
			if (getDescription == flag)
			{
				return GetText(slot, tS_.text[264], mS_.RoomName(62, true));
			}
			if (setRandom == flag)
			{
				auftragSoll[slot] = UnityEngine.Random.Range(1, 6);
				auftragIst[slot] = 0;
				auftragXP[slot] = auftragSoll[slot] * 40 * xpFactor;
			}
			if (check == flag && auftrag_build == 62)
			{
				Add(slot, 1);
			}
			if (!getDescription && !setRandom && !check)
			{
				return 62;
			}
			return null;
		case 31:
			if (getDescription == flag)
			{
				return GetText(slot, tS_.text[264], mS_.RoomName(63, true));
			}
			if (setRandom == flag)
			{
				auftragSoll[slot] = UnityEngine.Random.Range(1, 4);
				auftragIst[slot] = 0;
				auftragXP[slot] = auftragSoll[slot] * 60 * xpFactor;
			}
			if (check == flag && auftrag_build == 63)
			{
				Add(slot, 1);
			}
			if (!getDescription && !setRandom && !check)
			{
				return 63;
			}
			return null;
		case 32:
			if (getDescription == flag)
			{
				return GetText(slot, tS_.text[264], mS_.RoomName(64, true));
			}
			if (setRandom == flag)
			{
				auftragSoll[slot] = UnityEngine.Random.Range(1, 8);
				auftragIst[slot] = 0;
				auftragXP[slot] = auftragSoll[slot] * 20 * xpFactor;
			}
			if (check == flag && auftrag_build == 64)
			{
				Add(slot, 1);
			}
			if (!getDescription && !setRandom && !check)
			{
				return 64;
			}
			return null;
		case 33:
			if (getDescription == flag)
			{
				return GetText(slot, tS_.text[264], mS_.RoomName(65, true));
			}
			if (setRandom == flag)
			{
				auftragSoll[slot] = UnityEngine.Random.Range(1, 6);
				auftragIst[slot] = 0;
				auftragXP[slot] = auftragSoll[slot] * 40 * xpFactor;
			}
			if (check == flag && auftrag_build == 65)
			{
				Add(slot, 1);
			}
			if (!getDescription && !setRandom && !check)
			{
				return 65;
			}
			return null;
		case 34:
			if (getDescription == flag)
			{
				return GetText(slot, tS_.text[264], mS_.RoomName(66, true));
			}
			if (setRandom == flag)
			{
				auftragSoll[slot] = UnityEngine.Random.Range(1, 4);
				auftragIst[slot] = 0;
				auftragXP[slot] = auftragSoll[slot] * 60 * xpFactor;
			}
			if (check == flag && auftrag_build == 66)
			{
				Add(slot, 1);
			}
			if (!getDescription && !setRandom && !check)
			{
				return 66;
			}
			return null;
		case 35:
			if (getDescription == flag)
			{
				return GetText(slot, tS_.text[264], mS_.RoomName(55, true));
			}
			if (setRandom == flag)
			{
				auftragSoll[slot] = 1;
				auftragIst[slot] = 0;
				auftragXP[slot] = auftragSoll[slot] * 50 * xpFactor;
			}
			if (check == flag && auftrag_build == 55)
			{
				Add(slot, 1);
			}
			if (!getDescription && !setRandom && !check)
			{
				return 55;
			}
			return null;
		case 36:
			if (getDescription == flag)
			{
				return GetText(slot, tS_.text[264], mS_.RoomName(56, true));
			}
			if (setRandom == flag)
			{
				auftragSoll[slot] = 1;
				auftragIst[slot] = 0;
				auftragXP[slot] = auftragSoll[slot] * 100 * xpFactor;
			}
			if (check == flag && auftrag_build == 56)
			{
				Add(slot, 1);
			}
			if (!getDescription && !setRandom && !check)
			{
				return 56;
			}
			return null;
		case 37:
			if (getDescription == flag)
			{
				return GetText(slot, tS_.text[264], mS_.RoomName(57, true));
			}
			if (setRandom == flag)
			{
				auftragSoll[slot] = 1;
				auftragIst[slot] = 0;
				auftragXP[slot] = auftragSoll[slot] * 75 * xpFactor;
			}
			if (check == flag && auftrag_build == 57)
			{
				Add(slot, 1);
			}
			if (!getDescription && !setRandom && !check)
			{
				return 57;
			}
			return null;
		case 38:
			if (getDescription == flag)
			{
				return GetText(slot, tS_.text[264], mS_.RoomName(58, true));
			}
			if (setRandom == flag)
			{
				auftragSoll[slot] = 1;
				auftragIst[slot] = 0;
				auftragXP[slot] = auftragSoll[slot] * 100 * xpFactor;
			}
			if (check == flag && auftrag_build == 58)
			{
				Add(slot, 1);
			}
			if (!getDescription && !setRandom && !check)
			{
				return 58;
			}
			return null;
		case 39:
			if (getDescription == flag)
			{
				return GetText(slot, tS_.text[264], mS_.RoomName(59, true));
			}
			if (setRandom == flag)
			{
				auftragSoll[slot] = 1;
				auftragIst[slot] = 0;
				auftragXP[slot] = auftragSoll[slot] * 75 * xpFactor;
			}
			if (check == flag && auftrag_build == 59)
			{
				Add(slot, 1);
			}
			if (!getDescription && !setRandom && !check)
			{
				return 59;
			}
			return null;
		case 40:
			if (getDescription == flag)
			{
				return GetText(slot, tS_.text[264], mS_.RoomName(60, true));
			}
			if (setRandom == flag)
			{
				auftragSoll[slot] = 1;
				auftragIst[slot] = 0;
				auftragXP[slot] = auftragSoll[slot] * 50 * xpFactor;
			}
			if (check == flag && auftrag_build == 60)
			{
				Add(slot, 1);
			}
			if (!getDescription && !setRandom && !check)
			{
				return 60;
			}
			return null;
		case 41:
			if (getDescription == flag)
			{
				return GetText(slot, tS_.text[264], mS_.RoomName(53, true));
			}
			if (setRandom == flag)
			{
				auftragSoll[slot] = 1;
				auftragIst[slot] = 0;
				auftragXP[slot] = auftragSoll[slot] * 75 * xpFactor;
			}
			if (check == flag && auftrag_build == 53)
			{
				Add(slot, 1);
			}
			if (!getDescription && !setRandom && !check)
			{
				return 53;
			}
			return null;
		case 42:
			if (getDescription == flag)
			{
				return GetText(slot, tS_.text[264], mS_.RoomName(54, true));
			}
			if (setRandom == flag)
			{
				auftragSoll[slot] = 1;
				auftragIst[slot] = 0;
				auftragXP[slot] = auftragSoll[slot] * 50 * xpFactor;
			}
			if (check == flag && auftrag_build == 54)
			{
				Add(slot, 1);
			}
			if (!getDescription && !setRandom && !check)
			{
				return 54;
			}
			return null;
		case 43:
			if (getDescription == flag)
			{
				return GetText(slot, tS_.text[264], mS_.RoomName(72, true));
			}
			if (setRandom == flag)
			{
				auftragSoll[slot] = 1;
				auftragIst[slot] = 0;
				auftragXP[slot] = auftragSoll[slot] * 50 * xpFactor;
			}
			if (check == flag && auftrag_build == 72)
			{
				Add(slot, 1);
			}
			if (!getDescription && !setRandom && !check)
			{
				return 72;
			}
			return null;
		case 44:
			if (getDescription == flag)
			{
				return GetText(slot, tS_.text[264], mS_.RoomName(73, true));
			}
			if (setRandom == flag)
			{
				auftragSoll[slot] = 1;
				auftragIst[slot] = 0;
				auftragXP[slot] = auftragSoll[slot] * 50 * xpFactor;
			}
			if (check == flag && auftrag_build == 73)
			{
				Add(slot, 1);
			}
			if (!getDescription && !setRandom && !check)
			{
				return 73;
			}
			return null;
		case 45:
			if (getDescription == flag)
			{
				return GetText(slot, tS_.text[264], mS_.RoomName(51, true));
			}
			if (setRandom == flag)
			{
				auftragSoll[slot] = 1;
				auftragIst[slot] = 0;
				auftragXP[slot] = auftragSoll[slot] * 25 * xpFactor;
			}
			if (check == flag && auftrag_build == 51)
			{
				Add(slot, 1);
			}
			if (!getDescription && !setRandom && !check)
			{
				return 51;
			}
			return null;
		case 46:
			if (getDescription == flag)
			{
				return GetText(slot, tS_.text[264], mS_.RoomName(112, true));
			}
			if (setRandom == flag)
			{
				auftragSoll[slot] = 1;
				auftragIst[slot] = 0;
				auftragXP[slot] = auftragSoll[slot] * 50 * xpFactor;
			}
			if (check == flag && auftrag_build == 112)
			{
				Add(slot, 1);
			}
			if (!getDescription && !setRandom && !check)
			{
				return 112;
			}
			return null;
		case 47:
			if (getDescription == flag)
			{
				return GetText(slot, tS_.text[264], mS_.RoomName(76, true));
			}
			if (setRandom == flag)
			{
				auftragSoll[slot] = 1;
				auftragIst[slot] = 0;
				auftragXP[slot] = auftragSoll[slot] * 20 * xpFactor;
			}
			if (check == flag && auftrag_build == 76)
			{
				Add(slot, 1);
			}
			if (!getDescription && !setRandom && !check)
			{
				return 76;
			}
			return null;
		case 48:
			if (getDescription == flag)
			{
				return GetText(slot, tS_.text[264], mS_.RoomName(77, true));
			}
			if (setRandom == flag)
			{
				auftragSoll[slot] = 1;
				auftragIst[slot] = 0;
				auftragXP[slot] = auftragSoll[slot] * 20 * xpFactor;
			}
			if (check == flag && auftrag_build == 77)
			{
				Add(slot, 1);
			}
			if (!getDescription && !setRandom && !check)
			{
				return 77;
			}
			return null;
		case 49:
			if (getDescription == flag)
			{
				return GetText(slot, tS_.text[264], mS_.RoomName(78, true));
			}
			if (setRandom == flag)
			{
				auftragSoll[slot] = 1;
				auftragIst[slot] = 0;
				auftragXP[slot] = auftragSoll[slot] * 20 * xpFactor;
			}
			if (check == flag && auftrag_build == 78)
			{
				Add(slot, 1);
			}
			if (!getDescription && !setRandom && !check)
			{
				return 78;
			}
			return null;
		case 50:
			if (getDescription == flag)
			{
				return GetText(slot, tS_.text[264], mS_.RoomName(131, true));
			}
			if (setRandom == flag)
			{
				auftragSoll[slot] = 1;
				auftragIst[slot] = 0;
				auftragXP[slot] = auftragSoll[slot] * 20 * xpFactor;
			}
			if (check == flag && auftrag_build == 131)
			{
				Add(slot, 1);
			}
			if (!getDescription && !setRandom && !check)
			{
				return 131;
			}
			return null;
		case 51:
			if (getDescription == flag)
			{
				return GetText(slot, tS_.text[264], mS_.RoomName(129, true));
			}
			if (setRandom == flag)
			{
				auftragSoll[slot] = 1;
				auftragIst[slot] = 0;
				auftragXP[slot] = auftragSoll[slot] * 100 * xpFactor;
			}
			if (check == flag && auftrag_build == 129)
			{
				Add(slot, 1);
			}
			if (!getDescription && !setRandom && !check)
			{
				return 129;
			}
			return null;
		case 52:
			if (getDescription == flag)
			{
				return GetText(slot, tS_.text[264], mS_.RoomName(132, true));
			}
			if (setRandom == flag)
			{
				auftragSoll[slot] = 1;
				auftragIst[slot] = 0;
				auftragXP[slot] = auftragSoll[slot] * 100 * xpFactor;
			}
			if (check == flag && auftrag_build == 132)
			{
				Add(slot, 1);
			}
			if (!getDescription && !setRandom && !check)
			{
				return 132;
			}
			return null;
		// Has the highest per-unit XP of the build tasks: 200 * 15 = 3000 for the single building.
		case 53:
			if (getDescription == flag)
			{
				return GetText(slot, tS_.text[264], mS_.RoomName(133, true));
			}
			if (setRandom == flag)
			{
				auftragSoll[slot] = 1;
				auftragIst[slot] = 0;
				auftragXP[slot] = auftragSoll[slot] * 200 * xpFactor;
			}
			if (check == flag && auftrag_build == 133)
			{
				Add(slot, 1);
			}
			if (!getDescription && !setRandom && !check)
			{
				return 133;
			}
			return null;
		case 54:
			if (getDescription == flag)
			{
				return GetText(slot, tS_.text[264], mS_.RoomName(136, true));
			}
			if (setRandom == flag)
			{
				auftragSoll[slot] = 1;
				auftragIst[slot] = 0;
				auftragXP[slot] = auftragSoll[slot] * 130 * xpFactor;
			}
			if (check == flag && auftrag_build == 136)
			{
				Add(slot, 1);
			}
			if (!getDescription && !setRandom && !check)
			{
				return 136;
			}
			return null;
		case 55:
			if (getDescription == flag)
			{
				return GetText(slot, tS_.text[264], mS_.RoomName(137, true));
			}
			if (setRandom == flag)
			{
				auftragSoll[slot] = 1;
				auftragIst[slot] = 0;
				auftragXP[slot] = auftragSoll[slot] * 130 * xpFactor;
			}
			if (check == flag && auftrag_build == 137)
			{
				Add(slot, 1);
			}
			if (!getDescription && !setRandom && !check)
			{
				return 137;
			}
			return null;
		case 56:
			if (getDescription == flag)
			{
				return GetText(slot, tS_.text[264], mS_.RoomName(138, true));
			}
			if (setRandom == flag)
			{
				auftragSoll[slot] = 1;
				auftragIst[slot] = 0;
				auftragXP[slot] = auftragSoll[slot] * 130 * xpFactor;
			}
			if (check == flag && auftrag_build == 138)
			{
				Add(slot, 1);
			}
			if (!getDescription && !setRandom && !check)
			{
				return 138;
			}
			return null;
		case 57:
			if (getDescription == flag)
			{
				return GetText(slot, tS_.text[264], mS_.RoomName(139, true));
			}
			if (setRandom == flag)
			{
				auftragSoll[slot] = 1;
				auftragIst[slot] = 0;
				auftragXP[slot] = auftragSoll[slot] * 130 * xpFactor;
			}
			if (check == flag && auftrag_build == 139)
			{
				Add(slot, 1);
			}
			if (!getDescription && !setRandom && !check)
			{
				return 139;
			}
			return null;
		case 58:
			if (getDescription == flag)
			{
				return GetText(slot, tS_.text[264], mS_.RoomName(140, true));
			}
			if (setRandom == flag)
			{
				auftragSoll[slot] = 1;
				auftragIst[slot] = 0;
				auftragXP[slot] = auftragSoll[slot] * 150 * xpFactor;
			}
			if (check == flag && auftrag_build == 140)
			{
				Add(slot, 1);
			}
			if (!getDescription && !setRandom && !check)
			{
				return 140;
			}
			return null;
		// Counter tasks 100 to 108 scale their target with mS_.stars. Their descriptions pass no
		// object name, so GetText leaves any <OBJ> placeholder as it is.
		case 100:
			if (getDescription == flag)
			{
				return GetText(slot, tS_.text[266], string.Empty);
			}
			if (setRandom == flag)
			{
				// For stars 0 to 5, the target is drawn from a range that excludes its upper bound
				// and is then multiplied by 5; for example, 1 star gives 15 to 24 times 5, so 75
				// to 120. A stars value outside 0 to 5 matches no branch and leaves auftragSoll at
				// its previous value.
				int stars = mS_.stars;
				if (stars == 0)
				{
					auftragSoll[slot] = UnityEngine.Random.Range(2, 6) * 5;
				}
				else if (stars == 1)
				{
					auftragSoll[slot] = UnityEngine.Random.Range(15, 25) * 5;
				}
				else if (stars == 2)
				{
					auftragSoll[slot] = UnityEngine.Random.Range(50, 75) * 5;
				}
				else if (stars == 3)
				{
					auftragSoll[slot] = UnityEngine.Random.Range(150, 250) * 5;
				}
				else if (stars == 4)
				{
					auftragSoll[slot] = UnityEngine.Random.Range(400, 800) * 5;
				}
				else if (stars == 5)
				{
					auftragSoll[slot] = UnityEngine.Random.Range(1200, 2000) * 5;
				}
				auftragIst[slot] = 0;
				// One XP per unit before the factor, so a target of 100 gives 1500 XP.
				auftragXP[slot] = auftragSoll[slot] * 1 * xpFactor;
			}
			if (check == flag && auftrag_restaurant > 0)
			{
				Add(slot, 1);
			}
			// Query mode returns unlock index 16 for this task.
			if (!getDescription && !setRandom && !check)
			{
				return 16;
			}
			return null;
		// Task 101 multiplies the same star ranges by 10; for example, 0 stars gives 20 to 50 in
		// steps of 10.
		case 101:
			if (getDescription == flag)
			{
				return GetText(slot, tS_.text[267], string.Empty);
			}
			if (setRandom == flag)
			{
				int stars2 = mS_.stars;
				if (stars2 == 0)
				{
					auftragSoll[slot] = UnityEngine.Random.Range(2, 6) * 10;
				}
				else if (stars2 == 1)
				{
					auftragSoll[slot] = UnityEngine.Random.Range(15, 25) * 10;
				}
				else if (stars2 == 2)
				{
					auftragSoll[slot] = UnityEngine.Random.Range(50, 75) * 10;
				}
				else if (stars2 == 3)
				{
					auftragSoll[slot] = UnityEngine.Random.Range(150, 250) * 10;
				}
				else if (stars2 == 4)
				{
					auftragSoll[slot] = UnityEngine.Random.Range(400, 800) * 10;
				}
				else if (stars2 == 5)
				{
					auftragSoll[slot] = UnityEngine.Random.Range(1200, 2000) * 10;
				}
				auftragIst[slot] = 0;
				auftragXP[slot] = auftragSoll[slot] * 1 * xpFactor;
			}
			if (check == flag && auftrag_besucher > 0)
			{
				Add(slot, 1);
			}
			if (!getDescription && !setRandom && !check)
			{
				return 1;
			}
			return null;
		// Task 102 uses its own smaller ranges without scaling and pays 2 XP per unit. For
		// example, 3 stars gives 50 to 79, and a target of 60 yields 1800 XP.
		case 102:
			if (getDescription == flag)
			{
				return GetText(slot, tS_.text[268], string.Empty);
			}
			if (setRandom == flag)
			{
				int stars3 = mS_.stars;
				if (stars3 == 0)
				{
					auftragSoll[slot] = UnityEngine.Random.Range(2, 6) * 1;
				}
				else if (stars3 == 1)
				{
					auftragSoll[slot] = UnityEngine.Random.Range(15, 25) * 1;
				}
				else if (stars3 == 2)
				{
					auftragSoll[slot] = UnityEngine.Random.Range(26, 40) * 1;
				}
				else if (stars3 == 3)
				{
					auftragSoll[slot] = UnityEngine.Random.Range(50, 80) * 1;
				}
				else if (stars3 == 4)
				{
					auftragSoll[slot] = UnityEngine.Random.Range(100, 120) * 1;
				}
				else if (stars3 == 5)
				{
					auftragSoll[slot] = UnityEngine.Random.Range(150, 250) * 1;
				}
				auftragIst[slot] = 0;
				auftragXP[slot] = auftragSoll[slot] * 2 * xpFactor;
			}
			if (check == flag && auftrag_hotel > 0)
			{
				Add(slot, 1);
			}
			if (!getDescription && !setRandom && !check)
			{
				return 8;
			}
			return null;
		case 103:
			if (getDescription == flag)
			{
				return GetText(slot, tS_.text[269], string.Empty);
			}
			if (setRandom == flag)
			{
				int stars4 = mS_.stars;
				if (stars4 == 0)
				{
					auftragSoll[slot] = UnityEngine.Random.Range(2, 6) * 5;
				}
				else if (stars4 == 1)
				{
					auftragSoll[slot] = UnityEngine.Random.Range(15, 25) * 5;
				}
				else if (stars4 == 2)
				{
					auftragSoll[slot] = UnityEngine.Random.Range(50, 75) * 5;
				}
				else if (stars4 == 3)
				{
					auftragSoll[slot] = UnityEngine.Random.Range(150, 250) * 5;
				}
				else if (stars4 == 4)
				{
					auftragSoll[slot] = UnityEngine.Random.Range(400, 800) * 5;
				}
				else if (stars4 == 5)
				{
					auftragSoll[slot] = UnityEngine.Random.Range(1200, 2000) * 5;
				}
				auftragIst[slot] = 0;
				auftragXP[slot] = auftragSoll[slot] * 2 * xpFactor;
			}
			if (check == flag && auftrag_attraktionen > 0)
			{
				Add(slot, 1);
			}
			if (!getDescription && !setRandom && !check)
			{
				return 60;
			}
			return null;
		// Task 104 has the lowest targets, for example 1 to 4 at 0 stars and 60 to 69 at 5 stars.
		case 104:
			if (getDescription == flag)
			{
				return GetText(slot, tS_.text[270], string.Empty);
			}
			if (setRandom == flag)
			{
				int stars5 = mS_.stars;
				if (stars5 == 0)
				{
					auftragSoll[slot] = UnityEngine.Random.Range(1, 5) * 1;
				}
				else if (stars5 == 1)
				{
					auftragSoll[slot] = UnityEngine.Random.Range(6, 10) * 1;
				}
				else if (stars5 == 2)
				{
					auftragSoll[slot] = UnityEngine.Random.Range(15, 25) * 1;
				}
				else if (stars5 == 3)
				{
					auftragSoll[slot] = UnityEngine.Random.Range(30, 40) * 1;
				}
				else if (stars5 == 4)
				{
					auftragSoll[slot] = UnityEngine.Random.Range(50, 60) * 1;
				}
				else if (stars5 == 5)
				{
					auftragSoll[slot] = UnityEngine.Random.Range(60, 70) * 1;
				}
				auftragIst[slot] = 0;
				auftragXP[slot] = auftragSoll[slot] * 2 * xpFactor;
			}
			if (check == flag && auftrag_mietvertrag > 0)
			{
				Add(slot, 1);
			}
			if (!getDescription && !setRandom && !check)
			{
				return 1;
			}
			return null;
		case 105:
			if (getDescription == flag)
			{
				return GetText(slot, tS_.text[271], string.Empty);
			}
			if (setRandom == flag)
			{
				int stars6 = mS_.stars;
				if (stars6 == 0)
				{
					auftragSoll[slot] = UnityEngine.Random.Range(2, 6) * 5;
				}
				else if (stars6 == 1)
				{
					auftragSoll[slot] = UnityEngine.Random.Range(15, 25) * 5;
				}
				else if (stars6 == 2)
				{
					auftragSoll[slot] = UnityEngine.Random.Range(50, 75) * 5;
				}
				else if (stars6 == 3)
				{
					auftragSoll[slot] = UnityEngine.Random.Range(150, 250) * 5;
				}
				else if (stars6 == 4)
				{
					auftragSoll[slot] = UnityEngine.Random.Range(400, 800) * 5;
				}
				else if (stars6 == 5)
				{
					auftragSoll[slot] = UnityEngine.Random.Range(1200, 2000) * 5;
				}
				auftragIst[slot] = 0;
				auftragXP[slot] = auftragSoll[slot] * 2 * xpFactor;
			}
			if (check == flag && auftrag_parkplatz > 0)
			{
				Add(slot, 1);
			}
			if (!getDescription && !setRandom && !check)
			{
				return 11;
			}
			return null;
		// Task 106 sums amounts rather than counting events. Targets are multiples of 100 (0 stars
		// gives 1000 to 1900), and AuftragMiete's amount is added directly.
		case 106:
			if (getDescription == flag)
			{
				return GetText(slot, tS_.text[283], string.Empty);
			}
			if (setRandom == flag)
			{
				int stars7 = mS_.stars;
				if (stars7 == 0)
				{
					auftragSoll[slot] = UnityEngine.Random.Range(10, 20) * 100;
				}
				else if (stars7 == 1)
				{
					auftragSoll[slot] = UnityEngine.Random.Range(30, 60) * 100;
				}
				else if (stars7 == 2)
				{
					auftragSoll[slot] = UnityEngine.Random.Range(100, 150) * 100;
				}
				else if (stars7 == 3)
				{
					auftragSoll[slot] = UnityEngine.Random.Range(200, 400) * 100;
				}
				else if (stars7 == 4)
				{
					auftragSoll[slot] = UnityEngine.Random.Range(500, 1000) * 100;
				}
				else if (stars7 == 5)
				{
					auftragSoll[slot] = UnityEngine.Random.Range(2000, 2500) * 100;
				}
				auftragIst[slot] = 0;
				// XP is 5% of the target times 15, truncated to int. For example, a target of 1500
				// gives 1125 XP and 6400 money.
				auftragXP[slot] = (int)(auftragSoll[slot] * 0.05f * xpFactor);
			}
			if (check == flag && auftrag_miete > 0)
			{
				Add(slot, auftrag_miete);
			}
			if (!getDescription && !setRandom && !check)
			{
				return 1;
			}
			return null;
		// Task 107 matches task 106 in ranges and XP but is advanced by AuftragUmsatz.
		case 107:
			if (getDescription == flag)
			{
				return GetText(slot, tS_.text[284], string.Empty);
			}
			if (setRandom == flag)
			{
				int stars8 = mS_.stars;
				if (stars8 == 0)
				{
					auftragSoll[slot] = UnityEngine.Random.Range(10, 20) * 100;
				}
				else if (stars8 == 1)
				{
					auftragSoll[slot] = UnityEngine.Random.Range(30, 60) * 100;
				}
				else if (stars8 == 2)
				{
					auftragSoll[slot] = UnityEngine.Random.Range(100, 150) * 100;
				}
				else if (stars8 == 3)
				{
					auftragSoll[slot] = UnityEngine.Random.Range(200, 400) * 100;
				}
				else if (stars8 == 4)
				{
					auftragSoll[slot] = UnityEngine.Random.Range(500, 1000) * 100;
				}
				else if (stars8 == 5)
				{
					auftragSoll[slot] = UnityEngine.Random.Range(2000, 2500) * 100;
				}
				auftragIst[slot] = 0;
				auftragXP[slot] = (int)(auftragSoll[slot] * 0.05f * xpFactor);
			}
			if (check == flag && auftrag_umsatz > 0)
			{
				Add(slot, auftrag_umsatz);
			}
			if (!getDescription && !setRandom && !check)
			{
				return 1;
			}
			return null;
		// GetNewAuftrag offers task 108 only when unlock entry 64, 65 or 66 is set. It pays 25 XP
		// per unit; for example, 3 stars gives 8 or 9 units, worth 3000 or 3375 XP.
		case 108:
			if (getDescription == flag)
			{
				return GetText(slot, tS_.text[351], string.Empty);
			}
			if (setRandom == flag)
			{
				int stars9 = mS_.stars;
				if (stars9 == 0)
				{
					auftragSoll[slot] = UnityEngine.Random.Range(1, 3) * 1;
				}
				else if (stars9 == 1)
				{
					auftragSoll[slot] = UnityEngine.Random.Range(3, 5) * 1;
				}
				else if (stars9 == 2)
				{
					auftragSoll[slot] = UnityEngine.Random.Range(5, 8) * 1;
				}
				else if (stars9 == 3)
				{
					auftragSoll[slot] = UnityEngine.Random.Range(8, 10) * 1;
				}
				else if (stars9 == 4)
				{
					auftragSoll[slot] = UnityEngine.Random.Range(10, 12) * 1;
				}
				else if (stars9 == 5)
				{
					auftragSoll[slot] = UnityEngine.Random.Range(12, 15) * 1;
				}
				auftragIst[slot] = 0;
				auftragXP[slot] = auftragSoll[slot] * 25 * xpFactor;
			}
			if (check == flag && auftrag_wohnungsverkauf > 0)
			{
				Add(slot, 1);
			}
			if (!getDescription && !setRandom && !check)
			{
				// Returns unlock index 64, one of the three entries GetNewAuftrag tests before
				// offering this task.
				return 64;
			}
			return null;
		}
		// Reached for -1 or any ID without a case, in every mode, so a query on an empty slot
		// yields null instead of an unlock index.
		return null;
	}

	/// <summary>
	/// A second picker that ignores map state. It chooses build or counter tasks with equal odds,
	/// then draws IDs until one whose unlock index is set. Each candidate is written into
	/// auftragID[slot] so Auftrag's query mode can read it, so the slot's ID changes even when the
	/// method gives up.
	/// </summary>
	public virtual int GetRandomAuftrag(int slot)
	{
		bool flag = true;
		switch (UnityEngine.Random.Range(0, 2))
		{
		case 0:
		{
			int tries = 0;
			do
			{
				tries++;
				// Range(0, 45) yields build IDs 0 to 44 only; IDs 45 to 58 are never drawn here.
				int id = UnityEngine.Random.Range(0, 45);
				auftragID[slot] = id;
				// Every ID in the drawn range has a case that returns an int in query mode.
				int roomType = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(Auftrag(slot, false, false, false));
				if (mS_.unlock[roomType] == flag)
				{
					return id;
				}
			}
			while (tries <= 10000);
			// Reached after 10001 failed draws (tries runs from 1 to 10001). The method returns 0,
			// while auftragID[slot] keeps the last ID drawn.
			return 0;
		}
		case 1:
		{
			int tries = 0;
			do
			{
				tries++;
				// Range(100, 109) covers all counter IDs, 100 to 108.
				int id = UnityEngine.Random.Range(100, 109);
				auftragID[slot] = id;
				int roomType = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(Auftrag(slot, false, false, false));
				if (mS_.unlock[roomType] == flag)
				{
					return id;
				}
			}
			while (tries <= 10000);
			return 0;
		}
		}
		// Range(0, 2) yields only 0 or 1, so this line runs only if neither case returns; C#
		// requires a return on every path.
		return 0;
	}

	/// <summary>
	/// Fills a task text template: &lt;NUM1&gt; becomes the slot's target, &lt;NUM2&gt; its
	/// progress, and &lt;OBJ&gt; the object name when one is given. Replace substitutes every
	/// occurrence and returns the text unchanged when a placeholder is absent. For example, target
	/// 5 and progress 2 turn "&lt;NUM2&gt;/&lt;NUM1&gt;" into "2/5".
	/// </summary>
	public virtual string GetText(int slot, string s, string obj)
	{
		s = s.Replace("<NUM1>", auftragSoll[slot].ToString());
		s = s.Replace("<NUM2>", auftragIst[slot].ToString());
		if (obj.Length > 0)
		{
			s = s.Replace("<OBJ>", obj);
		}
		return s;
	}

	/// <summary>
	/// The money reward is XP times 5.7, truncated, then rounded down to a multiple of 50 by
	/// integer division and multiplication. For example, 600 XP gives 3420 (or just under in float
	/// arithmetic); 3420 / 50 is 68 and 68 * 50 is 3400. For an empty slot the XP is -1, giving
	/// (int)-5.7 = -5, then -5 / 50 = 0, so 0.
	/// </summary>
	public virtual int GetAuftragMoney(int i)
	{
		int money = (int)(auftragXP[i] * 5.7f);
		money /= 50;
		return money *= 50;
	}
}
