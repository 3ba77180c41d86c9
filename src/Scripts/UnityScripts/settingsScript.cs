/*
 * Holds the player's settings as public fields and moves them between these fields, the ES2 file
 * "settings.txt" and the running game. Start runs LoadScripts, LoadSettings and LoadSaveGameNames
 * in that order, because the later two use the sibling component references that LoadScripts
 * fills. LoadSettings reads every stored key, then applies language, ambience and tick rate.
 * SaveSettings writes all fields back and starts the SetSettings coroutine to apply them. Loading,
 * saving and applying each clear mS_.settingsWurdenGesetzt first. Separate public methods apply
 * GUI scale and grid transparency.
 */
using UnityEngine;
using System.Collections;
using System.IO;
using UnityEngine.UI;

[System.Serializable]
public class settingsScript : MonoBehaviour {
	
	
	//Scripte Deklarationen
	private textScript tS_;
	private mainScript mS_;
	private mapScript mapS_;
	private tutorialScript tutS_;
	
	
	
	//Settings
	public float guiScale = 1.0f;
	public float gridAlpha = 0.3f;
	
	public float volumeMaster = 1.0f;
	
	public float volumeMusic = 1.0f;
	public bool musicDisabled = false;
	
	public float volumeSound = 1.0f;
	public float mouseSelectTime= 0.2f;
	
	public bool soundDisabled = false;
	
	
	public bool autoSound = false;
	public bool liftSound = false;
	public bool ubahnSound= false;
	public bool newMieterSound = false;
	
	/// <summary>
	/// Index into the SetLanguage switch. Values 0 to 8 pick a language, and any other value falls
	/// back to English.
	/// </summary>
	public int language = 0;
	/// <summary>
	/// Preset 0 to 4 for SetTickRate. A higher value gives shorter tick intervals, but SetTickRate
	/// may lower it when many characters are visible.
	/// </summary>
	public int cpuSpeed = 0;
	
	public int ambience = 0;
	
	public bool fullscreen = true;
	public int screenX = 1024;
	public int screenY = 768;
	public UnityScript.Lang.Array resolutions;
	
	public bool motionBlur = true;
	public bool blur = true;
	public bool antialiasing = true;
	public bool bloom = true;
	public bool sunShafts = false;
	public bool crease = false;
	public bool hardFog = true;
	public bool contrast = true;
	public bool obscurance = true;
	public bool occlusion = true;
	
	public bool background = true;
	public bool fastNight = true;
	
	public bool autoRenovierung = false;
	
	public bool showFPS = false;
	
	public bool autoFloor = true;
	public bool liftTimer = false;
	public bool autoZoom = true;
	public bool sideScrolling = true;
	public bool autoFilter = true;
	public bool schwenken = false;
	
	
	public Color buttonTextcolorExit;
	public Color buttonTextcolorEnter;
	
	
	
	/// <summary>
	/// LoadSaveGameNames writes indices 0 to 20, so this array must already hold at least 21
	/// entries.
	/// </summary>
	public string[] saveNames;
	
	/// <summary>
	/// Twenty ints. LoadSettings sets the default to all zeros except index 0, which is 1.
	/// </summary>
	public int[] scenario;
	
	//Daten laden/speichern
	private ES2Reader reader;
	private ES2Writer writer;
	
	public GameObject UI_MAINMENU;
	public GameObject UI;
	public GameObject UI_TOOLTIP;
	
	/// <summary>
	/// The arrays from GetComponentsInChildren are stored as object, so SetGuiScale casts them to
	/// IEnumerable to loop over them.
	/// </summary>
	private object COMP_UI_MAINMENU;
	private object COMP_UI;
	private object COMP_UI_TOOLTIP;
	
	
	/// <summary>
	/// Order matters: LoadSettings calls mS_, tS_ and mapS_ through its Set methods, so the
	/// references must exist first.
	/// </summary>
	public void Start () {
		LoadScripts();
		LoadSettings();
		LoadSaveGameNames();
	}
	
	/// <summary>
	/// Each reference comes from this same GameObject and is null if that component is absent.
	/// </summary>
	public void LoadScripts() {
		tS_ = GetComponent(typeof(textScript)) as textScript;
		mS_ = GetComponent(typeof(mainScript)) as mainScript;
		mapS_ = GetComponent(typeof(mapScript)) as mapScript;
		tutS_ = GetComponent(typeof(tutorialScript)) as tutorialScript;
	}
	
	/// <summary>
	/// Checks the save slots "savegame0.txt" to "savegame20.txt". For each file that exists it
	/// stores the first string of its "global_S" array. For example, if savegame3.txt exists,
	/// saveNames[3] becomes that string; a missing slot gets an empty string.
	/// </summary>
	public void LoadSaveGameNames() {
		for(int i = 0; i < 21; i++) {
			string filename = "savegame" + i + ".txt";
			if(ES2.Exists(filename)) {
				
				reader = ES2Reader.Create(filename);
				//um Fensterchaos durch null zu vermeiden erstmal 100 ein array mit Variablen lesen(siehe GameWorldScript bzw. textScript
				string[] t = new string[100];
				// The preallocated array is replaced by whatever ReadArray returns, so t[0]
				// depends on the stored array having at least one entry.
				t = reader.ReadArray<string>("global_S");
				saveNames[i] = t[0];
				reader.Dispose();
			} else {
				saveNames[i] = "";
			}
		}
	}
	
	
	/// <summary>
	/// Each key is read only if its tag exists in the file, so a missing key leaves the field at
	/// its current value. If the file is missing entirely, every field keeps its value, yet the
	/// apply calls at the end still run. Screen size, guiScale and gridAlpha are only read here;
	/// SetSettings, SetGuiScale and SetGridTransparenz apply them.
	/// </summary>
	public void LoadSettings() {
		Debug.Log("LoadSettings()");
		// LoadSettings can be called before Start has run, so the references are fetched on
		// demand.
		if(!mS_) LoadScripts();
		mS_.settingsWurdenGesetzt = false;
		
		// The default is set before reading, so a file without a "scenario" tag still leaves a
		// valid 20-entry array.
		scenario = new int[20];
		scenario[0] = 1;
		
		string fileName = "settings.txt";
		
		if(ES2.Exists(fileName))
		{
			reader = ES2Reader.Create(fileName);
			if(reader != null) {
			
				// ES2.Exists with "?tag=" checks for one key inside the file, not for the file
				// itself.
				if(ES2.Exists(fileName + "?tag=scenario") == true) { 
					scenario = reader.ReadArray<int>("scenario");
				}
				
				// A stored array that is too short is thrown away. For example, a saved length of
				// 10 becomes a new 20-entry array with only index 0 set to 1.
				if(scenario.Length < 20) {
					scenario = new int[20];
					scenario[0] = 1;
				}
			
			
				if(ES2.Exists(fileName + "?tag=volumeMaster") == true) { 
					volumeMaster = reader.Read<float>("volumeMaster");
				}
				
				if(ES2.Exists(fileName + "?tag=volumeMusic") == true) { 
					volumeMusic = reader.Read<float>("volumeMusic");
				}
				
				if(ES2.Exists(fileName + "?tag=volumeSound") == true) { 
					volumeSound = reader.Read<float>("volumeSound");
				}
				
				if(ES2.Exists(fileName + "?tag=mouseSelectTime") == true) { 
					mouseSelectTime = reader.Read<float>("mouseSelectTime");
				}
				
				if(ES2.Exists(fileName + "?tag=guiScale") == true) { 
					guiScale = reader.Read<float>("guiScale");
				}
				
				if(ES2.Exists(fileName + "?tag=gridAlpha") == true) { 
					gridAlpha = reader.Read<float>("gridAlpha");
				}
				
				if(ES2.Exists(fileName + "?tag=language") == true) { 
					language = reader.Read<int>("language");
				}
				
				if(ES2.Exists(fileName + "?tag=musicDisabled") == true) { 
					musicDisabled = reader.Read<bool>("musicDisabled");
				}
				
				if(ES2.Exists(fileName + "?tag=soundDisabled") == true) { 
					soundDisabled= reader.Read<bool>("soundDisabled");
				}
				
				if(ES2.Exists(fileName + "?tag=blur") == true) { 
					blur = reader.Read<bool>("blur");
				}
				
				if(ES2.Exists(fileName + "?tag=motionBlur") == true) { 
					motionBlur = reader.Read<bool>("motionBlur");
				}
				
				if(ES2.Exists(fileName + "?tag=autoSound") == true) { 
					autoSound = reader.Read<bool>("autoSound");
				}
				
				if(ES2.Exists(fileName + "?tag=liftSound") == true) { 
					liftSound = reader.Read<bool>("liftSound");
				}
				
				if(ES2.Exists(fileName + "?tag=newMieterSound") == true) { 
					newMieterSound = reader.Read<bool>("newMieterSound");
				}
				
				if(ES2.Exists(fileName + "?tag=ubahnSound") == true) { 
					ubahnSound= reader.Read<bool>("ubahnSound");
				}
				
				if(ES2.Exists(fileName + "?tag=antialiasing") == true) { 
					antialiasing = reader.Read<bool>("antialiasing");
				}
				
				if(ES2.Exists(fileName + "?tag=bloom") == true) { 
					bloom = reader.Read<bool>("bloom");
				}
				
				if(ES2.Exists(fileName + "?tag=sunShafts") == true) { 
					sunShafts = reader.Read<bool>("sunShafts");
				}
				
				if(ES2.Exists(fileName + "?tag=crease") == true) { 
					crease= reader.Read<bool>("crease");
				}
				
				if(ES2.Exists(fileName + "?tag=hardFog") == true) { 
					hardFog= reader.Read<bool>("hardFog");
				}
				
				if(ES2.Exists(fileName + "?tag=contrast") == true) { 
					contrast= reader.Read<bool>("contrast");
				}
				
				if(ES2.Exists(fileName + "?tag=obscurance") == true) { 
					obscurance= reader.Read<bool>("obscurance");
				}
				
				if(ES2.Exists(fileName + "?tag=background") == true) { 
					background = reader.Read<bool>("background");
				}
				
				if(ES2.Exists(fileName + "?tag=fastNight") == true) { 
					fastNight = reader.Read<bool>("fastNight");
				}
				
				if(ES2.Exists(fileName + "?tag=autoRenovierung") == true) { 
					autoRenovierung = reader.Read<bool>("autoRenovierung");
				}
				
				if(ES2.Exists(fileName + "?tag=autoFloor") == true) { 
					autoFloor = reader.Read<bool>("autoFloor");
				}
				
				if(ES2.Exists(fileName + "?tag=liftTimer") == true) { 
					liftTimer = reader.Read<bool>("liftTimer");
				}
				
				if(ES2.Exists(fileName + "?tag=autoZoom") == true) { 
					autoZoom = reader.Read<bool>("autoZoom");
				}
				
				if(ES2.Exists(fileName + "?tag=autoFilter") == true) { 
					autoFilter = reader.Read<bool>("autoFilter");
				}
				
				if(ES2.Exists(fileName + "?tag=schwenken") == true) { 
					schwenken = reader.Read<bool>("schwenken");
				}
				
				if(ES2.Exists(fileName + "?tag=sideScrolling") == true) { 
					sideScrolling = reader.Read<bool>("sideScrolling");
				}
				
				if(ES2.Exists(fileName + "?tag=showFPS") == true) {
					showFPS = reader.Read<bool>("showFPS");
				}
				
				if(ES2.Exists(fileName + "?tag=cpuSpeed") == true) { 
					cpuSpeed = reader.Read<int>("cpuSpeed");
				}
				
				if(ES2.Exists(fileName + "?tag=ambience") == true) { 
					ambience = reader.Read<int>("ambience");
				}
				
				if(ES2.Exists(fileName + "?tag=fullscreen") == true) { 
					fullscreen = reader.Read<bool>("fullscreen");
				}
				
				if(ES2.Exists(fileName + "?tag=screenX") == true) { 
					screenX = reader.Read<int>("screenX");
				}
				
				if(ES2.Exists(fileName + "?tag=screenY") == true) { 
					screenY = reader.Read<int>("screenY");
				}
				
				
				// The reader is disposed only inside this branch, after the last read.
				reader.Dispose();
				
			}
		}

		
		//Sprache
		SetLanguage();
		
		//Ambience
		mS_.SetAmbience(ambience);
		
		//CPU - TickRate
		SetTickRate();
		
		//Hintergrundbild an oder ausknipsen
		SetBackgroundPlane();
	}
	
	/// <summary>
	/// The file is deleted first so that it holds only this write. The tag names written here must
	/// match the ones LoadSettings checks, or those values will not load back.
	/// </summary>
	public void SaveSettings () {
		
		if(!mS_) LoadScripts();
		mS_.settingsWurdenGesetzt = false;
		
		string fileName = "settings.txt";
		ES2.Delete(fileName);
		
		writer = ES2Writer.Create(fileName);
		
		writer.Write(scenario,"scenario");
		
		writer.Write(volumeMaster,"volumeMaster");
		writer.Write(volumeMusic,"volumeMusic");
		writer.Write(volumeSound,"volumeSound");
		writer.Write(mouseSelectTime,"mouseSelectTime");
		
		writer.Write(guiScale,"guiScale");
		writer.Write(gridAlpha,"gridAlpha");
		writer.Write(language,"language");
		
		writer.Write(musicDisabled,"musicDisabled");
		writer.Write(soundDisabled,"soundDisabled");
		
		writer.Write(blur,"blur");
		writer.Write(motionBlur,"motionBlur");
		
		writer.Write(autoSound,"autoSound");
		writer.Write(liftSound,"liftSound");
		writer.Write(newMieterSound,"newMieterSound");
		writer.Write(ubahnSound,"ubahnSound");
		
		writer.Write(antialiasing,"antialiasing");
		writer.Write(bloom,"bloom");
		writer.Write(sunShafts,"sunShafts");
		writer.Write(crease,"crease");
		writer.Write(hardFog,"hardFog");
		writer.Write(contrast,"contrast");
		writer.Write(obscurance,"obscurance");
		writer.Write(background,"background");
		
		writer.Write(fastNight,"fastNight");
		writer.Write(autoRenovierung,"autoRenovierung");
		
		writer.Write(autoFloor,"autoFloor");
		writer.Write(liftTimer,"liftTimer");
		writer.Write(autoZoom,"autoZoom");
		writer.Write(autoFilter,"autoFilter");
		writer.Write(schwenken,"schwenken");
		
		writer.Write(sideScrolling,"sideScrolling");
		writer.Write(showFPS,"showFPS");
		
		writer.Write(cpuSpeed,"cpuSpeed");
		
		writer.Write(ambience,"ambience");
		
		writer.Write(fullscreen,"fullscreen");
		writer.Write(screenX,"screenX");
		writer.Write(screenY,"screenY");
		
		// Save commits the queued writes before Dispose releases the writer.
		writer.Save();
		writer.Dispose();
		
		// Applying goes through a coroutine because SetSettings waits one frame; StartCoroutine
		// needs this component to be active.
		StartCoroutine(SetSettings());
	}
	
	/// <summary>
	/// Applies the resolution, ambience and tick rate at once, then yields one frame before calling
	/// SetBackgroundPlane.
	/// </summary>
	public IEnumerator SetSettings () {
		
		mS_.settingsWurdenGesetzt = false;
		
		Screen.SetResolution (screenX,screenY,fullscreen);
		
		mS_.SetAmbience(ambience);
		
		//CPU - TickRate
		SetTickRate();
		
		yield return null;
		//Hintergrundbild an oder ausknipsen
		SetBackgroundPlane();
	}
	
	public void SetBackgroundPlane () {
	}
	
	/// <summary>
	/// Sets scaleFactor on every CanvasScaler under the three UI roots, including inactive children
	/// because of the true argument. For example, guiScale 1.5 scales all of those canvases by 1.5.
	/// All three GameObjects must be assigned.
	/// </summary>
	public void SetGuiScale() {
		
		//MainMenuSCALE
		COMP_UI_MAINMENU = UI_MAINMENU.GetComponentsInChildren<CanvasScaler>(true);
		foreach(CanvasScaler i in (IEnumerable)COMP_UI_MAINMENU) {
			i.scaleFactor = guiScale;
		}
		
		//UI
		COMP_UI = UI.GetComponentsInChildren<CanvasScaler>(true);
		foreach(CanvasScaler i in (IEnumerable)COMP_UI) {
			i.scaleFactor = guiScale;
		}
		
		//Tooltip
		COMP_UI_TOOLTIP = UI_TOOLTIP.GetComponentsInChildren<CanvasScaler>(true);
		foreach(CanvasScaler i in (IEnumerable)COMP_UI_TOOLTIP) {
			i.scaleFactor = guiScale;
		}
	}
	
	/// <summary>
	/// Tints miscMaterials[9] black, with alpha taken from gridAlpha; the default 0.3 gives the
	/// color (0,0,0,0.3).
	/// </summary>
	public void SetGridTransparenz() {
		//Transparenz vom Grid verändern
		Debug.Log ("SetGridTranzparenz()");
		mS_.miscMaterials[9].SetColor("_TintColor",new Color(0,0,0,gridAlpha));
	}
	
	/// <summary>
	/// Only nine of the loaders in textScript can be reached through this index.
	/// </summary>
	public void SetLanguage() {
		Debug.Log ("Language: " + language);
		switch(language) {
			case 0: tS_.LoadTextEnglisch(); break;
			case 1: tS_.LoadTextGerman(); break;
			case 2: tS_.LoadTextItalien(); break;
			case 3: tS_.LoadTextFrench(); break;
			case 4: tS_.LoadTextSpain(); break;
			case 5: tS_.LoadTextTurkey(); break;
			case 6: tS_.LoadTextJapanese(); break;
			case 7: tS_.LoadTextChina(); break;
			case 8: tS_.LoadTextChinaTraditional(); break;
			default: tS_.LoadTextEnglisch(); break;
		}
	}
	
	/// <summary>
	/// Caps the preset by the number of visible characters: above 400 it is forced to 0, above 300
	/// it is at most 1, above 200 at most 2, and above 100 at most 3. For example, cpuSpeed 4 with
	/// 250 visible characters becomes 2. A value outside 0 to 4 matches no case, so the timers keep
	/// their current values.
	/// </summary>
	public void SetTickRate() {
		//TickRate anpassen
		
		int cpuSpeedSpecial = cpuSpeed;
		
		if(mapS_.arrCharsScriptsVisible.Length > 400)
			cpuSpeedSpecial = 0;
		
		if(mapS_.arrCharsScriptsVisible.Length > 300 &&
		   cpuSpeedSpecial > 1)
			cpuSpeedSpecial = 1;
		
		if(mapS_.arrCharsScriptsVisible.Length > 200 &&
		   cpuSpeedSpecial > 2)
			cpuSpeedSpecial = 2;
		
		if(mapS_.arrCharsScriptsVisible.Length > 100 &&
		   cpuSpeedSpecial > 3)
			cpuSpeedSpecial = 3;
		
		// Going from preset 0 to 4, every interval shrinks, so ticks happen more often.
		switch(cpuSpeedSpecial) {
			//higher - Gut
			case 0:
				mS_.tickTimerCharsVisible 		= 0.06f;
				mS_.tickTimerCharsInvisible 	= 1.5f;
				mS_.tickTimerObjectsVisible 	= 0.12f;
				mS_.tickTimerObjectsInvisible 	= 1.5f;
				break;
			//high
			case 1:
				mS_.tickTimerCharsVisible 		= 0.06f;
				mS_.tickTimerCharsInvisible 	= 1.2f;
				mS_.tickTimerObjectsVisible 	= 0.09f;
				mS_.tickTimerObjectsInvisible 	= 1.2f;
				break;
			//Standard
			case 2:
				mS_.tickTimerCharsVisible 		= 0.05f;
				mS_.tickTimerCharsInvisible 	= 0.9f;
				mS_.tickTimerObjectsVisible 	= 0.06f;
				mS_.tickTimerObjectsInvisible 	= 0.9f;
				break;
			//Low
			case 3:
				mS_.tickTimerCharsVisible 		= 0.04f;
				mS_.tickTimerCharsInvisible 	= 0.7f;
				mS_.tickTimerObjectsVisible 	= 0.05f;
				mS_.tickTimerObjectsInvisible 	= 0.7f;
				break;
			//Lower - free
			case 4:
				mS_.tickTimerCharsVisible 		= 0.03f;
				mS_.tickTimerCharsInvisible 	= 0.5f;
				mS_.tickTimerObjectsVisible 	= 0.03f;
				mS_.tickTimerObjectsInvisible 	= 0.5f;
				break;
		}
	}
}
