/*
 * Holds hand-written coroutine state machines that objectScript runs. Each enumerator's MoveNext
 * switches on _state: the default case is the first call, higher states resume after a yield, and
 * state 1 means the generator has finished. A generator class stores the owning objectScript and
 * hands it to a fresh enumerator on each GetEnumerator call. The visitor enumerators check the
 * owner's flags, random draws, slots and hours, then spawn characters through mS_.CreateChar and
 * count them in createdAttractionBesucher. The door enumerators show or hide closedDoor, and the
 * tile enumerator destroys unused tile objects.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using System;
using UnityScript.Lang;
using System.Collections.Generic;
using Object = UnityEngine.Object;

public partial class objectScript : MonoBehaviour
{
	internal sealed partial class UnusedTilesGenerator : Boo.Lang.GenericGenerator<object>
	{
		internal sealed partial class UnusedTilesEnumerator : Boo.Lang.GenericGeneratorEnumerator<object>, System.Collections.IEnumerator
		{
			/// <summary>
			/// Destroys every tile except the one at gfxIndex, one tile per resume: after each
			/// destroyed tile it yields and resumes in state 2 at the next index. GUI object 120
			/// stays active while this runs and is switched off once a scan finds no more tiles.
			/// Example: four tiles, all set, with gfxIndex 2 destroys indices 0, 1 and 3 over three
			/// resumes.
			/// </summary>
			public override bool MoveNext()
			{
				switch (_state)
				{
				case 1:
					return false;
				case 2:
					// Stops at once if the script is gone or menu 14 is open, leaving the
					// remaining tiles and GUI object 120 as they are.
					if (!(bool)script || script.mS_.mainMenuScript_.menus[14].activeSelf)
					{
						return false;
					}
					tileIndex++;
					break;
				default:
					// With no chosen graphic (gfxIndex -1) nothing is destroyed.
					if (script.gfxIndex == -1)
					{
						return false;
					}
					if (!script.menuScript_.guiObjects[120].activeSelf)
					{
						script.menuScript_.guiObjects[120].SetActive(true);
					}
					tileIndex = 0;
					break;
				}
				for (; tileIndex < script.tiles.Length; tileIndex++)
				{
					if ((bool)script.tiles[tileIndex] && tileIndex != script.gfxIndex)
					{
						Object.Destroy(script.tiles[tileIndex]);
						script.tiles[tileIndex] = null;
						return YieldDefault(2);
					}
				}
				if (script.menuScript_.guiObjects[120].activeSelf)
				{
					script.menuScript_.guiObjects[120].SetActive(false);
				}
				// Marks the generator finished, so any later call takes case 1 and returns false.
				YieldDefault(1);
				return false;
			}
		}
	}

	[System.Serializable]
	internal sealed class ServiceBesucherGenerator : Boo.Lang.GenericGenerator<WaitForSeconds>
	{
		internal objectScript owner;

		public ServiceBesucherGenerator(objectScript self_)
		{
			owner = self_;
		}

		public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator()
		{
			return new objectScript.ServiceBesucherGenerator.ServiceBesucherEnumerator(owner);
		}

		[System.Serializable]
		internal sealed class ServiceBesucherEnumerator : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
		{
			internal GameObject visitor;

			internal charScript visitorScript;

			internal objectScript owner;

			public ServiceBesucherEnumerator(objectScript self_)
			{
				owner = self_;
			}

			/// <summary>
			/// The first call runs the cheap checks and, if they pass, waits a random 0.1 to 1
			/// second. The resume then re-checks the owner's live state and spawns one visitor
			/// before finishing.
			/// </summary>
			public override bool MoveNext()
			{
				switch (_state)
				{
				case 1:
					return false;
				case 2:
					// State can change during the wait, so the owner, slots, hours and supplies
					// are checked again here.
					if (!(bool)owner)
					{
						return false;
					}
					if (owner.usedSlots >= owner.maxSlots)
					{
						return false;
					}
					if (owner.createdAttractionBesucher >= owner.maxSlots)
					{
						return false;
					}
					// Service visitors come only from hour 6 up to, but not including, hour 20,
					// not from the owner's betretenMin and betretenMax.
					if (owner.mS_.GetTimeStundeInt() < 6 || owner.mS_.GetTimeStundeInt() >= 20)
					{
						return false;
					}
					// A constructTimer below zero counts as built; any value at or above zero
					// blocks spawning, as does renovation.
					if (owner.isOnRenovierung || !(owner.constructTimer < 0))
					{
						return false;
					}
					if (owner.closedRoom || owner.keinStrom || owner.keinWasser || owner.keinMultimedia)
					{
						return false;
					}
					visitor = owner.mS_.CreateChar(-1, -1);
					visitorScript = (charScript)visitor.GetComponent(typeof(charScript));
					visitorScript.SetCharToSpawnPoint();
					visitorScript.SetNewTarget(owner.gameObject);
					visitorScript.loadedFromSavegame = true;
					// Links the visitor back to this object both by reference and by ID.
					visitorScript.attractionBesucher_ = owner;
					visitorScript.attractionBesucherID = owner.ID;
					owner.createdAttractionBesucher = owner.createdAttractionBesucher + 1;
					YieldDefault(1);
					return false;
				default:
					if (!owner.createServiceBesucher)
					{
						return false;
					}
					if (owner.createdAttractionBesucher >= owner.maxSlots)
					{
						return false;
					}
					// Higher transport happiness makes a spawn less likely. Random.Range(0, 100)
					// returns 0 to 99, so at 70 percent the call ends on draws 0 to 69, a 70
					// percent chance.
					if (owner.mS_.GetTransportHappynessPercent() > UnityEngine.Random.Range(0, 100))
					{
						return false;
					}
					if (owner.mS_.IsEventActiv())
					{
						return false;
					}
					// A low floor (Y below 10) and rain each add an independent 50 percent chance
					// to skip.
					if (owner.GetY() < 10 && UnityEngine.Random.Range(0, 100) < 50)
					{
						return false;
					}
					if (owner.weatherS_.IsRain() && UnityEngine.Random.Range(0, 100) < 50)
					{
						return false;
					}
					if (!owner.IsErreichbar())
					{
						return false;
					}
					return Yield(2, new WaitForSeconds(UnityEngine.Random.Range(0.1f, 1f)));
				}
			}
		}
	}

	[System.Serializable]
	internal sealed class AttractionBesucherGenerator : Boo.Lang.GenericGenerator<WaitForSeconds>
	{
		internal objectScript owner;

		public AttractionBesucherGenerator(objectScript self_)
		{
			owner = self_;
		}

		public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator()
		{
			return new objectScript.AttractionBesucherGenerator.AttractionBesucherEnumerator(owner);
		}

		[System.Serializable]
		internal sealed class AttractionBesucherEnumerator : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
		{
			internal int spawnIndex;

			internal GameObject visitor;

			internal charScript visitorScript;

			internal objectScript owner;

			public AttractionBesucherEnumerator(objectScript self_)
			{
				owner = self_;
			}

			/// <summary>
			/// Spawns a batch, not a single visitor. After the shared checks it loops: each pass
			/// waits 0.1 to 1 second, re-checks, creates a visitor and counts spawnIndex, until 1 +
			/// maxSlots / 5 visitors exist or a check fails. Example: maxSlots 12 gives 1 + 2 = 3
			/// visitors, and any maxSlots from 0 to 4 gives one.
			/// </summary>
			public override bool MoveNext()
			{
				switch (_state)
				{
				case 1:
					return false;
				case 2:
					if (!(bool)owner)
					{
						return false;
					}
					if (owner.usedSlots >= owner.maxSlots)
					{
						return false;
					}
					if (owner.createdAttractionBesucher >= owner.maxSlots)
					{
						return false;
					}
					// Uses the owner's opening window. The whole hour must be at least betretenMin
					// and below betretenMax.
					if (owner.mS_.GetTimeStundeInt() < owner.betretenMin || owner.mS_.GetTimeStundeInt() >= owner.betretenMax)
					{
						return false;
					}
					if (owner.isOnRenovierung || !(owner.constructTimer < 0))
					{
						return false;
					}
					if (owner.closedRoom || owner.keinStrom || owner.keinWasser || owner.keinMultimedia)
					{
						return false;
					}
					visitor = owner.mS_.CreateChar(-1, -1);
					visitorScript = (charScript)visitor.GetComponent(typeof(charScript));
					visitorScript.SetCharToSpawnPoint();
					visitorScript.SetNewTarget(owner.gameObject);
					visitorScript.loadedFromSavegame = true;
					visitorScript.attractionBesucher_ = owner;
					visitorScript.attractionBesucherID = owner.ID;
					owner.createdAttractionBesucher = owner.createdAttractionBesucher + 1;
					spawnIndex++;
					break;
				default:
					if (!owner.createAttractionBesucher)
					{
						return false;
					}
					if (owner.createdAttractionBesucher >= owner.maxSlots)
					{
						return false;
					}
					if (owner.mS_.GetTransportHappynessPercent() > UnityEngine.Random.Range(0, 100))
					{
						return false;
					}
					if (owner.mS_.IsEventActiv())
					{
						return false;
					}
					if (owner.GetY() < 10 && UnityEngine.Random.Range(0, 100) < 50)
					{
						return false;
					}
					if (owner.weatherS_.IsRain() && UnityEngine.Random.Range(0, 100) < 50)
					{
						return false;
					}
					if (!owner.IsErreichbar())
					{
						return false;
					}
					// spawnIndex lives on the enumerator, so it survives between resumes. It is
					// set to zero here only when a batch starts.
					spawnIndex = 0;
					break;
				}
				if (spawnIndex < 1 + owner.maxSlots / 5)
				{
					return Yield(2, new WaitForSeconds(UnityEngine.Random.Range(0.1f, 1f)));
				}
				YieldDefault(1);
				return false;
			}
		}
	}

	[System.Serializable]
	internal sealed class ShopDoorGenerator : Boo.Lang.GenericGenerator<WaitForSeconds>
	{
		internal objectScript owner;

		public ShopDoorGenerator(objectScript self_)
		{
			owner = self_;
		}

		public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator()
		{
			return new objectScript.ShopDoorGenerator.ShopDoorEnumerator(owner);
		}

		[System.Serializable]
		internal sealed class ShopDoorEnumerator : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
		{
			internal objectScript owner;

			public ShopDoorEnumerator(objectScript self_)
			{
				owner = self_;
			}

			/// <summary>
			/// Plays closedDoorOpen on the door, waits 0.15 seconds, then hides closedDoor. When
			/// the owner is off screen, under construction or renovation, or is a shop without a
			/// tenant (mieterID at or below -1), the door is hidden at once with no animation.
			/// </summary>
			public override bool MoveNext()
			{
				switch (_state)
				{
				case 1:
					return false;
				case 2:
					if (!(bool)owner)
					{
						return false;
					}
					if (owner.closedDoor.activeSelf)
					{
						owner.closedDoor.SetActive(false);
					}
					YieldDefault(1);
					return false;
				default:
					// Nothing to do when there is no door or it is already hidden.
					if (!(bool)owner.closedDoor)
					{
						return false;
					}
					if (!owner.closedDoor.activeSelf)
					{
						return false;
					}
					if (!owner.IsVisible())
					{
						if (owner.closedDoor.activeSelf)
						{
							owner.closedDoor.SetActive(false);
						}
						YieldDefault(1);
						return false;
					}
					if (owner.isOnRenovierung || !(owner.constructTimer < 0))
					{
						if (owner.closedDoor.activeSelf)
						{
							owner.closedDoor.SetActive(false);
						}
						return false;
					}
					if (owner.isShop && owner.mieterID <= -1)
					{
						if (owner.closedDoor.activeSelf)
						{
							owner.closedDoor.SetActive(false);
						}
						return false;
					}
					((Animation)owner.closedDoor.GetComponent(typeof(Animation))).Play("closedDoorOpen");
					return Yield(2, new WaitForSeconds(0.15f));
				}
			}
		}
	}

	[System.Serializable]
	internal sealed class ClosedSignGenerator : Boo.Lang.GenericGenerator<WaitForSeconds>
	{
		internal objectScript owner;

		public ClosedSignGenerator(objectScript self_)
		{
			owner = self_;
		}

		public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator()
		{
			return new objectScript.ClosedSignGenerator.ClosedSignEnumerator(owner);
		}

		[System.Serializable]
		internal sealed class ClosedSignEnumerator : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
		{
			internal objectScript owner;

			public ClosedSignEnumerator(objectScript self_)
			{
				owner = self_;
			}

			/// <summary>
			/// Acts only for restaurants. After a random wait of 0 to 1 second it calls
			/// CloseShopDoor if the hour is outside betretenMin to betretenMax or closedRoom is
			/// set. Otherwise it starts owner.OpenShopDoor as a coroutine. The random wait means
			/// objects started in the same frame act at different moments.
			/// </summary>
			public override bool MoveNext()
			{
				switch (_state)
				{
				case 1:
					return false;
				case 2:
					// The owner may have been destroyed during the wait, so it is checked before
					// use.
					if (!(bool)owner)
					{
						return false;
					}
					owner.StartCoroutine(owner.OpenShopDoor());
					return false;
				case 3:
					if (!(bool)owner)
					{
						return false;
					}
					owner.CloseShopDoor();
					return false;
				default:
					if (!(bool)owner.closedDoor)
					{
						return false;
					}
					// Non-restaurants finish immediately and leave the door untouched.
					if (!owner.isRestaurant)
					{
						YieldDefault(1);
						return false;
					}
					if (owner.mS_.GetTimeStundeInt() < owner.betretenMin || owner.mS_.GetTimeStundeInt() >= owner.betretenMax || owner.closedRoom)
					{
						return Yield(3, new WaitForSeconds(UnityEngine.Random.Range(0f, 1f)));
					}
					return Yield(2, new WaitForSeconds(UnityEngine.Random.Range(0f, 1f)));
				}
			}
		}
	}
}
