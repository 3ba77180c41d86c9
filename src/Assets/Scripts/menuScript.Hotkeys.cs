/*
 * Per-frame keyboard and mouse handling for the in-game menus, plus the message popups, flying
 * money effects, grid checks and build-mode start that go with it. Update_PauseDurchMenu runs in a
 * fixed order: it leaves build mode, then handles the open popup (holding game speed at 0), then
 * handles hotkeys only when no popup is open and no input field has focus. The Show coroutines
 * turn a guiObjects entry off, wait one frame and turn it on again, then fill in its texts. The
 * grid checks read mousePos and selectedObjectScript_, which ButtonBuildTyp sets up when it
 * creates the ghost object. The nested enums give names to indices into guiObjects, eventTextures,
 * PlaySound and EnableBuildMenu.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;

public partial class menuScript : MonoBehaviour
{
	/// <summary>
	/// Meant to be called once per frame. A single pass can close build menus, close at most one
	/// popup and fire at most one hotkey action. Key checks use GetKeyUp for closing and GetKeyDown
	/// for hotkeys, so a held key acts only once. While the tutorial background object is active,
	/// build mode and build menus are left alone, but the popup and hotkey chain below still runs.
	/// </summary>
	public virtual void Update_PauseDurchMenu()
	{
		// Every activeSelf check below compares against this local, which always holds true.
		bool a = true;
		
		// Build-mode closing is skipped while the tutorial background is showing.
		if(!mS_.tutS_.guiObjects[(int)mainScript.TUT_.BACKGROUND].activeSelf)
		{
			// && binds tighter than ||, so Escape alone always leaves build mode. A right-button
			// release only counts when cameraScript_.scrollTime is below
			// settings_.mouseSelectTime. For example, with mouseSelectTime 0.2, a release after
			// 0.5 of scrolling does not cancel the build.
			if(modus!=0)
			if(Input.GetKeyUp(KeyCode.Escape) || Input.GetMouseButtonUp(1) && cameraScript_.scrollTime<settings_.mouseSelectTime)
			{
				// Picking is selected first, then build menu 1 is opened, and the tutorial is told
				// the build menu was closed.
				ButtonPick();
				EnableBuildMenu(1);
				mS_.tutS_.Action((int)mainScript.TUT_.CLOSE_BUILD);
			}

			//Einzelnes Bau-Menü schließen
			for(int i=0;i<buildMenus.Length;i++)
			{
				// Menus 1 and 2 are never closed by this loop. Every other open entry in
				// buildMenus reacts to Escape or right-click, with no scroll-time check.
				if(i==1)	continue;
				if(i==2)	continue;

				if(buildMenus[i].activeSelf==a)
				if(Input.GetKeyUp(KeyCode.Escape) || Input.GetMouseButtonUp(1))
				{
					ButtonPick();
					EnableBuildMenu(1);
					mS_.tutS_.Action((int)mainScript.TUT_.CLOSE_BUILD);
				}
			}
		}
		
		//Wenn ein Popup-menü offen ist, kann man das auch mit Esc schließen
		if(guiObjects[(int)GUI.SKILLS].activeSelf==a)
		{
			// Only the first active popup in this else-if chain is handled, and it forces speed to
			// 0 on every frame it stays open. Because the chain continues into the hotkey branch,
			// no hotkey fires while any listed popup is open.
			mS_.speed = 0;
			
			if(Input.GetKeyUp(KeyCode.Escape))
				BUTTON_Close_Skills();
		}
		else if(guiObjects[(int)GUI.STATISTICS_BILANZ].activeSelf==a)
		{
			mS_.speed = 0;
			
			if(Input.GetKeyUp(KeyCode.Escape))
				BUTTON_Close_Statistics();
		}
		else if(guiObjects[(int)GUI.STATISTICS_BESUCHER].activeSelf==a)
		{
			mS_.speed = 0;
			
			if(Input.GetKeyUp(KeyCode.Escape))
				BUTTON_Close_Statistics_Besucher();
		}
		else if(guiObjects[(int)GUI.STATISTICS_UNTERHALTUNGSKOSTEN].activeSelf==a)
		{
			mS_.speed = 0;
			
			if(Input.GetKeyUp(KeyCode.Escape))
				BUTTON_Close_Statistics_Unterhaltungskosten();
		}
		else if(guiObjects[(int)GUI.STATISTICS_MIETE].activeSelf==a)
		{
			mS_.speed = 0;
			
			if(Input.GetKeyUp(KeyCode.Escape))
				BUTTON_Close_Statistics_Miete();
		}
		else if(guiObjects[(int)GUI.STATISTICS_ATTRAKTION].activeSelf==a)
		{
			mS_.speed = 0;
			
			if(Input.GetKeyUp(KeyCode.Escape))
				BUTTON_Close_Statistics_Attraktion();
		}
		else if(guiObjects[(int)GUI.STATISTICS_TAG].activeSelf==a)
		{
			mS_.speed = 0;
			
			if(Input.GetKeyUp(KeyCode.Escape))
				BUTTON_Close_Statistics_TagesBilanz();
		}
		else if(guiObjects[(int)GUI.STATISTICS_ALLES
		].activeSelf==a)
		{
			mS_.speed = 0;
			
			if(Input.GetKeyUp(KeyCode.Escape))
				BUTTON_Close_Statistics_Bilanz();
		}
		else if(guiObjects[(int)GUI.STATISTICS_ZUFRIEDENHEIT
		].activeSelf==a)
		{
			mS_.speed = 0;
			
			if(Input.GetKeyUp(KeyCode.Escape))
				BUTTON_Close_Statistics_Zufriedenheit();
		}
		
		else if(guiObjects[(int)GUI.GRUNDSTUECK_KAUFEN].activeSelf==a)
		{
			mS_.speed = 0;
			
			if(Input.GetKeyUp(KeyCode.Escape))
				BUTTON_Close_Grundstueck_Kaufen();
		}
		
		else if(guiObjects[(int)GUI.STATISTICS_AUFTEILUNG].activeSelf==a)
		{
			mS_.speed = 0;
			
			if(Input.GetKeyUp(KeyCode.Escape))
				BUTTON_Close_Statistics_Aufteilung();
		}
		else if(guiObjects[(int)GUI.PERSONEN].activeSelf==a)
		{
			mS_.speed = 0;
			
			if(Input.GetKeyUp(KeyCode.Escape))
				BUTTON_Close_Personen();
		}
		
		//Mieter Kündigen nein BUTTON fenster kann man mit Esca schließen
		else if(guiObjects[(int)GUI.MIETER_KUENDIGEN
		].activeSelf==a)
		{
			mS_.speed = 0;
			
			if(Input.GetKeyUp(KeyCode.Escape))
				BUTTON_MieterKuendigen_Nein();
		}
		else if(guiObjects[(int)GUI.POPUP_CLOSE].activeSelf==a)
		{
			mS_.speed = 0;
			
			if(Input.GetKeyUp(KeyCode.Escape))
				BUTTON_Close_Message_EigentumswohungNichtLeer();
		}
		else if(guiObjects[(int)GUI.ETAGENKAUFEN].activeSelf==a)
		{
			mS_.speed = 0;
			
			if(Input.GetKeyUp(KeyCode.Escape))
				BUTTON_EigentumswohnungKaufen_Nein();
		}
		else if(guiObjects[(int)GUI.ZIMMER_OVERVIEW].activeSelf==a)
		{
			mS_.speed = 0;
			
			if(Input.GetKeyUp(KeyCode.Escape))
				BUTTON_Close_Rooms();
		}
		
		else if(guiObjects[(int)GUI.INGAME_MENUE_ALL_ROOMS_YES_NO].activeSelf==a)
		{
			mS_.speed = 0;
			
			if(Input.GetKeyUp(KeyCode.Escape))
				BUTTON_Settings_All_Rooms_No();
		}	
		else if(guiObjects[(int)GUI.INGAME_MENUE_WIRKLICH_LIFT_ABREISSEN].activeSelf==a)
		{
			mS_.speed = 0;
			
			if(Input.GetKeyUp(KeyCode.Escape))
				BUTTON_Wirklich_LiftAbreissen_No();
		}	
		else if(guiObjects[(int)GUI.INGAME_MENUE_ALL_LIFT_YES_NO].activeSelf==a)
		{
			mS_.speed = 0;
			
			if(Input.GetKeyUp(KeyCode.Escape))
				BUTTON_Settings_All_Lift_No();
		}
		else if(guiObjects[(int)GUI.TRANSPORT_OVERVIEW].activeSelf==a)
		{
			mS_.speed = 0;
			
			if(Input.GetKeyUp(KeyCode.Escape))
				BUTTON_Close_Transports();
		}
		else if(guiObjects[(int)GUI.LIFT_UPDATE].activeSelf==a)
		{
			mS_.speed = 0;
			
			if(Input.GetKeyUp(KeyCode.Escape))
				BUTTON_UpdateLift_Close();
		}
		
		//Standardmäßige Hots-Keys..
		else if(!IsInputFieldFocus())
		{
			//Alt nicht gedrückt
			if(!Input.GetKey(KeyCode.LeftAlt))
			{
				//[Space] Pause
				if(Input.GetKeyDown(KeyCode.Space))
				{
					//Pause oder Play
					if(mS_.speed != 0)
				    {
						// The running speed is saved before pausing so that Space can restore it
						// later.
						oldGameSpeed = mS_.speed;
				    	// Toggle 0 is the pause state; the resume branch below maps toggles 1 to 3
				    	// to mS_.gameSpeed1 to gameSpeed3.
				    	SetSpeedToggle(0);
				    }
					else
					{
						// Resume finds which of the three game speeds matches the saved value. If
						// it matches none (for example it was never set or the speeds changed), no
						// toggle is set and the game stays paused.
						if(oldGameSpeed == mS_.gameSpeed1) SetSpeedToggle(1);
						else if(oldGameSpeed == mS_.gameSpeed2) SetSpeedToggle(2);
						else if(oldGameSpeed == mS_.gameSpeed3) SetSpeedToggle(3);
					}
					// Returning here keeps Space from also triggering any F-key or letter hotkey
					// in the same frame.
					return;
				}
				//[1] PltGame Speed
				else if(Input.GetKeyDown("1"))
				{
					// Keys 1, 2 and 3 select the matching speed toggle directly, without touching
					// oldGameSpeed.
					SetSpeedToggle(1);
					return;
				}
				
				//[2] PltGame Speed
				else if(Input.GetKeyDown("2"))
				{
					SetSpeedToggle(2);
					return;
				}
				
				//[3] PltGame Speed
				else if(Input.GetKeyDown("3"))
				{
					SetSpeedToggle(3);
					return;
				}
			}
			//Alt gedrückt
			else
			{
				// With LeftAlt held, digit keys go to BUTTON_KeinMieter with the mapping 1→2, 2→0,
				// 3→1. Any other key falls through to the chain below.
				if(Input.GetKey(KeyCode.LeftAlt))
				{
					if(Input.GetKeyDown("1"))
					{
						// Each Alt+digit branch returns at once, so the key is not read again by
						// the chain below.
						BUTTON_KeinMieter(2);
						return;
					}
					
					else if(Input.GetKeyDown("2"))
					{
						BUTTON_KeinMieter(0);
						return;
					}
					
					else if(Input.GetKeyDown("3"))
					{
						BUTTON_KeinMieter(1);
						return;
					}
				}
			}
			
			//[F1] Personen
			if(Input.GetKeyDown(KeyCode.F1))
			{
				// This chain runs whether or not LeftAlt is held, which is how Alt+S reaches the
				// statistics branch further down. F1 opens menu 1 and then selects picking; F2
				// does the same steps in the opposite order for demolish.
				EnableBuildMenu(1);
				ButtonPick();
			}

			//[F2] Abreissen
			else if(Input.GetKeyDown(KeyCode.F2))
			{
				// F2 opens build menu 2, one of the two menus the close loop above skips.
				EnableBuildMenu(2);
				ButtonDemolish();
			}
			//[F3] Aufzug Menü
			else if(Input.GetKeyDown(KeyCode.F3))
			EnableBuildMenu((int)GEW.LIFT);
			
			//[F4] Treppe Menü
			else if(Input.GetKeyDown(KeyCode.F4))
			EnableBuildMenu((int)GEW.TREPPEN);
			
			//Strom Menü
			else if(Input.GetKeyDown(KeyCode.F5))
			EnableBuildMenu((int)GEW.STROM);
			
			//Unterhaltung Menü
			else if(Input.GetKeyDown(KeyCode.F6))
			EnableBuildMenu((int)GEW.UNTERHALTUNG);
			
			//Wasser Menü
			else if(Input.GetKeyDown(KeyCode.F7))
			EnableBuildMenu((int)GEW.WASSER);
			
			//Sicherheit Menü
			else if(Input.GetKeyDown(KeyCode.F8))
			EnableBuildMenu((int)GEW.SICHERHEIT);
			
			//Rohrpost Menü
			else if(Input.GetKeyDown(KeyCode.F9))
			EnableBuildMenu((int)GEW.ROHRPOST);

			//Büroräume Menü
			else if(Input.GetKeyDown(KeyCode.F10))
			EnableBuildMenu((int)GEW.BUERORAEUME);

			//Leasingbüro Menü
			else if(Input.GetKeyDown(KeyCode.F11))
			EnableBuildMenu((int)GEW.LEASINGFIRMA);
			
			//[F12]
			else if(Input.GetKeyDown(KeyCode.F12))
			EnableBuildMenu(11);
			
			//Schalter für Minimap
			else if(Input.GetKeyDown(KeyCode.M))
			{
				mapScript_.DrawMinimap();
				((Toggle)guiObjects[(int)GUI.INGAME_MENUE_OEFFENTLICH_MINIMAP].GetComponent(typeof(Toggle))).isOn = !((Toggle)guiObjects[(int)GUI.INGAME_MENUE_OEFFENTLICH_MINIMAP].GetComponent(typeof(Toggle))).isOn;
			}
			
			//Schalter für Nachtschicht Button
			else if(Input.GetKeyDown(KeyCode.N))
				((Toggle)guiObjects[(int)GUI.NACHTSCHICHT_TOGGLE].GetComponent(typeof(Toggle))).isOn = !((Toggle)guiObjects[(int)GUI.NACHTSCHICHT_TOGGLE].GetComponent(typeof(Toggle))).isOn;
				
			//[R] Zimmer
			else if(Input.GetKeyDown(KeyCode.R))
				BUTTON_Open_Rooms();
				
			//[L] Transport Menü
			else if(Input.GetKeyDown(KeyCode.L))
				BUTTON_Open_Transports();
				
			//[P] Personen
			else if(Input.GetKeyDown(KeyCode.P))
				BUTTON_Open_Personen();
			
			//[F] Skillmenü
			else if(Input.GetKeyDown(KeyCode.F))
				BUTTON_Open_Skills();
				
			//[Alt] + [S] Statistiken
			else if(Input.GetKey(KeyCode.LeftAlt) && Input.GetKeyDown(KeyCode.S))
				BUTTON_Open_Statistics();
				
			//[G] Grid ein-/ausschalten
			else if(Input.GetKeyDown(KeyCode.G))
				((Toggle)guiObjects[(int)GUI.TOGGLE_GRID].GetComponent(typeof(Toggle))).isOn = !((Toggle)guiObjects[(int)GUI.TOGGLE_GRID].GetComponent(typeof(Toggle))).isOn;
				
			//[T] Türen
			else if(Input.GetKeyDown(KeyCode.T))
				((Toggle)guiObjects[(int)GUI.INGAME_MENUE_OEFFENTLICH_TUEREN].GetComponent(typeof(Toggle))).isOn = !((Toggle)guiObjects[(int)GUI.INGAME_MENUE_OEFFENTLICH_TUEREN].GetComponent(typeof(Toggle))).isOn;
				
			//[C] Etagen einfärben ein- ausschalten
			else if(Input.GetKeyDown(KeyCode.C))
				((Toggle)guiObjects[(int)GUI.ETAGEN_F_FARBEN].GetComponent(typeof(Toggle))).isOn = !((Toggle)guiObjects[(int)GUI.ETAGEN_F_FARBEN].GetComponent(typeof(Toggle))).isOn;
			
			//Schalter für Typ Farben
			else if(Input.GetKeyDown(KeyCode.I))
			{
				((Toggle)guiObjects[(int)GUI.ETAGEN_OEFFENTLICH_TYP].GetComponent(typeof(Toggle))).isOn = !((Toggle)guiObjects[(int)GUI.ETAGEN_OEFFENTLICH_TYP].GetComponent(typeof(Toggle))).isOn;
				// After flipping the type-colour toggle, TOGGLE_TypColor is also called directly.
				TOGGLE_TypColor();
			}	
		}
	}

	// Speichern Nachricht anzeigen
	public virtual IEnumerator ShowSaveText()
	{
		// Turning the object off and waiting one frame before turning it on again makes Unity
		// treat it as newly enabled. OnEnable and enable-driven animation restart even if the text
		// was already showing. The other Show coroutines use the same pattern.
		guiObjects[(int)GUI.SAVE_TEXT].SetActive(false);
		yield return null;
		guiObjects[(int)GUI.SAVE_TEXT].SetActive(true);
	}
	
	// Bombe gefunden..
	public virtual IEnumerator ShowBombeGefundenText()
	{
		guiObjects[(int)GUI.BOMBE_GEFUNDEN].SetActive(false);
		yield return null;
		guiObjects[(int)GUI.BOMBE_GEFUNDEN].SetActive(true);
	}

	// Stromausfall Ende..
	public virtual IEnumerator ShowStromEndeText()
	{
		guiObjects[(int)GUI.STROM_ENDE].SetActive(false);
		yield return null;
		guiObjects[(int)GUI.STROM_ENDE].SetActive(true);
	}
	
	// Wasserausfall Ende..
	public virtual IEnumerator ShowWasserEndeText()
	{
		guiObjects[(int)GUI.WASSER_ENDE].SetActive(false);
		yield return null;
		guiObjects[(int)GUI.WASSER_ENDE].SetActive(true);
	}
	// Erdbeben Ende..
	public virtual IEnumerator ShowErdbebenEndeMessage()
	{
		((Text)(object)guiObjects[(int)GUI.ERDBEBEN_ENDE].GetComponent(typeof(Text))).text = tS_.text[(int)textScript.SYSTEM_WD_.DATE] + ": " + Random.Range(1, 7) + "." + Random.Range(0, 10);
		// The label set just above joins the DATE text with two random digits. Random.Range with
		// int arguments excludes the maximum, so the first digit is 1–6 and the second 0–9, giving
		// for example "…: 4.7".
		guiObjects[(int)GUI.ERDBEBEN_ENDE_POPUP].SetActive(false);
		yield return null;
		guiObjects[(int)GUI.ERDBEBEN_ENDE_POPUP].SetActive(true);
	}
	
	// Anzeige von fehlender Meldung, auf eine Seite bauen..
	public virtual IEnumerator ShowBuildErrorText(string c)
	{
		// The message string c is written only after the panel is active again, one frame after
		// the coroutine starts.
		guiObjects[(int)GUI.ERROR_BUILD].SetActive(false);
		yield return null;
		guiObjects[(int)GUI.ERROR_BUILD].SetActive(true);
		((Text)(object)guiObjects[(int)GUI.ERROR_BUILD_TEXT].GetComponent(typeof(Text))).text = c;
	}
	
	// Neuer Tag Nachricht anzeigen..
	public virtual IEnumerator ShowNewDayMessage()
	{
		// The weekday text comes from mS_.GetWochentag(false) and is filled in after reactivation.
		guiObjects[(int)GUI.NEWDAY_TEXT].SetActive(false);
		yield return null;
		guiObjects[(int)GUI.NEWDAY_TEXT].SetActive(true);
		((Text)(object)guiObjects[(int)GUI.NEWDAY_TAG_TEXT].GetComponent(typeof(Text))).text = mS_.GetWochentag(false);
	}
	
	//Wenn eine Person abgeschabbert wird, muss ich das in den Inbox Nachrichten zeigen
	public virtual IEnumerator ShowPersonNichtInTower()
	{
		guiObjects[(int)GUI.PERSON_NOT_IN_TOWER].SetActive(false);
		yield return null;
		guiObjects[(int)GUI.PERSON_NOT_IN_TOWER].SetActive(true);
	}
	
	//Wenn man einen Job gemacht hat, kommen Euros und Exp
	public virtual IEnumerator ShowAuftragMessage(string c, int xp, int m)
	{
		// The xp value is formatted with GetMoney, the same as the money amount.
		guiObjects[(int)GUI.PANEL_INFORMATION].SetActive(false);
		yield return null;
		guiObjects[(int)GUI.PANEL_INFORMATION].SetActive(true);
		((Text)(object)guiObjects[(int)GUI.PANEL_INFORMATION_TEXT].GetComponent(typeof(Text))).text = c;
		((Text)(object)guiObjects[(int)GUI.PANEL_INFORMATION_XP_TEXT].GetComponent(typeof(Text))).text = mS_.GetMoney(xp);
		((Text)(object)guiObjects[(int)GUI.PANEL_INFORMATION_MONEY_TEXT].GetComponent(typeof(Text))).text = mS_.GetMoney(m);
	}
	
	//Mieteinnahme Message
	public virtual IEnumerator ShowMieteMessage(int i)
	{
		// Besides showing the rent, this coroutine credits a skill bonus to mS_.money once it
		// resumes after its one-frame wait. Running it twice credits the bonus twice. Stopping it
		// before it resumes credits nothing.
		guiObjects[(int)GUI.MIETE_MESSAGE].SetActive(false);
		yield return null;
		guiObjects[(int)GUI.MIETE_MESSAGE].SetActive(true);

		((Text)(object)guiObjects[(int)GUI.MIETE_MESSAGE].transform.Find("Text_MieteMessage").GetComponent(typeof(Text))).text = "$" + mS_.GetMoney(i);
		// The bonus is the rent times SKILL_GetBonusMietePercent()/100. For example, rent 2000
		// with 5 percent gives n = 100.
		float n = i * (mS_.SKILL_GetBonusMietePercent()*0.01f);
		string s = tS_.text[(int)textScript.SYSTEM_WD_.SKILL_BONUS_MIETE];
		// The <NUM> placeholder in the localized text becomes the rounded percent, such as "5%".
		s = s.Replace ("<NUM>", Mathf.RoundToInt(mS_.SKILL_GetBonusMietePercent()) + "%");
		((Text)(object)guiObjects[(int)GUI.MIETE_MESSAGE].transform.Find("Text_MieteBonus").GetComponent(typeof(Text))).text = s + " $" + mS_.GetMoney((int)n);
		
		// Rounding the float bonus to the nearest int before adding keeps money an integer sum.
		mS_.money += Mathf.RoundToInt(n);
	}
	
	//Kundenumsatzmessage Message
	public virtual IEnumerator ShowKundenUmsatz(int i)
	{
		// Only the revenue amount is written here, with a leading "$".
		guiObjects[(int)GUI.KUNDENUMSATZ_MESSAGE].SetActive(false);
		yield return null;
		guiObjects[(int)GUI.KUNDENUMSATZ_MESSAGE].SetActive(true);
		//Bei dem GUI Kundenumsatz message wird der Zins nicht mehr angegeben sondern nur der Kundenumsatz
		((Text)(object)guiObjects[(int)GUI.KUNDENUMSATZ_MESSAGE].transform.Find("Text_KundenUmsatzMessage").GetComponent(typeof(Text))).text = "$" + mS_.GetMoney(i);
	}
	
	//Unterhaltungskostenmessage Message
	public virtual IEnumerator ShowUnterhaltungskostenMessage(int i)
	{
		// The cost amount is written into the child named Text_UntKostenMessage after
		// reactivation.
		guiObjects[(int)GUI.UNTERHALTUNGSKOSTEN_MESSAGE].SetActive(false);
		yield return null;
		guiObjects[(int)GUI.UNTERHALTUNGSKOSTEN_MESSAGE].SetActive(true);

		((Text)(object)guiObjects[(int)GUI.UNTERHALTUNGSKOSTEN_MESSAGE].transform.Find("Text_UntKostenMessage").GetComponent(typeof(Text))).text = "$" + mS_.GetMoney(i);
	}
	
	//Hotelmessage Message
	public virtual IEnumerator ShowHotelMessage(int i)
	{
		// The amount goes to the child named Text_Num once the panel is active again.
		guiObjects[(int)GUI.HOTEL_MESSAGE
		].SetActive(false);
		yield return null;
		guiObjects[(int)GUI.HOTEL_MESSAGE
		].SetActive(true);

		((Text)(object)guiObjects[(int)GUI.HOTEL_MESSAGE].transform.Find("Text_Num").GetComponent(typeof(Text))).text = "$" + mS_.GetMoney(i);
	}
	
	
	//Events Message
	public virtual IEnumerator ShowEventMessage(int i)
	{
		// The sound plays at once. The panel reset and text only take effect one frame later.
		PlaySound((int)SOUND.EVENT, false);
		guiObjects[(int)GUI.EVENT_MESSAGE].SetActive(false);
		yield return null;
		guiObjects[(int)GUI.EVENT_MESSAGE].SetActive(true);

		// Values 0–7 pick a title, tooltip and image, with case numbers equal to the EVENT values.
		// Any other value leaves the panel showing whatever it held before. The tooltip is set on
		// guiObjects index 263 (MESSAGE.EVENT_MESSAGE), a different object from the panel at index
		// 82.
		switch(i)
		{
			case 0: //Hochzeit
			((Text)(object)guiObjects[(int)GUI.EVENT_MESSAGE].transform.Find("Text_Event").GetComponent(typeof(Text))).text = tS_.text[(int)textScript.EVENT_WD_.HOCHZEIT];
			((tooltipScript)(object)guiObjects[(int)MESSAGE.EVENT_MESSAGE].GetComponent(typeof(tooltipScript))).c = tS_.text[(int)textScript.EVENT_WD_.HOCHZEIT] + "\n\n" + "►" + tS_.text[(int)textScript.SYSTEM_WD_.CLICK_EVENT];
			((Image)(object)guiObjects[(int)GUI.EVENT_MESSAGE_IMG].GetComponent(typeof(Image))).sprite = eventTextures[(int)EVENT.HOCHZEIT];
			break;
				
			case 1: //World Cup
			((Text)(object)guiObjects[(int)GUI.EVENT_MESSAGE].transform.Find("Text_Event").GetComponent(typeof(Text))).text = tS_.text[(int)textScript.EVENT_WD_.WORLD_CUP];
			((tooltipScript)(object)guiObjects[(int)MESSAGE.EVENT_MESSAGE].GetComponent(typeof(tooltipScript))).c = tS_.text[(int)textScript.EVENT_WD_.WORLD_CUP] + "\n\n" + "►" + tS_.text[(int)textScript.SYSTEM_WD_.CLICK_EVENT];
			((Image)(object)guiObjects[(int)GUI.EVENT_MESSAGE_IMG].GetComponent(typeof(Image))).sprite = eventTextures[(int)EVENT.WORLD_CUP];
			break;
			
			// Unlike the other cases, this title comes from the SYSTEM_WD_ texts rather than
			// EVENT_WD_.
			case 2: //Lohnsteuererklärung..
			((Text)(object)guiObjects[(int)GUI.EVENT_MESSAGE].transform.Find("Text_Event").GetComponent(typeof(Text))).text = tS_.text[(int)textScript.SYSTEM_WD_.LST_EVENT_TITLE];
			((tooltipScript)(object)guiObjects[(int)MESSAGE.EVENT_MESSAGE].GetComponent(typeof(tooltipScript))).c = tS_.text[(int)textScript.SYSTEM_WD_.LST_EVENT_TITLE] + "\n\n" + "►" + tS_.text[(int)textScript.SYSTEM_WD_.CLICK_EVENT];
			((Image)(object)guiObjects[(int)GUI.EVENT_MESSAGE_IMG].GetComponent(typeof(Image))).sprite = eventTextures[(int)EVENT.LOHNSTEUERERKLAERUNG];
			break;
			
			case 3: //Der Tower wird 30 Jahre
			((Text)(object)guiObjects[(int)GUI.EVENT_MESSAGE].transform.Find("Text_Event").GetComponent(typeof(Text))).text = tS_.text[(int)textScript.EVENT_WD_.TOWER30];
			((tooltipScript)(object)guiObjects[(int)MESSAGE.EVENT_MESSAGE].GetComponent(typeof(tooltipScript))).c = tS_.text[(int)textScript.EVENT_WD_.TOWER30] + "\n\n" + "►" + tS_.text[(int)textScript.SYSTEM_WD_.CLICK_EVENT];
			((Image)(object)guiObjects[(int)GUI.EVENT_MESSAGE_IMG].GetComponent(typeof(Image))).sprite = eventTextures[(int)EVENT.TOWER30];
			break;
			
			case 4: //Tower Fußball
			((Text)(object)guiObjects[(int)GUI.EVENT_MESSAGE].transform.Find("Text_Event").GetComponent(typeof(Text))).text = tS_.text[(int)textScript.EVENT_WD_.SPORT_TOWER];
			((tooltipScript)(object)guiObjects[(int)MESSAGE.EVENT_MESSAGE].GetComponent(typeof(tooltipScript))).c = tS_.text[(int)textScript.EVENT_WD_.SPORT_TOWER] + "\n\n" + "►" + tS_.text[(int)textScript.SYSTEM_WD_.CLICK_EVENT];
			((Image)(object)guiObjects[(int)GUI.EVENT_MESSAGE_IMG].GetComponent(typeof(Image))).sprite = eventTextures[(int)EVENT.SPORT_TOWER];
			break;
			
			case 5: //Die Feuerwehr braucht deine Hilfe
			((Text)(object)guiObjects[(int)GUI.EVENT_MESSAGE].transform.Find("Text_Event").GetComponent(typeof(Text))).text = tS_.text[(int)textScript.EVENT_WD_.FEUERWEHR];
			((tooltipScript)(object)guiObjects[(int)MESSAGE.EVENT_MESSAGE].GetComponent(typeof(tooltipScript))).c = tS_.text[(int)textScript.EVENT_WD_.FEUERWEHR] + "\n\n" + "►" + tS_.text[(int)textScript.SYSTEM_WD_.CLICK_EVENT];
			((Image)(object)guiObjects[(int)GUI.EVENT_MESSAGE_IMG].GetComponent(typeof(Image))).sprite = eventTextures[(int)EVENT.FEUERWEHR];
			break;
			
			case 6: //ASI
			((Text)(object)guiObjects[(int)GUI.EVENT_MESSAGE].transform.Find("Text_Event").GetComponent(typeof(Text))).text = tS_.text[(int)textScript.EVENT_WD_.ASI];
			((tooltipScript)(object)guiObjects[(int)MESSAGE.EVENT_MESSAGE].GetComponent(typeof(tooltipScript))).c = tS_.text[(int)textScript.EVENT_WD_.ASI] + "\n\n" + "►" + tS_.text[(int)textScript.SYSTEM_WD_.CLICK_EVENT];
			((Image)(object)guiObjects[(int)GUI.EVENT_MESSAGE_IMG].GetComponent(typeof(Image))).sprite = eventTextures[(int)EVENT.ASI];
			break;
			
			case 7: //TOWER News
			((Text)(object)guiObjects[(int)GUI.EVENT_MESSAGE].transform.Find("Text_Event").GetComponent(typeof(Text))).text = tS_.text[(int)textScript.EVENT_WD_.TOWER_NEWS];
			((tooltipScript)(object)guiObjects[(int)MESSAGE.EVENT_MESSAGE].GetComponent(typeof(tooltipScript))).c = tS_.text[(int)textScript.EVENT_WD_.TOWER_NEWS] + "\n\n" + "►" + tS_.text[(int)textScript.SYSTEM_WD_.CLICK_EVENT];
			((Image)(object)guiObjects[(int)GUI.EVENT_MESSAGE_IMG].GetComponent(typeof(Image))).sprite = eventTextures[(int)EVENT.TOWER_NEWS];
			break;
			
			default : break;
		}
	}
	
	/// <summary>
	/// Just shows the popup. Update_PauseDurchMenu then holds speed at 0 until it is closed.
	/// </summary>
	public virtual void ShowMessage_EigentumswohungNichtLeer()
	{
		guiObjects[(int)GUI.POPUP_CLOSE].SetActive(true);
	}
	
	/// <summary>
	/// Plays the click sound, hides the popup and clears mouseOverGUI. Escape reaches this same
	/// method through the popup chain.
	/// </summary>
	public virtual void BUTTON_Close_Message_EigentumswohungNichtLeer()
	{
		PlaySound((int)SOUND.CLICK, true);
		guiObjects[(int)GUI.POPUP_CLOSE].SetActive(false);
		mouseOverGUI = false;
	}
	
	//Messages - FLYING MONEY
	public virtual void CreateFlyingMoney(long amount, float x, float y, Color col, int mat)
	{
		// Does nothing when init_ or the prefab at guiIngameObjects[0] is missing, using Unity's
		// object truth test.
		if(!init_) return;
		if(!guiIngameObjects[0])return;
		// The grid row y is scaled by init_.yOffset to get a world height. For example, y 4 with
		// yOffset 3 places the effect at height 12.
		GameObject e = (GameObject) Instantiate(guiIngameObjects[0], new Vector3(x, y*init_.yOffset, 0), Quaternion.identity);
		// The amount is cast from long to int before Init. Values beyond int range wrap under C#'s
		// default unchecked conversion.
		flyingMoneyScript s = (flyingMoneyScript) e.GetComponent(typeof(flyingMoneyScript));
		if(s)
		{
			s.mS_ = mS_;
			s.Init((int)amount, col, mat);
		}
	}
	
	//Messages - FLYING COIN
	public virtual void CreateFlyingCoin(float x, float y)
	{
		// Same guards as CreateFlyingMoney, but using prefab slot 1.
		if(!init_) return;
		if(!guiIngameObjects[1])return;
		// The spawned coin is not configured further; only the money sound is played.
		GameObject e = (GameObject) Instantiate(guiIngameObjects[1], new Vector3(x, y*init_.yOffset, 0), Quaternion.identity);
		PlaySound((int)SOUND.MONEY, false);
	}
	
	
	//Housefunktionen
	public virtual bool IsLobbyEtage(int etage)
	{
		// Only floor 10 counts as a lobby floor. Every other value, including negatives, returns
		// false.
		switch(etage)
		{
			case 10 : return true;
		}
		
		return false;
	}
	
	public virtual bool IstUnterObjektEtwasGebaut()
	{
		// Checks every cell under the object's full width in the row below the cursor. For
		// example, mySize 3 at x 5 checks x 5, 6 and 7 at y-1. It returns false as soon as one is
		// LEER or BRUECKE, so true means all of them are built on.
		for(int i=0;i<selectedObjectScript_.mySize;i++)
		if(mapScript_.mapTyp[(int)(mousePos.x + i),(int)(mousePos.y-1)]==LEER || mapScript_.mapTyp[(int)(mousePos.x + i),(int)(mousePos.y-1)]==BRUECKE) return false;
		
		return true;
	}
	
	public virtual bool IstUeberObjektEtwasGebaut()
	{
		// Same width scan on the row above the cursor, except that the rejected types are LEER and
		// SAND.
		for(int i=0;i<selectedObjectScript_.mySize;i++)
		if(mapScript_.mapTyp[(int)(mousePos.x + i),(int)(mousePos.y+1)]==LEER || mapScript_.mapTyp[(int)(mousePos.x + i),(int)(mousePos.y+1)]==SAND) return false;
		
		return true;
	}
	
	public virtual bool TransportIstEtageTieferFrei()
	{
	// Rows at or below 1 never count as free below. For example, y 1 gives y-1 = 0 and returns
	// false before any map lookup.
	if(mousePos.y-1 <= 0) return false;
	
		// Checks the transport layer, not mapTyp. Every cell under the width must be LEER.
		for(int i=0;i<selectedObjectScript_.mySize;i++)
		if(mapScript_.mapTypTransport[(int)(mousePos.x + i),(int)(mousePos.y-1)]!=LEER) return false;
		
		return true;
	}
	
	public virtual bool TransportIstEtageHoeherFrei()
	{
		// Same all-cells-LEER rule on the transport layer one row up, with no bound check on y.
		for(int i=0;i<selectedObjectScript_.mySize;i++)
		if(mapScript_.mapTypTransport[(int)(mousePos.x + i),(int)(mousePos.y+1)]!=LEER) return false;
		
		return true;
	}
	

	public virtual bool IstEtageHoeherFrei()
	{
		// Unlike the other checks, a single LEER cell above is enough to return true.
		for(int i=0;i<selectedObjectScript_.mySize;i++)
		if(mapScript_.mapTyp[(int)(mousePos.x + i),(int)(mousePos.y+1)]==LEER) return true;
		
		return false;
	}
	
	//Bauvorgang starten
	public virtual void ButtonBuildTyp(int i)
	{
		// An index of -1 returns before the sound is played or any panel is closed.
		bool ja=true;
		if(i==-1)return;
		// The sound and the panel closes happen even when the item is locked. Only the steps
		// inside the unlock check depend on mS_.unlock[i].
		PlaySound((int)SOUND.BUILD, true);
		
		BUTTON_Close_RoomMiete();
		BUTTON_Close_RoomEigener();
		BUTTON_Close_RoomEigentumswohnung();
		BUTTON_Close_Lift();
		BUTTON_Close_Person();
		BUTTON_Close_Treppe();
		if(mS_.unlock[i]) //nur wenn Item freigeschaltet ist..
		{
		// A non-zero modus is what lets Update_PauseDurchMenu cancel building with Escape or
		// right-click.
		modus = 1;
		buildTyp  = i;
		if(ghost)
		Destroy(ghost);
		
		// Any previous ghost is destroyed first, so this method leaves at most one. The new copy
		// is placed far off-screen and kept inactive.
		ghost = (GameObject)Instantiate(mapScript_.objectPrefabs[buildTyp], new Vector3(9999, 9999, 9999), Quaternion.identity);
		ghost.SetActive(false);
		// Renaming it and setting the tag to Untagged keeps the ghost out of name and tag lookups
		// that would match the prefab.
		ghost.name= "Ghost";
		ghost.tag = "Untagged";
		
		//Objektscript holen
		selectedObjectScript_ = (objectScript)ghost.GetComponent(typeof(objectScript));
	
		//Mauszeiger Größe ändern
		int a;
		// The cursor takes the object's footprint. For example, mySize 2, myHeight 1 and yOffset 3
		// give a cursor scale of (2, 3).
		Vector3 scale = mouseCursor_.transform.localScale;
		scale.x = (float)selectedObjectScript_.mySize;
		scale.y = selectedObjectScript_.myHeight*init_.yOffset;
		mouseCursor_.transform.localScale = scale;
		
		//Zoom nur wenn das Objekt ein DistanceQuad hat
		if(settings_.autoZoom == ja)
		if(selectedObjectScript_.gameObject.transform.Find("DistanceQuad"))
		{
			// Build zoom is requested only when the camera's z is above -27. A camera already at
			// -27 or further back is left as it is.
			if(!(camera_.transform.position.z<=-27))
			cameraScript_.buildZoom = true;
		}
		
		//Alle anderen ausblenden und das Passende einschalten
		for(a = 0;a<objectPics.Length;a++)
		if(objectPics[a])
		if(i!=a)
		{
			// Every other thumbnail has its animation stopped and its scale reset to 1, so only
			// the selected one stays enlarged.
			Animation anim = (Animation)objectPics[a].GetComponent(typeof(Animation));
			if(anim)anim.Stop();
			objectPics[a].transform.localScale = new Vector3(1, 1, 1);
		}
		
		//Das passende etwas vergrößern..
		if(objectPics[i])
		((Animation)objectPics[i].GetComponent(typeof(Animation))).Play();
		
		//Vorschau Objekt einblenden..
		if(vorschauObject_)
		Destroy(vorschauObject_);
		
		//Spezielle Vorschaus
		if(selectedObjectScript_.vorschauPrefab)
		vorschauObject_ = (GameObject)Instantiate(selectedObjectScript_.vorschauPrefab, new Vector3(99999, 99999, 99999), Quaternion.identity);
		
		// The timer is set to a high value as the last step of starting a build.
		viewUpdateTimer = 99.9f;
		}
	}

	/// <summary>
	/// Names for indices into guiObjects. The values are sparse, so each one must match that
	/// object's position in the array.
	/// </summary>
	public enum GUI
	{
		TOGGLE_GRID = 1,
		INGAME_MENUE_OEFFENTLICH_TUEREN = 2,
		NACHTSCHICHT_TOGGLE = 11,
		ETAGEN_F_FARBEN = 12,
		INGAME_MENUE_ALL_LIFT_YES_NO = 28,
		TRANSPORT_OVERVIEW = 29,
		INGAME_MENUE_OEFFENTLICH_MINIMAP = 35,
		MIETE_MESSAGE = 43,
		UNTERHALTUNGSKOSTEN_MESSAGE = 44,
		SAVE_TEXT = 77,
		BOMBE_GEFUNDEN = 78,
		STROM_ENDE = 79,
		WASSER_ENDE = 80,
		KUNDENUMSATZ_MESSAGE = 81,
		EVENT_MESSAGE = 82,
		EVENT_MESSAGE_IMG = 83,
		SKILLS = 96,
		STATISTICS_BILANZ = 104,
		STATISTICS_BESUCHER = 106,
		STATISTICS_UNTERHALTUNGSKOSTEN = 110,
		STATISTICS_MIETE = 112,
		STATISTICS_ATTRAKTION = 114,
		STATISTICS_TAG = 123,
		STATISTICS_ALLES = 124,
		STATISTICS_ZUFRIEDENHEIT = 128,
		GRUNDSTUECK_KAUFEN = 171,
		PANEL_INFORMATION = 193,
		PANEL_INFORMATION_TEXT = 194,
		PANEL_INFORMATION_XP_TEXT = 195,
		ETAGEN_OEFFENTLICH_TYP = 208,
		STATISTICS_AUFTEILUNG = 212,
		PERSONEN = 225,
		MIETER_KUENDIGEN = 257,
		ERDBEBEN_ENDE_POPUP = 280,
		ERDBEBEN_ENDE = 281,
		POPUP_CLOSE = 282,
		ETAGENKAUFEN = 283,
		NEWDAY_TEXT = 285,
		NEWDAY_TAG_TEXT = 286,
		ERROR_BUILD = 288,
		ERROR_BUILD_TEXT = 289,
		PERSON_NOT_IN_TOWER = 290,
		HOTEL_MESSAGE = 299,
		ZIMMER_OVERVIEW = 315,
		PANEL_INFORMATION_MONEY_TEXT = 354,
		INGAME_MENUE_ALL_ROOMS_YES_NO = 358,
		INGAME_MENUE_WIRKLICH_LIFT_ABREISSEN = 359,
		LIFT_UPDATE = 478
	}

	/// <summary>
	/// Index into guiObjects of the object whose tooltipScript receives event tooltips.
	/// </summary>
	public enum MESSAGE
	{
		EVENT_MESSAGE = 263
	}

	/// <summary>
	/// Sound indices passed to PlaySound.
	/// </summary>
	public enum SOUND
	{
		BUILD = 0,
		MONEY = 4,
		CLICK = 11,
		EVENT = 14
	}

	/// <summary>
	/// Indices into eventTextures. They match the case numbers in ShowEventMessage.
	/// </summary>
	public enum EVENT
	{
		HOCHZEIT = 0,
		WORLD_CUP = 1,
		LOHNSTEUERERKLAERUNG = 2,
		TOWER30 = 3,
		SPORT_TOWER = 4,
		FEUERWEHR = 5,
		ASI = 6,
		TOWER_NEWS = 7
	}

	/// <summary>
	/// Build-menu indices passed to EnableBuildMenu by F3–F11. LEASINGFIRMA is 0 and is bound to
	/// F11.
	/// </summary>
	public enum GEW
	{
		LEASINGFIRMA = 0,
		LIFT = 3,
		TREPPEN = 4,
		STROM = 5,
		UNTERHALTUNG = 6,
		WASSER = 7,
		SICHERHEIT = 8,
		ROHRPOST = 9,
		BUERORAEUME = 10
	}
}
