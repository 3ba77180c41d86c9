/*
 * Keeps the building grid as many parallel mapX-by-mapY arrays indexed [column, floor], where a
 * floor index times init_.yOffset gives world y, and drives the per-frame refresh of the objects
 * and characters placed on it. Start allocates the arrays, looks up sibling components, creates
 * the minimap and statistics textures and clears the grid to -1. Each Update rebuilds per-frame
 * lists and resource flags in FindAllObjects and ticks objects on the visible and invisible
 * timers. Once CreateObject or CreateObjectFromSavegame has set updateAllRoomGFX, it reruns
 * UpdateAllRoomGFX, which recomputes mapErreichbarkeit, the cached object scripts, the totals on
 * mS_, the spawn points and the minimap. CreateObject charges costs, adds automatic floors,
 * removes covered sand and floor pieces and lastly hands the new object to SetMapArrays.
 */
using UnityEngine;
using System.Collections;
using UnityScript.Lang;
using Boo.Lang.Runtime;
using System.Collections.Generic;

/// <summary>
/// Every grid array and both textures are sized from mapX and mapY when Start runs. Changing those
/// two fields afterwards leaves the arrays and textures at their old size, so any loop bounded by
/// the new values would index past them.
/// </summary>
[System.Serializable]
public class mapScript : MonoBehaviour
{
	/// <summary>
	/// Number of columns. DrawMinimap only paints columns 41 through 280, so with the default of
	/// 300 the outer columns stay transparent on the minimap.
	/// </summary>
	public int mapX = 300;
	public int mapY = 120;
	public int initBuildingX = 20;
	public int initBuildingY = 20;
	//MAP ARRAYS
	public int[,] mapTyp;
	/// <summary>
	/// Holds the type of the transport piece in a cell, kept apart from mapTyp so one cell can
	/// carry both a room and a stair or lift. IsIDTreppe and IsIDLift test values read from this
	/// array, and InitNewMap resets every cell to -1.
	/// </summary>
	public int[,] mapTypTransport;
	/// <summary>
	/// Script of the object occupying each cell. CreateObject reads it to call DestroyMe on sand,
	/// floor, lobby and deko pieces that a new object covers.
	/// </summary>
	public objectScript[,] mapObjectScript;
	public objectScript[,] mapObjectTransportScript;
	/// <summary>
	/// Object id per cell, -1 when empty after InitNewMap. The mapErreichbarkeit flood stops at
	/// cells that still hold -1, and DrawMinimap and stats mode 5 treat values above 0 as occupied.
	/// </summary>
	public int[,] mapID;
	public int[,] mapIDTransport;
	public GameObject[,] mapObjectTransport;
	/// <summary>
	/// Rebuilt from scratch on every UpdateAllRoomGFX pass by UpdateErreichbarkeitsArray.
	/// FindCharSpawns, DrawMinimap and the constructionValue sum all read it afterwards, so they
	/// see the state of that pass.
	/// </summary>
	public bool[,] mapErreichbarkeit;
	public bool[,] mapWaitForLift;
	public bool[,] mapWaitForLiftInner;
	/// <summary>
	/// Active per-cell lift closure grid. UpdateMapLiftClose overwrites it element by element from
	/// one of the four time-slice arrays below, and EtageOnlyLiftClose reads it.
	/// </summary>
	public bool[,] mapLiftClose;

	/// <summary>
	/// Time-slice sources for mapLiftClose. UpdateMapLiftClose picks the array by hour, with ranges
	/// 0 to 5, 6 to 11, 12 to 17 and 18 to 23; the upper bound of each name is exclusive.
	/// </summary>
	public bool[,] mapLiftClose_0bis6;
	public bool[,] mapLiftClose_6bis12;
	public bool[,] mapLiftClose_12bis18;
	public bool[,] mapLiftClose_18bis24;
	public bool[,] mapLiftWarteetage_0bis6;
	public bool[,] mapLiftWarteetage_6bis12;
	public bool[,] mapLiftWarteetage_12bis18;
	public bool[,] mapLiftWarteetage_18bis24;


	public bool[,] mapFreeDach;
	/// <summary>
	/// Float fields that UpdateRoomAuswirkungen zeroes and then refills through the objects' Add*
	/// calls. DrawStatsViewTexture turns the values into colour levels by multiplying by 5 and
	/// rounding.
	/// </summary>
	public float[,] mapLaerm;
	/// <summary>
	/// Not reset by UpdateRoomAuswirkungen. PersonenaufkommenMinimieren lowers it by halving, and
	/// stats mode 1 rounds it without scaling.
	/// </summary>
	public float[,] mapPersonenaufkommen;
	public float[,] mapPersonenaufkommenTag;
	public float[,] mapZufriedenheit;
	public float[,] mapSicherheit;
	public float[,] mapQuality;
	public float[,] mapSchmutz;
	/// <summary>
	/// Reallocated to all false on every FindAllObjects call, then marked around visible characters
	/// that hold no slot. It therefore only reflects the current frame.
	/// </summary>
	public bool[,] mapPersonForDoors;
	/// <summary>
	/// Prefab instances spawned per cell by UpdateMuell, indexed like the other grids. A null entry
	/// lets UpdateMuell spawn a new one there.
	/// </summary>
	public GameObject[,] mapMuell;
	/// <summary>
	/// Flag grids cleared to false by UpdateRoomAuswirkungen and set through the objects' Add*
	/// calls. Stats modes 8 to 20 draw each one in two colours.
	/// </summary>
	public bool[,] mapInstandhaltung;
	public bool[,] mapFeuerwehr;
	public bool[,] mapEssen;
	public bool[,] mapHotelreinigung;
	public bool[,] mapLager;
	public bool[,] mapServer;
	public bool[,] mapWC;
	public bool[,] mapMedic;
	public bool[,] mapWaschsalon;
	public bool[,] mapKonferenzraum;
	public bool[,] mapBank;
	public bool[,] mapBunker;
	public bool[,] mapRezeption;

	//END
	//PREFABS
	public GameObject[] objectPrefabs;
	/// <summary>
	/// Its length sizes amountObjects, so every objectScript.typ found in the scene must stay below
	/// maxObjects.Length.
	/// </summary>
	public int[] maxObjects;
	/// <summary>
	/// CreateObject sets the entry of the bought type to 3 whenever costs are not disabled.
	/// </summary>
	public int[] buildLastDayObjects;
	/// <summary>
	/// Per-type object count, rebuilt on each UpdateAllRoomGFX pass and indexed by
	/// objectScript.typ.
	/// </summary>
	private int[] amountObjects;
	public GameObject[] liftPrefabs;
	public GameObject[] initPrefabs;
	public GameObject[] activateGameObjects;
	/// <summary>
	/// DrawStatsViewTexture uses the entries at indices 2, 4, 5, 7 and 8.
	/// </summary>
	public Color[] infoColors;
	/// <summary>
	/// DrawMinimap uses indices 0 to 7. Index 6 or 7 fills free cells depending on whether the
	/// matching mS_.grundstuecke entry is set.
	/// </summary>
	public Color[] minimapColors;
	public GameObject backgroundSkyline;
	/// <summary>
	/// The index drawn for each tower also selects how far CreateSkyline moves along x before
	/// placing the next one.
	/// </summary>
	public GameObject[] backgroundTowers;
	//END

	//CHARS
	public Array charSpawns;
	/// <summary>
	/// Subset of spawn roots on floor row 10. Unlike charSpawns, these are added even while the
	/// owner is on renovation.
	/// </summary>
	public Array charLobbySpawns;

	//END
	//SCRIPTS
	private initScript init_;
	private menuScript menuScript_;
	private mainMenuScript mmS_;
	private mainScript mS_;
	private saveScript saveS_;
	private cameraScript cameraS_;
	private auftragsScript auftragsS_;
	private settingsScript settings_;
	//END
	//ARRAYS
	public GameObject[] arrayLifts;
	public GameObject[] arrayChars;

	/// <summary>
	/// Parallel to arrayChars by index. FindAllObjects reads both arrays at the same index, so they
	/// must be rebuilt together, which FindAllChars does.
	/// </summary>
	public charScript[] arrayCharsScripts;

	/// <summary>
	/// Characters tagged "CharOutside". These only feed the counters in FindAllChars and are not
	/// included in the visible lists.
	/// </summary>
	public GameObject[] arrayCharsOutside;
	public charScript[] arrayCharsOutsideScripts;

	/// <summary>
	/// arrayObjects and arrayObjectScripts are parallel by index and are refreshed together in
	/// UpdateAllRoomGFX. FindAllObjects tests an entry of arrayObjects and then reads the script at
	/// the same index.
	/// </summary>
	public GameObject[] arrayObjects;
	public objectScript[] arrayObjectScripts;

	/// <summary>
	/// Rebuilt from the "Particle" tag in UpdateAllRoomGFX and ticked by UpdateParticle.
	/// </summary>
	public GameObject[] arrayParticle;
	public particleInvisScript[] arrayParticleScripts;

	/// <summary>
	/// FindAllObjects clears and refills these lists every frame. arrayLobby and arrayDachterrasse
	/// instead only change on UpdateAllRoomGFX passes.
	/// </summary>
	public Array arrayRoomsForRandom = new Array();
	public Array arrayRestaurants = new Array();
	public Array arrayBunker = new Array();
	public Array arrayAttraktionen = new Array();
	public Array arrayIsOnRenovierung = new Array();
	public Array arrayHotelSchmutzig = new Array();
	public Array arrayLobby = new Array();
	public Array arrayDachterrasse = new Array();

	/// <summary>
	/// Visible characters and their scripts, rebuilt every frame in FindAllObjects.
	/// arrCharsScriptsVisible is the typed array copied from arrayCharsScriptsVisible at the end of
	/// that method.
	/// </summary>
	public Array arrayCharsVisible = new Array();
	public Array arrayCharsScriptsVisible = new Array();
	public charScript[] arrCharsScriptsVisible;
	public Array arrTypColorScript = new Array();
	/// <summary>
	/// lightScript components on "Light"-tagged objects whose root is not tagged "Object".
	/// FindStandaloneLights replaces the list one frame after each UpdateAllRoomGFX pass starts.
	/// </summary>
	public Array arrLightsStandalone = new Array();
	//END
	[HideInInspector]
	public bool disableCosts;
	[HideInInspector]
	public bool disableContructionTime;
	/// <summary>
	/// Grows by deltaTime every frame and is compared with mS_.tickTimerObjectsVisible. Update sets
	/// it back to 0 only after the object update methods have read it, so visible updates run
	/// exactly on the frame the threshold is reached.
	/// </summary>
	public float tickTimerVisible;
	[HideInInspector]
	public float tickTimerInvisible;
	private float updateRoomAuswirkungenTimer;
	private float updateParticleTimer;
	[HideInInspector]
	public bool updateAllRoomGFX = true;
	[HideInInspector]
	public bool findAllChars = true;
	public GameObject raindropsLeft;
	public GameObject raindropsRight;
	[HideInInspector]
	public int newObjectID = -1;
	/// <summary>
	/// Accumulates deltaTime for Update_1Sekunde and is reset to 0 each time a second has passed.
	/// </summary>
	private float update_1Sekunde_Timer;
	private Texture2D statsViewTexture;
	private Texture2D minimapTexture;
	// Use this for initialization
	public virtual void Start()
	{
		// Allocation must come first because InitNewMap writes into every type and id array.
		CreateMapArrays();
		// Most collaborators are sibling components on this GameObject. mmS_ and cameraS_ come
		// from objects found by name, so Start throws if "UI_MAINMENU" or "Camera" is missing from
		// the scene.
		saveS_ = (saveScript)GetComponent(typeof(saveScript));
		init_ = (initScript)GetComponent(typeof(initScript));
		menuScript_ = (menuScript)GetComponent(typeof(menuScript));
		mS_ = (mainScript)GetComponent(typeof(mainScript));
		auftragsS_ = (auftragsScript)GetComponent(typeof(auftragsScript));
		mmS_ = (mainMenuScript)GameObject.Find("UI_MAINMENU").GetComponent(typeof(mainMenuScript));
		settings_ = (settingsScript)GetComponent(typeof(settingsScript));
		cameraS_ = (cameraScript)GameObject.Find("Camera").GetComponent(typeof(cameraScript));
		
		// Both textures hand themselves to objects held by menuScript_, so they are created only
		// after menuScript_ has been looked up.
		CreateStatisticTexturen();
		CreateMinimapTexture();
		// false clears every cell to -1 without laying type 0 pieces.
		InitNewMap(false);
		// Instantiates initPrefabs[0] far outside the play area without keeping a reference to it.
		InitObjects();
		ActivateGameObjects();
	}

	/// <summary>
	/// Allocates fresh arrays for every grid, dropping any previous contents. Int grids start at 0
	/// and bool grids at false until InitNewMap writes -1 into the type and id arrays.
	/// </summary>
	public virtual void CreateMapArrays()
	{
		mapTyp = new int[mapX, mapY];
		mapTypTransport = new int[mapX, mapY];
		mapObjectScript = new objectScript[mapX, mapY];
		mapObjectTransportScript = new objectScript[mapX, mapY];
		mapID = new int[mapX, mapY];
		mapIDTransport = new int[mapX, mapY];
		mapObjectTransport = new GameObject[mapX, mapY];
		mapErreichbarkeit = new bool[mapX, mapY];
		mapWaitForLift = new bool[mapX, mapY];
		mapWaitForLiftInner = new bool[mapX, mapY];
		mapLiftClose = new bool[mapX, mapY];

		mapLiftClose_0bis6 = new bool[mapX, mapY];
		mapLiftClose_6bis12 = new bool[mapX, mapY];
		mapLiftClose_12bis18 = new bool[mapX, mapY];
		mapLiftClose_18bis24 = new bool[mapX, mapY];
		mapLiftWarteetage_0bis6 = new bool[mapX, mapY];
		mapLiftWarteetage_6bis12 = new bool[mapX, mapY];
		mapLiftWarteetage_12bis18 = new bool[mapX, mapY];
		mapLiftWarteetage_18bis24 = new bool[mapX, mapY];


		mapFreeDach = new bool[mapX, mapY];
		mapLaerm = new float[mapX, mapY];
		mapPersonenaufkommen = new float[mapX, mapY];
		mapPersonenaufkommenTag = new float[mapX, mapY];
		mapZufriedenheit = new float[mapX, mapY];
		mapSicherheit = new float[mapX, mapY];
		mapQuality = new float[mapX, mapY];
		mapSchmutz = new float[mapX, mapY];
		mapPersonForDoors = new bool[mapX, mapY];
		mapMuell = new GameObject[mapX, mapY];
		mapInstandhaltung = new bool[mapX, mapY];
		mapFeuerwehr = new bool[mapX, mapY];
		mapEssen = new bool[mapX, mapY];
		mapHotelreinigung = new bool[mapX, mapY];
		mapRezeption = new bool[mapX, mapY];
		mapLager = new bool[mapX, mapY];
		mapServer = new bool[mapX, mapY];
		mapWC = new bool[mapX, mapY];
		mapMedic = new bool[mapX, mapY];
		mapWaschsalon = new bool[mapX, mapY];
		mapKonferenzraum = new bool[mapX, mapY];
		mapBank = new bool[mapX, mapY];
		mapBunker = new bool[mapX, mapY];
	}

	/// <summary>
	/// Activates every non-null entry; empty slots in the inspector list are skipped.
	/// </summary>
	public virtual void ActivateGameObjects()
	{
		for (var a = 0; a < activateGameObjects.Length; a++)
		{
			if (activateGameObjects[a])
			{
				activateGameObjects[a].SetActive(true);
			}
		}
	}

	/// <summary>
	/// Fills backgroundSkyline with rows of random tower prefabs. Each row places 43 towers left to
	/// right from x = -60, at a fixed height of 18.7 and a depth of 80 + 20 * i.
	/// </summary>
	public virtual void CreateSkyline()
	{
		float tempPos = 0;
		int n = 0;
		int i = 0;
		for (i = 0; i < 6; i++)
		{
			// Only i = 0, 1, 3 and 5 reach the placing loop; 2 and 4 continue. The rows therefore
			// sit at z = 80, 100, 140 and 180.
			switch (i)
			{
				case 0:
					{
						break;
					}
				case 1:
					{
						break;
					}
				case 3:
					{
						break;
					}
				case 5:
					{
					break;
					}
				default:
					{
						continue;
					}
			}
			tempPos = 0;
			n = 0;
			for (n = 0; n < 43; n++)
			{
				// The int overload of Random.Range excludes the upper bound, so any prefab index
				// can be chosen.
				int rTower = UnityEngine.Random.Range(0, backgroundTowers.Length);
				GameObject go = (GameObject)Instantiate(backgroundTowers[rTower]);
				Vector3 pos = go.transform.position;
				pos.x = -60 + tempPos;
				pos.y = 18.7f;
				pos.z = 80 + i * 20;
				go.transform.position = pos;
				go.transform.parent = backgroundSkyline.transform;
				tempPos = tempPos + 0;
				// The spacing before the next tower depends on the prefab index. For example,
				// tower 5 at x = -60 followed by tower 0 puts the second one at -47 and the third
				// at -38. An index with no case adds nothing, so the next tower lands at the same
				// x.
				switch (rTower)
				{
					case 0: { tempPos = tempPos + 9; break; }
					case 1: { tempPos = tempPos + 9; break; }
					case 2: { tempPos = tempPos + 9; break; }
					case 3: { tempPos = tempPos + 11; break; }
					case 4: { tempPos = tempPos + 11; break; }
					case 5: { tempPos = tempPos + 13; break; }
					case 6: { tempPos = tempPos + 14; break; }
					case 7: { tempPos = tempPos + 10; break; }
					case 8: { tempPos = tempPos + 10; break; }
					case 9: { tempPos = tempPos + 10; break; }
					case 10: { tempPos = tempPos + 10; break; }
					case 11: { tempPos = tempPos + 10; break; }
					case 12: { tempPos = tempPos + 9; break; }
				}
			}
		}
	}

	// Update is called once per frame
	public virtual void Update()
	{
		// The whole frame is skipped while mS_ is loading a savegame, so no timers advance and no
		// caches are rebuilt during the load.
		if (mS_.loadSavegame == true) return;
		tickTimerVisible += Time.deltaTime;
		tickTimerInvisible += Time.deltaTime;
		// Runs before any object update so the resource flags (keinStrom and similar) and the
		// per-frame target lists are current when objects tick.
		FindAllObjects();
		// Starting the coroutine every frame is cheap because it returns at once unless
		// findAllChars is set.
		StartCoroutine(FindAllChars());
		// Find alle Standalone-Lichter
		UpdateStandaloneLights();
		UpdateParticle();
		// The fixed step for visible objects runs before menuScript_.UpdateMe and before the
		// normal visible and invisible updates of the same frame.
		UpdateAllObjectsFixed();
		menuScript_.UpdateMe();
		UpdateAllObjects();
		Update_1Sekunde(false);
		// Started every frame. Its body only runs while updateAllRoomGFX is set, and the pass then
		// spans two frames because of its yield.
		StartCoroutine(UpdateAllRoomGFX());
		settings_.SetTickRate();
		// The timers are reset last, after UpdateAllObjectsFixed and UpdateAllObjects have seen
		// them at or above the threshold.
		if (!(tickTimerVisible < mS_.tickTimerObjectsVisible))
		{
			tickTimerVisible = 0;
		}
		if (!(tickTimerInvisible < mS_.tickTimerObjectsInvisible))
		{
			tickTimerInvisible = 0;
		}
	}

	/// <summary>
	/// Builds a fixed starter layout one frame after being started, with costs and construction
	/// time turned off. CreateObject and its nested calls run synchronously, so both flags cover
	/// every piece placed and are restored before the coroutine ends.
	/// </summary>
	public virtual IEnumerator CreateSimpleBuilding()
	{
		yield return null;
		disableCosts = true;
		disableContructionTime = true;
		int n = 0;
		int i = 0;
		n = 130;
		// Columns 130 through 152 inclusive, 23 in all, get a LOBBY on row 10 and a FLOOR on row
		// 11.
		while (n < 153)
		{
			CreateObject(menuScript.LOBBY, n, 10, false);
			CreateObject(menuScript.FLOOR, n, 11, false);
			n++;
		}
		CreateObject(menuScript.STAIR_1, 146, 9, false);
		CreateObject(menuScript.STAIR_1, 146, 10, false);
		CreateObject(54, 142, 9, false);
		CreateObject(78, 147, 9, false);
		CreateObject(77, 149, 9, false);
		CreateObject(76, 151, 9, false);
		disableCosts = false;
		disableContructionTime = false;
	}

	/// <summary>
	/// Visible objects get UpdateMe_Visible on frames where the visible timer has reached its
	/// threshold. Every object, visible or not, gets UpdateMe_Invisible on frames of the invisible
	/// threshold. Destroyed entries test false through Unity's object bool conversion and are
	/// skipped.
	/// </summary>
	public virtual void UpdateAllObjects()
	{
		int n = 0;
		if (!(tickTimerVisible < mS_.tickTimerObjectsVisible))
		{
			for (n = 0; n < arrayObjectScripts.Length; n++)
			{
				if (arrayObjectScripts[n])
				{
					if (arrayObjectScripts[n].IsVisible() == true)
					{
						arrayObjectScripts[n].UpdateMe_Visible();
					}
				}
			}
		}
		if (!(tickTimerInvisible < mS_.tickTimerObjectsInvisible))
		{
			for (n = 0; n < arrayObjectScripts.Length; n++)
			{
				if (arrayObjectScripts[n])
				{
					arrayObjectScripts[n].UpdateMe_Invisible();
				}
			}
		}
	}

	/// <summary>
	/// Calls FixedUpdateMe only for visible objects, and only on frames where the visible timer has
	/// reached its threshold.
	/// </summary>
	public virtual void UpdateAllObjectsFixed()
	{
		if (!(tickTimerVisible < mS_.tickTimerObjectsVisible))
		{
			for (int n = 0; n < arrayObjectScripts.Length; n++)
			{
				if (arrayObjectScripts[n])
				{
					if (arrayObjectScripts[n].IsVisible() == true)
					{
						arrayObjectScripts[n].FixedUpdateMe();
					}
				}
			}
		}
	}

	/// <summary>
	/// Zeroes the float grids and clears the flag grids, then lets every cached object add its
	/// share. The result is a sum over the current object set with nothing carried over.
	/// mapPersonenaufkommen, mapZufriedenheit and mapFreeDach are left untouched.
	/// </summary>
	public virtual void UpdateRoomAuswirkungen()
	{
		int i = 0;
		int j = 0;
		for (i = 0; i < mapX; i++)
		{
			for (j = 0; j < mapY; j++)
			{
				mapLaerm[i, j] = 0;
				mapSicherheit[i, j] = 0;
				//eigentlich ist es besser diese auf 0 zu setzen...
				mapQuality[i, j] = 0;
				mapSchmutz[i, j] = 0;
				mapInstandhaltung[i, j] = false;
				mapFeuerwehr[i, j] = false;
				mapHotelreinigung[i, j] = false;
				mapRezeption[i, j] = false;
				mapLager[i, j] = false;
				mapServer[i, j] = false;
				mapWC[i, j] = false;
				mapMedic[i, j] = false;
				mapWaschsalon[i, j] = false;
				mapKonferenzraum[i, j] = false;
				mapBank[i, j] = false;
				mapBunker[i, j] = false;
				mapEssen[i, j] = false;
			}
		}
		// Iterates arrayObjectScripts, so it depends on UpdateAllRoomGFX having refilled that
		// array first.
		for (int n = 0; n < arrayObjectScripts.Length; n++)
		{
			if (arrayObjectScripts[n])
			{
				arrayObjectScripts[n].AddLaerm();
				arrayObjectScripts[n].AddSchmutz();
				arrayObjectScripts[n].AddSicherheit();
				arrayObjectScripts[n].AddQuality();
				arrayObjectScripts[n].AddInstandhaltung();
				arrayObjectScripts[n].AddHotelreinigung();
				arrayObjectScripts[n].AddFeuerwehr();
				arrayObjectScripts[n].AddBeschwerdeRoom();
				arrayObjectScripts[n].AddRezeption();
			}
		}
	}

	/// <summary>
	/// Returns true only when the object is visible, has at least one construct entry, has a
	/// constructTimer of zero or more, and is not a transport piece. Failing any one check gives
	/// false.
	/// </summary>
	public virtual bool CheckBauAmbienceSound(objectScript oS_)
	{
		bool ret = true;
		if (!oS_.IsVisible())
		{
			ret = false;
		}
		else
		{
			if (oS_.construct.Length <= 0)
			{
				ret = false;
			}
			else
			{
				if (!(oS_.constructTimer >= 0))
				{
					ret = false;
				}
				else
				{
					if (oS_.IsTransport() == true)
					{
						ret = false;
					}
				}
			}
		}
		return ret;
	}

	/// <summary>
	/// Ticks every standalone light with this frame's deltaTime. RuntimeServices.ToBool skips empty
	/// or destroyed entries before the cast.
	/// </summary>
	public virtual void UpdateStandaloneLights()
	{
		if (this.arrLightsStandalone == null)
		{
			return;
		}
		for (int i = 0; i < arrLightsStandalone.length; i++)
		{
			if (Boo.Lang.Runtime.RuntimeServices.ToBool(arrLightsStandalone[i]))
			{
				lightScript lS_ = arrLightsStandalone[i] as lightScript;
				lS_.UpdateMe(Time.deltaTime);
			}
		}
	}

	/// <summary>
	/// Throttles particle updates to about ten per second. At 60 fps they run every sixth frame.
	/// The timer is set to 0 rather than reduced, so the time past 0.1 s is dropped.
	/// </summary>
	public virtual void UpdateParticle()
	{
		updateParticleTimer += Time.deltaTime;
		if (!(updateParticleTimer >= 0.1f))
		{
			return;
		}
		updateParticleTimer = 0;
		for (int p = 0; p < arrayParticleScripts.Length; p++)
		{
			if (arrayParticleScripts[p])
			{
				particleInvisScript pS_ = arrayParticleScripts[p];
				pS_.UpdateMe();
			}
		}
	}

	/// <summary>
	/// Waits a frame, then rebuilds arrLightsStandalone from the "Light" tag. Lights whose root
	/// object is tagged "Object" are left out.
	/// </summary>
	public virtual IEnumerator FindStandaloneLights()
	{
		yield return null;
		arrLightsStandalone = new Array();
		GameObject[] lightArray = GameObject.FindGameObjectsWithTag("Light");
		for (int j = 0; j < lightArray.Length; j++)
		{
			if (lightArray[j].transform.root.CompareTag("Object"))
			{
				continue;
			}
			lightScript lS_ = (lightScript)lightArray[j].GetComponent(typeof(lightScript));
			arrLightsStandalone.Add(lS_);
		}
	}

	/// <summary>
	/// Rebuilds the object-wide caches and totals when updateAllRoomGFX is set. The first frame
	/// fills the caches, sums per-object values into mS_ and menuScript_, and starts
	/// CalcUnzufriedenheit for some objects. After one yield, the second frame refreshes graphics
	/// again, recomputes the grid effects, re-caches particles, starts the spawn search and redraws
	/// the minimap.
	/// </summary>
	public virtual IEnumerator UpdateAllRoomGFX()
	{
		if (this.updateAllRoomGFX)
		{
			int n = 0;
			// mapErreichbarkeit must be rebuilt before the loop, because the constructionValue
			// branch reads it for each object.
			UpdateErreichbarkeitsArray();
			//alle Etagen pruefen
			amountObjects = new int[maxObjects.Length];
			//Alle Objekte holen, Scripts holen, die erreichbar sind
			//Objects
			arrayObjects = GameObject.FindGameObjectsWithTag("Object");
			// Reallocated to match arrayObjects by index. Slots of destroyed objects stay null,
			// and later loops skip them.
			arrayObjectScripts = new objectScript[arrayObjects.Length];
			arrayLobby = new Array();
			arrayDachterrasse = new Array();
			arrayLifts = GameObject.FindGameObjectsWithTag("Lift");
			// Standalone lights are collected a frame later by their own coroutine.
			StartCoroutine(FindStandaloneLights());
			// Every total is zeroed here and re-summed below, so it only reflects objects present
			// in this pass.
			menuScript_.prestigeGesamt = 0;
			mS_.constructionValue = 0;
			mS_.strom = 0;
			mS_.wasser = 0;
			mS_.multimedia = 0;
			mS_.globalBonus_Office_Miete = 0;
			mS_.globalBonus_Shop_Miete = 0;
			mS_.globalBonus_Wohnung_Miete = 0;
			mS_.globalBonus_Hotel_Miete = 0;
			for (n = 0; n < arrayObjects.Length; n++)
			{
				if (arrayObjects[n])
				{
					arrayObjectScripts[n] = (objectScript)arrayObjects[n].GetComponent(typeof(objectScript));
					arrayObjectScripts[n].UpdateGFX();
					//Calc Amount Walls
					amountObjects[arrayObjectScripts[n].typ] = amountObjects[arrayObjectScripts[n].typ] + 1;
					menuScript_.prestigeGesamt = menuScript_.prestigeGesamt + arrayObjectScripts[n].prestige;
					// Only objects whose constructTimer is negative and that are not on renovation
					// add to the totals. Bonus values are scaled by 0.01, so a
					// globalBonus_Office_Miete of 5 adds 0.05. isAntenne adds 3000 to multimedia;
					// isSolar and isStrom each add 80 to strom; isWasser adds 80 to wasser;
					// isMultimedia adds 80 to multimedia.
					if (arrayObjectScripts[n].constructTimer >= 0 == false && arrayObjectScripts[n].isOnRenovierung == false)
					{
						if (arrayObjectScripts[n].globalBonus_Office_Miete > 0)
						{
							mS_.globalBonus_Office_Miete = mS_.globalBonus_Office_Miete + arrayObjectScripts[n].globalBonus_Office_Miete * 0.01f;
						}
						if (arrayObjectScripts[n].globalBonus_Shop_Miete > 0)
						{
							mS_.globalBonus_Shop_Miete = mS_.globalBonus_Shop_Miete + arrayObjectScripts[n].globalBonus_Shop_Miete * 0.01f;
						}
						if (arrayObjectScripts[n].globalBonus_Wohnung_Miete > 0)
						{
							mS_.globalBonus_Wohnung_Miete = mS_.globalBonus_Wohnung_Miete + arrayObjectScripts[n].globalBonus_Wohnung_Miete * 0.01f;
						}
						if (arrayObjectScripts[n].globalBonus_Hotel_Miete > 0)
						{
							mS_.globalBonus_Hotel_Miete = mS_.globalBonus_Hotel_Miete + arrayObjectScripts[n].globalBonus_Hotel_Miete * 0.01f;
						}
						if (arrayObjectScripts[n].isAntenne == true)
						{
							mS_.multimedia = mS_.multimedia + 3000;
						}
						if (arrayObjectScripts[n].isSolar == true)
						{
							mS_.strom = mS_.strom + 80;
						}
						if (arrayObjectScripts[n].isStrom == true)
						{
							mS_.strom = mS_.strom + 80;
						}
						if (arrayObjectScripts[n].isWasser == true)
						{
							mS_.wasser = mS_.wasser + 80;
						}
						if (arrayObjectScripts[n].isMultimedia == true)
						{
							mS_.multimedia = mS_.multimedia + 80;
						}
					}
					// arrayLobby and arrayDachterrasse only take non-room objects. A Dachterasse
					// piece is added only once its constructTimer is negative.
					if (arrayObjectScripts[n].isRoom == false)
					{
						if (arrayObjectScripts[n].isLobby == true)
						{
							arrayLobby.Push(arrayObjectScripts[n]);
						}
						if (arrayObjectScripts[n].isDachterasse == true && arrayObjectScripts[n].constructTimer >= 0 == false)
						{
							arrayDachterrasse.Push(arrayObjectScripts[n]);
						}
					}
					// Objects whose constructTimer is zero or more add to constructionValue,
					// provided they are not sand, not transport, and their cell is marked in
					// mapErreichbarkeit. Each matching flag adds its own amount, so an object with
					// both isFloor and isLobby adds 0.2, and a plain isRoom object adds 0.4.
					if (!(arrayObjectScripts[n].constructTimer < 0))
					{
						if (arrayObjectScripts[n].isSand == false && mapErreichbarkeit[arrayObjectScripts[n].GetX(), arrayObjectScripts[n].GetY()] == true && arrayObjectScripts[n].IsTransport() == false)
						{
							if (arrayObjectScripts[n].isFloor == true)
							{
								mS_.constructionValue = mS_.constructionValue + 0.1f;
							}
							if (arrayObjectScripts[n].isSolidWall == true)
							{
								mS_.constructionValue = mS_.constructionValue + 0.1f;
							}
							if (arrayObjectScripts[n].isLobby == true)
							{
								mS_.constructionValue = mS_.constructionValue + 0.1f;
							}
							if (arrayObjectScripts[n].isLobbyExt == true)
							{
								mS_.constructionValue = mS_.constructionValue + 0.1f;
							}
							if (arrayObjectScripts[n].isDachterasse == true)
							{
								mS_.constructionValue = mS_.constructionValue + 0.1f;
							}
							if (arrayObjectScripts[n].isSkyLobby == true)
							{
								mS_.constructionValue = mS_.constructionValue + 0.1f;
							}
							if (arrayObjectScripts[n].isBruecke == true)
							{
								mS_.constructionValue = mS_.constructionValue + 0.1f;
							}
							if (arrayObjectScripts[n].isRoom == true)
							{
								mS_.constructionValue = mS_.constructionValue + 0.4f;
							}
							if (arrayObjectScripts[n].isBrandschutz == true)
							{
								mS_.constructionValue = mS_.constructionValue + 0.1f;
							}
							if (arrayObjectScripts[n].isLaermschutz == true)
							{
								mS_.constructionValue = mS_.constructionValue + 0.1f;
							}
							if (arrayObjectScripts[n].isMiscQuality == true)
							{
								mS_.constructionValue = mS_.constructionValue + 0.1f;
							}
							if (arrayObjectScripts[n].isMiscClean == true)
							{
								mS_.constructionValue = mS_.constructionValue + 0.1f;
							}
							if (arrayObjectScripts[n].isMiscSecurity == true)
							{
								mS_.constructionValue = mS_.constructionValue + 0.1f;
							}
							if (arrayObjectScripts[n].isEingang == true)
							{
								mS_.constructionValue = mS_.constructionValue + 0.4f;
							}
							if (arrayObjectScripts[n].isBalkon == true)
							{
								mS_.constructionValue = mS_.constructionValue + 0.4f;
							}
						}
						// CalcUnzufriedenheit is started in this first pass only for objects with
						// a constructTimer of zero or more. The second pass starts it for every
						// cached object.
						StartCoroutine(arrayObjectScripts[n].CalcUnzufriedenheit(false));
					}
				}
			}
			// The second pass runs one frame later, after every object of the first pass has had
			// UpdateGFX and the totals are complete.
			yield return null;
			//Second Time, GFX and Bonus...
			for (n = 0; n < arrayObjectScripts.Length; n++)
			{
				if (arrayObjectScripts[n])
				{
					arrayObjectScripts[n].UpdateGFX();
					StartCoroutine(arrayObjectScripts[n].CalcUnzufriedenheit(false));
				}
			}
			// UpdateRoomAuswirkungen iterates the freshly filled arrayObjectScripts, so it must
			// come after the first pass.
			UpdateRoomAuswirkungen();
			//ParticleGFX
			arrayParticle = GameObject.FindGameObjectsWithTag("Particle");
			arrayParticleScripts = new particleInvisScript[arrayParticle.Length];
			for (n = 0; n < arrayParticle.Length; n++)
			{
				if (arrayParticle[n])
				{
					arrayParticleScripts[n] = (particleInvisScript)arrayParticle[n].GetComponent(typeof(particleInvisScript));
				}
			}
			//Find Spawns
			StartCoroutine(FindCharSpawns());
			// The minimap is drawn from the grid as it stands now. It returns at once while its
			// GUI toggle is off.
			DrawMinimap();
			//END COUNTING
			updateAllRoomGFX = false;
		}
	}

	/// <summary>
	/// Recounts characters when findAllChars is set. The flag is cleared before the first yield, so
	/// the starts made by later frames do nothing. After one frame, both tag groups are re-cached
	/// and mS_.anz_Bauarbeiter and mS_.randomChars are zeroed and recounted from the bauarbeiter
	/// flag and IsBesucher.
	/// </summary>
	public virtual IEnumerator FindAllChars()
	{
		int n = 0;
		if (this.findAllChars)
		{
			this.findAllChars = false;
			//Chars
			n = 0;
			yield return null;
			// arrayChars and arrayCharsScripts are replaced together to keep their indices aligned
			// for FindAllObjects.
			this.arrayChars = GameObject.FindGameObjectsWithTag("Char");
			this.arrayCharsScripts = new charScript[arrayChars.Length];
			this.arrayCharsOutside = GameObject.FindGameObjectsWithTag("CharOutside");
			this.arrayCharsOutsideScripts = new charScript[arrayCharsOutside.Length];
			this.mS_.randomChars = 0;
			this.mS_.anz_Bauarbeiter = 0;
			for (n = 0; n < arrayChars.Length; n++)
			{
				if (arrayChars[n])
				{
					arrayCharsScripts[n] = (charScript)arrayChars[n].GetComponent(typeof(charScript));
					if (arrayCharsScripts[n].bauarbeiter == true)
					{
						this.mS_.anz_Bauarbeiter++;
					}
					if (arrayCharsScripts[n].IsBesucher() == true)
					{
						this.mS_.randomChars++;
					}
				}
			}
			for (n = 0; n < arrayCharsOutside.Length; n++)
			{
				if (arrayCharsOutside[n])
				{
					arrayCharsOutsideScripts[n] = (charScript)arrayCharsOutside[n].GetComponent(typeof(charScript));
					if (arrayCharsOutsideScripts[n].bauarbeiter == true)
					{
						this.mS_.anz_Bauarbeiter++;
					}
					if (arrayCharsOutsideScripts[n].IsBesucher() == true)
					{
						this.mS_.randomChars++;
					}
				}
			}
			this.findAllChars = false;
		}
	}

	/// <summary>
	/// Runs every frame. It rebuilds the target lists and the keinStrom, keinWasser and
	/// keinMultimedia flags from the cached object scripts, then marks door cells around visible
	/// characters.
	/// </summary>
	public virtual void FindAllObjects()
	{
		int n = 0;
		arrayRoomsForRandom.Clear();
		arrayRestaurants.Clear();
		arrayBunker.Clear();
		arrayAttraktionen.Clear();
		arrayCharsVisible.Clear();
		arrayCharsScriptsVisible.Clear();
		arrayIsOnRenovierung.Clear();
		arrayHotelSchmutzig.Clear();
		// The current hour gates random targets through each object's inclusive betretenMin to
		// betretenMax window.
		int hH = mS_.GetTimeStundeInt();
		// Consumption totals restart at zero and grow in array order. An object is flagged short
		// as soon as the running total passes supply, so later objects run out first. With strom
		// 160 and three objects using 80 each, the first two see 80 and 160 and stay supplied,
		// while the third sees 240 and gets keinStrom.
		mS_.verbrauchStrom = 0;
		mS_.verbrauchWasser = 0;
		mS_.verbrauchMultimedia = 0;
		// roomZumRenovierenFrei is reset every frame and set again below. hotelZurReinigungFrei is
		// only ever set to true here.
		this.mS_.roomZumRenovierenFrei = false;
		n = 0;
		for (n = 0; n < arrayObjects.Length; n++)
		{
			if (arrayObjects[n])
			{
				// Lobby, lobby extension, sand, sky lobby, floor and Dachterasse pieces take no
				// part in consumption, renovation or hotel checks.
				if (arrayObjectScripts[n].isLobbyExt == false && arrayObjectScripts[n].isSand == false && arrayObjectScripts[n].isLobby == false && arrayObjectScripts[n].isSkyLobby == false && arrayObjectScripts[n].isFloor == false && arrayObjectScripts[n].isDachterasse == false)
				{
					if (arrayObjectScripts[n].stromVerbrauch > 0)
					{
						mS_.verbrauchStrom = mS_.verbrauchStrom + arrayObjectScripts[n].stromVerbrauch;
						if (mS_.verbrauchStrom > mS_.strom || mS_.event_stromausfall == true)
						{
							arrayObjectScripts[n].keinStrom = true;
						}
						else
						{
							arrayObjectScripts[n].keinStrom = false;
						}
					}
					if (arrayObjectScripts[n].wasserVerbrauch > 0)
					{
						mS_.verbrauchWasser = mS_.verbrauchWasser + arrayObjectScripts[n].wasserVerbrauch;
						if (mS_.verbrauchWasser > mS_.wasser || mS_.event_wasserausfall == true)
						{
							arrayObjectScripts[n].keinWasser = true;
						}
						else
						{
							arrayObjectScripts[n].keinWasser = false;
						}
					}
					if (arrayObjectScripts[n].multimediaVerbrauch > 0)
					{
						mS_.verbrauchMultimedia = mS_.verbrauchMultimedia + arrayObjectScripts[n].multimediaVerbrauch;
						// Unlike strom and wasser, multimedia has no mS_ outage event; only the
						// running total decides.
						if (mS_.verbrauchMultimedia > mS_.multimedia)
						{
							arrayObjectScripts[n].keinMultimedia = true;
						}
						else
						{
							arrayObjectScripts[n].keinMultimedia = false;
						}
					}
					if (arrayObjectScripts[n].isOnRenovierung == true)
					{
						arrayIsOnRenovierung.Add(arrayObjectScripts[n]);
						if (arrayObjectScripts[n].instandhaltungUnterwegs == false)
						{
							this.mS_.roomZumRenovierenFrei = true;
						}
					}
					// Only hotel objects that are hotelSchmutzig and have no tenant (mieterID -1)
					// join arrayHotelSchmutzig.
					if (arrayObjectScripts[n].isHotel == true && arrayObjectScripts[n].hotelSchmutzig == true && arrayObjectScripts[n].mieterID == -1)
					{
						arrayHotelSchmutzig.Add(arrayObjectScripts[n]);
						if (arrayObjectScripts[n].hotelfrauUnterwegs == false)
						{
							this.mS_.hotelZurReinigungFrei = true;
						}
					}
				}
				// A bunker joins arrayBunker while it has a free slot, IsErreichbar is true, its
				// constructTimer is not positive, and it is not on renovation.
				if (arrayObjectScripts[n].isBunker == true && arrayObjectScripts[n].maxSlots > arrayObjectScripts[n].usedSlots && arrayObjectScripts[n].IsErreichbar() == true && !(arrayObjectScripts[n].constructTimer > 0) && arrayObjectScripts[n].isOnRenovierung == false)
				{
					arrayBunker.Push(arrayObjectScripts[n]);
				}
				// A random target also needs its keinStrom, keinWasser and keinMultimedia flags
				// clear, the current hour inside its betretenMin to betretenMax window, and
				// closedRoom false.
				if (arrayObjectScripts[n].isRandomTarget == true && arrayObjectScripts[n].maxSlots > arrayObjectScripts[n].usedSlots && arrayObjectScripts[n].IsErreichbar() == true && !(arrayObjectScripts[n].constructTimer > 0) && arrayObjectScripts[n].isOnRenovierung == false && arrayObjectScripts[n].keinStrom == false && arrayObjectScripts[n].keinWasser == false && arrayObjectScripts[n].keinMultimedia == false && !(hH < arrayObjectScripts[n].betretenMin) && !(hH > arrayObjectScripts[n].betretenMax) && arrayObjectScripts[n].closedRoom == false)
				{
					// Shops and offices are left out on frames where mS_.wochentag is 3. A shop
					// also needs a tenant and open set; an office needs neither; a Wohnung needs a
					// tenant. Any other target always joins arrayRoomsForRandom, and also
					// arrayRestaurants or, failing that, arrayAttraktionen when IsAttraktion is
					// true.
					if (arrayObjectScripts[n].isShop == true || arrayObjectScripts[n].isOffice == true || arrayObjectScripts[n].isWohnung == true)
					{
						if (arrayObjectScripts[n].isShop == true || arrayObjectScripts[n].isOffice == true)
						{
							if (mS_.wochentag != 3)
							{
								if (arrayObjectScripts[n].isShop == true)
								{
									if (arrayObjectScripts[n].mieterID != -1 && arrayObjectScripts[n].open == true)
									{
										arrayRoomsForRandom.Push(arrayObjectScripts[n]);
									}
								}
								else
								{
									arrayRoomsForRandom.Push(arrayObjectScripts[n]);
								}
							}
						}
						else
						{
							if (arrayObjectScripts[n].mieterID != -1)
							{
								arrayRoomsForRandom.Push(arrayObjectScripts[n]);
							}
						}
					}
					else
					{
						arrayRoomsForRandom.Push(arrayObjectScripts[n]);
						if (arrayObjectScripts[n].isRestaurant == true)
						{
							arrayRestaurants.Push(arrayObjectScripts[n]);
						}
						else
						{
							if (arrayObjectScripts[n].IsAttraktion() == true)
							{
								arrayAttraktionen.Push(arrayObjectScripts[n]);
							}
						}
					}
				}
			}
		}
		//ARRAYS for Char-Pathfinding
		mapPersonForDoors = new bool[mapX, mapY];
		n = 0;
		// A visible character with slotID -1 and a z above -0.5 marks its own cell and the cells
		// to its left and right in mapPersonForDoors. OutOfMap only guards the character's own
		// cell.
		for (n = 0; n < arrayCharsScripts.Length; n++)
		{
			if (arrayCharsScripts[n])
			{
				if (arrayCharsScripts[n].IsVisible() == true)
				{
					arrayCharsVisible.Add(arrayChars[n]);
					arrayCharsScriptsVisible.Add(arrayCharsScripts[n]);
					int x = arrayCharsScripts[n].GetX();
					int y = arrayCharsScripts[n].GetY();
					if (arrayCharsScripts[n].slotID == -1)
					{
						if (!(arrayCharsScripts[n].gameObject.transform.position.z <= -0.5f) && !OutOfMap(x, y))
						{
							mapPersonForDoors[x, y] = true;
							mapPersonForDoors[x - 1, y] = true;
							mapPersonForDoors[x + 1, y] = true;
						}
					}
				}
			}
		}
		// ToBuiltin copies the dynamic list into a typed charScript array for callers that want a
		// plain array.
		arrCharsScriptsVisible = arrayCharsScriptsVisible.ToBuiltin(typeof(charScript)) as charScript[];
	}

	/// <summary>
	/// Waits a frame, then rebuilds both spawn lists from "Spawn"-tagged objects, placing each by
	/// its root object's position on the grid. Only spawn points whose grid cell is marked in
	/// mapErreichbarkeit and whose owner is typ 1 or has a negative constructTimer are considered.
	/// </summary>
	public virtual IEnumerator FindCharSpawns()
	{
		yield return null;
		GameObject[] spawnArray = GameObject.FindGameObjectsWithTag("Spawn");
		this.charSpawns = new Array();
		this.charLobbySpawns = new Array();
		for (int n = 0; n < spawnArray.Length; n++)
		{
			if (spawnArray[n])
			{
				// Converts the root position to grid indices the same way GetX and GetY do.
				int posX = Mathf.RoundToInt(spawnArray[n].transform.root.gameObject.transform.position.x);
				int posY = Mathf.RoundToInt(spawnArray[n].transform.root.gameObject.transform.position.y / init_.yOffset);
				if (this.mapErreichbarkeit[posX, posY] == true)
				{
					objectScript oscripti = (objectScript)spawnArray[n].transform.root.gameObject.GetComponent(typeof(objectScript));
					if (oscripti.typ == 1 || !(oscripti.constructTimer >= 0))
					{
						if (oscripti.isOnRenovierung == false)
						{
							this.charSpawns.Add(spawnArray[n].transform.root.gameObject);
						}
						if (posY == 10)
						{
							this.charLobbySpawns.Add(spawnArray[n].transform.root.gameObject);
							// Spawn points of typ 1 on row 10 named "CharSpawnLeft" or
							// "CharSpawnRight" become the myPosObject of the matching raindrops
							// object.
							if (oscripti.typ == 1)
							{
								if (spawnArray[n].name == "CharSpawnLeft")
								{
									((raindropsScript)this.raindropsLeft.GetComponent(typeof(raindropsScript))).myPosObject = spawnArray[n];
								}
								if (spawnArray[n].name == "CharSpawnRight")
								{
									((raindropsScript)this.raindropsRight.GetComponent(typeof(raindropsScript))).myPosObject = spawnArray[n];
								}
							}
						}
					}
				}
			}
		}
	}

	public virtual void InitObjects()
	{
		UnityEngine.GameObject.Instantiate(initPrefabs[0], new Vector3(99999, 99999, 9999), Quaternion.identity);
	}

	/// <summary>
	/// Only resets statistics on mS_; the grid arrays and scene objects are left untouched.
	/// </summary>
	public virtual void CleanMap()
	{
		mS_.InitStatistikArrays();
		mS_.stats_bilanz_einnahmen_buffer = 0;
		mS_.stats_bilanz_ausgaben_buffer = 0;
	}

	/// <summary>
	/// Writes -1 into every type and id cell and clears the object references. The other grids keep
	/// their values. With sand_ true, type 0 pieces fill columns 1 to mapX-2 on rows 1 to 9, which
	/// makes 298 * 9 = 2682 CreateObject calls at mapX 300. Each one charges unless disableCosts is
	/// set.
	/// </summary>
	public virtual void InitNewMap(bool sand_)
	{
		int n = 0;
		int i = 0;
		for (n = 0; n < mapX; n++)
		{
			for (i = 0; i < mapY; i++)
			{
				mapTyp[n, i] = -1;
				mapTypTransport[n, i] = -1;
				mapObjectScript[n, i] = null;
				mapObjectTransportScript[n, i] = null;
				mapID[n, i] = -1;
				mapIDTransport[n, i] = -1;
				mapObjectTransport[n, i] = null;
			}
		}
		if (sand_ == true)
		{
			Debug.Log("InitNewMap(): Create MainScreen Sand");
			for (n = 1; n < mapX - 1; n++)
			{
				for (i = 1; i < 10; i++)
				{
					CreateObject(0, n, i, false);
				}
			}
		}
	}

	/// <summary>
	/// Returns a random integer from 1 to 99999998, because the int overload of Random.Range
	/// excludes 99999999. CreateObject names the new object "O_" followed by this value.
	/// </summary>
	public virtual int GetNewID()
	{
		int x_test = 0;
		int newID = -1;
		while (newID == -1)
		{
			newID = UnityEngine.Random.Range(1, 99999999);
			if (!string.IsNullOrEmpty("O_" + newID))
			{
				break;
			}
			else
			{
				newID = -1;
				Debug.Log("GetNewID() - Doppelte ID");
			}
			x_test++;
			if (x_test > 100)
			{
				break;
			}
		}
		return newID;
	}

	/// <summary>
	/// True for menuScript.LEER and menuScript.SAND, the two values that the autoFloor probes treat
	/// as a gap.
	/// </summary>
	public virtual bool IsLeerOrSand(int i)
	{
		if (i == menuScript.LEER || i == menuScript.SAND)
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Types 81 through 111 inclusive count as deko. CreateObject destroys them under any new
	/// object that is not sand, lobby or floor.
	/// </summary>
	public virtual bool IsDeko(int i)
	{
		if (i >= 81 && i <= 111)
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Recreates a saved object with its saved ID. It charges nothing, adds no autoFloor and
	/// removes no covered pieces. Its y argument goes straight into the world position, whereas
	/// CreateObject multiplies its y by init_.yOffset. It returns null when the prefab slot for typ
	/// is empty, and it also sets updateAllRoomGFX so the next frame rebuilds the caches.
	/// </summary>
	public virtual UnityEngine.GameObject CreateObjectFromSavegame(int ID, int typ, int x, int y)
	{
		if (objectPrefabs[typ])
		{
			updateAllRoomGFX = true;
			UnityEngine.GameObject newObject34Savegame = (UnityEngine.GameObject)UnityEngine.GameObject.Instantiate(objectPrefabs[typ], new Vector3(x, y, 0), Quaternion.identity);
			objectScript newOS34Savegame = (objectScript)newObject34Savegame.GetComponent(typeof(objectScript));
			newObject34Savegame.name = "O_" + ID;
			// The new object gets the same collaborator references as in CreateObject before
			// SetMapArrays runs.
			newOS34Savegame.main_ = this.gameObject;
			newOS34Savegame.init_ = this.init_;
			newOS34Savegame.menuScript_ = this.menuScript_;
			newOS34Savegame.mS_ = this.mS_;
			newOS34Savegame.mapScript_ = this;
			newOS34Savegame.auftragsS_ = this.auftragsS_;
			//Instant Construct
			if (disableContructionTime == true)
			{
				newOS34Savegame.timeToConstruct = 0;
				newOS34Savegame.constructTimer = 0;
				newOS34Savegame.UpdateStandard(99999);
			}
			newOS34Savegame.SetMapArrays(typ, ID, newObject34Savegame);
			return newObject34Savegame;
		}
		return null;
	}

	/// <summary>
	/// Places a new object of type typ whose footprint covers columns x to x+mySize-1 and rows y to
	/// y+myHeight-1. In order it generates an id, instantiates the prefab, charges costs, wires
	/// references, may add automatic floors, clears covered pieces, extends lobby, BRUECKE and
	/// sand-row pieces, and finally calls SetMapArrays. Nested calls always pass autoFloor false,
	/// and until SetMapArrays runs the checks see mapTyp without the new object, except for the
	/// LOBBY and BRUECKE cells written explicitly.
	/// </summary>
	public virtual void CreateObject(int typ, int x, int y, bool autoFloor)
	{
		int j = 0;
		int i = 0;
		if (objectPrefabs[typ])
		{
			updateAllRoomGFX = true;
			j = 0;
			i = 0;
			// A fresh id is drawn on every call, including nested ones. Only the first one is kept
			// in newObjectID while that field is -1.
			int newID = GetNewID();
			if (newObjectID == -1)
			{
				newObjectID = newID;
			}
			// The floor index is scaled by init_.yOffset to get world y; x is used directly.
			GameObject newObject = (GameObject)Instantiate(objectPrefabs[typ], new Vector3(x, y * init_.yOffset, 0), Quaternion.identity);
			objectScript newOS = (objectScript)newObject.GetComponent(typeof(objectScript));
			newObject.name = "O_" + newID;
			newOS.typ = typ;
			newOS.InitAfterBuy();
			// With costs on, the price is charged through AddMoney with reason code 6 and also
			// added to menuScript_.addierteSumme. For pieces other than lobby, sky lobby, floor
			// and transport, each covered tile that is LEER or SAND adds 50 more. A 3-by-1 room
			// over two empty tiles and one floor tile therefore costs its price plus 100.
			if (!disableCosts)
			{
				menuScript_.addierteSumme = menuScript_.addierteSumme + newOS.preis;
				mS_.AddMoney((long)-newOS.preis, 6);
				//Instant RemoveMoney
				this.buildLastDayObjects[typ] = 3;
				if (!newOS.isLobby && !newOS.isSkyLobby && !newOS.isFloor && !newOS.IsTransport())
				{
					for (j = 0; j < newOS.mySize; j++)
					{
						for (i = 0; i < newOS.myHeight; i++)
						{
							if (mapTyp[x + j, y + i] == menuScript.LEER || mapTyp[x + j, y + i] == menuScript.SAND)
							{
								menuScript_.addierteSumme = menuScript_.addierteSumme + 50;
								mS_.AddMoney(-50, 6);
								// The betretenMin and betretenMax standard copies are only taken
								// inside this tile loop. They are therefore set only when costs
								// are on and at least one covered tile was LEER or SAND.
								newOS.betretenMinStandard = newOS.betretenMin;
								newOS.betretenMaxStandard = newOS.betretenMax;
							}
						}
					}
				}
			}
			newOS.main_ = this.gameObject;
			newOS.init_ = this.init_;
			newOS.menuScript_ = this.menuScript_;
			newOS.mS_ = this.mS_;
			newOS.mapScript_ = this;
			newOS.auftragsS_ = this.auftragsS_;
			//Instant Construct
			if (disableContructionTime == true)
			{
				newOS.timeToConstruct = 0;
				newOS.constructTimer = 0;
				newOS.UpdateStandard(9999);
			}
			newOS.ID = newID;
			//START: autoFloor
			if (autoFloor == true && settings_.autoFloor == true && y > 9 && newOS.IsTransport() == false && newOS.build_KeinAutofloor == false)
			{
				for (i = 0; i < newOS.myHeight; i++)
				{
					// A probe cell gets a FLOOR, or a SKYLOBBY when a sky lobby is being placed,
					// when three things hold: the cell is LEER or SAND, the next cell outward is
					// neither, and the cell in the row below the object's base is not LEER,
					// BALKON, DACHTERASSE, SOLAR or ANTENNE. For a room at x 50 with a building at
					// column 48, the empty column 49 is filled.
					if (IsLeerOrSand(mapTyp[x - 3, y + i]) == true && !IsLeerOrSand(mapTyp[x - 4, y + i]) && mapTyp[x - 3, y - 1] != menuScript.LEER && mapTyp[x - 3, y - 1] != menuScript.BALKON && mapTyp[x - 3, y - 1] != menuScript.DACHTERASSE && mapTyp[x - 3, y - 1] != menuScript.SOLAR && mapTyp[x - 3, y - 1] != menuScript.ANTENNE)
					{
						if (typ != menuScript.SKYLOBBY)
						{
							CreateObject(menuScript.FLOOR, x - 3, y + i, false);
						}
						else
						{
							CreateObject(menuScript.SKYLOBBY, x - 3, y + i, false);
						}
					}
					if (IsLeerOrSand(mapTyp[x - 2, y + i]) == true && !IsLeerOrSand(mapTyp[x - 3, y + i]) && mapTyp[x - 2, y - 1] != menuScript.LEER && mapTyp[x - 2, y - 1] != menuScript.BALKON && mapTyp[x - 2, y - 1] != menuScript.DACHTERASSE && mapTyp[x - 2, y - 1] != menuScript.SOLAR && mapTyp[x - 2, y - 1] != menuScript.ANTENNE)
					{
						if (typ != menuScript.SKYLOBBY)
						{
							CreateObject(menuScript.FLOOR, x - 2, y + i, false);
						}
						else
						{
							CreateObject(menuScript.SKYLOBBY, x - 2, y + i, false);
						}
					}
					if (IsLeerOrSand(mapTyp[x - 1, y + i]) == true && !IsLeerOrSand(mapTyp[x - 2, y + i]) && mapTyp[x - 1, y - 1] != menuScript.LEER && mapTyp[x - 1, y - 1] != menuScript.BALKON && mapTyp[x - 1, y - 1] != menuScript.DACHTERASSE && mapTyp[x - 1, y - 1] != menuScript.SOLAR && mapTyp[x - 1, y - 1] != menuScript.ANTENNE)
					{
						if (typ != menuScript.SKYLOBBY)
						{
							CreateObject(menuScript.FLOOR, x - 1, y + i, false);
						}
						else
						{
							CreateObject(menuScript.SKYLOBBY, x - 1, y + i, false);
						}
					}
					// The right-side probes sit at x+mySize, x+mySize+1 and x+mySize+2 and use the
					// same rule, with the next cell outward one column further right.
					if (IsLeerOrSand(mapTyp[x + 2 + newOS.mySize, y + i]) == true && !IsLeerOrSand(mapTyp[x + 3 + newOS.mySize, y + i]) && mapTyp[x + 2 + newOS.mySize, y - 1] != menuScript.LEER && mapTyp[x + 2 + newOS.mySize, y - 1] != menuScript.BALKON && mapTyp[x + 2 + newOS.mySize, y - 1] != menuScript.DACHTERASSE && mapTyp[x + 2 + newOS.mySize, y - 1] != menuScript.SOLAR && mapTyp[x + 2 + newOS.mySize, y - 1] != menuScript.ANTENNE)
					{
						if (typ != menuScript.SKYLOBBY)
						{
							CreateObject(menuScript.FLOOR, x + 2 + newOS.mySize, y + i, false);
						}
						else
						{
							CreateObject(menuScript.SKYLOBBY, x + 2 + newOS.mySize, y + i, false);
						}
					}
					if (IsLeerOrSand(mapTyp[x + 1 + newOS.mySize, y + i]) == true && !IsLeerOrSand(mapTyp[x + 2 + newOS.mySize, y + i]) && mapTyp[x + 1 + newOS.mySize, y - 1] != menuScript.LEER && mapTyp[x + 1 + newOS.mySize, y - 1] != menuScript.BALKON && mapTyp[x + 1 + newOS.mySize, y - 1] != menuScript.DACHTERASSE && mapTyp[x + 1 + newOS.mySize, y - 1] != menuScript.SOLAR && mapTyp[x + 1 + newOS.mySize, y - 1] != menuScript.ANTENNE)
					{
						if (typ != menuScript.SKYLOBBY)
						{
							CreateObject(menuScript.FLOOR, x + 1 + newOS.mySize, y + i, false);
						}
						else
						{
							CreateObject(menuScript.SKYLOBBY, x + 1 + newOS.mySize, y + i, false);
						}
					}
					if (IsLeerOrSand(mapTyp[x + 0 + newOS.mySize, y + i]) == true && !IsLeerOrSand(mapTyp[x + 1 + newOS.mySize, y + i]) && mapTyp[x + 0 + newOS.mySize, y - 1] != menuScript.LEER && mapTyp[x + 0 + newOS.mySize, y - 1] != menuScript.BALKON && mapTyp[x + 0 + newOS.mySize, y - 1] != menuScript.DACHTERASSE && mapTyp[x + 0 + newOS.mySize, y - 1] != menuScript.SOLAR && mapTyp[x + 0 + newOS.mySize, y - 1] != menuScript.ANTENNE)
					{
						if (typ != menuScript.SKYLOBBY)
						{
							CreateObject(menuScript.FLOOR, x + 0 + newOS.mySize, y + i, false);
						}
						else
						{
							CreateObject(menuScript.SKYLOBBY, x + 0 + newOS.mySize, y + i, false);
						}
					}
				}
			}
			//END: autofloor
			//Sand entfernen
			if (!newOS.IsTransport())
			{
				// Any type other than SAND or LOBBY destroys the sand objects in its footprint. A
				// piece with isUBahn also clears the sand in the row under it. The bool cast uses
				// Unity's object conversion, so references to already destroyed objects are
				// skipped.
				if (typ != menuScript.SAND && typ != menuScript.LOBBY)
				{
					for (j = 0; j < newOS.mySize; j++)
					{
						for (i = 0; i < newOS.myHeight; i++)
						{
							if (mapTyp[x + j, y + i] == menuScript.SAND && (bool)mapObjectScript[x + j, y + i])
							{
								mapObjectScript[x + j, y + i].DestroyMe();
							}
						}
					}
					if (newOS.isUBahn == true)
					{
						for (j = 0; j < newOS.mySize; j++)
						{
							if (mapTyp[x + j, y - 1] == menuScript.SAND && (bool)mapObjectScript[x + j, y - 1])
							{
								mapObjectScript[x + j, y - 1].DestroyMe();
							}
						}
					}
				}
				// Any type other than SAND, LOBBY or FLOOR also destroys the FLOOR, LOBBY,
				// LOBBYEXT and deko pieces it covers, so it takes the place of the floor it is
				// built on.
				if (typ != menuScript.SAND && typ != menuScript.LOBBY && typ != menuScript.FLOOR)
				{
					for (j = 0; j < newOS.mySize; j++)
					{
						for (i = 0; i < newOS.myHeight; i++)
						{
							if (mapTyp[x + j, y + i] == menuScript.FLOOR || mapTyp[x + j, y + i] == menuScript.LOBBY || IsDeko(mapTyp[x + j, y + i]) == true || mapTyp[x + j, y + i] == menuScript.LOBBYEXT)
							{
								if ((bool)mapObjectScript[x + j, y + i])
								{
									mapObjectScript[x + j, y + i].DestroyMe();
								}
							}
						}
					}
				}
				//Lobby
				if (typ == menuScript.LOBBY)
				{
					mapTyp[x, y] = menuScript.LOBBY;
					if (mapTyp[x + 1, y] == menuScript.LEER)
					{
						for (j = x + 1; j < mapX; j++)
						{
							if (mapTyp[j, y] == menuScript.LOBBY)
							{
								CreateObject(1, x + 1, y, false);
								break;
							}
						}
					}
					if (mapTyp[x - 1, y] == menuScript.LEER)
					{
						for (j = x - 1; j > 0; j--)
						{
							if (mapTyp[j, y] == menuScript.LOBBY)
							{
								CreateObject(1, x - 1, y, false);
								break;
							}
						}
					}
				}
				//BRUECKE
				if (typ == menuScript.BRUECKE)
				{
					mapTyp[x, y] = menuScript.BRUECKE;
					if (mapTyp[x + 1, y] == menuScript.LEER)
					{
						mapTyp[x + 1, y] = menuScript.BRUECKE;
						CreateObject(menuScript.BRUECKE, x + 1, y, false);
					}
					if (mapTyp[x - 1, y] == menuScript.LEER)
					{
						mapTyp[x - 1, y] = menuScript.BRUECKE;
						CreateObject(menuScript.BRUECKE, x - 1, y, false);
					}
				}
				// Below row 10, a non-sand piece places a FLOOR in an adjacent SAND cell when some
				// cell further out in the same row is neither SAND nor LEER. This links the new
				// piece to existing underground structures.
				if (typ != menuScript.SAND)
				{
					if (y <= 9)
					{
						if (mapTyp[x + newOS.mySize, y] == menuScript.SAND)
						{
							for (j = x + newOS.mySize; j < mapX; j++)
							{
								if (mapTyp[j, y] != menuScript.SAND && mapTyp[j, y] != menuScript.LEER)
								{
									CreateObject(menuScript.FLOOR, x + newOS.mySize, y, false);
									break;
								}
							}
						}
						if (mapTyp[x - 1, y] == menuScript.SAND)
						{
							for (j = x - 1; j > 0; j--)
							{
								if (mapTyp[j, y] != menuScript.SAND && mapTyp[j, y] != menuScript.LEER)
								{
									CreateObject(menuScript.FLOOR, x - 1, y, false);
									break;
								}
							}
						}
					}
				}
			}
			// The new object records itself in the map arrays last, after every nested piece it
			// triggered has already been placed.
			newOS.SetMapArrays(typ, newID, newObject);
		}
	}

	/// <summary>
	/// Starts mS_.CreateBauarbeiter about once per second of game time; force starts it immediately
	/// without touching the timer. At 60 fps that is every sixtieth frame, and the part past one
	/// second is dropped when the timer is set back to 0.
	/// </summary>
	public virtual void Update_1Sekunde(bool force)
	{
		if (!force)
		{
			this.update_1Sekunde_Timer += Time.deltaTime;
			if (!(this.update_1Sekunde_Timer >= 1f))
			{
				return;
			}
			this.update_1Sekunde_Timer = 0;
		}
		this.StartCoroutine(this.mS_.CreateBauarbeiter());
	}

	/// <summary>
	/// True only for type ids 8, 9 and 10.
	/// </summary>
	public virtual bool IsIDHotel(int id)
	{
		if (id == 8 || id == 9 || id == 10)
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// True for the ten listed type ids. The mapErreichbarkeit spread and EtageOnlyLiftClose apply
	/// it to values from mapTypTransport.
	/// </summary>
	public virtual bool IsIDLift(int id)
	{
		if (id == 6 || id == 34 || id == 35 || id == 68 || id == 69 || id == 113 || id == 114 || id == 115 || id == 116 || id == 117)
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// True for the six listed type ids, which the mapErreichbarkeit spread treats as Treppe
	/// pieces.
	/// </summary>
	public virtual bool IsIDTreppe(int id)
	{
		if (id == 5 || id == 36 || id == 70 || id == 118 || id == 119 || id == 120)
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Clears mapErreichbarkeit, marks every column of row 10, then spreads upward and downward one
	/// row at a time until a row has no qualifying transport piece. Each upward call also marks row
	/// y+1, which lets the next row find its transport cells already marked.
	/// </summary>
	public virtual void UpdateErreichbarkeitsArray()
	{
		int x = 0;
		int y = 0;
		//InitArray
		for (x = 0; x < mapX; x++)
		{
			for (y = 0; y < mapY; y++)
			{
				mapErreichbarkeit[x, y] = false;
			}
		}
		//SetErd
		for (x = 0; x < mapX; x++)
		{
			mapErreichbarkeit[x, 10] = true;
		}
		//Check Etage
		for (y = 10; y < mapY - 1; y++)
		{
			bool ret = GetErreichbarkeitEtageY(y);
			if (ret == false)
			{
				break;
			}
		}
		//Check Etage im Sand
		for (y = 9; y > 0; y--)
		{
			bool ret = GetErreichbarkeitEtageYImSand(y);
			if (ret == false)
			{
				break;
			}
		}
	}

	/// <summary>
	/// Leaves row y unchanged when any Treppe is in row y or y-1, or any lift in row y is open in
	/// mapLiftClose. Otherwise, if at least one closed lift was found, it unmarks columns 1 to
	/// mapX-2 of the row. A row with no transport at all stays unchanged.
	/// </summary>
	public virtual void EtageOnlyLiftClose(int y)
	{
		bool liftOnly = false;
		int x = 0;
		for (x = 1; x < mapX - 1; x++)
		{
			if (IsIDTreppe(mapTypTransport[x, y]) == true)
			{
				return;
			}
			if (IsIDTreppe(mapTypTransport[x, y - 1]) == true)
			{
				return;
			}
			if (IsIDLift(mapTypTransport[x, y]) == true && mapLiftClose[x, y] == false)
			{
				return;
			}
			if (IsIDLift(mapTypTransport[x, y]) == true && mapLiftClose[x, y] == true)
			{
				liftOnly = true;
			}
		}
		if (liftOnly == true)
		{
			for (x = 1; x < mapX - 1; x++)
			{
				mapErreichbarkeit[x, y] = false;
			}
		}
	}

	/// <summary>
	/// A Treppe starts a spread when its own cell is marked. A lift needs lift cells at both y and
	/// y+1 plus a marked cell at y. From the start column, rows y and y+1 are marked left and right
	/// while cells have an id and are neither SAND nor SOLIDWALL. For a Treppe at column 100 on row
	/// 10, rows 10 and 11 are marked outward to the first empty, sand or wall cell.
	/// </summary>
	public virtual bool GetErreichbarkeitEtageY(int y)
	{
		bool ret = false;
		int x = 0;
		int z = 0;
		for (x = 1; x < mapX - 1; x++)
		{
			if (IsIDTreppe(mapTypTransport[x, y]) == true && mapErreichbarkeit[x, y] == true || IsIDLift(mapTypTransport[x, y]) == true && IsIDLift(mapTypTransport[x, y + 1]) == true && mapErreichbarkeit[x, y] == true)
			{
				ret = true;
				z = x;
				// The left walk stops before column 0 because it breaks once z reaches 0, so
				// column 0 is never marked by a spread.
				while (mapID[z, y] != -1 && (mapTyp[z, y] != menuScript.SAND && mapTyp[z, y] != menuScript.SOLIDWALL))
				{
					mapErreichbarkeit[z, y] = true;
					z--;
					if (z <= 0)
					{
						break;
					}
				}
				z = x;
				while (mapID[z, y] != -1 && (mapTyp[z, y] != menuScript.SAND && mapTyp[z, y] != menuScript.SOLIDWALL))
				{
					mapErreichbarkeit[z, y] = true;
					z++;
					if (z >= mapX)
					{
						break;
					}
				}
				//Bueroraum oben
				z = x;
				while (mapID[z, y + 1] != -1 && (mapTyp[z, y + 1] != menuScript.SAND && mapTyp[z, y + 1] != menuScript.SOLIDWALL))
				{
					mapErreichbarkeit[z, y + 1] = true;
					z--;
					if (z <= 0)
					{
						break;
					}
				}
				z = x;
				while (mapID[z, y + 1] != -1 && (mapTyp[z, y + 1] != menuScript.SAND && mapTyp[z, y + 1] != menuScript.SOLIDWALL))
				{
					mapErreichbarkeit[z, y + 1] = true;
					z++;
					if (z >= mapX)
					{
						break;
					}
				}
			}
		}
		return ret;
	}

	/// <summary>
	/// Same spread as GetErreichbarkeitEtageY, but the trigger checks the row above (y+1), since
	/// the downward pass has just marked it. A Treppe on row 9 under a marked cell on row 10
	/// spreads through rows 9 and 10.
	/// </summary>
	public virtual bool GetErreichbarkeitEtageYImSand(int y)
	{
		bool ret = false;
		int x = 0;
		int z = 0;
		for (x = 1; x < mapX - 1; x++)
		{
			if (IsIDTreppe(mapTypTransport[x, y]) == true && mapErreichbarkeit[x, y + 1] == true || IsIDLift(mapTypTransport[x, y]) == true && IsIDLift(mapTypTransport[x, y + 1]) == true && mapErreichbarkeit[x, y + 1] == true)
			{
				ret = true;
				z = x;
				while (mapID[z, y] != -1 && (mapTyp[z, y] != menuScript.SAND && mapTyp[z, y] != menuScript.SOLIDWALL))
				{
					mapErreichbarkeit[z, y] = true;
					z--;
					if (z <= 0)
					{
						break;
					}
				}
				z = x;
				while (mapID[z, y] != -1 && (mapTyp[z, y] != menuScript.SAND && mapTyp[z, y] != menuScript.SOLIDWALL))
				{
					mapErreichbarkeit[z, y] = true;
					z++;
					if (z >= mapX)
					{
						break;
					}
				}
				//Bueroraum oben
				z = x;
				while (mapID[z, y + 1] != -1 && (mapTyp[z, y + 1] != menuScript.SAND && mapTyp[z, y + 1] != menuScript.SOLIDWALL))
				{
					mapErreichbarkeit[z, y + 1] = true;
					z--;
					if (z <= 0)
					{
						break;
					}
				}
				z = x;
				while (mapID[z, y + 1] != -1 && (mapTyp[z, y + 1] != menuScript.SAND && mapTyp[z, y + 1] != menuScript.SOLIDWALL))
				{
					mapErreichbarkeit[z, y + 1] = true;
					z++;
					if (z >= mapX)
					{
						break;
					}
				}
			}
		}
		return ret;
	}

	/// <summary>
	/// Rounds the world x to a column. A null or destroyed object gives 0, which is also a valid
	/// column.
	/// </summary>
	public virtual int GetX(UnityEngine.GameObject go)
	{
		if (!go)
		{
			return 0;
		}
		return Mathf.RoundToInt(go.transform.position.x);
	}

	/// <summary>
	/// Divides world y by init_.yOffset and rounds to a floor index. With a yOffset of 3, a world y
	/// of 31 gives 10.33 and so row 10. A missing object gives 0.
	/// </summary>
	public virtual int GetY(UnityEngine.GameObject go)
	{
		if (!go)
		{
			return 0;
		}
		return Mathf.RoundToInt(go.transform.position.y / this.init_.yOffset);
	}

	/// <summary>
	/// Same as GetY but unrounded, so positions between floors keep their fraction.
	/// </summary>
	public virtual float GetYfloat(UnityEngine.GameObject go)
	{
		if (!go)
		{
			return 0;
		}
		return go.transform.position.y / this.init_.yOffset;
	}

	/// <summary>
	/// Inverse of GetY, rounded to a whole world unit. With a yOffset of 2.5, floor 3 becomes 7.5
	/// and rounds to 8.
	/// </summary>
	public virtual int TransformY(float i)
	{
		return Mathf.RoundToInt((i * this.init_.yOffset));
	}

	public virtual void CreateStatisticTexturen()
	{
        // One pixel per grid cell, so texture coordinates match the [x, y] indices used by
        // DrawStatsViewTexture.
        statsViewTexture = new Texture2D(mapX, mapY, TextureFormat.ARGB32, false);
        menuScript_.statsViewGameObject.GetComponent<Renderer>().material.mainTexture = statsViewTexture;
	}

	public virtual void CreateMinimapTexture()
	{
        // The minimap uses the same one-pixel-per-cell layout, shown through a UI RawImage.
        minimapTexture = new Texture2D(mapX, mapY, TextureFormat.ARGB32, false);
        menuScript_.minimapGameObject.GetComponent<UnityEngine.UI.RawImage>().texture = minimapTexture;
    }

	public virtual void DrawMinimap()
	{
		// Nothing is drawn while GUI toggle 35 is off, and the texture keeps its last image.
		if (((UnityEngine.UI.Toggle)menuScript_.guiObjects[35].GetComponent(typeof(UnityEngine.UI.Toggle))).isOn == false)
		{
			return;
		}
		// Every pixel is first set to fully transparent, so cells that get no colour below stay
		// see-through.
		Color32[] resetColorArray = minimapTexture.GetPixels32();
		int tX = 0;
		for (tX = 0; tX < resetColorArray.Length; tX++)
		{
			resetColorArray[tX] = new Color(0, 0, 0, 0);
		}
		minimapTexture.SetPixels32(resetColorArray);
		bool hasColorAlready = false;
		// Only columns 41 to 280 and rows 1 to mapY-2 are painted. Later checks overwrite earlier
		// ones: type 0 gives colour 0; type 1 or 7 gives 4; type 2 gives 1; any other positive
		// type gives 5. An occupied cell not marked in mapErreichbarkeit gives 3, and any
		// transport cell gives 2.
		int x = 41;
		int y = 0;
		while (x <= 280)
		{
			y = 1;
			while (y < mapY - 1)
			{
				hasColorAlready = false;
				if (mapTyp[x, y] == 0)
				{
					minimapTexture.SetPixel(x, y, minimapColors[0]);
					hasColorAlready = true;
				}
				if (mapTyp[x, y] == 1 || mapTyp[x, y] == 7)
				{
					minimapTexture.SetPixel(x, y, minimapColors[4]);
					hasColorAlready = true;
				}
				else
				{
					if (mapTyp[x, y] == 2)
					{
						minimapTexture.SetPixel(x, y, minimapColors[1]);
						hasColorAlready = true;
					}
					else
					{
						if (mapTyp[x, y] > 0)
						{
							minimapTexture.SetPixel(x, y, minimapColors[5]);
							hasColorAlready = true;
						}
					}
				}
				if (mapID[x, y] > 0 && mapTyp[x, y] != 0 && mapErreichbarkeit[x, y] == false)
				{
					minimapTexture.SetPixel(x, y, minimapColors[3]);
					hasColorAlready = true;
				}
				if (mapIDTransport[x, y] > 0)
				{
					minimapTexture.SetPixel(x, y, minimapColors[2]);
					hasColorAlready = true;
				}
				// Cells still uncoloured get colour 6 or 7, depending on whether mS_.grundstuecke
				// has an entry for their 40-column block. Block k covers 41+40(k-1) to 80+40(k-1),
				// so column 130 falls in block 3.
				if (hasColorAlready == false)
				{
					if (mS_.grundstuecke[1] != null)
					{
						if (x >= 41 && x <= 80)
						{
							minimapTexture.SetPixel(x, y, minimapColors[6]);
						}
					}
					else
					{
						if (x >= 41 && x <= 80)
						{
							minimapTexture.SetPixel(x, y, minimapColors[7]);
						}
					}
					if (mS_.grundstuecke[2] != null)
					{
						if (x >= 81 && x <= 120)
						{
							minimapTexture.SetPixel(x, y, minimapColors[6]);
						}
					}
					else
					{
						if (x >= 81 && x <= 120)
						{
							minimapTexture.SetPixel(x, y, minimapColors[7]);
						}
					}
					if (mS_.grundstuecke[3] != null)
					{
						if (x >= 121 && x <= 160)
						{
							minimapTexture.SetPixel(x, y, minimapColors[6]);
						}
					}
					else
					{
						if (x >= 121 && x <= 160)
						{
							minimapTexture.SetPixel(x, y, minimapColors[7]);
						}
					}
					if (mS_.grundstuecke[4] != null)
					{
						if (x >= 161 && x <= 200)
						{
							minimapTexture.SetPixel(x, y, minimapColors[6]);
						}
					}
					else
					{
						if (x >= 161 && x <= 200)
						{
							minimapTexture.SetPixel(x, y, minimapColors[7]);
						}
					}
					if (mS_.grundstuecke[5] != null)
					{
						if (x >= 201 && x <= 240)
						{
							minimapTexture.SetPixel(x, y, minimapColors[6]);
						}
					}
					else
					{
						if (x >= 201 && x <= 240)
						{
							minimapTexture.SetPixel(x, y, minimapColors[7]);
						}
					}
					if (mS_.grundstuecke[6] != null)
					{
						if (x >= 241 && x <= 280)
						{
							minimapTexture.SetPixel(x, y, minimapColors[6]);
						}
					}
					else
					{
						if (x >= 241 && x <= 280)
						{
							minimapTexture.SetPixel(x, y, minimapColors[7]);
						}
					}
				}
				y++;
			}
			x++;
		}
		minimapTexture.Apply();
	}

	/// <summary>
	/// Clears the texture and paints one of the grid views selected by v. Modes 0, 3 and 4 multiply
	/// the value by 5, round, cap at 4, and colour level 2 or 3 with infoColors[2] and level 4 with
	/// infoColors[4]; levels 0 and 1 stay transparent. A mapLaerm of 0.45 gives 2.25, then level 2.
	/// </summary>
	public virtual void DrawStatsViewTexture(int v)
	{
		Color32[] resetColorArray = statsViewTexture.GetPixels32();
		int x = 0;
		for (x = 0; x < resetColorArray.Length; x++)
		{
			resetColorArray[x] = new Color(0, 0, 0, 0);
		}
		statsViewTexture.SetPixels32(resetColorArray);
		// Modes 6 and 7 skip the grid loop and are drawn per object afterwards. Mode 21 runs the
		// loop, but nothing in it matches, so only its per-object part paints.
		switch (v)
		{
			case 6:
			case 7:
				break;
			default:
				for (x = 0; x < mapX; x++)
				{
					for (int y = 0; y < mapY; y++)
					{
						if (v == 0)
						{
							if (!(mapLaerm[x, y] <= 0))
							{
								int z = Mathf.RoundToInt(mapLaerm[x, y] * 5);
								if (z > 4)
								{
									z = 4;
								}
								int level = 0;
								level = z;
								if (level == 2)
								{
									statsViewTexture.SetPixel(x, y, infoColors[2]);
								}
								else if (level == 3)
								{
									statsViewTexture.SetPixel(x, y, infoColors[2]);
								}
								else if (level == 4)
								{
									statsViewTexture.SetPixel(x, y, infoColors[4]);
								}

							}
						}
						if (v == 1)
						{
							// Mode 1 rounds mapPersonenaufkommen without the factor of 5, so a
							// value of 3.2 gives level 3.
							if (!(mapPersonenaufkommen[x, y] <= 0))
							{
								int z = Mathf.RoundToInt(mapPersonenaufkommen[x, y]);
								if (z > 4)
								{
									z = 4;
								}
								int level = 0;
								level = z;
								if (level == 2)
								{
									statsViewTexture.SetPixel(x, y, infoColors[2]);
								}
								else if (level == 3)
								{
									statsViewTexture.SetPixel(x, y, infoColors[2]);
								}
								else if (level == 4)
								{
									statsViewTexture.SetPixel(x, y, infoColors[4]);
								}

							}
						}
						if (v == 2)
						{
							// Mode 2 colours rounded values 0, 1 and 2 with infoColors 7, 2 and 4.
							// Any other rounded value, and any value of -1 or below, stays
							// transparent.
							if (!(mapZufriedenheit[x, y] <= -1))
							{
								int z = Mathf.RoundToInt(mapZufriedenheit[x, y]);
								switch (z)
								{
									case 0:
										{
											statsViewTexture.SetPixel(x, y, infoColors[7]);
											break;
										}
									case 1:
										{
											statsViewTexture.SetPixel(x, y, infoColors[2]);
											break;
										}
									case 2:
										{
											statsViewTexture.SetPixel(x, y, infoColors[4]);
											break;
										}
								}
							}
						}
						if (v == 3)
						{
							if (!(mapSchmutz[x, y] <= 0))
							{
								int z = Mathf.RoundToInt(mapSchmutz[x, y] * 5);
								if (z > 4)
								{
									z = 4;
								}
								int level = 0;
								level = z;
								if (level == 2)
								{
									statsViewTexture.SetPixel(x, y, infoColors[2]);
								}
								else if (level == 3)
								{
									statsViewTexture.SetPixel(x, y, infoColors[2]);
								}
								else if (level == 4)
								{
									statsViewTexture.SetPixel(x, y, infoColors[4]);
								}

							}
						}
						if (v == 4)
						{
							if (!(mapSicherheit[x, y] <= 0))
							{
								int z = Mathf.RoundToInt(mapSicherheit[x, y] * 5);
								if (z > 4)
								{
									z = 4;
								}
								int level = 0;
								level = z;
								if (level == 2)
								{
									statsViewTexture.SetPixel(x, y, infoColors[2]);
								}
								else if (level == 3)
								{
									statsViewTexture.SetPixel(x, y, infoColors[2]);
								}
								else if (level == 4)
								{
									statsViewTexture.SetPixel(x, y, infoColors[4]);
								}

							}
						}
						if (v == 5)
						{
							// Mode 5 only paints occupied cells and clamps the level to 0 through
							// 4. Levels 0 and 1 use infoColors[7], 2 and 3 use [2], and 4 uses
							// [4].
							if (mapID[x, y] > 0)
							{
								int z = Mathf.RoundToInt(mapQuality[x, y] * 5);
								if (z > 4)
								{
									z = 4;
								}
								if (z < 0)
								{
									z = 0;
								}
								int level = 0;
								level = z;
								if (level == 0)
								{
									statsViewTexture.SetPixel(x, y, infoColors[7]);
								}
								else if (level == 1)
								{
									statsViewTexture.SetPixel(x, y, infoColors[7]);
								}
								else if (level == 2)
								{
									statsViewTexture.SetPixel(x, y, infoColors[2]);
								}
								else if (level == 3)
								{
									statsViewTexture.SetPixel(x, y, infoColors[2]);
								}
								else if (level == 4)
								{
									statsViewTexture.SetPixel(x, y, infoColors[4]);
								}

							}
						}
						// Modes 8 to 20 each show one flag grid, with true drawn in infoColors[7]
						// and false in infoColors[8] on every cell.
						if (v == 8)
						{

							if (mapInstandhaltung[x, y] == true)
							{
								statsViewTexture.SetPixel(x, y, infoColors[7]);
							}
							else
							{
								statsViewTexture.SetPixel(x, y, infoColors[8]);
							}
						}
						if (v == 9)
						{
							if (mapEssen[x, y] == true)
							{
								statsViewTexture.SetPixel(x, y, infoColors[7]);
							}
							else
							{
								statsViewTexture.SetPixel(x, y, infoColors[8]);
							}
						}
						if (v == 10)
						{
							if (mapFeuerwehr[x, y] == true)
							{
								statsViewTexture.SetPixel(x, y, infoColors[7]);
							}
							else
							{
								statsViewTexture.SetPixel(x, y, infoColors[8]);
							}
						}
						if (v == 11)
						{
							if (mapHotelreinigung[x, y] == true)
							{
								statsViewTexture.SetPixel(x, y, infoColors[7]);
							}
							else
							{
								statsViewTexture.SetPixel(x, y, infoColors[8]);
							}
						}
						if (v == 12)
						{
							if (mapLager[x, y] == true)
							{
								statsViewTexture.SetPixel(x, y, infoColors[7]);
							}
							else
							{
								statsViewTexture.SetPixel(x, y, infoColors[8]);
							}
						}
						if (v == 13)
						{
							if (mapBank[x, y] == true)
							{
								statsViewTexture.SetPixel(x, y, infoColors[7]);
							}
							else
							{
								statsViewTexture.SetPixel(x, y, infoColors[8]);
							}
						}
						if (v == 14)
						{
							if (mapServer[x, y] == true)
							{
								statsViewTexture.SetPixel(x, y, infoColors[7]);
							}
							else
							{
								statsViewTexture.SetPixel(x, y, infoColors[8]);
							}
						}
						if (v == 15)
						{
							if (mapKonferenzraum[x, y] == true)
							{
								statsViewTexture.SetPixel(x, y, infoColors[7]);
							}
							else
							{
								statsViewTexture.SetPixel(x, y, infoColors[8]);
							}
						}
						if (v == 16)
						{
							if (mapMedic[x, y] == true)
							{
								statsViewTexture.SetPixel(x, y, infoColors[7]);
							}
							else
							{
								statsViewTexture.SetPixel(x, y, infoColors[8]);
							}
						}
						if (v == 17)
						{
							if (mapBunker[x, y] == true)
							{
								statsViewTexture.SetPixel(x, y, infoColors[7]);
							}
							else
							{
								statsViewTexture.SetPixel(x, y, infoColors[8]);
							}
						}
						if (v == 18)
						{
							if (mapWC[x, y] == true)
							{
								statsViewTexture.SetPixel(x, y, infoColors[7]);
							}
							else
							{
								statsViewTexture.SetPixel(x, y, infoColors[8]);
							}
						}
						if (v == 19)
						{
							if (mapWaschsalon[x, y] == true)
							{
								statsViewTexture.SetPixel(x, y, infoColors[7]);
							}
							else
							{
								statsViewTexture.SetPixel(x, y, infoColors[8]);
							}
						}
						if (v == 20)
						{
							if (mapRezeption[x, y] == true)
							{
								statsViewTexture.SetPixel(x, y, infoColors[7]);
							}
							else
							{
								statsViewTexture.SetPixel(x, y, infoColors[8]);
							}
						}
					}
				}
				break;
		}
		// Mode 6 paints the whole footprint of each object with miete above 0. GetMietPreis
		// results 0, 1 and 2 map to infoColors 5, 2 and 4; other results stay transparent.
		if (v == 6)
		{
			for (int i = 0; i < arrayObjectScripts.Length; i++)
			{
				if (arrayObjectScripts[i].miete > 0)
				{
					int z = arrayObjectScripts[i].GetMietPreis();
					for (int j = 0; j < arrayObjectScripts[i].mySize; j++)
					{
						for (int y = 0; y < arrayObjectScripts[i].myHeight; y++)
						{
							int level = 0;
							level = z;
							if (level == 0)
							{
								statsViewTexture.SetPixel(arrayObjectScripts[i].GetX() + j, arrayObjectScripts[i].GetY() + y, infoColors[5]);
							}
							else if (level == 1)
							{
								statsViewTexture.SetPixel(arrayObjectScripts[i].GetX() + j, arrayObjectScripts[i].GetY() + y, infoColors[2]);
							}
							else if (level == 2)
							{
								statsViewTexture.SetPixel(arrayObjectScripts[i].GetX() + j, arrayObjectScripts[i].GetY() + y, infoColors[4]);
							}

						}
					}
				}
			}
		}
		// Mode 7 paints rooms with zustand from 35 up to but not including 70 in infoColors[2],
		// and below 35 in infoColors[4]. Rooms at 70 or more stay transparent.
		if (v == 7)
		{
			for (int i_ = 0; i_ < arrayObjectScripts.Length; i_++)
			{
				if (arrayObjectScripts[i_].isRoom == true)
				{
					int j = 0;
					for (j = 0; j < arrayObjectScripts[i_].mySize; j++)
					{
						int y = 0;
						for (y = 0; y < arrayObjectScripts[i_].myHeight; y++)
						{
							if (!(arrayObjectScripts[i_].zustand < 35) && !(arrayObjectScripts[i_].zustand >= 70))
							{
								statsViewTexture.SetPixel(arrayObjectScripts[i_].GetX() + j, arrayObjectScripts[i_].GetY() + y, infoColors[2]);
							}
							if (!(arrayObjectScripts[i_].zustand >= 35))
							{
								statsViewTexture.SetPixel(arrayObjectScripts[i_].GetX() + j, arrayObjectScripts[i_].GetY() + y, infoColors[4]);
							}
						}
					}
				}
			}
		}
		// Mode 21 paints rooms with a positive GetMietBonus. Below 0.1 uses infoColors[7], from
		// 0.1 to below 0.2 uses [2], and 0.2 or more uses [4], so 0.15 is drawn in colour 2.
		if (v == 21)
		{
			for (int i = 0; i < arrayObjectScripts.Length; i++)
			{
				if (arrayObjectScripts[i].isRoom == true)
				{
					float z = arrayObjectScripts[i].GetMietBonus();
					if (!(z <= 0))
					{
						int j = 0;
						for (j = 0; j < arrayObjectScripts[i].mySize; j++)
						{
							int y = 0;
							for (y = 0; y < arrayObjectScripts[i].myHeight; y++)
							{
								if (!(z <= 0) && !(z >= 0.1f))
								{
									statsViewTexture.SetPixel(arrayObjectScripts[i].GetX() + j, arrayObjectScripts[i].GetY() + y, infoColors[7]);
								}
								if (!(z < 0.1f) && !(z >= 0.2f))
								{
									statsViewTexture.SetPixel(arrayObjectScripts[i].GetX() + j, arrayObjectScripts[i].GetY() + y, infoColors[2]);
								}
								if (!(z < 0.2f))
								{
									statsViewTexture.SetPixel(arrayObjectScripts[i].GetX() + j, arrayObjectScripts[i].GetY() + y, infoColors[4]);
								}
							}
						}
					}
				}
			}
		}
		// SetPixel only changes the CPU copy; Apply uploads all changes to the GPU in one call.
		statsViewTexture.Apply();
	}

	/// <summary>
	/// Halves every value above 0.5 and sets values in (0, 0.5] to zero, so repeated calls bring
	/// each cell to zero. Starting at 3, the values go 1.5, 0.75, 0.375 and then 0 after the fourth
	/// call.
	/// </summary>
	public virtual void PersonenaufkommenMinimieren()
	{
		for (int x = 0; x < mapX; x++)
		{
			for (int y = 0; y < mapY; y++)
			{
				if (!(mapPersonenaufkommen[x, y] <= 0))
				{
					if (!(mapPersonenaufkommen[x, y] <= 0.5f))
					{
						mapPersonenaufkommen[x, y] = mapPersonenaufkommen[x, y] * 0.5f;
					}
					else
					{
						mapPersonenaufkommen[x, y] = 0;
					}
				}
			}
		}
	}

	/// <summary>
	/// Derives a level from mapSchmutz times 5, rounded and capped at 4, so 0.8 gives level 4. Each
	/// call destroys existing instances below level 4. At level 4 an existing instance has a 50
	/// percent chance to be destroyed. An empty cell at level 4 has a 20 percent chance to get a
	/// random mS_.prefabMisc entry from index 6 to 10 with a random y rotation.
	/// </summary>
	public virtual void UpdateMuell()
	{
		int i = 0;
		for (int j = 0; j < mapX; j++)
		{
			for (int y = 0; y < mapY; y++)
			{
				i = 0;
				if (!(mapSchmutz[j, y] <= 0))
				{
					i = Mathf.RoundToInt(mapSchmutz[j, y] * 5);
					if (i > 4)
					{
						i = 4;
					}
				}
				if (mapMuell[j, y])
				{
					if (i < 4)
					{
						Destroy(mapMuell[j, y]);
						mapMuell[j, y] = null;
					}
					else
					{
						if (UnityEngine.Random.Range(0, 100) < 50)
						{
							Destroy(mapMuell[j, y]);
						}
					}
				}
				else
				{
					if (i >= 4)
					{
						if (UnityEngine.Random.Range(0, 100) < 20)
						{
							// The instance is placed at depth 0.5 and at the world height of the
							// floor given by TransformY.
							mapMuell[j, y] = (GameObject)Instantiate(mS_.prefabMisc[UnityEngine.Random.Range(6, 11)], new Vector3(j, TransformY(y), 0.5f), Quaternion.identity);
							int r = UnityEngine.Random.Range(0, 360);
							Vector3 angles = mapMuell[j, y].transform.eulerAngles;
							angles.y = r;
							mapMuell[j, y].transform.eulerAngles = angles;
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// True when the cell lies outside columns 0 to mapX-1 or rows 0 to mapY-1. Callers test it
	/// before indexing the grids.
	/// </summary>
	public virtual bool OutOfMap(int x, int y)
	{
		if (x >= 0)
		{
			if (x <= (mapX - 1))
			{
				if (y >= 0)
				{
					if (y <= (mapY - 1))
					{
						return false;
					}
				}
			}
		}
		return true;
	}

	public virtual void CalcAbwechslung()
	{
	}

	/// <summary>
	/// Copies the time-slice array for the current hour into mapLiftClose cell by cell, so later
	/// edits to the slice arrays only take effect on the next call. An hour outside 0 to 23 leaves
	/// mapLiftClose unchanged.
	/// </summary>
	public virtual void UpdateMapLiftClose()
	{
		// Die 4Liftarrays wieder in Benutzung nehmen
		int x = 0;
		int y = 0;
		int hh = mS_.GetTimeStundeInt();
		if (hh >= 0 && hh < 6)
		{
			for (x = 0; x < mapX; x++)
			{
				for (y = 0; y < mapY; y++)
				{
					mapLiftClose[x, y] = mapLiftClose_0bis6[x, y];
				}
			}
		}
		else
		{
			if (hh >= 6 && hh < 12)
			{
				for (x = 0; x < mapX; x++)
				{
					for (y = 0; y < mapY; y++)
					{
						mapLiftClose[x, y] = mapLiftClose_6bis12[x, y];
					}
				}
			}
			else
			{
				if (hh >= 12 && hh < 18)
				{
					for (x = 0; x < mapX; x++)
					{
						for (y = 0; y < mapY; y++)
						{
							mapLiftClose[x, y] = mapLiftClose_12bis18[x, y];
						}
					}
				}
				else
				{
					if (hh >= 18 && hh < 24)
					{
						for (x = 0; x < mapX; x++)
						{
							for (y = 0; y < mapY; y++)
							{
								mapLiftClose[x, y] = mapLiftClose_18bis24[x, y];
							}
						}
					}
				}
			}
		}
	}

	public virtual void Main()
	{
	}
}
