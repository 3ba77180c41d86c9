/*
 * Represents one placed object on the map grid, such as a room, floor, stair, lift or sand piece,
 * chosen by its many is* flags. Start resolves shared scene scripts through FindScript, then runs
 * setup by type: balcony clearing and type color for non-transport objects, new floor above
 * stairs, a new lift, and shop or restaurant door states. InitAfterBuy prices the object by
 * difficulty and arms constructTimer, which the code treats as built once it is below zero.
 * Recurring work arrives through UpdateMe_Invisible, UpdateMe_Visible and FixedUpdateMe. These
 * read tickTimer from mapScript_ to scale visual effects.
 */
using UnityEngine;
using UnityScript.Lang;

[System.Serializable]
public partial class objectScript : MonoBehaviour
{
	/// <summary>
	/// Scene scripts that FindScript fills from the object named Main when they are still unset.
	/// </summary>
	[HideInInspector] public mapScript mapScript_;
	[HideInInspector] public GameObject main_;
	[HideInInspector] public menuScript menuScript_;
	[HideInInspector] public initScript init_;
	[HideInInspector] public mainScript mS_;
	[HideInInspector] public auftragsScript auftragsS_;
	[HideInInspector] public weatherScript weatherS_;

	/// <summary>
	/// Controller of the child named DOOR. FindScript finds it, and it is updated on each visible
	/// update.
	/// </summary>
	private doorScript animatedDoorS_;
		
	// 3D object
		
	public GameObject[] mySlotsObjects;
	public GameObject myWaypointObject;
		
	//flags	
	public bool keinMieter								= true;
	public bool isSand;
	public bool isLobby;
	public bool isLobbyExt;
	public bool isSkyLobby;
	public bool isDachterasse;
	public bool isFloor;
	public bool isBruecke;
	public bool isRoom;
	public bool isTreppe;
	public bool isLift;
	
	// type room
	public bool isOffice;
	public bool isWohnung;
	public bool isEigentumswohnung;
	public bool isHotel;
	
	public bool isParking;
	public bool isCinema;
	public bool isCasino;
	public bool isPool;
	public bool isZoo;
	public bool isWaschsalon;
	public bool isRecycling;
	public bool isRestaurant;
	public bool isSeeworld;
	public bool isMedicalCenter;
	public bool isKunstausstellung;
	public bool isFitnessstudio;
	public bool isBuecherei;
	public bool isKlo;
	public bool isShop;
	public bool isLagerraum;
	public bool isServer;
	public bool isSecurity;
	public bool isFeuerwehr;
	public bool isBank;
	public bool isUBahn;
	public bool isKonferenzraum;
	public bool isInstandhaltung;
	public bool isBunker;
	public bool isSpielhalle;
	public bool isHotelreinigung;
	public bool isBrandschutz;
	public bool isLaermschutz;
	
	public bool isMiscQuality;
	public bool isMiscClean;
	public bool isMiscSecurity;
	public bool isAbgebrannt;
	public bool isStrom;
	public bool isWasser;
	public bool isMultimedia;
	
	public bool isSolidWall;
	public bool isEingang;
	public bool isDeko;
	public bool isRezeption				= false;
	
	public bool isBalkon;
	
	public bool isSolar						= false;
	public bool isAntenne					= false;
	public bool isSternenwarte				= false;
	public bool isDisco;
	public bool isKirche;
	public bool isHubschrauber				= false;
	
	public bool isRiesenrad;
	public bool isBotanGarten;
	public bool isTheater;
	public bool isBaloon;
	public bool isMuseum;
	public bool isBallraum;

	public bool isReinigung					= false;
	public bool isPost;
	public bool isAutovermietung;
	
	public bool instantConstruct				= false;
	public bool canSetArbeitszeit;
	public bool randomHomeSlot;
	public bool isRandomTarget							= false;
	public bool canBuildInSand;
	public bool canBuildOverSand				= true;
	public bool keinenNeuenMieterErlauben;
	public bool hotelSchmutzig;
	public bool favorite;
	/// <summary>
	/// closedRoom blocks visitor spawning and makes the restaurant sign close the door.
	/// </summary>
	public bool closedRoom;
	/// <summary>
	/// Enable the attraction and service visitor coroutines. Each generator stops on its first call
	/// when its flag is false.
	/// </summary>
	public bool createAttractionBesucher				= false;
	public bool createServiceBesucher				= false;
	
	//normal variables
	public int typ 										= -1;
	/// <summary>
	/// ID is copied onto spawned visitors as attractionBesucherID.
	/// </summary>
	public int ID 										= -1;
	public string myName									= "";
		
	public float zustand								= 100f;
	public int mySize									= 1;
	public int myHeight									= 1;
	
	//miste
	public int preis									= 1000;
	public float prestige								= 1.0f;
	public float einziehenMin							= 6f;
	public float einziehenMax							= 20f;
	/// <summary>
	/// Opening window in hours. Visitor spawning and the restaurant sign compare the current whole
	/// hour against it, with betretenMin inclusive and betretenMax exclusive.
	/// </summary>
	public float betretenMin							= 21f;								
	public float betretenMax							= 23f;
	public float betretenMinStandard					= 21f;
	public float betretenMaxStandard					= 23f;

	public float useMin 								=360f;
	public float useMax 								=540f;						
	public bool workUnendlich;
	
	public int stromVerbrauch							= 1;
	public int wasserVerbrauch							= 1;
	public int multimediaVerbrauch						= 1;
	
	/// <summary>
	/// Missing-supply flags. Each one blocks visitor spawning and selects a warning icon in
	/// FixedUpdateMe.
	/// </summary>
	public bool keinStrom								= false;
	public bool keinWasser								= false;
	public bool keinMultimedia							= false;

	public int auszugsgrundTextzeile					= -1;  
	public int renovierungsPrioritaet;
	public bool bauPrioritaet;	
	
	
	public float laerm;
	public float sicherheit;
	public float qualitaet;
	public float schmutz;	
			
	public bool onClick 								= true;
	public bool cameraRumble 							= true;
		
	/// <summary>
	/// Build duration. InitAfterBuy recomputes it from size and height for non-sand objects and
	/// copies it into constructTimer.
	/// </summary>
	public float timeToConstruct						= 1;
	
	public int miete;
	public int zahlung;
	public int verkauf;
	
	public int unterhaltskosten;
	public int tageMieter;
	
	public bool open									= false;
	public bool isOnRenovierung;
	public GameObject myRenovierung_Object;
	public GameObject myConstruct_Object;
	
	//Statistik
	public int kunden;
	public int kundenGestern;
	public int umsatz;
	public int umsatzGestern;

	public bool instandhaltungUnterwegs			= false;
	public bool hotelfrauUnterwegs				= false;

	public int aktiveBauarbeiter;
	/// <summary>
	/// Builders working on this object, kept in an untyped Array of charScript entries.
	/// UpdateBauarbeiter removes the stale ones.
	/// </summary>
	public Array numBauarbeiter = new Array();
	public int maxBauarbeiter					= 3;
	public int personenHeute;
	public int personenGestern;
	public int standardArbeitszeit				= 12;
	public int standardMiete					= 0;
	public int standardPreis					= 0;
	public int standardVerkaufspreis			= 0;
		
	public float globalBonus_Office_Miete;
	public float globalBonus_Shop_Miete;
	public float globalBonus_Wohnung_Miete;
	public float globalBonus_Hotel_Miete;
		
	public int amountBeschwerden				= 0;
		
	public bool beschwerde_laerm;
	public bool beschwerde_schmutz;
	public bool beschwerde_sicherheit;
	public bool beschwerde_wohnqualitaet;
	public bool beschwerde_wenigGaeste;
	public bool beschwerde_zuVielPersonenaufkommen;
	public bool beschwerde_mietpreis;
	public bool beschwerde_wc;
	public bool beschwerde_medical;
	public bool beschwerde_restaurant;
	public bool beschwerde_waschsalon;
	public bool beschwerde_lagerraum;
	public bool beschwerde_serverraum;
	public bool beschwerde_konferenzraum;
	public bool beschwerde_bank;
	public bool beschwerde_bunker;
	public int forcedMieterGFX						 = -1;
	//3d Object
	public GameObject vorschauPrefab;
		
	//tiles			
	public GameObject[] tiles;
		
	public bool flippedObject;
	public int flippedTwin							 = -1;
	
	public GameObject[] externTiles;
	
	//Slots				
	public int maxSlots;
	/// <summary>
	/// Visitor spawning stops when usedSlots or createdAttractionBesucher reaches maxSlots.
	/// maxSlots also sets the attraction batch size.
	/// </summary>
	public int usedSlots;									 
		
	//meme
	public int gfxIndex								 = -1;
	/// <summary>
	/// -1 means no tenant. Otherwise FindMyMieter resolves the character named CHAR_ followed by
	/// this number.
	/// </summary>
	public int mieterID								 = -1;
	
	private float timerShowNewMieter;
	
	//3d-object
	private GameObject[] wall							= null;
	private GameObject[] dach							= null;
	private GameObject[] dachAussen						= null;
	private GameObject top;
	
	//animated Elements
	private GameObject doorLeft;
	private GameObject doorRight;
	
	//Sand
	private GameObject sandLeft;
    private GameObject sandRight;
    private GameObject sandWeg;
	
	//ventilator
	private GameObject ventilator;
	
	//Culling
	private Renderer visbileCheckRenderer;
	
	//Light
	private roomLightScript myLightScript;	
	
	//Color
	private Renderer colorQuadRenderer;
	public GameObject colorQuad;
		
	
	//construct
	public GameObject[] construct;
				
	//renovierung
	public GameObject[] renovierung;
			
	//Distance Quad
	public GameObject distanceQuad;
		
	//FeuerlÃ¶schen
	public GameObject iconEvacStairs;
	public feuerleiterScript feuerleiterLeft;
	public feuerleiterScript feuerleiterRight;
	public createParticleScript schornsteinParticle;
	
	//Lift
	[HideInInspector] public liftNumberScript liftNumber;
	[HideInInspector] public liftNumberScript liftNumberTrans;
	[HideInInspector] public liftGFXScript liftGFX;
	/// <summary>
	/// Door overlay for shops and restaurants. Start activates it and plays closedDoor, and the
	/// door coroutines hide it again.
	/// </summary>
	public GameObject closedDoor;

	//Icon
	[HideInInspector] public Vector3 screenPos;
	
	public GameObject[] myBeschwerdeIcon;
	/// <summary>
	/// Holds the renderers of the two complaint icons, Icon1 and Icon2, that FindScript finds under
	/// BeschwerdenIcons.
	/// </summary>
	private Renderer[] myBeschwerdeIconRenderer 		= new Renderer[2];
	
	public GameObject myIcon;
	public Renderer myIconRenderer;
	
	public GameObject myMieter;
	public charScript myMieterScript_;

	//3D object prefabs
	public GameObject[] prefabDach;
	public GameObject prefabLinks;
	public GameObject prefabRechts;
	public GameObject prefabDachLinks;
	public GameObject prefabDachRechts;
	public GameObject prefabDoor;
	public int prefabLift;
	
	//Optional
	public float constructTimer;
	[HideInInspector] public bool evacTreppe;
	public bool tooltip_noBalken;
	public int tooltip_liftMaxPersonen;
	public float tooltip_liftSpeed;
	
	public bool build_EineEtageTieferDarfUnbebautSein;
	public bool build_AnAussenwand;						// muss inklusive Wand gebaut werden
	public bool build_KeinAutofloor;
	public bool build_KeinFloorBeiAbriss;
	public bool build_KeinDach;							// kein autodach
	public bool build_KeinAussenwandObjekt;				// kein Balkonkillen
	public bool resist_fire;
	public bool resist_erdbeben;
	public bool keineRenovierungNoetig;
	
	/// <summary>
	/// Frame step used by the visual updaters. It is set from mapScript_.tickTimerVisible in
	/// UpdateMe_Visible and FixedUpdateMe, and only UpdateMe_Visible sets it back to 0.
	/// </summary>
	private float tickTimer;
	/// <summary>
	/// Countdown that spaces out light updates; see UpdateLight.
	/// </summary>
	private float updateLightTimer;
	private bool constructInitDone;
			
	public Array arrLights;
	
	private int myStaticPosX		= -1;
	private int myStaticPosY		= -1;
	
	private int iconIndex						= -1;
		
	private Vector3 orgIconPos;
		
	[HideInInspector] public GameObject myLift;	
	[HideInInspector] public GameObject myLift2;	
	[HideInInspector] public GameObject myLift3;
	[HideInInspector] public GameObject myLiftBig2;
			
	public int createdAttractionBesucher				= 0;
	
	private GameObject closedRoomObject;
	private GameObject bauPrioritaetObject;
		
	/// <summary>
	/// Order matters here. FindScript runs first because the setup calls that follow read
	/// mapScript_, mS_ and menuScript_.
	/// </summary>
	public virtual void Start()
	{	
		var a = true;
		FindScript();
			
		if(!(IsTransport()))
			InitObject();
				
		if(isTreppe == a)
			InitTreppe();
				
		if(isLift == a)
			InitLift();
				
		// Instant objects pass a very large amount to UpdateStandard, instead of the 0 that
		// UpdateMe_Invisible passes while building.
		if(instantConstruct == a)
			UpdateStandard(9999999);
		
		SetBuildAnimSpeed(0);
		SetBuildAnimTime();
			
		// A preset tenant graphic creates a tenant only when none is assigned yet.
		if(forcedMieterGFX != -1 && mieterID == -1)
			CreateMieter(forcedMieterGFX);
			
		if(isShop == a)
		{
			if(closedDoor)
			{
				closedDoor.SetActive(true);
				((Animation)closedDoor.GetComponent(typeof(Animation))).Play("closedDoor");
			}
			
			// A shop starts behind the closed door and then either keeps it closed or opens it,
			// depending on open.
			if(open == false)
				CloseShopDoor();
			else
				StartCoroutine(OpenShopDoor());
		}
		
		if(isRestaurant == a)
		{
			if(closedDoor)
			{
				closedDoor.SetActive(true);
				((Animation)closedDoor.GetComponent(typeof(Animation))).Play("closedDoor");
			}
										
			// Restaurants decide by opening hours through the sign coroutine, not by the open
			// flag.
			StartCoroutine(UpdateClosedSign());
		}
	}
	
	/// <summary>
	/// Scales the base prices by a difficulty factor of 1.15 - 0.05 * schwierigkeit, stores them as
	/// the standard values and resets the current values to match. Example: schwierigkeit 1 gives
	/// about 1.10, so miete 1000 becomes about 1100, and the int cast drops any fraction. It then
	/// sets the build time and starts the build timer.
	/// </summary>
	public virtual void InitAfterBuy()
	{
		FindScript();
		
		var difficulty = (1.15f + (mS_.mainMenuScript_.schwierigkeit * -0.05f));
		
		standardMiete 								= (int)(miete * difficulty);
		standardPreis								= (int)(zahlung * difficulty);
		standardVerkaufspreis						= (int)(verkauf * difficulty);
		
		miete 										= standardMiete;
		zahlung 									= standardPreis;
		verkauf 									= standardVerkaufspreis;		
					
		StartCoroutine(BauParticle());

		// Non-sand build time is 8 per cell of footprint: mySize 3 and myHeight 2 give 48.
		if(isSand == false)
			timeToConstruct 						= mySize * myHeight * 8;

		
		constructTimer								= timeToConstruct;
	}
	
	/// <summary>
	/// Fills only references that are still unset, so repeated calls just restore missing ones.
	/// main_ must come first because the other scene scripts are read from it. Child objects are
	/// looked up by name, and when DOOR, Light, ColorQuad, VisibleCheck, Icon or BeschwerdenIcons
	/// is absent its field stays unset.
	/// </summary>
	public virtual void FindScript()
	{
		if(!(main_))
			main_ 									=  GameObject.Find("Main");

		if(!(mS_))
			mS_ 									= (mainScript) main_.GetComponent(typeof(mainScript));
			
		if(!(mapScript_))
			mapScript_ 								= (mapScript) main_.GetComponent(typeof(mapScript));
			
		if(!(init_))
			init_ 									= (initScript) main_.GetComponent(typeof(initScript));
			
		if(!(menuScript_))
			menuScript_ 							= (menuScript) main_.GetComponent(typeof(menuScript));
			
		if(!(auftragsS_))
			auftragsS_ 								= (auftragsScript) main_.GetComponent(typeof(auftragsScript));
			
		if(!(weatherS_))
			weatherS_ 								= (weatherScript) main_.GetComponent(typeof(weatherScript));
			
		Transform animDoor;
		
		if (isSand == false && !animatedDoorS_)
		{
			animDoor								= transform.Find("DOOR");
			if(animDoor)
			{
				animatedDoorS_ 						= (doorScript)animDoor.gameObject.GetComponent(typeof(doorScript));
				if(animatedDoorS_)
				{
					animatedDoorS_.main_ 			= main_;
					animatedDoorS_.mS_ 				= mS_;
					animatedDoorS_.mapS_ 			= mapScript_;
				}
			}
		}
		
		if (isSand == false && !myLightScript)
		{
			animDoor												= transform.Find("Light");
			if(animDoor)
			{
				myLightScript										= (roomLightScript)animDoor.gameObject.GetComponent(typeof(roomLightScript));
				if(myLightScript)
				{
					myLightScript.main_								= main_;
					myLightScript.mS_								= mS_;
				}
			}
		}
		
		if (isSand == false && !colorQuad)
		{
			animDoor												= transform.Find("ColorQuad");
			if(animDoor)
			{
				colorQuad											= animDoor.gameObject;
				colorQuadRenderer 									= (Renderer) colorQuad.GetComponent(typeof(Renderer));
				// The color quad starts hidden.
				colorQuad.SetActive(false);
			}
		}

		if(!visbileCheckRenderer)
		{
			animDoor												= transform.Find("VisibleCheck");
			if (animDoor)
			{
				animDoor.gameObject.layer							= 15;
				visbileCheckRenderer								= (Renderer) animDoor.gameObject.GetComponent(typeof(Renderer));
			}	
		}
		
		if(isSand == false && !myIcon)
		{
			animDoor												= transform.Find("Icon");
			if (animDoor)
			{
				myIcon												= animDoor.gameObject;
				// Records the icon's local position as found, in orgIconPos, and starts the icon
				// hidden.
				orgIconPos											= myIcon.transform.localPosition;
				myIconRenderer 										= (Renderer) myIcon.GetComponent(typeof(Renderer));
				if(myIcon.activeSelf == true)
					myIcon.SetActive(false);
			}
		}
		
		// Complaint icons are looked up only for objects with isOffice, isWohnung, isShop or
		// isHotel set.
		if (isOffice == true || isWohnung == true || isShop == true || isHotel == true)
		{	
			animDoor												= transform.Find("BeschwerdenIcons");
			if (animDoor)
			{
				myBeschwerdeIcon									= new GameObject[2];
				myBeschwerdeIcon[0]									= animDoor.Find("Icon1").gameObject;
				myBeschwerdeIcon[1]									= animDoor.Find("Icon2").gameObject;
				myBeschwerdeIconRenderer[0]							= (Renderer) myBeschwerdeIcon[0].GetComponent(typeof(Renderer));
				myBeschwerdeIconRenderer[1]							= (Renderer) myBeschwerdeIcon[1].GetComponent(typeof(Renderer));
			}
		}
    }
	
	/// <summary>
	/// Places the left and right roof edges on the top row, at local x 0 and mySize - 1 and at y 2
	/// * (myHeight - 1). A two-high object therefore gets them at y 2. With build_KeinDach set,
	/// dachAussen is left as it was.
	/// </summary>
	public virtual void InstantiateDachRand()
	{
		GameObject	d;

		if (build_KeinDach == false)
		{	
			if(prefabDachLinks && prefabDachRechts)
			{
				dachAussen										= new GameObject[2];
				d												= (GameObject) Instantiate(prefabDachLinks, new Vector3(0,0,0), Quaternion.identity);				
				dachAussen[0]									= d;
				d.transform.SetParent(transform, false);
				d.transform.localPosition						= new Vector3(0,2*(myHeight-1),0);
				d.transform.eulerAngles							= new Vector3(-90,180,0);


				d												= (GameObject) Instantiate(prefabDachRechts, new Vector3(0,0,0), Quaternion.identity);				
				dachAussen[1]									= d;
				d.transform.SetParent(transform, false);
				d.transform.localPosition						= new Vector3(mySize-1, 2*(myHeight-1),0);
				d.transform.eulerAngles							= new Vector3(-90,0,0);
			}
			else
				dachAussen										= new GameObject[0];
		}
	}
	
	/// <summary>
	/// Sizes dach to one slot per column and calls SetDachGFX for each column. Without roof prefabs
	/// dach becomes an empty array, and with build_KeinDach it is left untouched.
	/// </summary>
	public virtual void InstantiateDach()
	{
		int	a;
		
		if (build_KeinDach == false)
		{	
			if(prefabDach.Length > 0)
			{					
				dach											= new GameObject[mySize];
				
				for (a = 0; a < mySize;	a ++)
				{
					SetDachGFX(a);
				}
			}
			else
				dach											= new GameObject[0];
		}
	}
	
	/// <summary>
	/// Places side walls at local x 0 and mySize - 1 on the ground row, and a second pair at y 2
	/// when myHeight is 2. The array has room for two pieces per row of height. Sand and bridge
	/// objects get no walls.
	/// </summary>
	public virtual void InstantiateWall()
	{
		GameObject	d;
		
		if(isSand == false && isBruecke == false)
		{
			if(prefabLinks && prefabRechts)
			{
				wall											= new GameObject[myHeight*2];				
				d												= (GameObject) Instantiate(prefabLinks, new Vector3(0,0,0), Quaternion.identity);
				wall[0]											= d;
				d.transform.SetParent(transform, false);
				d.transform.localPosition						= new Vector3(0,0,0);
				d.transform.eulerAngles							= new Vector3(0,-90,0);
				
				d												= (GameObject) Instantiate(prefabRechts, new Vector3(0,0,0), Quaternion.identity);
				wall[1]											= d;
				d.transform.SetParent(transform, false);
				d.transform.localPosition						= new Vector3(mySize-1,0,0);
				d.transform.eulerAngles							= new Vector3(0,-90,0);
				
				if(myHeight == 2)
				{
					d											= (GameObject) Instantiate(prefabLinks, new Vector3(0,0,0), Quaternion.identity);
					wall[2]										= d;
					d.transform.SetParent(transform, false);
					d.transform.localPosition					= new Vector3(0,2,0);
					d.transform.eulerAngles						= new Vector3(0,-90,0);
				
					d											= (GameObject) Instantiate(prefabRechts, new Vector3(0,0,0), Quaternion.identity);
					wall[3]										= d;
					d.transform.SetParent(transform, false);
					d.transform.localPosition					= new Vector3(mySize-1,2,0);
					d.transform.eulerAngles						= new Vector3(0,-90,0);
				}
			}
			else
				wall 											= new GameObject[0];
	    }
	}

	
	/// <summary>
	/// With build_KeinAussenwandObjekt set, demolishes balconies directly beside the object on
	/// every row it covers. Example: GetX 5, mySize 3 and myHeight 2 check columns 4 and 8 in rows
	/// y and y + 1.
	/// </summary>
	public virtual void InitObject()
	{
		var a = true;
		int x;
		int y;
		
		if (build_KeinAussenwandObjekt == a)
		{
			x					= GetX();
			y					= GetY();
			for (var i = 0; i < myHeight; i++)
			{
				if (mapScript_.mapObjectScript[x-1,y+i] && mapScript_.mapObjectScript[x-1,y+i].isBalkon == a)
					mapScript_.mapObjectScript[x-1,y+i].Demolish();
				
				if (mapScript_.mapObjectScript[x+mySize,y+i] && mapScript_.mapObjectScript[x+mySize,y+i].isBalkon == a)
					mapScript_.mapObjectScript[x+mySize,y+i].Demolish();
			}
		}	
		
		// Sand gets no type color.
		if(isSand == false)
			CreateTypColor();		
	}
	
	/// <summary>
	/// Skipped while a savegame loads. Otherwise each empty cell (mapTyp -1) in the row above the
	/// stair, across its width, gets a new object of typ 2, or typ 7 on a lobby floor.
	/// </summary>
	public virtual void InitTreppe()
	{
		var k = true;
		
		if(mS_.loadSavegame == k)
			return;
		
		if(!mapScript_)
			FindScript();

		var m = true;

		// Stairs on rows 24, 39, 54, 69 and 84 build nothing above unless stars exceeds 0, 1, 2, 3
		// and 4 in turn. For example, a stair on row 39 needs at least 2 stars.
		if(mS_.stars <= 0 && GetY() == 24)
			m = false;
		if(mS_.stars <= 1 && GetY() == 39)
			m = false;
		if(mS_.stars <= 2 && GetY() == 54)
			m = false;
		if(mS_.stars <= 3 && GetY() == 69)
			m = false;
		if(mS_.stars <= 4 && GetY() == 84)
			m = false;
		
		if(m == k)		
		{
			var xPos = GetX();
			var yPos = GetY();
			
			for(var i = 0; i<mySize;i++)
				if(mapScript_.mapTyp[xPos+i, yPos+1] == -1)
					if(!(menuScript_.IsLobbyEtage(yPos+1)))
						mapScript_.CreateObject(2, xPos+i, yPos+1, false);
					else
						mapScript_.CreateObject(7, xPos+i, yPos+1, false);
		}
	}
	
	/// <summary>
	/// Calls BuildNewLift for a new placement but not while a savegame loads.
	/// </summary>
	public virtual void InitLift()
	{
		var k = true;
		
		if (mS_.loadSavegame == k)
			return;
		
		if (!mapScript_)
			FindScript();
		BuildNewLift();
	}
	
	/// <summary>
	/// Work that runs whether or not the object is on screen, skipped for transport objects. While
	/// constructTimer is 0 or more it calls UpdateStandard(0) and prunes builders. Tenant lookup
	/// and renovation run on every call.
	/// </summary>
	public virtual void UpdateMe_Invisible()
	{
		// Returns early until FindScript has set mapScript_.
		if(!mapScript_)
			return;
				
		if(!(IsTransport()))
		{			
			if(!(constructTimer < 0))
			{
				UpdateStandard(0);
				UpdateBauarbeiter();
			}
				
			
			FindMyMieter();
			UpdateRenovierung();
		}
	}

	/// <summary>
	/// Runs the invisible update first, then sets tickTimer to the visible tick so visual helpers
	/// scale by it, and sets it back to 0 at the end. Rooms update the light, door, ventilator,
	/// fire ladders, chimney and status icons. Transport objects update lift numbers, graphics and
	/// transport instead.
	/// </summary>
	public virtual void UpdateMe_Visible()
	{
		if(!mapScript_)
			return;
		
		UpdateMe_Invisible();
						
		tickTimer 									= mapScript_.tickTimerVisible;
		
		UpdateAllLights();
		
		if(!(IsTransport()))
		{			
			UpdateLight();
			UpdateAnimatedDoor();
			UpdateVentilator();
			UpdateFeuerleiter();
			UpdateSchornsteinParticle();
			UpdateClosedRoomIcon();
			UpdateBauPrioritaetIcon();
		}
		else
		{
			UpdateLiftNumberAndGFX();
			UpdateTransport();
		}
					
		tickTimer 									= 0;
	}
	
	/// <summary>
	/// Sets tickTimer from mapScript_ without setting it back, then refreshes the warning color and
	/// complaint icons.
	/// </summary>
	public virtual void FixedUpdateMe()
	{
		var j = true;
		
		tickTimer 									=  mapScript_.tickTimerVisible;
			
		UpdateWarnColor();
		UpdateBeschwerdeIcons();
		
		// Icon priority, highest first: no power 5, no water 6, no multimedia 7, hotel without
		// cleaning coverage 8. With none of these the icon goes back to 0, and SetIcon is called
		// only when it is not already 0. Example: missing both water and multimedia shows icon 6.
		if(myIcon)
			if (keinStrom == j)
				SetIcon(5);
			else if(keinWasser == j)
				SetIcon(6);
			else if(keinMultimedia == j)
				SetIcon(7);
			else if (isHotel == j && HasHotelreinigung() == false)
				SetIcon(8);
			else if(iconIndex != 0)
				SetIcon(0);
	}
	
	/// <summary>
	/// Non-rooms count as covered. For rooms it scans each column of the footprint on the object's
	/// row, skips columns outside the map, and returns true at the first cell marked in
	/// mapInstandhaltung. Example: GetX 10 and mySize 3 check columns 10, 11 and 12.
	/// </summary>
	public virtual bool HasInstandhaltung()
	{
		var k = true;
		
		if(isRoom == false)
			return true;
			
		int i;
		var xPos	= GetX();
		var yPos	= GetY();
		
		for (i = xPos; i < xPos + mySize; i++)
		{	
			if(mapScript_.OutOfMap(i, yPos))
				continue;
				
			if (mapScript_.mapInstandhaltung[i, yPos] == k)
				return true;	
		}
		
		return false;
	}
	
	/// <summary>
	/// Same column scan as HasInstandhaltung, against mapHotelreinigung; non-hotels count as
	/// covered.
	/// </summary>
	public virtual bool HasHotelreinigung()
	{
		var j = true;
		
		if(isHotel == false)
			return true;
			
		int i;
		var xPos		= GetX();
		var yPos 		= GetY();
		
		for (i = xPos; i < xPos + mySize; i++)
		{	
			if(mapScript_.OutOfMap(i, yPos))
				continue;
			
			if (mapScript_.mapHotelreinigung[i, yPos] == j)
				return true;	
		}
		
		return false;
	}
	
	/// <summary>
	/// Same column scan against mapRezeption; non-hotels count as covered.
	/// </summary>
	public virtual bool HasRezeption()
	{
		var j = true;
		if(isHotel == false)
			return true;
			
		int i;
		var xPos		= GetX();
		var yPos 		= GetY();
		
		for (i = xPos; i < xPos + mySize; i++)
		{
			if(mapScript_.OutOfMap(i, yPos))
				continue;
			
			if (mapScript_.mapRezeption[i, yPos] == j)
				return true;	
		}
		
		return false;
	}
	
	/// <summary>
	/// Same column scan against mapFeuerwehr; non-rooms count as covered.
	/// </summary>
	public virtual bool HasLoeschanlage()
	{
		var k = true;
			
		if(isRoom == false)
			return true;
			
		int i;
		var xPos	= GetX();
		var yPos	= GetY();
		
		for (i = xPos; i < xPos + mySize; i++)
		{	
			if(mapScript_.OutOfMap(i, yPos))
				continue;
			
			if (mapScript_.mapFeuerwehr[i, yPos] == k)
				return true;	
		}
		
		return false;
	}
	
	/// <summary>
	/// Removes builders that are gone or now target another object. A removal shifts the indices,
	/// so the method calls itself to restart the scan from index 0 and then breaks out of the
	/// current loop. It therefore returns only once no stale entry remains. Built objects, with
	/// constructTimer below 0, are skipped.
	/// </summary>
	public virtual void UpdateBauarbeiter()
	{
		if(constructTimer < 0)
			return;
		
		for (var i = 0; i < numBauarbeiter.length; i ++)
        {
           if(!Boo.Lang.Runtime.RuntimeServices.ToBool(numBauarbeiter[i]))
			{
				numBauarbeiter.RemoveAt(i);
				UpdateBauarbeiter();
				break;
			}
			
			var x = numBauarbeiter[i] as charScript;
			if(x.targetObjectScript_ != this)
			{
				numBauarbeiter.RemoveAt(i);
				UpdateBauarbeiter();
				break;
			}			
		}
	}
	
	public virtual void UpdateVentilator()
	{
		if(ventilator == false)
			return;
		
		if(mS_.speed == 0)
			return;
			
		// Turns the ventilator around Y by 250 degrees per unit of tickTimer, so a tick of 0.1
		// turns it 25 degrees. It stays still while the game speed is 0.
		float a = ventilator.transform.eulerAngles.y + tickTimer * 250f;
		
		Vector3 b = ventilator.transform.eulerAngles;
		b.y = a;
		ventilator.transform.eulerAngles = b;
	}
	
	public virtual void UpdateAnimatedDoor()
	{
		if(!animatedDoorS_)
			return;

		animatedDoorS_.UpdateMe();		
	}
	
	public virtual void UpdateLiftNumberAndGFX()
	{	
		var k = true;
		
		// Only active lift number displays are updated, and the lift graphic gets mS_ if it lacks
		// it.
		if(liftNumber && liftNumber.gameObject.activeSelf == k)
			liftNumber.UpdateMe();
		
		if(liftNumberTrans && liftNumberTrans.gameObject.activeSelf == k)
			liftNumberTrans.UpdateMe();
			
		if(liftGFX)
		{
			if (!liftGFX.mS_)
				liftGFX.mS_ = mS_;
			
			liftGFX.UpdateMe();
		}	
	}
	
	public virtual void UpdateSchornsteinParticle()
	{
		if(schornsteinParticle == false)
			return;
		
		schornsteinParticle.UpdateMe(tickTimer);	
	}
	
	public virtual void UpdateFeuerleiter()
	{
		if(feuerleiterLeft)
			feuerleiterLeft.UpdateMe();
		
		if(feuerleiterRight)
			feuerleiterRight.UpdateMe();
	}
	
	/// <summary>
	/// Looks up the tenant by the name CHAR_ followed by mieterID, but only when a stored reference
	/// is missing. If no such object exists, the tenant is dropped: mieterID goes back to -1, the
	/// references are cleared, tageMieter is reset and SetGFXComplete runs.
	/// </summary>
	public virtual void FindMyMieter()
	{
		if(mieterID != -1)
		{ 
			if(!myMieter || !myMieterScript_)
			{
				myMieter										= GameObject.Find("CHAR_" + mieterID);
            	if(myMieter)
					myMieterScript_								= (charScript) myMieter.GetComponent(typeof(charScript));
				
				if(!myMieter)
				{									
					// The log reports this object's ID, not the tenant's.
					Debug.Log("Kein Mieter gefunden: ID " + ID);
					mieterID 									= -1;
					myMieter 									= null;
					myMieterScript_ 							= null;
					tageMieter 									= 0;
					
					SetGFXComplete();
				}
			}
		}
	}
	
	/// <summary>
	/// Counts updateLightTimer down by tickTimer and updates the light script only when it reaches
	/// 0 or below. It then draws a new delay between 0 and 2, so the objects' light updates do not
	/// all fall on the same tick.
	/// </summary>
	public virtual void UpdateLight()
	{	
		if(myLightScript == false)
			return;
			
		updateLightTimer 											-= tickTimer;
		
		if(updateLightTimer > 0)
			return;
		
		updateLightTimer 											= Random.Range(0f, 2f);
		myLightScript.UpdateMe();
	}	
}
