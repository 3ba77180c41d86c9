/*
 * Loads language-dependent text through the sibling loadTextFiles component. Each LoadTextXX
 * method passes a code to LoadTextRAW. That method first loads three language-independent files,
 * then eight files named "<code>/<Kind>_<code>.txt". GetCharName builds random names from the same
 * loader. It also declares two enums whose members carry fixed integer values.
 */
using System;
using UnityEngine;

[System.Serializable]
public class textScript : MonoBehaviour {
	
	private mainScript mS_;
	private loadTextFiles ltS_;
	
	public string[] text;
	
	public string[] rooms;
	public string[] credits;
	public string[] scenario;
	public string[] skills;
	public string[] ambience;
	public string[] backgrounds;
	public string[] keys;
	
	public string[] tutorial;
	public string[] skillVal;
	
	public string[] floor;
	
	public string[] maleNames;
	public string[] femaleNames;
	
	public void Start() {
		LoadScripts();
	}
	//Alle Scripte holen
	public void LoadScripts () {
		// Fetched lazily and called again by every loader, so loading works even before Start has
		// run.
		if(!mS_) mS_ = GetComponent(typeof(mainScript)) as mainScript;
		if(!ltS_) ltS_ = GetComponent(typeof(loadTextFiles)) as loadTextFiles;
	}
	
	
	//Die Texte laden
	//Deutsch
	public void LoadTextGerman () {
		LoadTextRAW("GE");
	}
	
	//Englisch
	public void LoadTextEnglisch () {
		LoadTextRAW("EN");
	}
	
	//Italien
	public void LoadTextItalien () {
		LoadTextRAW("IT");
	}
	
	
	//Türkei
	public void LoadTextTurkey () {
		LoadTextRAW("TU");
	}
	
	//Frankreich
	public void LoadTextFrench () {
		LoadTextRAW("FR");
	}
	
	//Tschechiesch
	public void LoadTextCzech () {
		LoadTextRAW("CZ");
	}
	
	//Polen
	public void LoadTextPolish () {
		LoadTextRAW("PL");
	}
	
	//Russland
	public void LoadTextRussia () {
		LoadTextRAW("RU");
	}
	
	//Portugiesiese
	public void LoadTextPortuguese () {
		LoadTextRAW("PT");
	}
	
	//Japanisch
	public void LoadTextJapanese () {
		LoadTextRAW("JA");
	}
	
	//Spanisch
	public void LoadTextSpain () {
		LoadTextRAW("ES");
	}
	
	//China
	public void LoadTextChina () {
		LoadTextRAW("CN");
	}
	
	//Ungarisch
	public void LoadTextUngarn () {
		LoadTextRAW("HU");
	}
	
	//Holland
	public void LoadTextHolland () {
		LoadTextRAW("NL");
	}
	
	//Korea
	public void LoadTextKorea () {
		LoadTextRAW("KO");
	}
	
	//Brazil
	public void LoadTextBrazil() {
		LoadTextRAW("BR");
	}
	
	//Traditional Chinese
	public void LoadTextChinaTraditional() {
		LoadTextRAW("CT");
	}
	
	public void LoadTextBulgarian () {
		LoadTextRAW("BG");
	}
	
	/// <summary>
	/// For example, "GE" gives "GE/Text_GE.txt", "GE/Rooms_GE.txt" and so on, one path for each of
	/// the eight kinds.
	/// </summary>
	public void LoadTextRAW (string c) {
		LoadScripts();
		
		MussNichtUebersetztWerden();
		ltS_.LoadTexts("" + c + "/Text_" + c + ".txt");
		ltS_.LoadRooms("" + c + "/Rooms_" + c + ".txt");
		ltS_.LoadScenario("" + c + "/Scenario_" + c + ".txt");
		ltS_.LoadSkills("" + c + "/Skills_" + c + ".txt");
		ltS_.LoadKeys("" + c + "/Keys_" + c + ".txt");
		ltS_.LoadTutorial("" + c + "/Tutorial_" + c + ".txt");
		ltS_.LoadFloor("" + c + "/Floor_" + c + ".txt");//Bodenbeläge
		ltS_.LoadBackgrounds("" + c + "/Backgrounds_" + c + ".txt");
	}
	
	public void MussNichtUebersetztWerden () {
		LoadScripts();
		
		ltS_.LoadCredits("Credits.txt");
		ltS_.LoadAmbience("Ambience.txt");
		ltS_.LoadSkillVal("SkillVal.txt");
	}
	
	/// <summary>
	/// The first name depends on male; the surname always comes from the male name list, joined
	/// with a space. ltS_ is used without LoadScripts, so Start or a text load must have run first.
	/// </summary>
	public string GetCharName (bool male) {
		//Vorname
		
		bool male_ = male;
		string charName_ = "";
		if(male_ == true) {
			//männlicher Char
			charName_ = ltS_.GetRandomMaleName();
		} else {
			//weiblich
			charName_ = ltS_.GetRandomFemaleName();
		}
		
		
		//Nachname
		charName_ = charName_ + " " + ltS_.GetRandomMaleName();
		
		return charName_;
		
	}
	
	
	public enum EVENT_WD_ {
		HOCHZEIT = 172,
		WORLD_CUP = 211,
		TOWER30 = 330,
		SPORT_TOWER = 331,
		FEUERWEHR = 355,
		ASI = 492,
		TOWER_NEWS = 493
	}
	
	public enum SYSTEM_WD_ {
		DATE = 91,
		SKILL_BONUS_MIETE = 190,
		LST_EVENT_TITLE = 285,
		CLICK_EVENT = 329
	}
}
