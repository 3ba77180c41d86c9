using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using System;
using UnityScript.Lang;
using System.Collections.Generic;
using Object = UnityEngine.Object;

public partial class objectScript : MonoBehaviour
{
	internal sealed partial class es : Boo.Lang.GenericGenerator<object>
	{
		internal sealed partial class et : Boo.Lang.GenericGeneratorEnumerator<object>, System.Collections.IEnumerator
		{
			public override bool MoveNext()
			{
				switch (_state)
				{
				case 1:
					return false;
				case 2:
					if (!(bool)ro || ro.mS_.mainMenuScript_.menus[14].activeSelf)
					{
						return false;
					}
					rn++;
					break;
				default:
					if (ro.gfxIndex == -1)
					{
						return false;
					}
					if (!ro.menuScript_.guiObjects[120].activeSelf)
					{
						ro.menuScript_.guiObjects[120].SetActive(true);
					}
					rn = 0;
					break;
				}
				for (; rn < ro.tiles.Length; rn++)
				{
					if ((bool)ro.tiles[rn] && rn != ro.gfxIndex)
					{
						Object.Destroy(ro.tiles[rn]);
						ro.tiles[rn] = null;
						return YieldDefault(2);
					}
				}
				if (ro.menuScript_.guiObjects[120].activeSelf)
				{
					ro.menuScript_.guiObjects[120].SetActive(false);
				}
				YieldDefault(1);
				return false;
			}
		}
	}

	[System.Serializable]
	internal sealed class ew : Boo.Lang.GenericGenerator<WaitForSeconds>
	{
		internal objectScript owner;

		public ew(objectScript self_)
		{
			owner = self_;
		}

		public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator()
		{
			return new objectScript.ew.ex(owner);
		}

		[System.Serializable]
		internal sealed class ex : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
		{
			internal GameObject visitor;

			internal charScript visitorScript;

			internal objectScript owner;

			public ex(objectScript self_)
			{
				owner = self_;
			}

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
					if (owner.mS_.GetTimeStundeInt() < 6 || owner.mS_.GetTimeStundeInt() >= 20)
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
					return Yield(2, new WaitForSeconds(UnityEngine.Random.Range(0.1f, 1f)));
				}
			}
		}
	}

	[System.Serializable]
	internal sealed class ey : Boo.Lang.GenericGenerator<WaitForSeconds>
	{
		internal objectScript owner;

		public ey(objectScript self_)
		{
			owner = self_;
		}

		public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator()
		{
			return new objectScript.ey.ez(owner);
		}

		[System.Serializable]
		internal sealed class ez : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
		{
			internal int spawnIndex;

			internal GameObject visitor;

			internal charScript visitorScript;

			internal objectScript owner;

			public ez(objectScript self_)
			{
				owner = self_;
			}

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
	internal sealed class fa : Boo.Lang.GenericGenerator<WaitForSeconds>
	{
		internal objectScript owner;

		public fa(objectScript self_)
		{
			owner = self_;
		}

		public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator()
		{
			return new objectScript.fa.fb(owner);
		}

		[System.Serializable]
		internal sealed class fb : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
		{
			internal objectScript owner;

			public fb(objectScript self_)
			{
				owner = self_;
			}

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
	internal sealed class fc : Boo.Lang.GenericGenerator<WaitForSeconds>
	{
		internal objectScript owner;

		public fc(objectScript self_)
		{
			owner = self_;
		}

		public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator()
		{
			return new objectScript.fc.fd(owner);
		}

		[System.Serializable]
		internal sealed class fd : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
		{
			internal objectScript owner;

			public fd(objectScript self_)
			{
				owner = self_;
			}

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
