/*
 * Drives the in-game interface: it caches references to sibling components, scene objects and UI
 * arrays, holds the overlay and build toggles, defines room type ID numbers, and refreshes all GUI
 * panels once per UpdateMe call. Start resolves every reference by component type or by scene
 * object name, then opens build menu 1 with noSound raised. UpdateMe reads those cached
 * references, so it needs Start to have run first. While mS_.activateGUI is false, UpdateMe does
 * nothing.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public partial class menuScript : MonoBehaviour {

	/// <summary>
	/// Any Inspector value is replaced in Start by the component on the scene object named
	/// "EventSystem".
	/// </summary>
	public EventSystem EventSystem;
	
	/// <summary>
	/// These component references are read in Start from this same GameObject, so mainScript,
	/// textScript and the other types must sit beside menuScript or the fields stay null.
	/// </summary>
	private mainScript mS_;
	private textScript tS_;
	private mainMenuScript mmS_;
	private mapScript mapScript_;
	private tooltipMainScript tmS_;
	private auftragsScript auftragsS_;
	private settingsScript settings_;

	private fpsScript fpsS_;

	/// <summary>
	/// Filled in Start from the scene object named "Camera"; hidden in the Inspector but readable
	/// by other scripts.
	/// </summary>
	[HideInInspector]
	public cameraScript cameraScript_;

	[HideInInspector]
	public GameObject camera_;

	/// <summary>
	/// The plain Camera component of camera_, cached once in Start.
	/// </summary>
	private Camera cameraReal_;

	private GameObject mouseCursor_;

	/// <summary>
	/// Renderer of the scene object "MouseCursor", taken in Start.
	/// </summary>
	private Renderer mouseCursorRenderer;

	//BUILD MODUS
	[HideInInspector]
	public int modus;

	private int buildTyp = 1;
	private objectScript selectedObjectScript_;

	private initScript init_;
	
	//VIEWS
	private GameObject vorschauObject_;
	
	/// <summary>
	/// Set only if a "CameraSelect" object exists when Start runs; otherwise this and cameraSelect_
	/// stay null.
	/// </summary>
	private CameraRenderSettings cameraRenderSettings_;
	
	private Camera cameraSelect_;
	
	/// <summary>
	/// Taken from mS_.buildGridObject in Start unless something assigned it before.
	/// </summary>
	private GameObject buildGrid_;
	
	private bool disableStatsView = false;
	
	/// <summary>
	/// Start sets this to true just before EnableBuildMenu(1) and back to false right after, so it
	/// is true only during that call.
	/// </summary>
	[HideInInspector]
	public bool noSound = false;
	
	/// <summary>
	/// Found by the name "InactiveGUI" in Start when left empty in the Inspector.
	/// </summary>
	public GameObject inactiveUI;


	public bool mouseOverGUI;

    private int oldGameSpeed;

	//DEBUGTEXT
	public GameObject[] debugText_Objects;

	/// <summary>
	/// Indexed by fixed positions: UpdateMe reads toggles at 0 and 1, and Start reads index 419, so
	/// the array needs at least 420 entries or Start throws.
	/// </summary>
	public GameObject[] guiObjects;
	public GameObject[] guiInputField;
	public GameObject[] guiIngameObjects;
	public GameObject[] guiPrefabs;

	public Sprite[] guiTextures;

	public Vector3 mousePos;

	public Material mouseMaterial_Green;
	public Material mouseMaterial_Red;

    public Color[] colors;

	public GameObject canvasIngame;

	//ICON MANAGEMENT
	public Material[] iconMaterial;
	public Material[] beschwerdeIconMaterial;

	//BUILDMENUS
	public GameObject[] buildMenus;

	//bau
	public GameObject[] objectPics;

	//Bewertungssterne
	public GameObject[] stars;

	//GAMEOBJECT ENABLERS
	public GameObject[] sounds;
	private AudioSource[] soundsAudioSource;

	//EVENT VARIABLES
	public Sprite[] eventTextures;
	public Sprite[] waitForTimerSprites;

	//STATSVIEW
	public GameObject statsViewGameObject;
	
	// MINIMAP
	public GameObject minimapGameObject;
	
	/// <summary>
	/// Set in Start from the Toggle on guiObjects[419].
	/// </summary>
	[HideInInspector]
	public Toggle beschwerdenToggle;

	//BUILD TOGGLES
	[HideInInspector]
	public bool transportObjectsTransparent;

	/// <summary>
	/// Public, but every active UpdateMe overwrites it with the isOn state of the toggle on
	/// guiObjects[1], so an Inspector value only lasts until the first such frame.
	/// </summary>
	public bool enableBuildGrid;

	[HideInInspector]
	public bool orthograpicView;

	//TOGGLE BUTTONS UI
	[HideInInspector]
	public bool showLaerm;
	[HideInInspector]
	public bool showPersonenaufkommen;
	[HideInInspector]
	public bool showZufriedenheit;
	[HideInInspector]
	public bool showQuality;
	[HideInInspector]
	public bool showSicherheit;
	[HideInInspector]
	public bool showSchmutz;
	[HideInInspector]
	public bool showMietUebersicht;
	[HideInInspector]
	public bool showZustand;
	[HideInInspector]
	public bool showInstandhaltung;
	[HideInInspector]
	public bool showEssen;
	[HideInInspector]
	public bool showFeuerwehr;
	[HideInInspector]
	public bool showHotelreinigung;
	[HideInInspector]
	public bool showLagerraum;
	[HideInInspector]
	public bool showBank;
	[HideInInspector]
	public bool showServerraum;
	[HideInInspector]
	public bool showKonferenzraum;
	[HideInInspector]
	public bool showMedicalCenter;
	[HideInInspector]
	public bool showBunker;
	[HideInInspector]
	public bool showKlo;
	[HideInInspector]
	public bool showWaschsalon;
	[HideInInspector]
	public bool showRezeption;
	[HideInInspector]
	public bool showMietBonus;

	//DIVERSE
	[System.NonSerialized][HideInInspector]
	public static int SAND = 0;
	
	/// <summary>
	/// The only negative ID; it sits outside the range used by the other types.
	/// </summary>
	[System.NonSerialized][HideInInspector]
	public static int LEER = -1;
	[System.NonSerialized][HideInInspector]
	public static int LOBBY = 1;
	[System.NonSerialized][HideInInspector]
	public static int FLOOR = 2;
	[System.NonSerialized][HideInInspector]
	public static int OFFICE_1 = 3;
	[System.NonSerialized][HideInInspector]
	public static int OFFICE_2 = 4;
	[System.NonSerialized][HideInInspector]
	public static int STAIR_1 = 5;
	[System.NonSerialized][HideInInspector]
	public static int LIFT_1 = 6;
	[System.NonSerialized][HideInInspector]
	public static int SKYLOBBY = 7;
	[System.NonSerialized][HideInInspector]
	public static int HOTEL_1 = 8;
	[System.NonSerialized][HideInInspector]
	public static int HOTEL_2 = 9;
	[System.NonSerialized][HideInInspector]
	public static int HOTEL_3 = 10;
	[System.NonSerialized][HideInInspector]
	public static int PARKING_1 = 11;
    [System.NonSerialized][HideInInspector]
    public static int CINEMA_1 = 12;
	[System.NonSerialized][HideInInspector]
	public static int WASCHSALON_1 = 13;
	[System.NonSerialized][HideInInspector]
	public static int RESTAURANT_1 = 14;
	[System.NonSerialized][HideInInspector]
	public static int SEEWORLD = 15;
	[System.NonSerialized][HideInInspector]
	public static int RESTAURANT_2 = 16;
	[System.NonSerialized][HideInInspector]
	public static int SHOP_SMALL = 17;
	[System.NonSerialized][HideInInspector]
	public static int SHOP_MEDIUM = 18;
	[System.NonSerialized][HideInInspector]
	public static int KUNSTAUSSTELLUNG = 19;
	[System.NonSerialized][HideInInspector]
	public static int SECURITY = 20;
	[System.NonSerialized][HideInInspector]
	public static int RESTAURANT_3 = 21;
	[System.NonSerialized][HideInInspector]
	public static int RESTAURANT_4 = 22;
	[System.NonSerialized][HideInInspector]
	public static int RESTAURANT_5 = 24;
	[System.NonSerialized][HideInInspector]
	public static int RESTAURANT_6 = 25;
    [System.NonSerialized][HideInInspector]
    public static int RESTAURANT_7 = 26;
    [System.NonSerialized][HideInInspector]
    public static int RESTAURANT_8 = 27;
    [System.NonSerialized][HideInInspector]
	public static int WC = 29;
	[System.NonSerialized][HideInInspector]
	public static int MEDICALCENTER = 32;
	[System.NonSerialized][HideInInspector]
	public static int FEUERWEHR = 53;
	[System.NonSerialized][HideInInspector]
	public static int INSTANDHALTUNG = 54;
    [System.NonSerialized][HideInInspector]
    public static int BUNKER = 55;
    [System.NonSerialized][HideInInspector]
    public static int BANK = 56;
    [System.NonSerialized][HideInInspector]
    public static int KONFERENZRAUM = 59;
    [System.NonSerialized][HideInInspector]
	public static int BRUECKE = 67;
	[System.NonSerialized][HideInInspector]
	public static int HOTELREINIGUNG = 71;
	[System.NonSerialized][HideInInspector]
	public static int LAGERRAUM = 72;
	[System.NonSerialized][HideInInspector]
	public static int SERVERRAUM = 73;
	[System.NonSerialized][HideInInspector]
	public static int UBAHN = 74;
	[System.NonSerialized][HideInInspector]
	public static int SOLIDWALL = 79;
	[System.NonSerialized][HideInInspector]
	public static int EINGANG = 80;
	[System.NonSerialized][HideInInspector]
    public static int REZEPTION = 112;
	[System.NonSerialized][HideInInspector]
	public static int LOBBYEXT = 121;
	[System.NonSerialized][HideInInspector]
	public static int DACHTERASSE = 126;
	[System.NonSerialized][HideInInspector]
	public static int BALKON = 128;
    [System.NonSerialized][HideInInspector]
    public static int SOLAR = 131;
    [System.NonSerialized][HideInInspector]
    public static int ANTENNE = 132;
    [System.NonSerialized][HideInInspector]
    public static int HUBSCHRAUBER = 135;
    [System.NonSerialized][HideInInspector]
    public static int STERNWARTE = 136;
	[System.NonSerialized][HideInInspector]
    public static int RIESENRAD = 140;

	//TEXT MONEY
	private UnityEngine.UI.Text uhrzeitText;
	
	private UnityEngine.UI.Text wochentagText;

	private UnityEngine.UI.Text moneyText;

	private UnityEngine.UI.Text populationText;

	private UnityEngine.UI.Text coinsText;

	private float  xpShow = 0f;

	private tooltipScript moneyTooltip;
	
	private tooltipScript uhrzeitTooltip;
	
	private tooltipScript stromTooltip;
	
	private tooltipScript wasserTooltip;
	
	private tooltipScript multimediaTooltip;
	
	//SONSTIGE VARIABLEN
	
	[HideInInspector]
	public float prestigeGesamt;
	

	public GameObject pickTestObject;
	
	public bool buildFree = false;

	[HideInInspector]
	public float show_xp_mieter = 0f;
	
	float xp_mieter_lerp = 0f;
	float xp_besucher_lerp = 0f;
	float xp_kunden_lerp = 0f;
	float xp_bonus_lerp = 0f;
	float xp_kuendigungen_lerp = 0f;
	float xp_gesamt_lerp = 0f;
	
	[HideInInspector]
	public int addierteSumme = 0;

	[HideInInspector]
	public Vector2 flyingMoneyPos = new Vector2(0f,0f);
	
	//Ghosting
	private GameObject ghost = null;
	
	//BALKEN
	private float balken_qualitaet = 0;
    private float balken_laerm = 0;
    private float balken_schmutz = 0;
    private float balken_sicherheit = 0;

	[HideInInspector]
	public charScript pickCharacter = null;

	[HideInInspector]
	public charScript selectedPerson_ = null;

	[HideInInspector]
	public objectScript selected_Update_Panel_RoomEigener;
	float switchDataTimer = 0;

	[HideInInspector]
	public objectScript selected_Update_Panel_RoomMiete;

	[HideInInspector]
	public objectScript selected_Update_Panel_RoomEigentumswohnung;


	//TABS
	[HideInInspector] public int liftMenu_TAB = 0;

	[HideInInspector]
	public objectScript selected_Update_Panel_Lift;

	[HideInInspector]
	public objectScript selected_Update_Panel_Treppe;
	
	//SPEED

	private bool oldOrtho = false;
	/// <summary>
	/// Fixed at four slots, so at most four speed toggles can be stored.
	/// </summary>
	private UnityEngine.UI.Toggle[] toggleSpeed = new UnityEngine.UI.Toggle[4];

	//SPEED
	[HideInInspector]
	public float speedInNum;

	float animateStarsTimer = 9f;
	float viewUpdateTimer = 0;
    bool status_SelectDeselectAllLiftToogles;

	int grundstueckBuffer = 0;

	/// <summary>
	/// UnityScript arrays are untyped, so elements read from them need a cast.
	/// </summary>
	private UnityScript.Lang.Array arrRoomsButtons;
	private UnityScript.Lang.Array arrTransportButtons;
	private UnityScript.Lang.Array arrPersonenButtons;

	int xLiftAbreissen;
	int yLiftAbreissen;

	/// <summary>
	/// Starts empty rather than null, so it can be read before anything is added.
	/// </summary>
	UnityScript.Lang.Array unlockArray = new UnityScript.Lang.Array();

	float timerUpdate_Achtung_Buttons = 0;

	int button_KeinMieter_ID = 0;

	float timerWetterIcon = 0;

	public bool[] bufferAuftragHide;
	
	float Update_AuftragsSlotsTimer = 0;
	
	bool roomNeedsTooltip;
	GameObject ghostTooltip;
	objectScript selectedTooltipScript_;
	int tooltipBuildInfos = -1;
	
	public bool forceBuild;

	public virtual void Start () {
		// GameObject.Find returns null when no object has that name, so the scene must contain
		// "EventSystem" or the GetComponent call throws.
		EventSystem = (EventSystem) GameObject.Find ("EventSystem").GetComponent (typeof(EventSystem));
		// Every reference below is taken before the build menu is enabled and before UpdateMe can
		// use it.
		mS_ = (mainScript) gameObject.GetComponent (typeof(mainScript));
		tS_ = (textScript) gameObject.GetComponent (typeof(textScript));
		// The main menu script lives on a separate object, "UI_MAINMENU", not on this GameObject.
		mmS_ = (mainMenuScript) GameObject.Find ("UI_MAINMENU").GetComponent (typeof(mainMenuScript));
		mouseCursor_ = GameObject.Find ("MouseCursor");
		camera_ = GameObject.Find ("Camera");
		// Needs camera_ from the line above; a missing "Camera" object makes this throw.
		cameraScript_ = (cameraScript)camera_.GetComponent (typeof(cameraScript));
		fpsS_ = (fpsScript) gameObject.GetComponent (typeof(fpsScript));
		mapScript_ = (mapScript) gameObject.GetComponent (typeof(mapScript));
		settings_ = (settingsScript) gameObject.GetComponent (typeof(settingsScript));
		tmS_ = (tooltipMainScript) gameObject.GetComponent (typeof(tooltipMainScript));
		init_ = (initScript) gameObject.GetComponent (typeof(initScript));
		auftragsS_= (auftragsScript) gameObject.GetComponent (typeof(auftragsScript));

        cameraReal_ = camera_.GetComponent<Camera>();
		mouseCursorRenderer = (Renderer)mouseCursor_.GetComponent(typeof(Renderer)); 
		// "CameraSelect" is optional: this check only skips the two lookups, and Find runs again
		// for each component.
		if (GameObject.Find ("CameraSelect")) {
			cameraRenderSettings_ = (CameraRenderSettings)GameObject.Find ("CameraSelect").GetComponent (typeof(CameraRenderSettings));
			cameraSelect_ = (Camera)GameObject.Find ("CameraSelect").GetComponent (typeof(Camera));
		}
		// Depends on mS_ being assigned earlier in Start.
		if(!buildGrid_) buildGrid_ = mS_.buildGridObject;
		
		if (!canvasIngame)canvasIngame = GameObject.Find("CanvasIngame");
		
		if(!inactiveUI)inactiveUI = GameObject.Find("InactiveGUI");
		// Audio sources and character GUI are set up before EnableBuildMenu runs below.
		GetAudioSources();
		DisableGuiCharacters();
		
		// Example: with modus 0 and noSound true, EnableBuildMenu(1) runs once, and noSound is
		// false again for every later call.
		modus = 0;
		noSound = true;
		EnableBuildMenu(1);
		noSound = false;

		// Fixed index 419; moving that toggle inside guiObjects breaks this lookup.
		beschwerdenToggle = (UnityEngine.UI.Toggle) guiObjects [419].GetComponent(typeof(UnityEngine.UI.Toggle));
	}
	
	/// <summary>
	/// Per-frame GUI work. The guard returns before any panel update, mouse tracking or toggle
	/// read, so all GUI state stays frozen while activateGUI is false.
	/// </summary>
	public virtual void UpdateMe(){
		if (!mS_.activateGUI) return;
		// Data and panel refreshes run first, in this order, and only then is the mouse position
		// read and the mode updated.
		RoomInfo_UpdateFillBalken();
		ShowStatsView();
		ShowUnlock();
		UpdateGUI_Daten();
		Update_Panel_Person();
		Update_Panel_RoomMiete();
		Update_Panel_RoomEigener();
		Update_Panel_RoomEigentumswohnung();
		Update_Panel_Lift();
		Update_Panel_Treppe();
		Update_Panel_Minimap();
		Update_Panel_Markt();
		Update_Achtung_Buttons();
		Update_Debug();
		Update_StarsTooltip();
		Update_XpMessage();
		Update_SkillMenu();
		Update_PauseDurchMenu();
		Update_WetterIcons();
		Update_AuftragsSlots();
        Tooltip_BuildInfos();
        RoomNeedsTooltip();

		// Starts a new AnimateStars coroutine on every active call, because this line runs each
		// time the guard passes.
		StartCoroutine(AnimateStars());

		// The mouse tile position is read just before UpdateModus is called.
		GetMouseTilePosition();
		UpdateModus();
		GetSpeedNum();
		Clear();

		// Mirrors two UI toggles into public fields each frame, so other scripts read the state as
		// of the latest active UpdateMe.
		transportObjectsTransparent = ((UnityEngine.UI.Toggle)guiObjects[0].GetComponent(typeof(UnityEngine.UI.Toggle))).isOn;
        enableBuildGrid = ((UnityEngine.UI.Toggle)guiObjects[1].GetComponent(typeof(UnityEngine.UI.Toggle))).isOn;
	}
}
