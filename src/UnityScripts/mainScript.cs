/*
 * Main game controller. Start finds the camera image effects and the sibling scripts. While
 * DEMOMODE is false, Update runs the simulation each frame: it advances the clock, spawns
 * characters, runs the erdbeben shaking and refreshes the event flags. The clock counts minutes in
 * uhrzeit. UpdateTime turns hour changes into one-shot actions guarded by uhrzeitTrigger, calls
 * EineStundeVergangen once per hour and calls EinTagVergangen at 1440 minutes; those two tick the
 * object, lift and character scripts held by mapScript_ and roll the statistics windows. Money
 * goes through AddMoney, which also fills the daily buffers and category slots that the Add_Stats
 * and Tagesbilanz methods shift at hour and day boundaries. Events start in Event and the
 * EVENT_Create methods, while XP, levels and skill bonuses are computed from counters and the
 * skills array.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityScript.Lang;
using Array = System.Array;
using Boo.Lang.Runtime;
using UnityEngine.UI;
using UnityStandardAssets.ImageEffects;

/// <summary>
/// Sits on the same GameObject as textScript, saveScript, menuScript, mapScript and the other
/// scripts fetched in Start, and holds the shared game state they read and change. Nearly every
/// member is public and virtual.
/// </summary>
[Serializable]
public class mainScript : MonoBehaviour
{
    /// <summary>
    /// Start fills this and the other script references below from components on this GameObject,
    /// so any value set in the Inspector is overwritten; hiding them keeps that from being
    /// misleading.
    /// </summary>
    [HideInInspector]
    public textScript tS_;
    [HideInInspector]
    public menuScript menuScript_;
    [HideInInspector]
    public mapScript mapScript_;
    [HideInInspector]
    public settingsScript settings_;
    [HideInInspector]
    public saveScript saveS_;
    [HideInInspector]
    public tutorialScript tutS_;
    [HideInInspector]
    public mainMenuScript mainMenuScript_;
    [HideInInspector]
    public weatherScript weatherS_;
    [HideInInspector]
    public auftragsScript auftragsS_;
    [HideInInspector]
    public initScript init_;
    [HideInInspector]
    public charUpdateScript cuS_;
    [HideInInspector]
    public cameraScript cameraScript_;
    /// <summary>
    /// Start looks this up by the scene object name Camera, and the main-camera image effects are
    /// read from that same object.
    /// </summary>
    [HideInInspector]
    public GameObject camera_;
    public GameObject cameraSelect_;
    public GameObject cameraGUI_;
    /// <summary>
    /// Fixed slots are used in this class: slot 0 is spawned by EVENT_CreateUFOs, slot 1 by
    /// EVENT_CreateFire and slot 3 by CreateGrundstuecke.
    /// </summary>
    public GameObject[] prefabMisc;
    public GameObject[] prefabsGUI;
    /// <summary>
    /// CreateChar picks random slots 0 to 40 for ordinary characters, while the event and worker
    /// code asks for fixed slots 51 to 58, so the array must reach at least index 58.
    /// </summary>
    public GameObject[] prefabsChars;
    /// <summary>
    /// Slot 10 is the effect KaufeGrundstueck plays after a paid purchase.
    /// </summary>
    public GameObject[] prefabsParticle;
    /// <summary>
    /// InitBackground instantiates one entry; an empty slot makes it stop without removing the
    /// current background.
    /// </summary>
    public GameObject[] prefabBackgrounds;
    /// <summary>
    /// UpdateWarnColors animates slots 2, 3 and 7 (pulsing tint) and slot 8 (scrolling texture)
    /// every frame, so those slots must be filled.
    /// </summary>
    public Material[] miscMaterials;
    public Material[] sprechblasenMaterial;
    /// <summary>
    /// Lookup textures that SetAmbience hands to ColorCorrectionLookup.Convert.
    /// </summary>
    public Texture2D[] LUT;
    /// <summary>
    /// Per-type unlock flags. EinTagVergangen raises the daily build limit of certain unlocked
    /// types, and DEBUG_Cheat sets every entry.
    /// </summary>
    public bool[] unlock;
    /// <summary>
    /// Indexed by the current star count, 0 to 4, in CheckStarUnlock. Each entry is the character
    /// count needed for the next star; starUnlockAmountPrestige holds the matching prestigeGesamt
    /// threshold.
    /// </summary>
    public int[] starUnlockAmount;
    public int[] starUnlockAmountPrestige;
    /// <summary>
    /// Flags read by the SKILL_ getters. Each getter adds fixed amounts for its own range of
    /// indices.
    /// </summary>
    public bool[] skills;
    /// <summary>
    /// Plot marker objects. CreateGrundstuecke replaces them with exactly eight new ones, and
    /// KaufeGrundstueck destroys a marker once its plot is bought.
    /// </summary>
    public GameObject[] grundstuecke;
    public Font liftFont;
    public Material[] matLiftNumbers;
    /// <summary>
    /// Rolling windows created by InitStatistikArrays: hourly series have 24 slots and daily series
    /// 30. Each Add_Stats method shifts its window left and writes the newest value at the last
    /// index.
    /// </summary>
    [HideInInspector]
    public int[] stats_besucher_stunde;
    [HideInInspector]
    public int[] stats_besucher_tage;
    /// <summary>
    /// Sum of the hourly visitor counts since the last day change. Add_Stats_Besucher_Tage divides
    /// it by 24 and clears it.
    /// </summary>
    [HideInInspector]
    public int stats_besucher_tage_buffer;
    [HideInInspector]
    public int[] stats_unterhaltungskosten;
    [HideInInspector]
    public int[] stats_miete;
    [HideInInspector]
    public int[] stats_attraktion_stunde;
    [HideInInspector]
    public int[] stats_attraktion_tage;
    /// <summary>
    /// Filled during the hour. Add_Stats_Attraktion_Stunde moves it into the hourly window and sets
    /// it back to zero.
    /// </summary>
    [HideInInspector]
    public int stats_attraktion_stunde_buffer;
    [HideInInspector]
    public int[] stats_bilanz_einnahmen;
    [HideInInspector]
    public int[] stats_bilanz_ausgaben;
    /// <summary>
    /// Running totals of spending and income since the last day change. AddMoney adds to them by
    /// the sign of the amount, with spending stored as a positive number; Add_Stats_Bilanz moves
    /// them into the daily windows.
    /// </summary>
    [HideInInspector]
    public int stats_bilanz_ausgaben_buffer;
    [HideInInspector]
    public int stats_bilanz_einnahmen_buffer;
    [HideInInspector]
    public int[] stats_zufriedenheit_stunde;
    [HideInInspector]
    public int[] stats_zufriedenheit_tage;
    /// <summary>
    /// Ten category slots for today. AddMoney fills slots 0 to 4 according to moneyMode, and
    /// Tagesbilanz_Resetten copies them into the gestern array at the day change.
    /// </summary>
    [HideInInspector]
    public int[] stats_tagesbilanz_e_heute;
    [HideInInspector]
    public int[] stats_tagesbilanz_e_gestern;
    /// <summary>
    /// Spending counterpart of the income slots. AddMoney modes 5 to 9 write slots 0 to 4 here.
    /// </summary>
    [HideInInspector]
    public int[] stats_tagesbilanz_a_heute;
    [HideInInspector]
    public int[] stats_tagesbilanz_a_gestern;
    /// <summary>
    /// While true, Update only keeps fog, GUI and background visibility in step and skips the whole
    /// simulation branch. Both the constructor and InitDemoMode set it.
    /// </summary>
    public bool DEMOMODE;
    public bool DEBUG;
    /// <summary>
    /// Update copies this onto the active state of guiObject every frame.
    /// </summary>
    public bool activateGUI;
    public GameObject guiObject;
    public int backgroundID;
    public GameObject backgroundObject;
    public GameObject bodenEndeObject;
    public bool activateBuildGrid;
    /// <summary>
    /// One-shot request. UpdateBackToMainMenu clears it and then loads the menu scene.
    /// </summary>
    public bool backToMainMenu;
    public GameObject buildGridObject;
    public GameObject leafs;
    /// <summary>
    /// Applied once in Start; from the first unblocked Update on, fog_ColorSet is applied every
    /// frame instead.
    /// </summary>
    public Color fog_Color;
    public float guiSize;
    public string towerName;
    /// <summary>
    /// In-game clock in minutes since midnight, from 0 up to 1440; 720 is 12:00.
    /// </summary>
    public float uhrzeit;
    public int day;
    /// <summary>
    /// EinTagVergangen cycles it through 0, 1, 2, 3 and back to 0, and GetWochentag maps those four
    /// values to text entries.
    /// </summary>
    public int wochentag;
    /// <summary>
    /// Multiplier for the clock, the leaf particles and the weather; EnableMotionBlur compares it
    /// against gameSpeed2 and gameSpeed3.
    /// </summary>
    public int speed;
    public long money;
    /// <summary>
    /// CheckStarUnlock raises this by one at a time, and no branch there goes past 5.
    /// </summary>
    public int stars;
    /// <summary>
    /// Sum of every character's unzufriedenheitDurchWeg, rebuilt from zero each in-game hour.
    /// GetTransportHappynessPercent divides it by the character count.
    /// </summary>
    public float transportHappy;
    public int level;
    public int maxLevel;
    public int skillpoints;
    public int xp;
    public long coins;
    public int coinChanceInPercent;
    public float mieterSucheBeschleunigung;
    /// <summary>
    /// Speed presets. UpdateTime rewrites gameSpeed3 every simulation frame, to 50 at night with
    /// fastNight and 10 otherwise, so the constructor's 15 only lasts until then.
    /// </summary>
    public int gameSpeed1;
    public int gameSpeed2;
    public int gameSpeed3;
    /// <summary>
    /// One flag per plot, set by KaufeGrundstueck.
    /// </summary>
    public bool[] grundstuecke_gekauft;
    /// <summary>
    /// One flag per hour of the current day. UpdateTime sets an hour's flag after that hour's
    /// actions have run, and EinTagVergangen clears all 24, so each hour's work runs once per day.
    /// </summary>
    public bool[] uhrzeitTrigger;
    public float unzufriedenheitLaermMultiplikator;
    /// <summary>
    /// ZuWenigRandomChars compares this count against a target derived from prestigeGesamt and
    /// transport satisfaction.
    /// </summary>
    public int randomChars;
    public float tickTimerCharsVisible;
    public float tickTimerCharsInvisible;
    public float tickTimerObjectsVisible;
    public float tickTimerObjectsInvisible;
    public bool roomZumRenovierenFrei;
    public bool hotelZurReinigungFrei;
    /// <summary>
    /// CreateBauarbeiter turns this into the number of workers wanted. Values strictly between 0
    /// and 1 count as one worker; any other value is truncated.
    /// </summary>
    public float constructionValue;
    /// <summary>
    /// Workers already spawned or about to spawn. CreateBauarbeiter stops at 15.
    /// </summary>
    public int anz_Bauarbeiter;
    public int strom;
    public int wasser;
    public int multimedia;
    public int verbrauchStrom;
    public int verbrauchWasser;
    public int verbrauchMultimedia;
    public float globalBonus_Office_Miete;
    public float globalBonus_Shop_Miete;
    public float globalBonus_Wohnung_Miete;
    public float globalBonus_Hotel_Miete;
    public float roomAbwechslung;
    /// <summary>
    /// besucher, kunden and kuendigungen are read and zeroed by CalcXP at 4:00.
    /// </summary>
    public int besucher;
    public int kunden;
    public int kuendigungen;
    /// <summary>
    /// Shown and zeroed at 9:00 by GetMieteUndKosten.
    /// </summary>
    public int tagesUmsatzHotel;
    /// <summary>
    /// EinTagVergangen adds a random amount each day to any of these that are still below 50, so
    /// they can end above 50. A _k value of 49 can reach 63.
    /// </summary>
    public int markt_office_k;
    public int markt_office_m;
    public int markt_office_g;
    public int markt_shop_k;
    public int markt_shop_m;
    public int markt_shop_g;
    public int markt_wohnung_k;
    public int markt_wohnung_m;
    public int markt_wohnung_g;
    /// <summary>
    /// Active-event flags. CheckActivEvent recomputes the first six from the scene once per second.
    /// In this class, event_stromausfall and event_wasserausfall are set only by Event and cleared
    /// by a random roll in EineStundeVergangen.
    /// </summary>
    public bool event_fire;
    public bool event_ufo;
    public bool event_erdbeben;
    public bool event_seuche;
    public bool event_zombie;
    public bool event_bombe;
    public bool event_stromausfall;
    public bool event_wasserausfall;
    [HideInInspector]
    public AudioListener audioListener;
    [HideInInspector]
    public bool loadSavegame;
    /// <summary>
    /// Image effects found on the three cameras in Start. Update switches them from settings_ once,
    /// on the first unblocked frame.
    /// </summary>
    private BlurOptimized blur_;
    private Antialiasing antialiasing_;
    private BloomOptimized bloom_;
    private SunShafts sunShafts_;
    private ScreenSpaceAmbientObscurance obscuranceBG_;
    private ScreenSpaceAmbientObscurance obscuranceMain_;
    private ScreenSpaceAmbientOcclusion occlusionBG_;
    private ScreenSpaceAmbientOcclusion occlusionMain_;
    private GlobalFog globalFog_;
    private Crease creaseBG_;
    private Crease creaseMain_;
    private ContrastEnhance contrast_;
    private TOZ.ImageEffects.PP_Pixelated pp_pixelated;
    private Blur mainblur_;
    private MotionBlur motionBlur_;
    /// <summary>
    /// Keeps Update from reapplying settings_ to the effects every frame. Setting it back to false
    /// makes the next frame apply them again.
    /// </summary>
    [HideInInspector]
    public bool settingsWurdenGesetzt;
    [HideInInspector]
    public Color fog_ColorSet;
    private float timerPixelated;
    /// <summary>
    /// Base tints for the three pulsing warning materials. UpdateWarnColors reads indices 0, 1 and
    /// 2.
    /// </summary>
    public Color[] warnColors;
    private ParticleSystem patSysLeafs;
    /// <summary>
    /// Hours since the current fire started. Event sets it to 0 when it starts a fire, and
    /// EineStundeVergangen adds one every hour.
    /// </summary>
    [HideInInspector]
    public int fire_StundenAmBrennen;
    /// <summary>
    /// Rooms the running erdbeben may still destroy. Update_Erdbeben counts it down.
    /// </summary>
    [HideInInspector]
    public int erdbeben_maxDestroy;
    /// <summary>
    /// Seconds of shaking left. A positive value means an erdbeben is running, and CheckActivEvent
    /// derives event_erdbeben from it.
    /// </summary>
    [HideInInspector]
    public float erdbeben_timer;
    /// <summary>
    /// Countdown to the next destruction attempt during an erdbeben.
    /// </summary>
    [HideInInspector]
    public float erdbeben_destroyTimer;
    /// <summary>
    /// The xp_ fields hold the breakdown of the last CalcXP run, so the XP message can show each
    /// part.
    /// </summary>
    [HideInInspector]
    public int xp_mieter;
    [HideInInspector]
    public int xp_besucher;
    [HideInInspector]
    public int xp_kunden;
    [HideInInspector]
    public int xp_bonus;
    [HideInInspector]
    public int xp_kuendigungen;
    [HideInInspector]
    public bool xp_newLevel;
    /// <summary>
    /// Money granted by the last CheckNewLevel run, summed over every level gained in that run.
    /// </summary>
    [HideInInspector]
    public int levelUpMoney;
    /// <summary>
    /// Collects frame time so that CheckActivEvent scans the scene only once per second.
    /// </summary>
    [HideInInspector]
    public float timerCheckEvent;

    /// <summary>
    /// Animation state numbers. The static constructor assigns 0 to 37 in declaration order, and
    /// code comparing against these constants depends on the numbers, not the names.
    /// </summary>
    [NonSerialized]
    public static int ANIM_IDLE;
    [NonSerialized]
    public static int ANIM_WALK;
    [NonSerialized]
    public static int ANIM_OFFICEMOUSE;
    [NonSerialized]
    public static int ANIM_OFFICE;
    [NonSerialized]
    public static int ANIM_SLEEP;
    [NonSerialized]
    public static int ANIM_UNHAPPY;
    [NonSerialized]
    public static int ANIM_UNHAPPY2;
    [NonSerialized]
    public static int ANIM_UNHAPPY3;
    [NonSerialized]
    public static int ANIM_WASCHSALON;
    [NonSerialized]
    public static int ANIM_SIT;
    [NonSerialized]
    public static int ANIM_STUNNED;
    [NonSerialized]
    public static int ANIM_RUN;
    [NonSerialized]
    public static int ANIM_SWIM;
    [NonSerialized]
    public static int ANIM_WASH;
    [NonSerialized]
    public static int ANIM_RECYCLE;
    [NonSerialized]
    public static int ANIM_SOCCERRUN;
    [NonSerialized]
    public static int ANIM_SPORT1;
    [NonSerialized]
    public static int ANIM_SPORT2;
    [NonSerialized]
    public static int ANIM_SPORT3;
    [NonSerialized]
    public static int ANIM_SPORT4;
    [NonSerialized]
    public static int ANIM_ZUTEUER;
    [NonSerialized]
    public static int ANIM_BOOK;
    [NonSerialized]
    public static int ANIM_READ;
    [NonSerialized]
    public static int ANIM_SEUCHE;
    [NonSerialized]
    public static int ANIM_WALKZOMBIE;
    [NonSerialized]
    public static int ANIM_ZOMBIEDOOR;
    [NonSerialized]
    public static int ANIM_WALKZOMBIE2;
    [NonSerialized]
    public static int ANIM_WALKZOMBIE3;
    [NonSerialized]
    public static int ANIM_JUMPBED;
    [NonSerialized]
    public static int ANIM_DANCE1;
    [NonSerialized]
    public static int ANIM_DANCE2;
    [NonSerialized]
    public static int ANIM_DANCE3;
    [NonSerialized]
    public static int ANIM_FIRE;
    [NonSerialized]
    public static int ANIM_HAMMER;
    [NonSerialized]
    public static int ANIM_WALK_LAMPE;
    [NonSerialized]
    public static int ANIM_TASCHENLAMPE;
    [NonSerialized]
    public static int ANIM_HOTELFRAU;
    [NonSerialized]
    public static int ANIM_SCHUTZ;

    /// <summary>
    /// Unity creates MonoBehaviours itself and then deserializes Inspector values over these
    /// defaults, so they only hold for fields without stored values. Start then forces the demo
    /// state again through InitDemoMode.
    /// </summary>
    public mainScript() : base()
    {
        this.DEMOMODE = true;
        this.activateGUI = true;
        this.activateBuildGrid = true;
        this.guiSize = 1f;
        this.towerName = string.Empty;
        this.day = 1;
        this.speed = 1;
        // Starting money is 50,000. The field is a long; display goes through GetMoney.
        this.money = 50000L;
        this.level = 1;
        this.maxLevel = 100;
        this.coinChanceInPercent = 25;
        this.mieterSucheBeschleunigung = 1f;
        this.gameSpeed1 = 1;
        // gameSpeed3 starts at 15 here, but UpdateTime replaces it with 10 or 50 from the first
        // simulated frame.
        this.gameSpeed2 = 5;
        this.gameSpeed3 = 15;
        // Eight plots and 24 hourly triggers; CreateGrundstuecke and EinTagVergangen loop over
        // exactly these counts.
        this.grundstuecke_gekauft = new bool[8];
        this.uhrzeitTrigger = new bool[24];
        this.unzufriedenheitLaermMultiplikator = 5f;
        this.tickTimerCharsVisible = 0.03f;
        this.tickTimerCharsInvisible = 0.1f;
        this.tickTimerObjectsVisible = 0.03f;
        this.tickTimerObjectsInvisible = 0.1f;
        this.roomAbwechslung = 100f;
        this.markt_office_k = 5;
        this.markt_office_m = 5;
        this.markt_office_g = 5;
        this.markt_shop_k = 5;
        this.markt_shop_m = 5;
        this.markt_shop_g = 5;
        this.markt_wohnung_k = 5;
        this.markt_wohnung_m = 5;
        this.markt_wohnung_g = 5;
        this.timerPixelated = 0.1f;
    }

    /// <summary>
    /// Assigns consecutive ids from 0 to 37. Inserting or reordering a line shifts every later id.
    /// </summary>
    static mainScript()
    {
        mainScript.ANIM_IDLE = 0;
        mainScript.ANIM_WALK = 1;
        mainScript.ANIM_OFFICEMOUSE = 2;
        mainScript.ANIM_OFFICE = 3;
        mainScript.ANIM_SLEEP = 4;
        mainScript.ANIM_UNHAPPY = 5;
        mainScript.ANIM_UNHAPPY2 = 6;
        mainScript.ANIM_UNHAPPY3 = 7;
        mainScript.ANIM_WASCHSALON = 8;
        mainScript.ANIM_SIT = 9;
        mainScript.ANIM_STUNNED = 10;
        mainScript.ANIM_RUN = 11;
        mainScript.ANIM_SWIM = 12;
        mainScript.ANIM_WASH = 13;
        mainScript.ANIM_RECYCLE = 14;
        mainScript.ANIM_SOCCERRUN = 15;
        mainScript.ANIM_SPORT1 = 16;
        mainScript.ANIM_SPORT2 = 17;
        mainScript.ANIM_SPORT3 = 18;
        mainScript.ANIM_SPORT4 = 19;
        mainScript.ANIM_ZUTEUER = 20;
        mainScript.ANIM_BOOK = 21;
        mainScript.ANIM_READ = 22;
        mainScript.ANIM_SEUCHE = 23;
        mainScript.ANIM_WALKZOMBIE = 24;
        mainScript.ANIM_ZOMBIEDOOR = 25;
        mainScript.ANIM_WALKZOMBIE2 = 26;
        mainScript.ANIM_WALKZOMBIE3 = 27;
        mainScript.ANIM_JUMPBED = 28;
        mainScript.ANIM_DANCE1 = 29;
        mainScript.ANIM_DANCE2 = 30;
        mainScript.ANIM_DANCE3 = 31;
        mainScript.ANIM_FIRE = 32;
        mainScript.ANIM_HAMMER = 33;
        mainScript.ANIM_WALK_LAMPE = 34;
        mainScript.ANIM_TASCHENLAMPE = 35;
        mainScript.ANIM_HOTELFRAU = 36;
        mainScript.ANIM_SCHUTZ = 37;
    }

    /// <summary>
    /// Setup order matters. The statistics arrays come first because AddMoney ignores calls while
    /// they are empty; then come the image effects and sibling scripts, demo mode, fog, and the
    /// first background. The scene objects Camera, CameraEtagenInfo, CameraBackground, CameraGUI
    /// and UI_MAINMENU must exist, because each Find result is used immediately.
    /// </summary>
    public virtual void Start()
    {
        this.InitStatistikArrays();
        this.camera_ = GameObject.Find("Camera");
        this.cameraScript_ = (cameraScript)this.camera_.GetComponent(typeof(cameraScript));
        this.audioListener = (AudioListener)this.camera_.GetComponent(typeof(AudioListener));
        this.bloom_ = (BloomOptimized)this.camera_.GetComponent(typeof(BloomOptimized));
        this.sunShafts_ = (SunShafts)this.camera_.GetComponent(typeof(SunShafts));
        this.creaseMain_ = (Crease)this.camera_.GetComponent(typeof(Crease));
        this.contrast_ = (ContrastEnhance)this.camera_.GetComponent(typeof(ContrastEnhance));
        this.obscuranceMain_ = (ScreenSpaceAmbientObscurance)this.camera_.GetComponent(typeof(ScreenSpaceAmbientObscurance));
        this.occlusionMain_ = (ScreenSpaceAmbientOcclusion)this.camera_.GetComponent(typeof(ScreenSpaceAmbientOcclusion));
        this.pp_pixelated = (TOZ.ImageEffects.PP_Pixelated)this.camera_.GetComponent(typeof(TOZ.ImageEffects.PP_Pixelated));
        // Blur and motion blur come from the CameraEtagenInfo camera, not the main one;
        // UpdatePixelated and EnableMotionBlur work on these two.
        this.mainblur_ = (Blur)GameObject.Find("CameraEtagenInfo").GetComponent(typeof(Blur));
        this.motionBlur_ = (MotionBlur)GameObject.Find("CameraEtagenInfo").GetComponent(typeof(MotionBlur));
        GameObject cameraBackground = GameObject.Find("CameraBackground");
        this.blur_ = (BlurOptimized)cameraBackground.GetComponent(typeof(BlurOptimized));
        this.globalFog_ = (GlobalFog)cameraBackground.GetComponent(typeof(GlobalFog));
        this.creaseBG_ = (Crease)cameraBackground.GetComponent(typeof(Crease));
        this.obscuranceBG_ = (ScreenSpaceAmbientObscurance)cameraBackground.GetComponent(typeof(ScreenSpaceAmbientObscurance));
        this.occlusionBG_ = (ScreenSpaceAmbientOcclusion)cameraBackground.GetComponent(typeof(ScreenSpaceAmbientOcclusion));
        this.antialiasing_ = (Antialiasing)GameObject.Find("CameraGUI").GetComponent(typeof(Antialiasing));
        this.tS_ = (textScript)this.GetComponent(typeof(textScript));
        this.saveS_ = (saveScript)this.GetComponent(typeof(saveScript));
        this.menuScript_ = (menuScript)this.GetComponent(typeof(menuScript));
        this.mapScript_ = (mapScript)this.GetComponent(typeof(mapScript));
        this.settings_ = (settingsScript)this.GetComponent(typeof(settingsScript));
        this.tutS_ = (tutorialScript)this.GetComponent(typeof(tutorialScript));
        this.weatherS_ = (weatherScript)this.GetComponent(typeof(weatherScript));
        this.auftragsS_ = (auftragsScript)this.GetComponent(typeof(auftragsScript));
        this.init_ = (initScript)this.GetComponent(typeof(initScript));
        this.cuS_ = (charUpdateScript)this.GetComponent(typeof(charUpdateScript));
        // The main menu script sits on its own UI object rather than on this GameObject.
        this.mainMenuScript_ = (mainMenuScript)GameObject.Find("UI_MAINMENU").GetComponent(typeof(mainMenuScript));
        // Puts the game into demo state: no GUI, no build grid, and the clock at noon. Update
        // skips the simulation until DEMOMODE is set to false.
        this.InitDemoMode();
        RenderSettings.fogColor = this.fog_Color;
        this.bodenEndeObject.SetActive(true);
        // Runs as a coroutine because InitBackground waits a frame after destroying an older
        // background.
        this.StartCoroutine(this.InitBackground(0));
    }

    /// <summary>
    /// Replaces the background object. A negative index switches the background setting off but
    /// still instantiates prefab 0, which Update then keeps inactive; any other index switches the
    /// setting on. After creating the object, it hands the SKYLINE_HOLDER child to mapScript_, then
    /// calls CreateSkyline and starts FindStandaloneLights.
    /// </summary>
    public virtual IEnumerator InitBackground(int i)
    {
        // Negative input is clamped to 0 so that an object still exists to toggle later.
        if (i < 0)
        {
            i = 0;
            this.settings_.background = false;
        }
        else
        {
            this.settings_.background = true;
        }
        // A missing prefab ends the coroutine before the old background is touched, so the
        // previous one stays in place.
        if (!this.prefabBackgrounds[i])
        {
            yield break;
        }
        if (this.backgroundObject)
        {
            UnityEngine.Object.Destroy(this.backgroundObject);
            // Object.Destroy only takes effect at the end of the frame. Waiting one frame keeps
            // the old background out of the scene before the new one is created and searched.
            yield return null;
        }
        this.backgroundObject = (GameObject)UnityEngine.Object.Instantiate(this.prefabBackgrounds[i], new Vector3(219.5f, 22.15f, 0f), Quaternion.identity);
        this.backgroundObject.transform.eulerAngles = new Vector3(0f, 180f, 0f);
        // Every background prefab needs a child named SKYLINE_HOLDER; otherwise the following
        // .gameObject access fails.
        this.mapScript_.backgroundSkyline = this.backgroundObject.transform.Find("SKYLINE_HOLDER").gameObject;
        this.mapScript_.CreateSkyline();
        this.StartCoroutine(this.mapScript_.FindStandaloneLights());
    }

    /// <summary>
    /// Finds the main camera by name on every call and converts LUT[i] into the lookup used by
    /// ColorCorrectionLookup; i must be a valid LUT index.
    /// </summary>
    public virtual void SetAmbience(int i)
    {
        ((ColorCorrectionLookup)GameObject.Find("Camera").GetComponent(typeof(ColorCorrectionLookup))).Convert(this.LUT[i], string.Empty);
    }

    /// <summary>
    /// Allocates new zeroed arrays and drops any earlier history. Hourly series get 24 slots, daily
    /// series 30, and the today and yesterday balances 10 category slots each.
    /// </summary>
    public virtual void InitStatistikArrays()
    {
        this.stats_besucher_stunde = new int[24];
        this.stats_besucher_tage = new int[30];
        this.stats_unterhaltungskosten = new int[30];
        this.stats_miete = new int[30];
        this.stats_attraktion_stunde = new int[24];
        this.stats_attraktion_tage = new int[30];
        this.stats_bilanz_einnahmen = new int[30];
        this.stats_bilanz_ausgaben = new int[30];
        this.stats_zufriedenheit_stunde = new int[24];
        this.stats_zufriedenheit_tage = new int[30];
        this.stats_tagesbilanz_e_heute = new int[10];
        this.stats_tagesbilanz_e_gestern = new int[10];
        this.stats_tagesbilanz_a_heute = new int[10];
        this.stats_tagesbilanz_a_gestern = new int[10];
    }

    public virtual void InitDemoMode()
    {
        this.DEMOMODE = true;
        this.activateGUI = false;
        this.activateBuildGrid = false;
        // 720 minutes puts the clock at 12:00.
        this.uhrzeit = 720f;
    }

    /// <summary>
    /// Per-frame driver. While loadSavegame is set it returns at once and does nothing else.
    /// Otherwise it reapplies the fog colour, applies the effect settings once, and keeps GUI and
    /// background visibility in line with their flags. Outside demo mode it then runs the
    /// simulation in a fixed order: blur fade, leaves, the clock (which can trigger hourly and
    /// daily work), warning materials, character spawning, the menu return, stars, erdbeben, event
    /// flags and weather.
    /// </summary>
    public virtual void Update()
    {
        // flag is simply true, so each comparison against it is a plain boolean test.
        bool flag = true;
        if (this.loadSavegame == flag)
        {
            return;
        }
        // Applied every frame, so a new fog_ColorSet shows up without any further call.
        RenderSettings.fogColor = this.fog_ColorSet;
        if (!this.settingsWurdenGesetzt)
        {
            Debug.Log("Settings werden gesetzt!");
            this.settingsWurdenGesetzt = true;
            this.settings_.SetGuiScale();
            this.settings_.SetGridTransparenz();
            AudioListener.volume = this.settings_.volumeMaster;
            this.blur_.enabled = this.settings_.blur;
            this.antialiasing_.enabled = this.settings_.antialiasing;
            this.bloom_.enabled = this.settings_.bloom;
            this.sunShafts_.enabled = this.settings_.sunShafts;
            this.creaseBG_.enabled = this.settings_.crease;
            this.creaseMain_.enabled = this.settings_.crease;
            this.contrast_.enabled = this.settings_.contrast;
            this.obscuranceBG_.enabled = this.settings_.obscurance;
            this.obscuranceMain_.enabled = this.settings_.obscurance;
            this.occlusionBG_.enabled = this.settings_.occlusion;
            this.occlusionMain_.enabled = this.settings_.occlusion;
            // hardFog moves the GlobalFog start distance from 44 units to 0, so the fog starts
            // right at the camera.
            if (!this.settings_.hardFog)
            {
                this.globalFog_.startDistance = 44f;
            }
            else
            {
                this.globalFog_.startDistance = 0f;
            }
        }
        if (this.activateGUI == flag)
        {
            if (!this.guiObject.activeSelf)
            {
                this.guiObject.SetActive(true);
            }
        }
        else if (this.guiObject.activeSelf == flag)
        {
            this.guiObject.SetActive(false);
        }
        // Background visibility follows settings_.background, which InitBackground sets. With no
        // background object, nothing is toggled.
        if ((bool)this.backgroundObject)
        {
            if (!this.settings_.background)
            {
                if (this.backgroundObject.activeSelf == flag)
                {
                    this.backgroundObject.SetActive(false);
                }
            }
            else if (!this.backgroundObject.activeSelf)
            {
                this.backgroundObject.SetActive(true);
            }
        }
        if (!this.DEMOMODE)
        {
            this.UpdatePixelated();
            this.UpdateLeafs((float)this.speed, false);
            this.UpdateTime((float)this.speed);
            this.UpdateWarnColors();
            this.CreateRandomChars();
            this.UpdateDebugFunktionen();
            // Started every frame; the coroutine only does something while backToMainMenu is set.
            this.StartCoroutine(this.UpdateBackToMainMenu());
            this.CheckStarUnlock();
            this.Update_Erdbeben();
            this.CheckActivEvent();
            this.weatherS_.UpdateMe((float)this.speed);
        }
    }

    /// <summary>
    /// Starts the blur fade on the CameraEtagenInfo camera at full spread with 10 iterations;
    /// UpdatePixelated then shrinks it each frame.
    /// </summary>
    public virtual void InitPixelated()
    {
        this.timerPixelated = (float)0.1;
        this.mainblur_.enabled = true;
        this.mainblur_.iterations = 10;
        this.mainblur_.blurSpread = 1f;
    }

    /// <summary>
    /// Fades the blur out in real time. blurSpread drops by the frame time, and iterations follow
    /// as round(spread × 10). Starting from 1.0, iterations reach 1 once spread falls below 0.15,
    /// about 0.85 seconds later, and then the blur switches itself off. Game speed does not change
    /// this duration.
    /// </summary>
    public virtual void UpdatePixelated()
    {
        if (!this.mainblur_.enabled)
        {
            return;
        }
        Blur blur = this.mainblur_;
        blur.blurSpread = blur.blurSpread - Time.deltaTime;
        this.mainblur_.iterations = Mathf.RoundToInt(this.mainblur_.blurSpread * 10);
        if (this.mainblur_.iterations <= 1)
        {
            this.mainblur_.enabled = false;
        }
    }

    /// <summary>
    /// Switches motion blur off if it is on. EnableMotionBlur is the counterpart that decides from
    /// the settings and the speed.
    /// </summary>
    public virtual void DisableMotionBlur()
    {
        bool flag = true;
        if (this.motionBlur_.enabled == flag)
        {
            this.motionBlur_.enabled = false;
        }
    }

    /// <summary>
    /// With the motionBlur setting on, motion blur is enabled only when speed equals gameSpeed2
    /// (amount 0.6) or gameSpeed3 (amount 0.8). At any other speed, or with the setting off, it is
    /// switched off. speed is compared against the current preset values, and UpdateTime rewrites
    /// gameSpeed3 between day and night.
    /// </summary>
    public virtual void EnableMotionBlur()
    {
        bool flag = true;
        if (!this.settings_.motionBlur)
        {
            if (this.motionBlur_.enabled == flag)
            {
                this.motionBlur_.enabled = false;
            }
        }
        else if (this.speed == this.gameSpeed3 || this.speed == this.gameSpeed2)
        {
            if (this.motionBlur_.enabled != flag)
            {
                this.motionBlur_.enabled = true;
            }
            if (this.speed == this.gameSpeed2)
            {
                this.motionBlur_.blurAmount = 0.6f;
            }
            if (this.speed == this.gameSpeed3)
            {
                this.motionBlur_.blurAmount = 0.8f;
            }
        }
        else if (this.motionBlur_.enabled == flag)
        {
            this.motionBlur_.enabled = false;
        }
    }

    /// <summary>
    /// Started by Update every frame. When a return was requested, it clears the flag before
    /// yielding so later frames cannot start a second load, shows menu panel 14, waits one second
    /// and loads the scene named s001.
    /// </summary>
    public virtual IEnumerator UpdateBackToMainMenu()
    {
        bool flag = true;
        if (this.backToMainMenu == flag)
        {
            this.backToMainMenu = false;
            this.mainMenuScript_.menus[14].SetActive(true);
            Debug.Log("Back to Main Menu!");
            yield return new WaitForSeconds(1f);
            Application.LoadLevel("s001");
        }
    }

    public virtual void UpdateDebugFunktionen()
    {
    }

    /// <summary>
    /// Sets money to 100,000,000 and skillpoints to 500 rather than adding to them, and marks every
    /// unlock flag true.
    /// </summary>
    public virtual void DEBUG_Cheat()
    {
        this.money = 100000000L;
        this.skillpoints = 500;
        for (int i = 0; i < UnityScript.Lang.Extensions.get_length((Array)this.unlock); i++)
        {
            this.unlock[i] = true;
        }
    }

    /// <summary>
    /// Advances the clock by frame time × speed. At speed 1, one real second is one in-game minute;
    /// at speed 15, a 0.02 s frame adds 0.3 minutes. Hour-specific actions run while the current
    /// hour's trigger is still clear. The trigger is set only at the end, after all checks, so each
    /// block below and EineStundeVergangen run once per hour per day.
    /// </summary>
    public virtual void UpdateTime(float speed)
    {
        bool flag = true;
        if (this.DEMOMODE == flag)
        {
            return;
        }
        this.uhrzeit = this.uhrzeit + Time.deltaTime * speed;

        // Reaching 1440 minutes (24 × 60) ends the day. EinTagVergangen sets uhrzeit to 0 and
        // clears the triggers, so the hour read next is 0.
        if (this.uhrzeit >= 1440f)
        {
            this.EinTagVergangen();
        }

        int stunde = this.GetTimeStundeInt();
        // From 23:00 to 05:59 the fastest preset becomes 50 if settings_.fastNight is on; at all
        // other times it is 10.
        if (stunde >= 23 || stunde <= 5)
        {
            if (this.settings_.fastNight == flag)
            {
                this.gameSpeed3 = 50;
            }
            else
            {
                this.gameSpeed3 = 10;
            }
        }
        else
        {
            this.gameSpeed3 = 10;
        }
        // GetMieteUndKosten uses the hour number to pick its work: 3, 6, 7 and 9 are handled
        // there, and 4 goes to CalcXP instead.
        if (stunde == 3 && this.uhrzeitTrigger[3] != flag)
        {
            Debug.Log("3 Uhr Kunden & Umsatz resetten");
            this.GetMieteUndKosten(3);
        }
        if (stunde == 4 && this.uhrzeitTrigger[4] != flag)
        {
            Debug.Log("4 Uhr XP");
            this.CalcXP();
        }
        if (stunde == 6 && this.uhrzeitTrigger[6] != flag)
        {
            Debug.Log("6 Uhr Miete, Ausziehen");
            this.GetMieteUndKosten(6);
            // The background lights are switched off at 6:00 and back on at 23:00.
            this.SetBackgroundLight(false);
        }
        if (stunde == 7 && this.uhrzeitTrigger[7] != flag)
        {
            Debug.Log("7 Uhr Unterhaltskosten");
            this.GetMieteUndKosten(7);
        }
        if (stunde == 9 && this.uhrzeitTrigger[9] != flag)
        {
            Debug.Log("9 Uhr Hotel ausziehen");
            this.GetMieteUndKosten(9);
        }
        // Still true in the same frame as the first hour-6 block, because the trigger is only set
        // further down; so the hour-6 sound plays right after the money work and the light change.
        if (stunde == 6 && this.uhrzeitTrigger[6] != flag)
        {
            this.menuScript_.PlaySound(7, false);
        }
        if (stunde == 23 && this.uhrzeitTrigger[23] != flag)
        {
            this.menuScript_.PlaySound(6, false);
            this.SetBackgroundLight(true);
        }
        // Marks the hour as handled after its own actions. Because the trigger is also tested by
        // every block above, all of them must stay above this line.
        if (this.uhrzeitTrigger[stunde] != flag)
        {
            this.EineStundeVergangen();
            this.uhrzeitTrigger[stunde] = true;
        }
    }

    /// <summary>
    /// Day change, run from UpdateTime at 1440 minutes. It advances day and weekday, resets the
    /// clock and hour triggers, rolls the daily statistics and balances, calls SetNewAuftraege,
    /// counts down buildLastDayObjects, raises build limits for unlocked types, and grows the
    /// market values. It then moves today's passenger counts to yesterday for lifts and objects,
    /// resets per-object daily state and hotel availability, clears the per-cell grids, autosaves
    /// and shows the new-day message.
    /// </summary>
    public virtual void EinTagVergangen()
    {
        bool flag = true;
        this.day = this.day + 1;
        this.wochentag = this.wochentag + 1;

        // With wochentag starting at 0, the values run 0, 1, 2, 3, then wrap to 0.
        if (this.wochentag > 3)
        {
            this.wochentag = 0;
        }

        this.uhrzeit = 0f;
        int index = 0;

        // Clears all 24 hourly triggers so every hour can fire again on the new day.
        while (index < 24)
        {
            this.uhrzeitTrigger[index] = false;
            index = index + 1;
        }
        // The daily statistics are pushed first, while the buffers they read still hold the
        // finished day.
        this.Add_Stats_Besucher_Tage();
        this.Add_Stats_Bilanz();
        this.Add_Stats_Zufriedenheit_Tage();
        this.Tagesbilanz_Resetten();
        this.auftragsS_.SetNewAuftraege();
        index = 0;
        // Each positive entry drops by one per day and stops at zero.
        while (index < UnityScript.Lang.Extensions.get_length((Array)this.mapScript_.buildLastDayObjects))
        {
            if (this.mapScript_.buildLastDayObjects[index] > 0)
            {
                this.mapScript_.buildLastDayObjects[index] = this.mapScript_.buildLastDayObjects[index] - 1;
            }
            index = index + 1;
        }
        // For each unlocked type below, the build limit in maxObjects grows by one per day up to a
        // cap: 3 for types 64, 65 and 66, and 1 for the rest. For example, an unlocked type 64
        // with limit 1 becomes 2, then 3, and then stays at 3.
        if (this.unlock[64] == flag)
        {
            if (this.mapScript_.maxObjects[64] < 3)
            {
                this.mapScript_.maxObjects[64] = this.mapScript_.maxObjects[64] + 1;
            }
        }
        if (this.unlock[65] == flag)
        {
            if (this.mapScript_.maxObjects[65] < 3)
            {
                this.mapScript_.maxObjects[65] = this.mapScript_.maxObjects[65] + 1;
            }
        }
        if (this.unlock[66] == flag)
        {
            if (this.mapScript_.maxObjects[66] < 3)
            {
                this.mapScript_.maxObjects[66] = this.mapScript_.maxObjects[66] + 1;
            }
        }
        if (this.unlock[60] == flag)
        {
            if (this.mapScript_.maxObjects[60] < 1)
            {
                this.mapScript_.maxObjects[60] = this.mapScript_.maxObjects[60] + 1;
            }
        }
        if (this.unlock[57] == flag)
        {
            if (this.mapScript_.maxObjects[57] < 1)
            {
                this.mapScript_.maxObjects[57] = this.mapScript_.maxObjects[57] + 1;
            }
        }
        if (this.unlock[31] == flag)
        {
            if (this.mapScript_.maxObjects[31] < 1)
            {
                this.mapScript_.maxObjects[31] = this.mapScript_.maxObjects[31] + 1;
            }
        }
        if (this.unlock[33] == flag)
        {
            if (this.mapScript_.maxObjects[33] < 1)
            {
                this.mapScript_.maxObjects[33] = this.mapScript_.maxObjects[33] + 1;
            }
        }
        if (this.unlock[19] == flag)
        {
            if (this.mapScript_.maxObjects[19] < 1)
            {
                this.mapScript_.maxObjects[19] = this.mapScript_.maxObjects[19] + 1;
            }
        }
        if (this.unlock[12] == flag)
        {
            if (this.mapScript_.maxObjects[12] < 1)
            {
                this.mapScript_.maxObjects[12] = this.mapScript_.maxObjects[12] + 1;
            }
        }
        if (this.unlock[58] == flag)
        {
            if (this.mapScript_.maxObjects[58] < 1)
            {
                this.mapScript_.maxObjects[58] = this.mapScript_.maxObjects[58] + 1;
            }
        }
        if (this.unlock[28] == flag)
        {
            if (this.mapScript_.maxObjects[28] < 1)
            {
                this.mapScript_.maxObjects[28] = this.mapScript_.maxObjects[28] + 1;
            }
        }
        if (this.unlock[15] == flag)
        {
            if (this.mapScript_.maxObjects[15] < 1)
            {
                this.mapScript_.maxObjects[15] = this.mapScript_.maxObjects[15] + 1;
            }
        }
        if (this.unlock[129] == flag)
        {
            if (this.mapScript_.maxObjects[129] < 1)
            {
                this.mapScript_.maxObjects[129] = this.mapScript_.maxObjects[129] + 1;
            }
        }
        if (this.unlock[133] == flag)
        {
            if (this.mapScript_.maxObjects[133] < 1)
            {
                this.mapScript_.maxObjects[133] = this.mapScript_.maxObjects[133] + 1;
            }
        }
        if (this.unlock[136] == flag)
        {
            if (this.mapScript_.maxObjects[136] < 1)
            {
                this.mapScript_.maxObjects[136] = this.mapScript_.maxObjects[136] + 1;
            }
        }
        if (this.unlock[137] == flag)
        {
            if (this.mapScript_.maxObjects[137] < 1)
            {
                this.mapScript_.maxObjects[137] = this.mapScript_.maxObjects[137] + 1;
            }
        }
        if (this.unlock[138] == flag)
        {
            if (this.mapScript_.maxObjects[138] < 1)
            {
                this.mapScript_.maxObjects[138] = this.mapScript_.maxObjects[138] + 1;
            }
        }
        if (this.unlock[139] == flag)
        {
            if (this.mapScript_.maxObjects[139] < 1)
            {
                this.mapScript_.maxObjects[139] = this.mapScript_.maxObjects[139] + 1;
            }
        }
        if (this.unlock[140] == flag)
        {
            if (this.mapScript_.maxObjects[140] < 1)
            {
                this.mapScript_.maxObjects[140] = this.mapScript_.maxObjects[140] + 1;
            }
        }
        // Integer Random.Range excludes its upper bound, so the _k values gain 5 to 14 per day,
        // the _m values 5 to 9 and the _g values 5 to 6. Only values still below 50 grow.
        if (this.markt_office_k < 50)
        {
            this.markt_office_k = this.markt_office_k + UnityEngine.Random.Range(5, 15);
        }
        if (this.markt_office_m < 50)
        {
            this.markt_office_m = this.markt_office_m + UnityEngine.Random.Range(5, 10);
        }
        if (this.markt_office_g < 50)
        {
            this.markt_office_g = this.markt_office_g + UnityEngine.Random.Range(5, 7);
        }
        if (this.markt_shop_k < 50)
        {
            this.markt_shop_k = this.markt_shop_k + UnityEngine.Random.Range(5, 15);
        }
        if (this.markt_shop_m < 50)
        {
            this.markt_shop_m = this.markt_shop_m + 
                                UnityEngine.Random.Range(5, 10);
        }
        if (this.markt_shop_g < 50)
        {
            this.markt_shop_g = this.markt_shop_g + 
                                UnityEngine.Random.Range(5, 7);
        }
        if (this.markt_wohnung_k < 50)
        {
            this.markt_wohnung_k = this.markt_wohnung_k + 
                                  UnityEngine.Random.Range(5, 15);
        }
        if (this.markt_wohnung_m < 50)
        {
            this.markt_wohnung_m = this.markt_wohnung_m + 
                                  UnityEngine.Random.Range(5, 10);
        }
        if (this.markt_wohnung_g < 50)
        {
            this.markt_wohnung_g = this.markt_wohnung_g + 
                                  UnityEngine.Random.Range(5, 7);
        }
        liftScript _liftScript;
        // Every existing lift moves today's passenger count into personenGestern and starts the
        // new day at zero. Empty slots are skipped.
        for (index = 0; index < UnityScript.Lang.Extensions.get_length((Array)this.mapScript_.arrayLifts); index++)
        {
            if ((bool)this.mapScript_.arrayLifts[index])
            {
                _liftScript =
                        (liftScript)this.mapScript_.arrayLifts[index].GetComponent(typeof(liftScript));
                _liftScript.personenGestern = _liftScript.personenHeute;
                _liftScript.personenHeute = 0;
            }
        }
        // Covers the whole grid, mapX by mapY, so no cell keeps the previous day's
        // mapZufriedenheit value.
        int mapXCounter = 0;
        while (mapXCounter < this.mapScript_.mapX)
        {
            int mapYCounter = 0;
            while (mapYCounter < this.mapScript_.mapY)
            {
                this.mapScript_.mapZufriedenheit[mapXCounter, mapYCounter] = -1;
                mapYCounter = mapYCounter + 1;
            }
            mapXCounter = mapXCounter + 1;
        }
        objectScript _objectScript;
        for (index = 0; index < UnityScript.Lang.Extensions.get_length((Array)this.mapScript_.arrayObjectScripts); index++)
        {
            if ((bool)this.mapScript_.arrayObjectScripts[index])
            {
                _objectScript = this.mapScript_.arrayObjectScripts[index];
                // Objects with isSolar start GetSolarMoney once per day here.
                if (_objectScript.isSolar == flag)
                {
                    this.StartCoroutine(_objectScript.GetSolarMoney());
                }
                _objectScript.personenGestern = _objectScript.personenHeute;
                _objectScript.personenHeute = 0;
                // Per-object daily state is reset: no instandhaltung trip under way, no active
                // workers, and dissatisfaction recalculated.
                _objectScript.instandhaltungUnterwegs = false;
                _objectScript.aktiveBauarbeiter = 0;
                this.StartCoroutine(_objectScript.CalcUnzufriedenheit(true));
                // Office, shop, Wohnung and Eigentumswohnung objects accept new tenants again each
                // day.
                if (_objectScript.isOffice == flag || _objectScript.isShop == flag || _objectScript.isWohnung == flag || _objectScript.isEigentumswohnung == flag)
                {
                    _objectScript.keinenNeuenMieterErlauben = false;
                }
                // Hotels accept guests on weekday 3 or when they have a reception. Otherwise
                // Random.Range(0, 100) > 50 blocks new guests for the day with 49 of 100 outcomes
                // (51 to 99). When that roll fails, the flag keeps the value it had before.
                if (_objectScript.isHotel == flag)
                {
                    if (this.wochentag != 3)
                    {
                        if (!_objectScript.HasRezeption())
                        {
                            if (UnityEngine.Random.Range(0, 100) > 50)
                            {
                                _objectScript.keinenNeuenMieterErlauben = true;
                            }
                        }
                        else
                        {
                            _objectScript.keinenNeuenMieterErlauben = false;
                        }
                    }
                    else
                    {
                        _objectScript.keinenNeuenMieterErlauben = false;
                    }
                }
            }
        }
        // Daily traffic per cell restarts at zero over the whole grid.
        mapXCounter = 0;
        while (mapXCounter < this.mapScript_.mapX)
        {
            int mapYCounter = 0;
            while (mapYCounter < this.mapScript_.mapY)
            {
                this.mapScript_.mapPersonenaufkommenTag[mapXCounter, mapYCounter] = 0;
                mapYCounter = mapYCounter + 1;
            }
            mapXCounter = mapXCounter + 1;
        }
        // Runs after all daily resets, so the autosave holds the start of the new day.
        this.saveS_.Autosave();
        this.StartCoroutine(this.menuScript_.ShowNewDayMessage());
    }

    /// <summary>
    /// Returns the text for weekday 0 to 3. kurz true picks text entries 248 to 251, and false
    /// picks 252 to 255. Any other weekday value gives an empty string.
    /// </summary>
    public virtual string GetWochentag(bool kurz)
    {
        bool flag = true;
        if (kurz != flag)
        {
            int tag = this.wochentag;
            if (tag == 0)
            {
                return this.tS_.text[252];
            }
            if (tag == 1)
            {
                return this.tS_.text[253];
            }
            if (tag == 2)
            {
                return this.tS_.text[254];
            }
            if (tag == 3)
            {
                return this.tS_.text[255];
            }
        }
        else
        {
            int tag = this.wochentag;
            if (tag == 0)
            {
                return this.tS_.text[248];
            }
            if (tag == 1)
            {
                return this.tS_.text[249];
            }
            if (tag == 2)
            {
                return this.tS_.text[250];
            }
            if (tag == 3)
            {
                return this.tS_.text[251];
            }
        }
        return string.Empty;
    }

    /// <summary>
    /// Formats uhrzeit as HH:MM with leading zeros. 750 minutes gives hours 12 and minutes 30, so
    /// "12:30"; 65 gives "01:05". Fractions of a minute are cut off.
    /// </summary>
    public virtual string GetTimeIn24()
    {
        int stunden = (int)(this.uhrzeit / 60f);
        int minuten = (int)(this.uhrzeit - stunden * 60);
        string stundenText = stunden.ToString();
        if (UnityScript.Lang.Extensions.get_length(stundenText) <= 1)
        {
            stundenText = RuntimeServices.op_Addition("0", stundenText);
        }
        string minutenText = minuten.ToString();
        if (UnityScript.Lang.Extensions.get_length(minutenText) <= 1)
        {
            minutenText = RuntimeServices.op_Addition("0", minutenText);
        }
        return RuntimeServices.op_Addition(RuntimeServices.op_Addition(stundenText, ":"), minutenText);
    }

    public virtual float GetTimeMinuteFloat()
    {
        // Minutes past the full hour, keeping the fraction: 750.4 gives 30.4.
        return this.uhrzeit - (int)(this.uhrzeit / 60f) * 60;
    }

    public virtual float GetTimeStundeFloat()
    {
        // Hours as a fraction: 750 minutes gives 12.5.
        return this.uhrzeit / 60f;
    }

    public virtual int GetTimeStundeInt()
    {
        // Whole hour. In UpdateTime it stays below 24, because EinTagVergangen resets the clock
        // before the hour is read and used as an index into uhrzeitTrigger.
        return (int)(this.uhrzeit / 60f);
    }

    /// <summary>
    /// Night covers hour 23 onward and everything up to and including 6.0, so 06:00 exactly still
    /// counts as night, while 06:01 (6.016) does not.
    /// </summary>
    public virtual bool IsNight()
    {
        int result;
        if (!(this.GetTimeStundeFloat() <= 6) && !(this.GetTimeStundeFloat() >= 23))
        {
            result = 0;
        }
        else
        {
            result = 1;
        }
        return result != 0;
    }

    /// <summary>
    /// Formats an amount for display and returns null while the text table is missing or empty.
    /// Above one billion it shows whole millions plus text entry 21: 2,500,000,000 gives "2500 "
    /// followed by that text. Negative values are turned positive and remembered. Below 1000 the
    /// plain number is shown. From one million on, it shows millions rounded to two decimals;
    /// otherwise it shows thousands and a zero-padded remainder joined by a comma.
    /// </summary>
    public virtual string GetMoney(long i)
    {
       if (!this.tS_ || UnityScript.Lang.Extensions.get_length((Array)this.tS_.text) <= 0)
       {
           return null;
        }
        // This check runs before the sign flip below, so amounts under minus one billion take the
        // million branch instead.
        if (i > 1000000000L)
        {
            return
                    RuntimeServices.op_Addition(RuntimeServices.op_Addition(((int)(i / 1000000L)).ToString(), " "), this.tS_.text[21]);
        }
        bool negativ = false;
        // i - 2i equals -i, so these steps flip the sign.
        if (i < 0L)
        {
            long result = i;
            long doppelt = i;
            doppelt = doppelt * (long)2;
            result = result - doppelt;
            i = result;
            negativ = true;
        }
        if (i < (long)1000)
        {
            if (!negativ)
            {
                return i.ToString();
            }
            if (negativ == true)
            {
                return RuntimeServices.op_Addition("-", i.ToString());
            }
        }
        // Float division plus Round gives at most two decimals, and the float conversion drops
        // trailing zeros: 2,345,678 gives "2.35", and 1,500,000 gives "1.5".
        if (i >= (long)1000000)
        {
            float millionen = i;
            int teiler = 1000000;
            millionen = millionen / (float)teiler;
            if (!negativ)
            {
                return
                        RuntimeServices.op_Addition(RuntimeServices.op_Addition((object)Round(millionen, 2), " "), this.tS_.text[21]);
            }
            if (negativ == true)
            {
                return
                        RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("-", (object)Round(millionen, 2)), " "), this.tS_.text[21]);
            }
        }
        // The remainder is padded to three digits. 10 to 99 get one zero, 1 to 9 get two, and 0
        // becomes "000". 12,045 gives "12,045" and 12,005 gives "12,005".
        int tausender = (int)(i / 1000L);
        int rest = (int)(i - tausender * 1000);
        string restText = rest.ToString();
        if (rest < 100)
        {
            restText = RuntimeServices.op_Addition("0", rest.ToString());
        }
        if (rest < 10)
        {
            restText = RuntimeServices.op_Addition("00", rest.ToString());
        }
        if (rest < 1)
        {
            restText = "000";
        }
        if (!negativ)
        {
            return RuntimeServices.op_Addition(RuntimeServices.op_Addition(tausender.ToString(), ","), restText);
        }
        return
                RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("-", tausender.ToString()), ","), restText);
    }

    /// <summary>
    /// Puts a dollar sign before the result of GetMoney, and so before any minus sign: "$-12,045".
    /// </summary>
    public virtual string GetMoneyZ(long i)
    {
        return RuntimeServices.op_Addition("$", this.GetMoney(i));
    }

    /// <summary>
    /// Rounds to a number of decimals by scaling. For 2.345678 with 2 digits, it multiplies by 100
    /// to 234.5678, rounds to 235 and divides back to 2.35. Mathf.Round sends exact halves to the
    /// even neighbour.
    /// </summary>
    public virtual float Round(float value, int digits)
    {
        float factor = Mathf.Pow(10f, (float)digits);
        return Mathf.Round(value * factor) / factor;
    }

    /// <summary>
    /// Adds i to money and records it in two places: in the daily income or spending buffer by
    /// sign, and in a category slot of today's balance chosen by moneyMode. Modes 0 to 4 go to
    /// income slots 0, 2, 1, 4 and 3; modes 5 to 9 go to spending slots 1, 0, 2, 3 and 4. Both use
    /// the absolute amount, so the mode alone picks the slot. Any other mode only changes money and
    /// the buffers. Example: AddMoney(-250000, 9) lowers money by 250,000 and adds 250,000 to the
    /// spending buffer and to spending slot 4.
    /// </summary>
    public virtual void AddMoney(long i, int moneyMode)
    {
        // While either today array has no elements, the call is ignored completely, including the
        // change to money.
        if (UnityScript.Lang.Extensions.get_length((Array)this.stats_tagesbilanz_e_heute) <= 0)
        {
            return;
        }
        if (UnityScript.Lang.Extensions.get_length((Array)this.stats_tagesbilanz_a_heute) <= 0)
        {
            return;
        }
        this.money = this.money + i;
        if (i < 0L)
        {
            // Spending is stored as a positive number. An amount of zero takes the income path but
            // adds nothing.
            this.stats_bilanz_ausgaben_buffer = (int)(this.stats_bilanz_ausgaben_buffer + Mathf.Abs((float)i));
        }
        else
        {
            this.stats_bilanz_einnahmen_buffer = (int)(this.stats_bilanz_einnahmen_buffer + i);
        }
        int mode = moneyMode;
        if (mode == 0)
        {
            this.stats_tagesbilanz_e_heute[0] = (int)(this.stats_tagesbilanz_e_heute[0] + 
                                                Mathf.Abs((float)i));
        }
        else if (mode == 1)
        {
            this.stats_tagesbilanz_e_heute[2] = (int)(this.stats_tagesbilanz_e_heute[2] + 
                                                Mathf.Abs((float)i));
        }
        else if (mode == 2)
        {
            this.stats_tagesbilanz_e_heute[1] = (int)(this.stats_tagesbilanz_e_heute[1] + 
                                                Mathf.Abs((float)i));
        }
        else if (mode == 3)
        {
            this.stats_tagesbilanz_e_heute[4] = (int)(this.stats_tagesbilanz_e_heute[4] + 
                                                Mathf.Abs((float)i));
        }
        else if (mode == 4)
        {
            this.stats_tagesbilanz_e_heute[3] = (int)(this.stats_tagesbilanz_e_heute[3] + 
                                                Mathf.Abs((float)i));
        }
        else if (mode == 5)
        {
            this.stats_tagesbilanz_a_heute[1] = (int)(this.stats_tagesbilanz_a_heute[1] + 
                                                Mathf.Abs((float)i));
        }
        else if (mode == 6)
        {
            this.stats_tagesbilanz_a_heute[0] = (int)(this.stats_tagesbilanz_a_heute[0] + 
                                                Mathf.Abs((float)i));
        }
        else if (mode == 7)
        {
            this.stats_tagesbilanz_a_heute[2] = (int)(this.stats_tagesbilanz_a_heute[2] + 
                                                Mathf.Abs((float)i));
        }
        else if (mode == 8)
        {
            this.stats_tagesbilanz_a_heute[3] = (int)(this.stats_tagesbilanz_a_heute[3] + 
                                                Mathf.Abs((float)i));
        }
        else if (mode == 9)
        {
            this.stats_tagesbilanz_a_heute[4] = (int)(this.stats_tagesbilanz_a_heute[4] + 
                                                Mathf.Abs((float)i));
        }
    }

    /// <summary>
    /// Morning money events, chosen by the hour u that UpdateTime passes, and only from day 2 on.
    /// For 3, it sums ResetKundenUmsatz over all objects and records the total as the day's
    /// attraction figure. For 6, it recalculates dissatisfaction and sums what MieterAusziehen(0)
    /// returns as the miete figure. For 7, it sums GetUnterhaltskosten. For 9, it calls
    /// MieterAusziehen(1) on every object and announces and clears tagesUmsatzHotel. Any other
    /// value does nothing.
    /// </summary>
    public virtual void GetMieteUndKosten(int u)
    {
        int index = 0;
        if (this.day > 1)
        {
            int umsatz = 0;
            int miete = 0;
            int kosten = 0;
            if (u == 3)
            {
                this.menuScript_.PlaySound(4, false);
                index = 0;
                while (index < UnityScript.Lang.Extensions.get_length((Array)this.mapScript_.arrayObjectScripts))
                {
                    if ((bool)this.mapScript_.arrayObjectScripts[index])
                    {
                        umsatz = umsatz + this.mapScript_.arrayObjectScripts[index].ResetKundenUmsatz();
                    }
                    index = index + 1;
                }
                // Messages appear only for positive totals, but the statistics entry is pushed
                // even when it is zero, so each qualifying day shifts the window by one.
                if (umsatz > 0)
                {
                    this.StartCoroutine(this.menuScript_.ShowKundenUmsatz(umsatz));
                }
                this.Add_Stats_Attraktion_Tage(umsatz);
            }
            else if (u == 6)
            {
                this.menuScript_.PlaySound(4, false);
                index = 0;
                while (index < UnityScript.Lang.Extensions.get_length((Array)this.mapScript_.arrayObjectScripts))
                {
                    if ((bool)this.mapScript_.arrayObjectScripts[index])
                    {
                        this.StartCoroutine(this.mapScript_.arrayObjectScripts[index].CalcUnzufriedenheit(true));
                        miete = miete + this.mapScript_.arrayObjectScripts[index].MieterAusziehen(0);
                    }
                    index = index + 1;
                }
                if (miete > 0)
                {
                    this.StartCoroutine(this.menuScript_.ShowMieteMessage(miete));
                }
                this.Add_Stats_Miete(miete);
            }
            else if (u == 7)
            {
                this.menuScript_.PlaySound(4, false);
                index = 0;
                while (index < UnityScript.Lang.Extensions.get_length((Array)this.mapScript_.arrayObjectScripts))
                {
                    if ((bool)this.mapScript_.arrayObjectScripts[index])
                    {
                        kosten = kosten + this.mapScript_.arrayObjectScripts[index].GetUnterhaltskosten();
                    }
                    index = index + 1;
                }
                if (kosten > 0)
                {
                    this.StartCoroutine(this.menuScript_.ShowUnterhaltungskostenMessage(kosten));
                }
                this.Add_Stats_Unterhaltungskosten(kosten);
            }
            else if (u == 9)
            {
                this.menuScript_.PlaySound(4, false);
                index = 0;
                while (index < UnityScript.Lang.Extensions.get_length((Array)this.mapScript_.arrayObjectScripts))
                {
                    if ((bool)this.mapScript_.arrayObjectScripts[index])
                    {
                        this.mapScript_.arrayObjectScripts[index].MieterAusziehen(1);
                    }
                    index = index + 1;
                }
                if (this.tagesUmsatzHotel > 0)
                {
                    this.StartCoroutine(this.menuScript_.ShowHotelMessage(this.tagesUmsatzHotel));
                    this.tagesUmsatzHotel = 0;
                }
            }
        }
    }

    /// <summary>
    /// Hourly tick from UpdateTime. Each of the two ausfall events ends with a 29% chance per hour,
    /// since Random.Range(0, 100) &gt; 70 is true for 71 to 99. The tick then records the hourly
    /// statistics, updates Muell, rolls for a new event, resets the leaf density and calls
    /// PersonenaufkommenMinimieren. It also ticks every object (Zustand, tenant search, visitors,
    /// closed sign) and rebuilds transportHappy, adding an hour to each character's stundenInTower.
    /// </summary>
    public virtual void EineStundeVergangen()
    {
        bool flag = true;
        int index = 0;
        // Increases every hour whether or not a fire is burning; Event sets it to 0 when it starts
        // a fire.
        this.fire_StundenAmBrennen = this.fire_StundenAmBrennen + 1;
        this.mapScript_.UpdateMapLiftClose();
        if (this.event_stromausfall == flag)
        {
            if (UnityEngine.Random.Range(0, 100) > 70)
            {
                this.event_stromausfall = false;
                this.StartCoroutine(this.menuScript_.ShowStromEndeText());
            }
        }
        if (this.event_wasserausfall == flag)
        {
            if (UnityEngine.Random.Range(0, 100) > 70)
            {
                this.event_wasserausfall = false;
                this.StartCoroutine(this.menuScript_.ShowWasserEndeText());
            }
        }
        // The hour's visitor figure is the length of arrayChars.
        this.Add_Stats_Besucher_Stunde(UnityScript.Lang.Extensions.get_length((Array)this.mapScript_.arrayChars));
        this.Add_Stats_Attraktion_Stunde();
        this.Add_Stats_Zufriedenheit_Stunde();
        this.mapScript_.UpdateMuell();
        // Called after the ausfall checks, so an event that ended this hour no longer blocks a new
        // one in the same call.
        this.Event(false, 0);
        this.UpdateLeafs((float)this.speed, true);
        this.mapScript_.PersonenaufkommenMinimieren();
        for (index = 0; index < UnityScript.Lang.Extensions.get_length((Array)this.mapScript_.arrayObjectScripts); index++)
        {
            if ((bool)this.mapScript_.arrayObjectScripts[index])
            {
                this.mapScript_.arrayObjectScripts[index].UpdateZustand();
                this.StartCoroutine(this.mapScript_.arrayObjectScripts[index].FindNewMieter());
                this.StartCoroutine(this.mapScript_.arrayObjectScripts[index].CreateAttractionBesucher());
                this.StartCoroutine(this.mapScript_.arrayObjectScripts[index].CreateServiceBesucher());
                this.StartCoroutine(this.mapScript_.arrayObjectScripts[index].UpdateClosedSign());
            }
        }
        // Rebuilt from zero each hour as a sum; GetTransportHappynessPercent turns it into an
        // average per character.
        this.transportHappy = 0f;
        charScript _charScript;
        for (index = 0; index < UnityScript.Lang.Extensions.get_length((Array)this.mapScript_.arrayCharsScripts); index++)
        {
            if ((bool)this.mapScript_.arrayCharsScripts[index])
            {
                _charScript = this.mapScript_.arrayCharsScripts[index];
                _charScript.stundenInTower = _charScript.stundenInTower + 1;
                this.transportHappy = this.transportHappy + 
                                      _charScript.unzufriedenheitDurchWeg;
            }
        }
    }

    /// <summary>
    /// Animates shared materials every frame, so every object using them changes together. The
    /// tints blend between warnColors and transparent black with Mathf.PingPong: material 2 takes
    /// one second each way, and materials 3 and 7 take half a second. Material 8's texture scrolls
    /// upward at 0.5 per second and jumps back to 0 once it passes 2, a four-second loop. Time.time
    /// and frame time are used, so game speed does not change the rate.
    /// </summary>
    public virtual void UpdateWarnColors()
    {
        this.miscMaterials[2].SetColor("_TintColor", 
                Color.Lerp(this.warnColors[0], new Color(0f, 0f, 0f, 0f), 
                        Mathf.PingPong(Time.time, 1f)));
        this.miscMaterials[3].SetColor("_TintColor", 
                Color.Lerp(this.warnColors[1], new Color(0f, 0f, 0f, 0f), 
                        Mathf.PingPong(Time.time, (float)0.5)));
        this.miscMaterials[7].SetColor("_TintColor", 
                Color.Lerp(this.warnColors[2], new Color(0f, 0f, 0f, 0f), 
                        Mathf.PingPong(Time.time, (float)0.5)));
        var val = this.miscMaterials[8].mainTextureOffset.y + Time.deltaTime * (float)0.5;
        var newMainTextureOffset = this.miscMaterials[8].mainTextureOffset;
        newMainTextureOffset.y = val;
        this.miscMaterials[8].mainTextureOffset = newMainTextureOffset;
        bool flag = this.miscMaterials[8].mainTextureOffset.y <= 2;
        if (!flag)
        {
            var newValue = 0;
            var newTexOffset = this.miscMaterials[8].mainTextureOffset;
            newTexOffset.y = (float)newValue;
            this.miscMaterials[8].mainTextureOffset = newTexOffset;
        }
    }

    /// <summary>
    /// Spawns at most one random character per frame, and only when ZuWenigRandomChars reports too
    /// few and none of event_fire, event_ufo, event_erdbeben, event_seuche, event_zombie or
    /// event_bombe is set. The two ausfall flags do not stop spawning.
    /// </summary>
    public virtual void CreateRandomChars()
    {
        bool flag = true;
        if (this.DEMOMODE == flag)
        {
            return;
        }
        if (this.event_fire == flag)
        {
            return;
        }
        if (this.event_ufo == flag)
        {
            return;
        }
        if (this.event_erdbeben == flag)
        {
            return;
        }
        if (this.event_seuche == flag)
        {
            return;
        }
        if (this.event_zombie == flag)
        {
            return;
        }
        if (this.event_bombe == flag)
        {
            return;
        }
        if (this.ZuWenigRandomChars(0) == flag)
        {
            this.CreateChar(-1, -1);
        }
    }

    /// <summary>
    /// Returns true when randomChars minus toleranz is below 10 × f, or below
    /// truncated(prestigeGesamt × 0.33) × f, where f = 1 - GetTransportHappynessPercent() × 0.01.
    /// Example: an average of 20 gives f = 0.8. With prestigeGesamt 300 the target is 99 × 0.8 =
    /// 79.2, so 50 random characters are too few and 80 are enough; with prestigeGesamt 0 the
    /// target is 8. A larger toleranz reports a shortfall sooner.
    /// </summary>
    public virtual bool ZuWenigRandomChars(int toleranz)
    {
        float transportFaktor = 1f - this.GetTransportHappynessPercent() * (float)0.01;
        int prestigeChars = (int)(this.menuScript_.prestigeGesamt * (float)0.33);
        int result;
        if (!((float)this.randomChars - toleranz < 10 * transportFaktor) &&
            (float)this.randomChars - toleranz >= prestigeChars * transportFaktor)
        {
            result = 0;
        }
        else
        {
            result = 1;
        }
        return result != 0;
    }

    /// <summary>
    /// Creates a character far outside the view, at 99999 on every axis, and links it to this
    /// controller and its sibling scripts. gfx_ -1 picks a random look from slots 0 to 40; any
    /// other value uses that slot directly. id_ -1 draws a random ID from 1 to 999998; any other
    /// value is used as given. The object is named CHAR_ plus the ID, mapScript_.findAllChars is
    /// set, and the new object is returned.
    /// </summary>
    public virtual GameObject CreateChar(int gfx_, int id_)
    {
        GameObject charObject = null;
        if (gfx_ == -1)
        {
            // Integer Random.Range excludes 41, so slots 0 to 40 can be chosen.
            int gfxIndex = UnityEngine.Random.Range(0, 41);
            charObject = (GameObject)UnityEngine.Object.Instantiate(this.prefabsChars[gfxIndex], 
                    new Vector3(99999f, 99999f, 99999f), Quaternion.identity);
            gfx_ = gfxIndex;
        }
        else
        {
            charObject = (GameObject)UnityEngine.Object.Instantiate(this.prefabsChars[gfx_], 
                    new Vector3(99999f, 99999f, 99999f), Quaternion.identity);
        }
        charScript component = (charScript)charObject.GetComponent(typeof(charScript));
        component.gfx_slot = gfx_;
        component.main_ = this.gameObject;
        component.init_ = this.init_;
        component.mS_ = this;
        component.mapScript_ = this.mapScript_;
        component.auftragsS_ = this.auftragsS_;
        component.menuS_ = this.menuScript_;
        component.cuS_ = this.cuS_;
        int charId = -1;
        if (id_ == -1)
        {
            charId = UnityEngine.Random.Range(1, 999999);
        }
        else
        {
            charId = id_;
        }
        charObject.name = RuntimeServices.op_Addition("CHAR_", charId.ToString());
        component.ID = charId;
        this.mapScript_.findAllChars = true;
        return charObject;
    }

    /// <summary>
    /// Controls the leaf particle system. A call that first finds ParticleSystem_Leafs only stores
    /// it and applies nothing that frame. Later calls set simulation speed to s and, when b is true
    /// (the hourly call), pick a maximum of 0, 10, 40 or 80 particles with equal chance. Without
    /// such an object in the scene, every call just returns.
    /// </summary>
    public virtual void UpdateLeafs(float s, bool b)
    {
        bool flag = true;
        if (!this.patSysLeafs)
        {
            this.leafs = GameObject.Find("ParticleSystem_Leafs");
            if (!this.leafs)
            {
                return;
            }
            this.patSysLeafs = (ParticleSystem)this.leafs.GetComponent(typeof(ParticleSystem));
        }
        else
        {
            int zufall;
            // ParticleSystem.MainModule is a struct wrapper; assigning through a local copy still
            // changes the particle system.
            ParticleSystem.MainModule main = this.patSysLeafs.main;
            main.simulationSpeed = 1f * s;
            if (b == flag)
            {
                zufall = UnityEngine.Random.Range(0, 4);
                if (zufall == 0)
                {
                    ParticleSystem.MainModule main2 = this.patSysLeafs.main;
                    main2.maxParticles = 0;
                }
                else if (zufall == 1)
                {
                    ParticleSystem.MainModule main3 = this.patSysLeafs.main;
                    main3.maxParticles = 10;
                }
                else if (zufall == 2)
                {
                    ParticleSystem.MainModule main4 = this.patSysLeafs.main;
                    main4.maxParticles = 40;
                }
                else if (zufall == 3)
                {
                    ParticleSystem.MainModule main5 = this.patSysLeafs.main;
                    main5.maxParticles = 80;
                }
            }
        }
    }

    /// <summary>
    /// Awards at most one star per call. The current star count picks the threshold pair, and a
    /// star is added only when both the length of arrayChars and prestigeGesamt reach it. Example:
    /// with stars 2, starUnlockAmount[2] = 150 and starUnlockAmountPrestige[2] = 400, 150
    /// characters and 400 prestige give the third star. At 5 or more stars no branch matches.
    /// </summary>
    public virtual void CheckStarUnlock()
    {
        bool flag = true;
        if (this.DEMOMODE == flag)
        {
            return;
        }
        int aktuelleSterne = this.stars;
        if (aktuelleSterne == 0)
        {
            if (UnityScript.Lang.Extensions.get_length((Array)this.mapScript_.arrayChars) >= 
                this.starUnlockAmount[0])
            {
                if (this.menuScript_.prestigeGesamt >= this.starUnlockAmountPrestige[0])
                {
                    this.stars = this.stars + 1;
                    this.menuScript_.ShowNewStar();
                }
            }
        }
        else if (aktuelleSterne == 1)
        {
            if (UnityScript.Lang.Extensions.get_length((Array)this.mapScript_.arrayChars) >= 
                this.starUnlockAmount[1])
            {
                if (this.menuScript_.prestigeGesamt >= this.starUnlockAmountPrestige[1])
                {
                    this.stars = this.stars + 1;
                    this.menuScript_.ShowNewStar();
                }
            }
        }
        else if (aktuelleSterne == 2)
        {
            if (UnityScript.Lang.Extensions.get_length((Array)this.mapScript_.arrayChars) >= 
                this.starUnlockAmount[2])
            {
                if (this.menuScript_.prestigeGesamt >= this.starUnlockAmountPrestige[2])
                {
                    this.stars = this.stars + 1;
                    this.menuScript_.ShowNewStar();
                }
            }
        }
        else if (aktuelleSterne == 3)
        {
            if (UnityScript.Lang.Extensions.get_length((Array)this.mapScript_.arrayChars) >= 
                this.starUnlockAmount[3])
            {
                if (this.menuScript_.prestigeGesamt >= this.starUnlockAmountPrestige[3])
                {
                    this.stars = this.stars + 1;
                    this.menuScript_.ShowNewStar();
                }
            }
        }
        else if (aktuelleSterne == 4)
        {
            if (UnityScript.Lang.Extensions.get_length((Array)this.mapScript_.arrayChars) >= 
                this.starUnlockAmount[4])
            {
                if (this.menuScript_.prestigeGesamt >= this.starUnlockAmountPrestige[4])
                {
                    this.stars = this.stars + 1;
                    this.menuScript_.ShowNewStar();
                }
            }
        }
    }

    /// <summary>
    /// Linear scan over arrayObjectScripts counting entries whose typ equals t; the cost grows with
    /// the object count.
    /// </summary>
    public virtual int GetRoomAmount(int t)
    {
        int result = 0;
        for (int i = 0; i < UnityScript.Lang.Extensions.get_length((Array)this.mapScript_.arrayObjectScripts); i++)
        {
            if (this.mapScript_.arrayObjectScripts[i].typ == t)
            {
                result = result + 1;
            }
        }
        return result;
    }

    /// <summary>
    /// Hourly roll for a new event. Nothing happens on day 1, when spieleinstellungen[1] is set, or
    /// while any event flag is set. The die size is round(400 × (100 + SKILL_GetLuck()) / 100)
    /// minus schwierigkeit × 10, and an event starts only on a roll of 1. With no luck skills and
    /// schwierigkeit 2 that is 1 in 380 per hour; with all four luck skills and schwierigkeit 0 it
    /// is 1 in 480. force skips the roll and replaces the drawn type with r.
    /// </summary>
    public virtual void Event(bool force, int r)
    {
        bool flag = true;
        if (this.day == 1)
        {
            return;
        }
        if (this.mainMenuScript_.spieleinstellungen[1] == flag)
        {
            Debug.Log("Events deaktiviert!");
            return;
        }
        if (this.event_fire == flag)
        {
            return;
        }
        if (this.event_ufo == flag)
        {
            return;
        }
        if (this.event_erdbeben == flag)
        {
            return;
        }
        if (this.event_seuche == flag)
        {
            return;
        }
        if (this.event_zombie == flag)
        {
            return;
        }
        if (this.event_bombe == flag)
        {
            return;
        }
        if (this.event_stromausfall == flag)
        {
            return;
        }
        if (this.event_wasserausfall == flag)
        {
            return;
        }
        float chance = 100f + this.SKILL_GetLuck();
        chance = chance * (float)0.01;
        chance = 400f * chance;
        int wurf =
                UnityEngine.Random.Range(0, Mathf.RoundToInt(chance) - this.mainMenuScript_.schwierigkeit * 10);
        if (force == flag)
        {
            wurf = 1;
        }
        if (wurf == 1)
        {
            int eventTyp;
            // Random.Range(0, 6) draws 0 to 5, so types 6 and 7 occur only through force with r.
            // In realisticMode a drawn 0 or 4 cancels the event. This check uses the random draw,
            // before force substitutes r, so a forced call can be cancelled too.
            eventTyp = UnityEngine.Random.Range(0, 6);
            if (this.mainMenuScript_.realisticMode == flag)
            {
                if (eventTyp == 0 || eventTyp == 4)
                {
                    return;
                }
            }
            if (force == flag)
            {
                eventTyp = r;
            }
            int typ = eventTyp;
            if (typ == 0)
            {
                this.event_ufo = true;
                this.EVENT_CreateUFOs();
            }
            else if (typ == 1)
            {
                // The hour counter restarts when a fire starts.
                this.fire_StundenAmBrennen = 0;
                this.event_fire = true;
                this.EVENT_CreateFire(null, true);
            }
            else if (typ == 2)
            {
                this.event_erdbeben = true;
                this.EVENT_CreateErdbeben();
            }
            else if (typ == 3)
            {
                this.event_seuche = true;
                this.EVENT_CreateSeuche();
            }
            else if (typ == 4)
            {
                this.event_zombie = true;
                this.StartCoroutine(this.EVENT_CreateZombie());
            }
            else if (typ == 5)
            {
                this.event_bombe = true;
                this.EVENT_CreateBombe();
            }
            else if (typ == 6)
            {
                this.event_stromausfall = true;
                this.EVENT_CreateStromausfall();
            }
            else if (typ == 7)
            {
                this.event_wasserausfall = true;
                this.EVENT_CreateWasserausfall();
            }
        }
    }

    /// <summary>
    /// Starts a fire on script_, or on a random eligible object when script_ is null. Objects that
    /// are transport, resist_fire or isBrandschutz, or that already have a child named Fire, are
    /// refused. With showMessage it shows event message 1 and spawns 2 × (stars + 1) characters
    /// with look 56, so 6 at two stars. The fire prefab is placed at (1000, 1000, 1000) and given
    /// the target object through its fireScript.
    /// </summary>
    public virtual void EVENT_CreateFire(objectScript script_, bool showMessage)
    {
        bool flag = true;
        // The speed toggle changes only while event_fire is still false. Event sets the flag
        // before calling here, so on that path the toggle is left alone.
        if (!this.event_fire)
        {
            this.menuScript_.SetSpeedToggle(1);
        }
        GameObject _newFire = null;
        Transform otherFire = null;
        if ((bool)script_ && script_.IsTransport() == flag)
        {
            return;
        }
        if ((bool)script_ && script_.resist_fire == flag)
        {
            return;
        }
        if ((bool)script_ && script_.isBrandschutz == flag)
        {
            return;
        }
        if ((bool)script_)
        {
            otherFire = script_.gameObject.transform.Find("Fire");
            if ((bool)otherFire)
            {
                return;
            }
        }
        if (!(bool)script_)
        {
            if (UnityScript.Lang.Extensions.get_length((Array)this.mapScript_.arrayObjectScripts) <= 0)
            {
                return;
            }
            bool gefunden = false;
            int versuche = 0;
            // The random search gives up after 10,001 draws, so a tower with no eligible object
            // gets no fire instead of an endless loop.
            while (!gefunden)
            {
                script_ = this.mapScript_.arrayObjectScripts[UnityEngine.Random.Range(0, 
                                UnityScript.Lang.Extensions.get_length((Array)this.mapScript_.arrayObjectScripts))];
                if (!script_.isBrandschutz && !script_.IsTransport() && !script_.resist_fire)
                {
                    otherFire = script_.gameObject.transform.Find("Fire");
                    if (!(bool)otherFire)
                    {
                        gefunden = true;
                        break;
                    }
                }
                versuche = versuche + 1;
                if (versuche > 10000)
                {
                    return;
                }
            }
        }
        if ((bool)script_)
        {
            if (showMessage == flag)
            {
                this.StartCoroutine(this.menuScript_.ShowEventMessage(1));
                for (int i = 0; i < this.stars + 1; i++)
                {
                    this.CreateChar(56, -1);
                    this.CreateChar(56, -1);
                }
            }
            _newFire = (GameObject)UnityEngine.Object.Instantiate(this.prefabMisc[1], 
                    new Vector3(1000f, 1000f, 1000f), Quaternion.identity);
            fireScript component = (fireScript)_newFire.GetComponent(typeof(fireScript));
            component.objectScript_ = script_;
            component.mS_ = this;
            component.mapScript_ = this.mapScript_;
            this.event_fire = true;
        }
    }

    /// <summary>
    /// Runs the erdbeben shaking while erdbeben_timer is positive and speed is above 0. The timer
    /// counts real frame time, so an erdbeben lasts about 5 seconds at any game speed. Each frame
    /// it calls PlayErdbeben on the camera and plays sound 23. Every 0.3 to 1 second it picks a
    /// random room that is built, not in isOnRenovierung and not resist_erdbeben, and calls
    /// Demolish and CreateAbgebrannt on it, until erdbeben_maxDestroy reaches 0.
    /// </summary>
    public virtual void Update_Erdbeben()
    {
        bool flag = true;
        if (this.speed <= 0)
        {
            return;
        }
        if (!(this.erdbeben_timer > 0f))
        {
            return;
        }
        this.erdbeben_timer = this.erdbeben_timer - Time.deltaTime;
        // When the timer crosses zero this frame, the end message starts, but the shake and sound
        // still run once more.
        if (!(this.erdbeben_timer > 0f))
        {
            this.StartCoroutine(this.menuScript_.ShowErdbebenEndeMessage());
        }
        this.cameraScript_.PlayErdbeben();
        this.menuScript_.PlaySound(23, false);
        this.erdbeben_destroyTimer = this.erdbeben_destroyTimer - Time.deltaTime;
        if (!(this.erdbeben_destroyTimer <= 0f))
        {
            return;
        }
        // Next destruction attempt in 0.3 to 1 second of real time.
        this.erdbeben_destroyTimer = UnityEngine.Random.Range((float)0.3, 1f);
        if (this.erdbeben_maxDestroy > 0)
        {
            int versuche = 0;
            // Gives up after 10,001 random picks, so a tower without an eligible room cannot hang
            // the frame. The remaining count is kept for the next attempt.
            while (true)
            {
                int zufallsIndex = UnityEngine.Random.Range(0, 
                        UnityScript.Lang.Extensions.get_length((Array)this.mapScript_.arrayObjectScripts));
                if (this.mapScript_.arrayObjectScripts[zufallsIndex].isRoom == flag && 
                    !(this.mapScript_.arrayObjectScripts[zufallsIndex].constructTimer > 0) && 
                    !this.mapScript_.arrayObjectScripts[zufallsIndex].isOnRenovierung && 
                    !this.mapScript_.arrayObjectScripts[zufallsIndex].resist_erdbeben)
                {
                    this.mapScript_.arrayObjectScripts[zufallsIndex].Demolish();
                    this.mapScript_.arrayObjectScripts[zufallsIndex].CreateAbgebrannt();
                    this.erdbeben_maxDestroy = this.erdbeben_maxDestroy - 1;
                    break;
                }
                versuche = versuche + 1;
                if (versuche > 10000)
                {
                    return;
                }
            }
        }
    }

    /// <summary>
    /// Sets the speed toggle to 1 and shows event message 6. Event sets event_stromausfall before
    /// calling, and EineStundeVergangen clears it by chance.
    /// </summary>
    public virtual void EVENT_CreateStromausfall()
    {
        this.menuScript_.SetSpeedToggle(1);
        this.StartCoroutine(this.menuScript_.ShowEventMessage(6));
    }

    /// <summary>
    /// Same pattern as EVENT_CreateStromausfall, with event message 7 for event_wasserausfall.
    /// </summary>
    public virtual void EVENT_CreateWasserausfall()
    {
        this.menuScript_.SetSpeedToggle(1);
        this.StartCoroutine(this.menuScript_.ShowEventMessage(7));
    }

    /// <summary>
    /// Five seconds of shaking. erdbeben_maxDestroy = Random.Range(1, 1 + 2 × stars) allows 1 to 2
    /// × stars rooms, so 1 to 4 at two stars. At zero stars both bounds are 1, and Unity returns 1.
    /// </summary>
    public virtual void EVENT_CreateErdbeben()
    {
        this.menuScript_.SetSpeedToggle(1);
        this.StartCoroutine(this.menuScript_.ShowEventMessage(2));
        this.erdbeben_timer = 5f;
        this.erdbeben_maxDestroy = UnityEngine.Random.Range(1, 1 + this.stars * 2);
    }

    /// <summary>
    /// One prefabMisc[0] per 20 characters, clamped to 1..5: 73 characters give 3, 10 give 1 and
    /// 200 give 5. They spawn at (1000, 1000, -1000).
    /// </summary>
    public virtual void EVENT_CreateUFOs()
    {
        this.menuScript_.SetSpeedToggle(1);
        int anzahl = UnityScript.Lang.Extensions.get_length((Array)this.mapScript_.arrayChars) / 20;
        if (anzahl < 1)
        {
            anzahl = 1;
        }
        if (anzahl > 5)
        {
            anzahl = 5;
        }
        for (int i = 0; i < anzahl; i++)
        {
            UnityEngine.Object.Instantiate(this.prefabMisc[0], 
                    new Vector3(1000f, 1000f, -1000f), Quaternion.identity);
        }
        this.StartCoroutine(this.menuScript_.ShowEventMessage(0));
    }

    /// <summary>
    /// One character with look 51 per 20 prestigeGesamt, clamped to 1..25; prestige 130 gives 6.
    /// </summary>
    public virtual void EVENT_CreateSeuche()
    {
        this.menuScript_.SetSpeedToggle(1);
        int anzahl = (int)(this.menuScript_.prestigeGesamt / 20f);
        if (anzahl < 1)
        {
            anzahl = 1;
        }
        if (anzahl > 25)
        {
            anzahl = 25;
        }
        for (int i = 0; i < anzahl; i++)
        {
            this.CreateChar(51, -1);
        }
        this.StartCoroutine(this.menuScript_.ShowEventMessage(3));
    }

    /// <summary>
    /// Always four characters with look 57.
    /// </summary>
    public virtual void EVENT_CreateBombe()
    {
        this.menuScript_.SetSpeedToggle(1);
        int anzahl = 4;
        for (int i = 0; i < anzahl; i++)
        {
            this.CreateChar(57, -1);
        }
        this.StartCoroutine(this.menuScript_.ShowEventMessage(5));
    }

    /// <summary>
    /// A coroutine, so the spawns are spread out over time. The round count is prestigeGesamt / 20,
    /// clamped to 1..15. Each round creates looks 52, 53, 54 and 55 with a 1 to 2 second wait after
    /// each. Prestige 100 gives 5 rounds, so 20 characters over roughly 20 to 40 seconds.
    /// </summary>
    public virtual IEnumerator EVENT_CreateZombie()
    {
        this.menuScript_.SetSpeedToggle(1);
        this.StartCoroutine(this.menuScript_.ShowEventMessage(4));
        int anzahl = (int)(this.menuScript_.prestigeGesamt / 20f);
        if (anzahl < 1)
        {
            anzahl = 1;
        }
        if (anzahl > 15)
        {
            anzahl = 15;
        }
        int i = 0;
        while (i < anzahl)
        {
            this.CreateChar(52, -1);
            yield return new WaitForSeconds(UnityEngine.Random.Range(1f, 2f));
            this.CreateChar(53, -1);
            yield return new WaitForSeconds(UnityEngine.Random.Range(1f, 2f));
            this.CreateChar(54, -1);
            yield return new WaitForSeconds(UnityEngine.Random.Range(1f, 2f));
            this.CreateChar(55, -1);
            yield return new WaitForSeconds(UnityEngine.Random.Range(1f, 2f));
            i = i + 1;
        }
    }

    /// <summary>
    /// Spawns one worker with look 58 when more are wanted. It stops at 15 workers; outside 6:00 to
    /// 22:59 unless SKILL_Baumeister is set; and while event_fire, event_seuche, event_zombie or
    /// event_bombe is set. The wanted count comes from constructionValue: 3.7 wants 3, 0.4 wants 1
    /// and 0 wants 0; workers already counted are subtracted.
    /// </summary>
    public virtual IEnumerator CreateBauarbeiter()
    {
        bool flag = true;
        if (this.anz_Bauarbeiter >= 15)
        {
            yield break;
        }
        if (this.SKILL_Baumeister() != flag)
        {
            int zeit = this.GetTimeStundeInt();
            if (zeit < 6 || zeit > 22)
            {
                yield break;
            }
        }
        if (this.event_fire == flag)
        {
            yield break;
        }
        if (this.event_seuche == flag)
        {
            yield break;
        }
        if (this.event_zombie == flag)
        {
            yield break;
        }
        if (this.event_bombe == flag)
        {
            yield break;
        }
        int anz = 0;
        if (this.constructionValue <= 0f || this.constructionValue >= 1f)
        {
            anz = (int)this.constructionValue;
        }
        else
        {
            anz = 1;
        }
        anz = anz - this.anz_Bauarbeiter;
        if (anz <= 0)
        {
            yield break;
        }
        // The count rises before the random wait, so a call made during the wait already counts
        // this worker.
        this.anz_Bauarbeiter = this.anz_Bauarbeiter + 1;
        yield return new WaitForSeconds(UnityEngine.Random.Range(0f, (float)0.5));
        this.CreateChar(58, -1);
    }

    /// <summary>
    /// Average of unzufriedenheitDurchWeg over the length of arrayCharsScripts. It returns 0 when
    /// that array is empty, so there is no division by zero.
    /// </summary>
    public virtual float GetTransportHappynessPercent()
    {
        float result;
        if (UnityScript.Lang.Extensions.get_length((Array)this.mapScript_.arrayCharsScripts) == 
            0)
        {
            result = 0f;
        }
        else
        {
            if (UnityScript.Lang.Extensions.get_length((Array)this.mapScript_.arrayCharsScripts)
                <= 0)
            {
                return 0f;
            }
            result = this.transportHappy /
                    (float)UnityScript.Lang.Extensions.get_length((Array)this.mapScript_.arrayCharsScripts);
        }
        return result;
    }

    /// <summary>
    /// Progress toward the next level as 100 / NeedXP × xp: 1500 of 6000 gives 25. A NeedXP below 1
    /// is treated as 1 so the division never uses zero.
    /// </summary>
    public virtual float GetXpPercent()
    {
        float percent = (float)this.NeedXP();
        if (percent < 1)
        {
            percent = 1f;
        }
        percent = 100f / percent;
        percent = percent * this.xp;
        return percent;
    }

    /// <summary>
    /// XP needed for the next level: (level × 2000 + 4000) × (0.8 + schwierigkeit × 0.1),
    /// truncated. Level 1 at schwierigkeit 0 needs 6000 × 0.8 = 4800; level 3 at schwierigkeit 2
    /// needs 10000.
    /// </summary>
    public virtual int NeedXP()
    {
        float faktor = 0.8f + this.mainMenuScript_.schwierigkeit * (float)0.1;
        int benoetigt = this.level * 2000 + 4000;
        benoetigt = (int)(benoetigt * faktor);
        return benoetigt;
    }

    /// <summary>
    /// XP for the day, run at 4:00. Each object with myMieter, a mieterID other than -1 and miete
    /// above 0 gives 15 - 2 × schwierigkeit. besucher gives half its count, kunden give 5 -
    /// schwierigkeit each, a skill bonus percentage is added, and each kuendigung costs 25; a
    /// negative total becomes 0. Example at schwierigkeit 1: 10 such objects give 130, 81 besucher
    /// give 40 and 20 kunden give 80, so 250; a 4% bonus adds 10 and 2 kuendigungen remove 50, for
    /// 210 XP. At maxLevel it returns before anything, counters included.
    /// </summary>
    public virtual void CalcXP()
    {
        if (this.level >= this.maxLevel)
        {
            return;
        }
        int punkte = 0;
        this.menuScript_.PlaySound(16, false);
        punkte = 0;
        int index = 0;
        objectScript _objectScript;
        while (index < UnityScript.Lang.Extensions.get_length((Array)this.mapScript_.arrayObjectScripts))
        {
            if ((bool)this.mapScript_.arrayObjectScripts[index])
            {
                _objectScript = this.mapScript_.arrayObjectScripts[index];
                if ((bool)_objectScript.myMieter && _objectScript.mieterID != -1 && 
                    _objectScript.miete > 0)
                {
                    punkte = punkte + 15 - this.mainMenuScript_.schwierigkeit * 2;
                }
            }
            index = index + 1;
        }
        this.xp_mieter = punkte;
        punkte = this.besucher / 2;
        this.xp_besucher = punkte;
        this.besucher = 0;
        punkte = this.kunden * (5 - this.mainMenuScript_.schwierigkeit);
        this.xp_kunden = punkte;
        this.kunden = 0;
        float bonus = (float)this.xp_mieter + this.xp_besucher + this.xp_kunden;
        bonus = bonus * this.SKILL_GetBonusXpPercent() * (float)0.01;
        this.xp_bonus = Mathf.RoundToInt(bonus);
        punkte = this.kuendigungen * 25;
        this.xp_kuendigungen = punkte;
        this.kuendigungen = 0;
        int gesamt = (int)((float)this.xp_mieter + this.xp_besucher + this.xp_kunden) + 
        this.xp_bonus - this.xp_kuendigungen;
        if (gesamt < 0)
        {
            gesamt = 0;
        }
        this.xp = this.xp + gesamt;
        this.xp_newLevel = this.CheckNewLevel();
        this.StartCoroutine(this.menuScript_.ShowXpMessage());
    }

    /// <summary>
    /// Converts stored xp into levels. The loop can raise several levels at once, each time
    /// subtracting NeedXP for the level being left. Example at schwierigkeit 0: level 4 with 20000
    /// xp pays 9600 and reaches level 5 with 10400, which is below the 11200 needed next, so it
    /// stops. Each level adds GetLevelUpMoney straight to money, bypassing AddMoney and so the
    /// balance statistics, and also adds it to levelUpMoney.
    /// </summary>
    public virtual bool CheckNewLevel()
    {
        int result;
        if (this.level >= this.maxLevel)
        {
            result = 0;
        }
        else
        {
            this.levelUpMoney = 0;
            if (this.xp >= this.NeedXP())
            {
                while (this.xp >= this.NeedXP())
                {
                    this.xp = this.xp - this.NeedXP();
                    this.level = this.level + 1;
                    // Skill points are granted only while the new level is below 63.
                    if (this.level < 63)
                    {
                        this.skillpoints = this.skillpoints + 1;
                    }
                    // GetLevelUpMoney reads the level just reached, so reaching level 5 pays
                    // 45,000.
                    this.levelUpMoney = this.levelUpMoney + this.GetLevelUpMoney();
                    this.money = this.money + (long)this.GetLevelUpMoney();
                }
                this.menuScript_.PlaySound(15, true);
                // Reaching maxLevel removes orders 0, 1 and 2.
                if (this.level >= this.maxLevel)
                {
                    this.auftragsS_.RemoveAuftrag(0);
                    this.auftragsS_.RemoveAuftrag(1);
                    this.auftragsS_.RemoveAuftrag(2);
                }
                result = 1;
            }
            else
            {
                result = 0;
            }
        }
        return result != 0;
    }

    /// <summary>
    /// 20000 plus 5000 per level.
    /// </summary>
    public virtual int GetLevelUpMoney()
    {
        return 20000 + this.level * 5000;
    }

    /// <summary>
    /// Extra lift capacity: one for each of skills 57 to 59, plus 5 when spieleinstellungen[5] is
    /// set, so at most 8.
    /// </summary>
    public virtual int SKILL_GetLiftPersonen()
    {
        bool flag = true;
        int wert = 0;
        if (this.skills[57] == flag)
        {
            wert = wert + 1;
        }
        if (this.skills[58] == flag)
        {
            wert = wert + 1;
        }
        if (this.skills[59] == flag)
        {
            wert = wert + 1;
        }
        if (this.mainMenuScript_.spieleinstellungen[5] == flag)
        {
            wert = wert + 5;
        }
        return wert;
    }

    /// <summary>
    /// CreateBauarbeiter reads this to allow workers outside 6:00 to 22:59.
    /// </summary>
    public virtual bool SKILL_Baumeister()
    {
        return this.skills[55];
    }

    /// <summary>
    /// 2 percent for each of skills 41 to 45, up to 10. CalcXP applies it to the base XP.
    /// </summary>
    public virtual float SKILL_GetBonusXpPercent()
    {
        bool flag = true;
        float wert = 0f;
        if (this.skills[41] == flag)
        {
            wert = wert + 2f;
        }
        if (this.skills[42] == flag)
        {
            wert = wert + 2f;
        }
        if (this.skills[43] == flag)
        {
            wert = wert + 2f;
        }
        if (this.skills[44] == flag)
        {
            wert = wert + 2f;
        }
        if (this.skills[45] == flag)
        {
            wert = wert + 2f;
        }
        return wert;
    }

    /// <summary>
    /// 3 for each of skills 12 to 15, up to 12.
    /// </summary>
    public virtual float SKILL_GetBonusMietePercent()
    {
        bool flag = true;
        float wert = 0f;
        if (this.skills[12] == flag)
        {
            wert = wert + 3f;
        }
        if (this.skills[13] == flag)
        {
            wert = wert + 3f;
        }
        if (this.skills[14] == flag)
        {
            wert = wert + 3f;
        }
        if (this.skills[15] == flag)
        {
            wert = wert + 3f;
        }
        return wert;
    }

    /// <summary>
    /// 5 for each of skills 31 to 33, up to 15.
    /// </summary>
    public virtual float SKILL_GetFindNewMieterTime()
    {
        bool flag = true;
        float wert = 0f;
        if (this.skills[31] == flag)
        {
            wert = wert + 5f;
        }
        if (this.skills[32] == flag)
        {
            wert = wert + 5f;
        }
        if (this.skills[33] == flag)
        {
            wert = wert + 5f;
        }
        return wert;
    }

    /// <summary>
    /// 5 for each of skills 8 to 11, up to 20. Event adds this to 100, which enlarges its die and
    /// makes events rarer.
    /// </summary>
    public virtual float SKILL_GetLuck()
    {
        bool flag = true;
        float wert = 0f;
        if (this.skills[8] == flag)
        {
            wert = wert + 5f;
        }
        if (this.skills[9] == flag)
        {
            wert = wert + 5f;
        }
        if (this.skills[10] == flag)
        {
            wert = wert + 5f;
        }
        if (this.skills[11] == flag)
        {
            wert = wert + 5f;
        }
        return wert;
    }

    /// <summary>
    /// Uneven steps: skills 34 to 37 add 5, 10, 15 and 20, up to 50.
    /// </summary>
    public virtual float SKILL_GetLiftSpeed()
    {
        bool flag = true;
        float wert = 0f;
        if (this.skills[34] == flag)
        {
            wert = wert + 5f;
        }
        if (this.skills[35] == flag)
        {
            wert = wert + 10f;
        }
        if (this.skills[36] == flag)
        {
            wert = wert + 15f;
        }
        if (this.skills[37] == flag)
        {
            wert = wert + 20f;
        }
        return wert;
    }

    /// <summary>
    /// 3 for each of skills 20 to 23, up to 12.
    /// </summary>
    public virtual float SKILL_GetUnterhaltungskosten()
    {
        bool flag = true;
        float wert = 0f;
        if (this.skills[20] == flag)
        {
            wert = wert + 3f;
        }
        if (this.skills[21] == flag)
        {
            wert = wert + 3f;
        }
        if (this.skills[22] == flag)
        {
            wert = wert + 3f;
        }
        if (this.skills[23] == flag)
        {
            wert = wert + 3f;
        }
        return wert;
    }

    /// <summary>
    /// 2 for each of skills 48 to 51, up to 8.
    /// </summary>
    public virtual float SKILL_GetRenovierungskosten()
    {
        bool flag = true;
        float wert = 0f;
        if (this.skills[48] == flag)
        {
            wert = wert + 2f;
        }
        if (this.skills[49] == flag)
        {
            wert = wert + 2f;
        }
        if (this.skills[50] == flag)
        {
            wert = wert + 2f;
        }
        if (this.skills[51] == flag)
        {
            wert = wert + 2f;
        }
        return wert;
    }

    /// <summary>
    /// 5 for each of skills 16 to 19, up to 20.
    /// </summary>
    public virtual float SKILL_GetSympathie()
    {
        bool flag = true;
        float wert = 0f;
        if (this.skills[16] == flag)
        {
            wert = wert + 5f;
        }
        if (this.skills[17] == flag)
        {
            wert = wert + 5f;
        }
        if (this.skills[18] == flag)
        {
            wert = wert + 5f;
        }
        if (this.skills[19] == flag)
        {
            wert = wert + 5f;
        }
        return wert;
    }

    /// <summary>
    /// 5 for each of skills 28 to 30, up to 15.
    /// </summary>
    public virtual float SKILL_GetTransportHappy()
    {
        bool flag = true;
        float wert = 0f;
        if (this.skills[28] == flag)
        {
            wert = wert + 5f;
        }
        if (this.skills[29] == flag)
        {
            wert = wert + 5f;
        }
        if (this.skills[30] == flag)
        {
            wert = wert + 5f;
        }
        return wert;
    }

    /// <summary>
    /// Plain reads of skills 46 and 47.
    /// </summary>
    public virtual bool SKILL_GetPreisRestaurant()
    {
        return this.skills[46];
    }

    public virtual bool SKILL_GetPreisAttraktion()
    {
        return this.skills[47];
    }

    /// <summary>
    /// Shifts the 24-hour window one slot left, which drops the oldest hour, stores amount at the
    /// end and adds it to the day buffer.
    /// </summary>
    public virtual void Add_Stats_Besucher_Stunde(int amount)
    {
        for (int i = 0; i < UnityScript.Lang.Extensions.get_length((Array)this.stats_besucher_stunde) - 1; i++)
        {
            this.stats_besucher_stunde[i] = this.stats_besucher_stunde[i + 1];
        }
        this.stats_besucher_stunde[UnityScript.Lang.Extensions.get_length((Array)this.stats_besucher_stunde) - 1] = amount;
        this.stats_besucher_tage_buffer = this.stats_besucher_tage_buffer + amount;
    }

    /// <summary>
    /// The search starts at 0, so the result is never negative; the Highest methods below all work
    /// the same way.
    /// </summary>
    public virtual int Get_Stats_Besucher_Stunde_Highest()
    {
        int result = 0;
        for (int i = 0; i < UnityScript.Lang.Extensions.get_length((Array)this.stats_besucher_stunde); i++)
        {
            if (result < this.stats_besucher_stunde[i])
            {
                result = this.stats_besucher_stunde[i];
            }
        }
        return result;
    }

    /// <summary>
    /// Daily average of the hourly counts: a buffer of 1200 gives 50. It divides by 24 on the basis
    /// of one addition per hour, and fractions are cut off.
    /// </summary>
    public virtual void Add_Stats_Besucher_Tage()
    {
        float durchschnitt = this.stats_besucher_tage_buffer;
        durchschnitt = durchschnitt / 24;
        for (int i = 0; i < UnityScript.Lang.Extensions.get_length((Array)this.stats_besucher_tage) - 1; i++)
        {
            this.stats_besucher_tage[i] = this.stats_besucher_tage[i + 1];
        }
        this.stats_besucher_tage[UnityScript.Lang.Extensions.get_length((Array)this.stats_besucher_tage) - 1] = (int)durchschnitt;
        this.stats_besucher_tage_buffer = 0;
    }

    public virtual int Get_Stats_Besucher_Tage_Highest()
    {
        int result = 0;
        for (int i = 0; i < UnityScript.Lang.Extensions.get_length((Array)this.stats_besucher_tage); i++)
        {
            if (result < this.stats_besucher_tage[i])
            {
                result = this.stats_besucher_tage[i];
            }
        }
        return result;
    }

    /// <summary>
    /// Same left shift for a 30-day window; the newest day ends up at index 29.
    /// </summary>
    public virtual void Add_Stats_Unterhaltungskosten(int amount)
    {
        for (int i = 0; i < UnityScript.Lang.Extensions.get_length((Array)this.stats_unterhaltungskosten) - 1; i++)
        {
            this.stats_unterhaltungskosten[i] = this.stats_unterhaltungskosten[i + 1];
        }
        this.stats_unterhaltungskosten[UnityScript.Lang.Extensions.get_length((Array)this.stats_unterhaltungskosten) - 1] = amount;
    }

    public virtual int Get_Stats_Unterhaltungskosten_Highest()
    {
        int result = 0;
        for (int i = 0; i < UnityScript.Lang.Extensions.get_length((Array)this.stats_unterhaltungskosten); i++)
        {
            if (result < this.stats_unterhaltungskosten[i])
            {
                result = this.stats_unterhaltungskosten[i];
            }
        }
        return result;
    }

    public virtual void Add_Stats_Miete(int amount)
    {
        for (int i = 0; i < UnityScript.Lang.Extensions.get_length((Array)this.stats_miete) - 1; i++)
        {
            this.stats_miete[i] = this.stats_miete[i + 1];
        }
        this.stats_miete[UnityScript.Lang.Extensions.get_length((Array)this.stats_miete) - 1] = amount;
    }

    public virtual int Get_Stats_Miete_Highest()
    {
        int result = 0;
        for (int i = 0; i < UnityScript.Lang.Extensions.get_length((Array)this.stats_miete); i++)
        {
            if (result < this.stats_miete[i])
            {
                result = this.stats_miete[i];
            }
        }
        return result;
    }

    public virtual int Get_Stats_Attraktion_Stunde_Highest()
    {
        int result = 0;
        for (int i = 0; i < UnityScript.Lang.Extensions.get_length((Array)this.stats_attraktion_stunde); i++)
        {
            if (result < this.stats_attraktion_stunde[i])
            {
                result = this.stats_attraktion_stunde[i];
            }
        }
        return result;
    }

    public virtual int Get_Stats_Attraktion_Tage_Highest()
    {
        int result = 0;
        for (int i = 0; i < UnityScript.Lang.Extensions.get_length((Array)this.stats_attraktion_tage); i++)
        {
            if (result < this.stats_attraktion_tage[i])
            {
                result = this.stats_attraktion_tage[i];
            }
        }
        return result;
    }

    public virtual int Get_Stats_Zufriedenheit_Stunde_Highest()
    {
        int result = 0;
        for (int i = 0; i < UnityScript.Lang.Extensions.get_length((Array)this.stats_zufriedenheit_stunde); i++)
        {
            if (result < this.stats_zufriedenheit_stunde[i])
            {
                result = this.stats_zufriedenheit_stunde[i];
            }
        }
        return result;
    }

    public virtual int Get_Stats_Zufriedenheit_Tage_Highest()
    {
        int result = 0;
        for (int i = 0; i < UnityScript.Lang.Extensions.get_length((Array)this.stats_zufriedenheit_tage); i++)
        {
            if (result < this.stats_zufriedenheit_tage[i])
            {
                result = this.stats_zufriedenheit_tage[i];
            }
        }
        return result;
    }

    /// <summary>
    /// Average score over rooms with isOffice, isShop or isWohnung; isEigentumswohnung alone does
    /// not count. Each room adds 100 - GetUnzufriedenheitStatus() × 35, so statuses 0, 1 and 2 give
    /// 100, 65 and 30, and three rooms with those statuses average 65. With no qualifying rooms the
    /// day records 0.
    /// </summary>
    public virtual void Add_Stats_Zufriedenheit_Tage()
    {
        bool flag = true;
        int anzahl = 0;
        float summe = 0f;
        for (int index = 0; index < UnityScript.Lang.Extensions.get_length((Array)this.mapScript_.arrayObjectScripts); index++)
        {
            if ((bool)this.mapScript_.arrayObjectScripts[index])
            {
                if (this.mapScript_.arrayObjectScripts[index].isRoom == flag)
                {
                    if (this.mapScript_.arrayObjectScripts[index].isOffice == flag || 
                        this.mapScript_.arrayObjectScripts[index].isShop == flag || 
                        this.mapScript_.arrayObjectScripts[index].isWohnung)
                    {
                        anzahl = anzahl + 1;
                        summe = summe + 100f - 
                               (float)this.mapScript_.arrayObjectScripts[index]
                                               .GetUnzufriedenheitStatus() * 35;
                    }
                }
            }
        }
        if (anzahl > 0)
        {
            summe = summe / anzahl;
        }
        for (int index = 0; index < UnityScript.Lang.Extensions.get_length((Array)this.stats_zufriedenheit_tage) - 1; index++)
        {
            this.stats_zufriedenheit_tage[index] = this.stats_zufriedenheit_tage[index + 1];
        }
        this.stats_zufriedenheit_tage[UnityScript.Lang.Extensions.get_length((Array)this.stats_zufriedenheit_tage) - 1] = (int)summe;
    }

    /// <summary>
    /// Same calculation as the daily version, written into the 24-hour window each hour.
    /// </summary>
    public virtual void Add_Stats_Zufriedenheit_Stunde()
    {
        bool flag = true;
        int anzahl = 0;
        float summe = 0f;
        for (int index = 0; index < UnityScript.Lang.Extensions.get_length((Array)this.mapScript_.arrayObjectScripts); index++)
        {
            if ((bool)this.mapScript_.arrayObjectScripts[index])
            {
                if (this.mapScript_.arrayObjectScripts[index].isRoom == flag)
                {
                    if (this.mapScript_.arrayObjectScripts[index].isOffice == flag || this.mapScript_.arrayObjectScripts[index].isShop == flag || this.mapScript_.arrayObjectScripts[index].isWohnung)
                    {
                        anzahl = anzahl + 1;
                        summe = summe + 100f - (float)this.mapScript_.arrayObjectScripts[index].GetUnzufriedenheitStatus() * 35;
                    }
                }
            }
        }
        if (anzahl > 0)
        {
            summe = summe / anzahl;
        }
        for (int index = 0; index < UnityScript.Lang.Extensions.get_length((Array)this.stats_zufriedenheit_stunde) - 1; index++)
        {
            this.stats_zufriedenheit_stunde[index] = this.stats_zufriedenheit_stunde[index + 1];
        }
        this.stats_zufriedenheit_stunde[UnityScript.Lang.Extensions.get_length((Array)this.stats_zufriedenheit_stunde) - 1] = (int)summe;
    }

    /// <summary>
    /// Called at 3:00 with the summed customer turnover, even when that is zero.
    /// </summary>
    public virtual void Add_Stats_Attraktion_Tage(int amount)
    {
        for (int i = 0; i < UnityScript.Lang.Extensions.get_length((Array)this.stats_attraktion_tage) - 1; i++)
        {
            this.stats_attraktion_tage[i] = this.stats_attraktion_tage[i + 1];
        }
        this.stats_attraktion_tage[UnityScript.Lang.Extensions.get_length((Array)this.stats_attraktion_tage) - 1] = amount;
    }

    /// <summary>
    /// Moves the hour's collected buffer into the window and sets it back to zero.
    /// </summary>
    public virtual void Add_Stats_Attraktion_Stunde()
    {
        for (int i = 0; i < UnityScript.Lang.Extensions.get_length((Array)this.stats_attraktion_stunde) - 1; i++)
        {
            this.stats_attraktion_stunde[i] = this.stats_attraktion_stunde[i + 1];
        }
        this.stats_attraktion_stunde[UnityScript.Lang.Extensions.get_length((Array)this.stats_attraktion_stunde) - 1] = this.stats_attraktion_stunde_buffer;
        this.stats_attraktion_stunde_buffer = 0;
    }

    /// <summary>
    /// Shifts both 30-day windows in the same loop so income and spending stay aligned by day, then
    /// stores and clears the day's buffers.
    /// </summary>
    public virtual void Add_Stats_Bilanz()
    {
        for (int i = 0; i < UnityScript.Lang.Extensions.get_length((Array)this.stats_bilanz_einnahmen) - 1; i++)
        {
            this.stats_bilanz_einnahmen[i] = this.stats_bilanz_einnahmen[i + 1];
            this.stats_bilanz_ausgaben[i] = this.stats_bilanz_ausgaben[i + 1];
        }
        this.stats_bilanz_einnahmen[UnityScript.Lang.Extensions.get_length((Array)this.stats_bilanz_einnahmen) - 1] = this.stats_bilanz_einnahmen_buffer;
        this.stats_bilanz_ausgaben[UnityScript.Lang.Extensions.get_length((Array)this.stats_bilanz_ausgaben) - 1] = this.stats_bilanz_ausgaben_buffer;
        this.stats_bilanz_einnahmen_buffer = 0;
        this.stats_bilanz_ausgaben_buffer = 0;
    }

    /// <summary>
    /// Copies today's category slots to yesterday and zeroes today. The loop length comes from
    /// stats_tagesbilanz_e_heute, so the other three arrays must be at least as long.
    /// </summary>
    public virtual void Tagesbilanz_Resetten()
    {
        for (int i = 0; i < UnityScript.Lang.Extensions.get_length((Array)this.stats_tagesbilanz_e_heute); i++)
        {
            this.stats_tagesbilanz_e_gestern[i] = this.stats_tagesbilanz_e_heute[i];
            this.stats_tagesbilanz_e_heute[i] = 0;
            this.stats_tagesbilanz_a_gestern[i] = this.stats_tagesbilanz_a_heute[i];
            this.stats_tagesbilanz_a_heute[i] = 0;
        }
    }

    public virtual int Get_Stats_Bilanz_Einnahmen_Highest()
    {
        int result = 0;
        for (int i = 0; i < UnityScript.Lang.Extensions.get_length((Array)this.stats_bilanz_einnahmen); i++)
        {
            if (result < this.stats_bilanz_einnahmen[i])
            {
                result = this.stats_bilanz_einnahmen[i];
            }
        }
        return result;
    }

    public virtual int Get_Stats_Bilanz_Ausgaben_Highest()
    {
        int result = 0;
        for (int i = 0; i < UnityScript.Lang.Extensions.get_length((Array)this.stats_bilanz_ausgaben); i++)
        {
            if (result < this.stats_bilanz_ausgaben[i])
            {
                result = this.stats_bilanz_ausgaben[i];
            }
        }
        return result;
    }

    /// <summary>
    /// Once per second, rebuilds the event flags from the scene: a FIRE-tagged object, a UFO-tagged
    /// object, a running erdbeben_timer, and characters with seuchenschutz, zombie or police. The
    /// character scan stops at its first match, so one scan sets at most one of those three flags.
    /// The two ausfall flags are left as they are. The indicator guiObjects[258] is shown while any
    /// event is active and hidden otherwise.
    /// </summary>
    public virtual void CheckActivEvent()
    {
        bool flag = true;
        this.timerCheckEvent = this.timerCheckEvent + Time.deltaTime;
        if (this.timerCheckEvent < 1)
        {
            return;
        }
        this.timerCheckEvent = 0;
        // FIRE and UFO must be defined in the project's tag list, because FindWithTag throws for
        // an unknown tag.
        if ((bool)GameObject.FindWithTag("FIRE"))
        {
            this.event_fire = true;
        }
        else
        {
            this.event_fire = false;
        }
        if ((bool)GameObject.FindWithTag("UFO"))
        {
            this.event_ufo = true;
        }
        else
        {
            this.event_ufo = false;
        }
        if (this.erdbeben_timer > 0f)
        {
            this.event_erdbeben = true;
        }
        else
        {
            this.event_erdbeben = false;
        }
        // Reset before the scan, so a flag clears once the last matching character is gone.
        this.event_seuche = false;
        this.event_zombie = false;
        this.event_bombe = false;
        int index = 0;
        while (index < 
               UnityScript.Lang.Extensions.get_length((Array)this.mapScript_.arrayCharsScripts))
        {
            if ((bool)this.mapScript_.arrayCharsScripts[index])
            {
                if (this.mapScript_.arrayCharsScripts[index].seuchenschutz == flag)
                {
                    this.event_seuche = true;
                    break;
                }
                else
                {
                    if (this.mapScript_.arrayCharsScripts[index].zombie == flag)
                    {
                        this.event_zombie = true;
                        break;
                    }
                    else
                    {
                        if (this.mapScript_.arrayCharsScripts[index].police == flag)
                        {
                            this.event_bombe = true;
                            break;
                        }
                    }
                }
            }
            index = index + 1;
        }
        if (this.event_fire == flag || this.event_ufo == flag || this.event_erdbeben == flag || 
            this.event_seuche == flag || this.event_zombie == flag || this.event_bombe == flag || 
            this.event_stromausfall == flag || this.event_wasserausfall == flag)
        {
            // The sprite is set only when the indicator turns on. Later checks overwrite earlier
            // ones, so with several events active the last one in this order decides the picture.
            if (!this.menuScript_.guiObjects[258].activeSelf)
            {
                this.menuScript_.guiObjects[258].SetActive(true);
                if (this.event_ufo == flag)
                    ((Image)this.menuScript_.guiObjects[258].GetComponent(typeof(Image))).sprite =
                            this.menuScript_.eventTextures[0];
                if (this.event_fire == flag)
                    ((Image)this.menuScript_.guiObjects[258].GetComponent(typeof(Image))).sprite =
                            this.menuScript_.eventTextures[1];
                if (this.event_erdbeben == flag)
                    ((Image)this.menuScript_.guiObjects[258].GetComponent(typeof(Image))).sprite =
                            this.menuScript_.eventTextures[2];
                if (this.event_seuche == flag)
                    ((Image)this.menuScript_.guiObjects[258].GetComponent(typeof(Image))).sprite =
                            this.menuScript_.eventTextures[3];
                if (this.event_zombie == flag)
                    ((Image)this.menuScript_.guiObjects[258].GetComponent(typeof(Image))).sprite =
                            this.menuScript_.eventTextures[4];
                if (this.event_bombe == flag)
                    ((Image)this.menuScript_.guiObjects[258].GetComponent(typeof(Image))).sprite =
                            this.menuScript_.eventTextures[5];
                if (this.event_stromausfall == flag)
                    ((Image)this.menuScript_.guiObjects[258].GetComponent(typeof(Image))).sprite =
                            this.menuScript_.eventTextures[6];
                if (this.event_wasserausfall == flag)
                    ((Image)this.menuScript_.guiObjects[258].GetComponent(typeof(Image))).sprite =
                            this.menuScript_.eventTextures[7];
            }
        }
        else if (this.menuScript_.guiObjects[258].activeSelf == flag)
            this.menuScript_.guiObjects[258].SetActive(false);
    }

    /// <summary>
    /// Moves the game camera to an event's x and y and keeps its z. The order is: an object named
    /// Fire, otherwise one named UFO, otherwise the first character with seuchenschutz, zombie or
    /// police. GameObject.Find matches by object name, not by tag.
    /// </summary>
    public virtual void BUTTON_JumpToEvent()
    {
        bool flag = true;
        GameObject eventObject = null;
        eventObject = GameObject.Find("Fire");
        int index;
        if ((bool)eventObject)
        {
            float x = eventObject.transform.position.x;
            Vector3 newPos = this.menuScript_.camera_.transform.position;
            newPos.x = x;
            this.menuScript_.camera_.transform.position = newPos;
            float y = eventObject.transform.position.y;
            Vector3 newPos2 = this.menuScript_.camera_.transform.position;
            newPos2.y = y;
            this.menuScript_.camera_.transform.position = newPos2;
        }
        else
        {
            eventObject = GameObject.Find("UFO");
            if ((bool)eventObject)
            {
                // A UFO counts only when its z, truncated to an int, lies between -19 and 19.
                // Otherwise the camera stays put, and the character search is not tried.
                if ((int)eventObject.transform.position.z > -20)
                {
                    if ((int)eventObject.transform.position.z < 20)
                    {
                        float x = eventObject.transform.position.x;
                        Vector3 newPos = this.menuScript_.camera_.transform.position;
                        newPos.x = x;
                        this.menuScript_.camera_.transform.position = newPos;
                        float y = eventObject.transform.position.y;
                        Vector3 newPos2 = this.menuScript_.camera_.transform.position;
                        newPos2.y = y;
                        this.menuScript_.camera_.transform.position = newPos2;
                    }
                }
            }
            else
            {
                index = 0;
                while (index < 
                       UnityScript.Lang.Extensions.get_length((Array)this.mapScript_.arrayCharsScripts))
                {
                    if ((bool)this.mapScript_.arrayCharsScripts[index])
                    {
                        if (this.mapScript_.arrayCharsScripts[index].seuchenschutz == flag || 
                            this.mapScript_.arrayCharsScripts[index].zombie == flag || 
                            this.mapScript_.arrayCharsScripts[index].police == flag)
                        {
                            float x = this.mapScript_.arrayCharsScripts[index].gameObject.transform.position.x;
                            Vector3 newPos = this.menuScript_.camera_.transform.position;
                            newPos.x = x;
                            this.menuScript_.camera_.transform.position = newPos;
                            float y = this.mapScript_.arrayCharsScripts[index].gameObject.transform.position.y;
                            Vector3 newPos2 = this.menuScript_.camera_.transform.position;
                            newPos2.y = y;
                            this.menuScript_.camera_.transform.position = newPos2;
                            break;
                        }
                    }
                    index = index + 1;
                }
            }
        }
    }

    /// <summary>
    /// Shows GUI objects 170 and 172 to 177, destroys the first eight old plot markers, and creates
    /// eight new ones from prefabMisc[3], each given its index as ID.
    /// </summary>
    public virtual void CreateGrundstuecke()
    {
        this.menuScript_.guiObjects[170].SetActive(true);
        int index = 0;
        grundstueckScript component = null;
        if (UnityScript.Lang.Extensions.get_length((Array)this.grundstuecke) > 0)
        {
            index = 0;
            // Only indices 0 to 7 are destroyed before the array is replaced by a new one of
            // length eight.
            while (index < 8)
            {
                if ((bool)this.grundstuecke[index])
                {
                    UnityEngine.Object.Destroy(this.grundstuecke[index]);
                }
                index = index + 1;
            }
        }
        this.menuScript_.guiObjects[172].SetActive(true);
        this.menuScript_.guiObjects[173].SetActive(true);
        this.menuScript_.guiObjects[174].SetActive(true);
        this.menuScript_.guiObjects[175].SetActive(true);
        this.menuScript_.guiObjects[176].SetActive(true);
        this.menuScript_.guiObjects[177].SetActive(true);
        this.grundstuecke = new GameObject[8];
        index = 0;
        while (index < 8)
        {
            this.grundstuecke[index] =
                    (GameObject)UnityEngine.Object.Instantiate(this.prefabMisc[3]);
            // Plots sit 40 units apart from x 20.5 (20.5, 60.5, … 300.5) at y 111.5.
            this.grundstuecke[index].transform.position = new Vector3((float)20.5 + index * 40, (float)111.5, (float)-0.5);
            component = (grundstueckScript)this.grundstuecke[index].GetComponent(typeof(grundstueckScript));
            component.ID = index;
            index = index + 1;
        }
    }

    /// <summary>
    /// Buys plot i. Plots 1 and 6 cost 1,000,000, plots 2 and 5 cost 500,000, and plots 3 and 4
    /// cost 250,000; any other index keeps a price of 0. Unless kostenlos, the price goes through
    /// AddMoney mode 9 (spending slot 4) with a sound and a particle effect. When money is short,
    /// it shows an error with text entry 116 and ends. On success the plot is marked bought, its
    /// button is hidden and the marker is destroyed.
    /// </summary>
    public virtual IEnumerator KaufeGrundstueck(int i, bool kostenlos)
    {
        int preis = 0;
        int nummer = i;
        if (nummer == 1)
        {
            preis = 1000000;
        }
        else if (nummer == 2)
        {
            preis = 500000;
        }
        else if (nummer == 3)
        {
            preis = 250000;
        }
        else if (nummer == 4)
        {
            preis = 250000;
        }
        else if (nummer == 5)
        {
            preis = 500000;
        }
        else if (nummer == 6)
        {
            preis = 1000000;
        }
        // Waits one frame, then does nothing further if the marker for this plot is already gone.
        yield return null;
        if ((bool)this.grundstuecke[i])
        {
            if (!kostenlos)
            {
                if (this.money >= preis)
                {
                    this.AddMoney((long)(-preis), 9);
                    this.menuScript_.PlaySound(20, true);
                    GameObject go = (GameObject)UnityEngine.Object.Instantiate(this.prefabsParticle[10], this.grundstuecke[i].transform.position, Quaternion.identity);
                    go.transform.eulerAngles = new Vector3(-90f, 0f, 0f);
                    // The effect starts at the plot's position, then its height is set to 20.
                    int hoehe = 20;
                    Vector3 setHeigthHere = go.transform.position;
                    setHeigthHere.y = hoehe;
                    go.transform.position = setHeigthHere;
                }
                else
                {
                    this.menuScript_.PlaySound(18, true);
                    this.StartCoroutine(this.menuScript_.ShowBuildErrorText(this.tS_.text[116]));
                    yield break;
                }
            }
            grundstueckScript gScript =
                    (grundstueckScript)this.grundstuecke[i].GetComponent(typeof(grundstueckScript));
            this.grundstuecke_gekauft[i] = true;
            gScript.FindMyButton();
            if ((bool)gScript.myButton)
            {
                gScript.myButton.SetActive(false);
            }
            UnityEngine.Object.Destroy(this.grundstuecke[i]);
        }
    }

    /// <summary>
    /// Returns room name i. A name can contain a &lt;/&gt; marker: dontCut removes it, and
    /// otherwise it becomes a hyphen and a line break. An index past the end returns a placeholder
    /// text instead of throwing.
    /// </summary>
    public virtual string RoomName(int i, bool dontCut)
    {
        bool flag = true;
        if (UnityScript.Lang.Extensions.get_length((Array)this.tS_.rooms) <= i)
        {
            return "MISSING <tS_.rooms>";
        }
        else
        {
            string getName = this.tS_.rooms[i];
            if (dontCut == flag)
            {
                getName = getName.Replace("</>", string.Empty);
                return getName;
            }
            else
            {
                getName = getName.Replace("</>", "-\n");
                return getName;
            }
        }
    }

    /// <summary>
    /// Starts SetLight(b) on every object tagged BackgroundLight. UpdateTime calls it with false at
    /// 6:00 and true at 23:00. Each tagged object must carry a highriseLightScript.
    /// </summary>
    public virtual void SetBackgroundLight(bool b)
    {
        GameObject[] bgLights = GameObject.FindGameObjectsWithTag("BackgroundLight");
        foreach (GameObject bgLight in bgLights)
        {
            if ((bool) bgLight)
                StartCoroutine(
                    ((highriseLightScript) bgLight.GetComponent(typeof(highriseLightScript))).SetLight(b));
        }

    }

    /// <summary>
    /// Nine type numbers, 37 to 45 inclusive.
    /// </summary>
    public virtual bool IsTypAbgebrannt(int t)
    {
        return t >= 37 && t <= 45;
    }

    public virtual void PlaySoundHammer()
    {
        this.menuScript_.PlaySound(30, true);
    }

    /// <summary>
    /// True while any of the eight event flags is set.
    /// </summary>
    public virtual bool IsEventActiv()
    {
        bool flag = true;
        int result;
        if (this.event_fire != flag && this.event_ufo != flag && this.event_erdbeben != flag && this.event_seuche != flag && this.event_zombie != flag && this.event_bombe != flag && this.event_stromausfall != flag && this.event_wasserausfall != flag)
        {
            result = 0;
        }
        else
        {
            result = 1;
        }
        return result != 0;
    }

    /// <summary>
    /// True for event_fire, event_seuche, event_zombie and event_bombe only; event_ufo,
    /// event_erdbeben and the two ausfall events do not count.
    /// </summary>
    public virtual bool IsEvakuierung()
    {
        bool flag = true;
        bool result;
        if (!(this.event_fire == flag || this.event_seuche == flag || this.event_zombie == flag || this.event_bombe == flag))
        {
            result = false;
        }
        else
        {
            result = true;
        }
        return result != false;
    }

    public enum TUT_
    {
        BACKGROUND = 4,
        CLOSE_BUILD = 5
    }
}
