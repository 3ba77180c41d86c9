/*
 * Refreshes the lift and stair info panels and copies the values the player enters in input fields
 * and dropdowns onto the selected lift, stair, room or person. Update_Panel_Lift and
 * Update_Panel_Treppe return at once unless their panel GameObject is active and a selection is
 * stored; a right-button release that does not count as a camera scroll closes the panel instead.
 * The INPUTFIELD_ and DROPDOWN_ handlers read one widget from guiObjects and write into the object
 * held in the matching selected_ field, doing nothing while that field is empty. Lift handlers
 * pick which of four time ranges to change from liftMenu_TAB. InitRoomEigenerMenu loads a room's
 * current values into its panel widgets, using the same index mappings that the room dropdown
 * handlers later reverse.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class menuScript : MonoBehaviour
{
	public virtual void Update_Panel_Lift()
	{
		if (!(guiObjects[45].activeSelf))
		{
			return;
		}
		
		if (!selected_Update_Panel_Lift)
		{
			return;
		}
		
		// A right-button release closes the panel only when cameraScript_.scrollTime is below
		// settings_.mouseSelectTime, so releasing the button after a longer scroll leaves the
		// panel open.
		if (Input.GetMouseButtonUp(1) && !(cameraScript_.scrollTime >= settings_.mouseSelectTime))
		{
			this.BUTTON_Close_Lift();
			this.BUTTON_Settings_All_Lift_No();
			
			return;
		}
		
		objectScript thisObjectScript_ = selected_Update_Panel_Lift;
		
		GameObject panel_ = guiObjects[45];
		
		Transform window_ = panel_.transform.Find("Window");
		
		((Text) window_.transform.Find("Titel").GetComponent(typeof(Text))).text = ("••• " + mS_.RoomName(thisObjectScript_.typ, true));
		
		// The lift is marked with colors[3] only while toggle 50 is off.
		if (!((Toggle) guiObjects[50].GetComponent(typeof(Toggle))).isOn)
		{
			MarkiereLift(thisObjectScript_.GetX(), thisObjectScript_.GetY(), colors[3]);
		}
		
		// Maps the lift's typ to a start index into unlockIndex_: 6→0, 113→1, 35→2, 114→3, 34→4;
		// any other typ keeps -1 and leaves button 479 disabled.
		int kT_ = thisObjectScript_.typ;
		
		int stufe_ = -1;
		
		if (kT_ == 6)
		{
			stufe_ = 0;
		}
		else if (kT_ == 113)
		{
			stufe_ = 1;
		}
		else if (kT_ == 35)
		{
			stufe_ = 2;
		}
		else if (kT_ == 114)
		{
			stufe_ = 3;
		}
		else if (kT_ == 34)
		{
			stufe_ = 4;
		}
		
		int[] unlockIndex_ = new int[] { 113, 115, 114, 116, 117 };
		
		bool interactable_ = false;
		
		// Button 479 is enabled if any unlock from the start index to the end of the list is set.
		// Example: typ 35 gives index 2, so unlock[114], unlock[116] and unlock[117] are checked,
		// and one true entry is enough.
		if (stufe_ >= 0)
		{
			for (int loop_ = stufe_; loop_ < unlockIndex_.Length; loop_++)
			{
				if (mS_.unlock[unlockIndex_[loop_]] == true)
				{
					interactable_ = true;
					break;
				}
			}
		}
		
		((Button) guiObjects[479].GetComponent(typeof(Button))).interactable = interactable_;
		
		if (thisObjectScript_.myLift)
		{
			// Speed is shown as a fraction of 6. Example: speed 3 gives 0.5, which falls in the
			// yellow band.
			float fillAmount_ = ((liftScript) thisObjectScript_.myLift.GetComponent(typeof(liftScript))).speed / 6.0f;
			
			((Image) guiObjects[292].GetComponent(typeof(Image))).fillAmount = fillAmount_;
			
			// The three tests cover the bands with no overlap: up to 0.39 is red, above 0.39 up to
			// 0.66 is yellow, above 0.66 is green.
			if (!(fillAmount_ > 0.39f))
			{
				((Image) guiObjects[292].GetComponent(typeof(Image))).color = Color.red;
			}
			
			if (!(fillAmount_ <= 0.39f) && !(fillAmount_ > 0.66f))
			{
				((Image) guiObjects[292].GetComponent(typeof(Image))).color = Color.yellow;
			}
			
			if (!(fillAmount_ <= 0.66f))
			{
				((Image) guiObjects[292].GetComponent(typeof(Image))).color = Color.green;
			}
		}
		
		if (thisObjectScript_.myLift)
		{
			((Text) guiObjects[293].GetComponent(typeof(Text))).text = ((liftScript) thisObjectScript_.myLift.GetComponent(typeof(liftScript))).GetMaxPersonen().ToString();
		}
		
		// Upkeep is the per-floor cost times the number of floors served, counting both ends.
		// Example: floors 2 to 5 give 4 floors, so a cost of 100 shows $400.
		int stockwerkAnzahl_ = ((thisObjectScript_.ErmittleLiftMaxEtage() - thisObjectScript_.ErmittleLiftMinEtage()) + 1);
		
		((Text) guiObjects[105].GetComponent(typeof(Text))).text = ("$" + mS_.GetMoney((long) (stockwerkAnzahl_ * thisObjectScript_.CalcUnterhaltungskosten())));
		
		// The passenger line is written only when the first car exists, but its totals add today's
		// and yesterday's counts from every car present: myLift, myLift2, myLift3 and myLiftBig2.
		if (thisObjectScript_.myLift)
		{
			int personenLift_ = 0;
			
			int personenLiftGestern_ = 0;
			
			if (thisObjectScript_.myLift)
			{
				personenLift_ = (personenLift_ + ((liftScript) thisObjectScript_.myLift.GetComponent(typeof(liftScript))).personenHeute);
				
				personenLiftGestern_ = (personenLiftGestern_ + ((liftScript) thisObjectScript_.myLift.GetComponent(typeof(liftScript))).personenGestern);
			}
			
			if (thisObjectScript_.myLift2)
			{
				personenLift_ = (personenLift_ + ((liftScript) thisObjectScript_.myLift2.GetComponent(typeof(liftScript))).personenHeute);
				
				personenLiftGestern_ = (personenLiftGestern_ + ((liftScript) thisObjectScript_.myLift2.GetComponent(typeof(liftScript))).personenGestern);
			}
			
			if (thisObjectScript_.myLift3)
			{
				personenLift_ = (personenLift_ + ((liftScript) thisObjectScript_.myLift3.GetComponent(typeof(liftScript))).personenHeute);
				
				personenLiftGestern_ = (personenLiftGestern_ + ((liftScript) thisObjectScript_.myLift3.GetComponent(typeof(liftScript))).personenGestern);
			}
			
			if (thisObjectScript_.myLiftBig2)
			{
				personenLift_ = (personenLift_ + ((liftScript) thisObjectScript_.myLiftBig2.GetComponent(typeof(liftScript))).personenHeute);
				
				personenLiftGestern_ = (personenLiftGestern_ + ((liftScript) thisObjectScript_.myLiftBig2.GetComponent(typeof(liftScript))).personenGestern);
			}
			
			// Text 368 holds the placeholders <NUM1> for today's total and <NUM2> for yesterday's.
			string nP_ = tS_.text[368];
			
			nP_ = nP_.Replace("<NUM1>", personenLift_.ToString());
			
			nP_ = nP_.Replace("<NUM2>", personenLiftGestern_.ToString());
			
			((Text) guiObjects[294].GetComponent(typeof(Text))).text = nP_;
			
			RenderGuiCharacter(0);
		}
		
		mapScript_.UpdateMapLiftClose();
	}
	
	public virtual void Update_Panel_Treppe()
	{
		if (!(guiObjects[295].activeSelf))
		{
			return;
		}
		
		if (!selected_Update_Panel_Treppe)
		{
			return;
		}
		
		// Same right-click rule as the lift panel. Only the stair panel is closed here.
		if (Input.GetMouseButtonUp(1) && !(cameraScript_.scrollTime >= settings_.mouseSelectTime))
		{
			this.BUTTON_Close_Treppe();
			
			return;
		}
		
		objectScript thisObjectScript_ = selected_Update_Panel_Treppe;
		
		GameObject panel_ = guiObjects[295];
		
		Transform window_ = panel_.transform.Find("Window");
		
		((Text) window_.transform.Find("Titel").GetComponent(typeof(Text))).text = ("••• " + mS_.RoomName(thisObjectScript_.typ, true));
		
		// The stair is highlighted again on every refresh while the panel is open.
		thisObjectScript_.Select(colors[3]);
		
		// The evacuation flag is copied from toggle 461 on every refresh, so the object always
		// follows the toggle's current state.
		thisObjectScript_.evacTreppe = ((Toggle) guiObjects[461].GetComponent(typeof(Toggle))).isOn;
		
		float gesundheit_ = 0;
		
		int kT_ = thisObjectScript_.typ;
		
		// Each stair typ is paired with a fixed bar value and colour: 5 and 118 give a full red
		// bar, 70 and 119 give 0.7 yellow, 36 and 120 give 0.5 green. Any other typ sets the bar
		// to 0 and leaves its colour unchanged.
		if (kT_ == 5 || kT_ == 118)
		{
			gesundheit_ = 1.0f;
			
			((Image) guiObjects[298].GetComponent(typeof(Image))).color = Color.red;
		}
		else if (kT_ == 70 || kT_ == 119)
		{
			gesundheit_ = 0.7f;
			
			((Image) guiObjects[298].GetComponent(typeof(Image))).color = Color.yellow;
		}
		else if (kT_ == 36 || kT_ == 120)
		{
			gesundheit_ = 0.5f;
			
			((Image) guiObjects[298].GetComponent(typeof(Image))).color = Color.green;
		}
		
		((Image) guiObjects[298].GetComponent(typeof(Image))).fillAmount = gesundheit_;
		
		((Text) guiObjects[296].GetComponent(typeof(Text))).text = ("$" + mS_.GetMoney((long) thisObjectScript_.CalcUnterhaltungskosten()));
		
		// Text 372 holds the same <NUM1>/<NUM2> placeholders as the lift text, filled from the
		// stair's own counts.
		string nP_ = tS_.text[372];
		
		nP_ = nP_.Replace("<NUM1>", thisObjectScript_.personenHeute.ToString());
		
		nP_ = nP_.Replace("<NUM2>", thisObjectScript_.personenGestern.ToString());
		
		((Text) guiObjects[297].GetComponent(typeof(Text))).text = nP_;
		
		RenderGuiCharacter(0);
	}
	
	public virtual void INPUTFIELD_Liftname()
	{
		if (!selected_Update_Panel_Lift)
		{
			return;
		}
		
		// The name is stored only on the car that GetMyLift(0) returns. If that car is missing,
		// nothing is stored.
		GameObject obj_ = selected_Update_Panel_Lift.GetMyLift(0);
		
		liftScript liftScript_ = (null);
		
		if (obj_)
		{
			liftScript_ = ((liftScript) obj_.GetComponent(typeof(liftScript)));
		}
		
		if (liftScript_)
		{
			liftScript_.myName = ((InputField) guiObjects[49].GetComponent(typeof(InputField))).text;
		}
	}
	
	public virtual void INPUTFIELD_TreppenName()
	{
		if (!selected_Update_Panel_Treppe)
		{
			return;
		}
		
		selected_Update_Panel_Treppe.myName = ((InputField) guiObjects[441].GetComponent(typeof(InputField))).text;
	}
	
	public virtual void INPUTFIELD_PersonName()
	{
		if (!selectedPerson_)
		{
			return;
		}
		
		selectedPerson_.myName = ((InputField) guiObjects[238].GetComponent(typeof(InputField))).text;
	}
	
	public virtual void INPUTFIELD_RoomMieteName()
	{
		if (!selected_Update_Panel_RoomMiete)
		{
			return;
		}
		
		selected_Update_Panel_RoomMiete.myName = ((InputField) guiObjects[68].GetComponent(typeof(InputField))).text;
	}
	
	public virtual void INPUTFIELD_RoomMieteEigener()
	{
		if (!selected_Update_Panel_RoomEigener)
		{
			return;
		}
		
		selected_Update_Panel_RoomEigener.myName = ((InputField) guiObjects[73].GetComponent(typeof(InputField))).text;
	}
	
	public virtual void DROPDOWN_Warteetage()
	{
		if (!selected_Update_Panel_Lift)
		{
			return;
		}
		
		// The wait floor for the current tab is cleared first, so option 0 leaves that tab with no
		// wait floor.
		selected_Update_Panel_Lift.ClearWarteEtage(liftMenu_TAB);
		
		int liftX_ = selected_Update_Panel_Lift.GetX();
		
		int dd_ = ((Dropdown) guiObjects[363].GetComponent(typeof(Dropdown))).value;
		
		if (dd_ <= 0)
		{
			return;
		}
		
		int kRM_ = liftMenu_TAB;
		
		if (kRM_ == 0)
		{
			// Option 1 is the lift's lowest floor. Example: lowest floor 3 and option 2 set floor
			// 4 in the map array at [liftX_, floor].
			mapScript_.mapLiftWarteetage_0bis6[liftX_, (selected_Update_Panel_Lift.ErmittleLiftMinEtage() + dd_) - 1] = true;
		}
		else if (kRM_ == 1)
		{
			mapScript_.mapLiftWarteetage_6bis12[liftX_, (selected_Update_Panel_Lift.ErmittleLiftMinEtage() + dd_) - 1] = true;
		}
		else if (kRM_ == 2)
		{
			mapScript_.mapLiftWarteetage_12bis18[liftX_, (selected_Update_Panel_Lift.ErmittleLiftMinEtage() + dd_) - 1] = true;
		}
		else if (kRM_ == 3)
		{
			mapScript_.mapLiftWarteetage_18bis24[liftX_, (selected_Update_Panel_Lift.ErmittleLiftMinEtage() + dd_) - 1] = true;
		}
	}
	
	public virtual void DROPDOWN_Warteetage_12bis24()
	{
	}
	
	public virtual void DROPDOWN_Wartezeit()
	{
		if (!selected_Update_Panel_Lift)
		{
			return;
		}
		
		// The new value is written to each of the four cars that GetMyLift returns and that exist,
		// so all cars of one lift share the setting.
		for (int loop_ = 0; loop_ < 4; loop_++)
		{
			GameObject obj_ = selected_Update_Panel_Lift.GetMyLift(loop_);
			
			if (obj_)
			{
				liftScript liftScript_ = ((liftScript) obj_.GetComponent(typeof(liftScript)));
				
				int kRM_ = liftMenu_TAB;
				
				if (kRM_ == 0)
				{
					// Option index 0 is stored as 1, so the stored wait value is always one more
					// than the dropdown index.
					liftScript_.wait_0bis6 = (((Dropdown) guiObjects[48].GetComponent(typeof(Dropdown))).value + 1);
				}
				else if (kRM_ == 1)
				{
					liftScript_.wait_6bis12 = (((Dropdown) guiObjects[48].GetComponent(typeof(Dropdown))).value + 1);
				}
				else if (kRM_ == 2)
				{
					liftScript_.wait_12bis18 = (((Dropdown) guiObjects[48].GetComponent(typeof(Dropdown))).value + 1);
				}
				else if (kRM_ == 3)
				{
					liftScript_.wait_18bis24 = (((Dropdown) guiObjects[48].GetComponent(typeof(Dropdown))).value + 1);
				}
			}
		}
	}
	
	public virtual void DROPDOWN_Lift_Verhalten()
	{
		if (!selected_Update_Panel_Lift)
		{
			return;
		}
		
		for (int loop_ = 0; loop_ < 4; loop_++)
		{
			GameObject obj_ = selected_Update_Panel_Lift.GetMyLift(loop_);
			
			if (obj_)
			{
				liftScript liftScript_ = ((liftScript) obj_.GetComponent(typeof(liftScript)));
				
				int kRM_ = liftMenu_TAB;
				
				if (kRM_ == 0)
				{
					// Unlike the wait time, the behaviour is stored as the raw dropdown index.
					liftScript_.verhalten_0bis6 = ((Dropdown) guiObjects[364].GetComponent(typeof(Dropdown))).value;
				}
				else if (kRM_ == 1)
				{
					liftScript_.verhalten_6bis12 = ((Dropdown) guiObjects[364].GetComponent(typeof(Dropdown))).value;
				}
				else if (kRM_ == 2)
				{
					liftScript_.verhalten_12bis18 = ((Dropdown) guiObjects[364].GetComponent(typeof(Dropdown))).value;
				}
				else if (kRM_ == 3)
				{
					liftScript_.verhalten_18bis24 = ((Dropdown) guiObjects[364].GetComponent(typeof(Dropdown))).value;
				}
			}
		}
	}
	
	public virtual void DROPDOWN_SetVerkaufspreis()
	{
		if (!selected_Update_Panel_RoomEigentumswohnung)
		{
			return;
		}
		
		objectScript thisObjectScript_ = selected_Update_Panel_RoomEigentumswohnung;
		
		int preisStandard_ = thisObjectScript_.standardVerkaufspreis;
		
		int dd_ = ((Dropdown) guiObjects[270].GetComponent(typeof(Dropdown))).value;
		
		// Option 0 sets 75% of the standard price, option 1 the standard price, and option 2 125%.
		// The cast truncates, so a standard of 1001 gives 750 and 1251. Any other index leaves the
		// price unchanged.
		if (dd_ == 0)
		{
			thisObjectScript_.verkauf = (int) Mathf.Abs(preisStandard_ * 0.75f);
		}
		else if (dd_ == 1)
		{
			thisObjectScript_.verkauf = Mathf.Abs(preisStandard_);
		}
		else if (dd_ == 2)
		{
			thisObjectScript_.verkauf = (int) Mathf.Abs(preisStandard_ * 1.25f);
		}
	}
	
	public virtual void DROPDOWN_SetRenovierungsPrioritaetMiete()
	{
		if (!selected_Update_Panel_RoomMiete)
		{
			return;
		}
		
		objectScript thisObjectScript_ = selected_Update_Panel_RoomMiete;
		
		// The dropdown index is stored directly. InitRoomEigenerMenu shows this same index when a
		// panel is opened.
		thisObjectScript_.renovierungsPrioritaet = ((Dropdown) guiObjects[356].GetComponent(typeof(Dropdown))).value;
	}
	
	public virtual void DROPDOWN_SetRenovierungsPrioritaetEigener()
	{
		if (!selected_Update_Panel_RoomEigener)
		{
			return;
		}
		
		objectScript thisObjectScript_ = selected_Update_Panel_RoomEigener;
		
		thisObjectScript_.renovierungsPrioritaet = ((Dropdown) guiObjects[357].GetComponent(typeof(Dropdown))).value;
	}
	
	public virtual void DROPDOWN_SetMiete()
	{
		if (!selected_Update_Panel_RoomMiete)
		{
			return;
		}
		
		objectScript thisObjectScript_ = selected_Update_Panel_RoomMiete;
		
		int preisStandard_ = thisObjectScript_.standardMiete;
		
		int dd_ = ((Dropdown) guiObjects[63].GetComponent(typeof(Dropdown))).value;
		
		if (dd_ == 0)
		{
			// Same 75/100/125 percent steps as the sale price, applied to the standard rent.
			thisObjectScript_.miete = (int) Mathf.Abs(preisStandard_ * 0.75f);
		}
		else if (dd_ == 1)
		{
			thisObjectScript_.miete = Mathf.Abs(preisStandard_);
		}
		else if (dd_ == 2)
		{
			thisObjectScript_.miete = (int) Mathf.Abs(preisStandard_ * 1.25f);
		}
	}
	
	public virtual void DROPDOWN_Arbeitszeit_Start()
	{
		if (!selected_Update_Panel_RoomEigener)
		{
			return;
		}
		
		objectScript thisObjectScript_ = selected_Update_Panel_RoomEigener;
		
		// Start-time options begin at 1:00, so index 0 is stored as hour 1. InitRoomEigenerMenu
		// reverses this with betretenMin - 1.
		thisObjectScript_.betretenMin = (((Dropdown) guiObjects[365].GetComponent(typeof(Dropdown))).value + 1);
	}
	
	public virtual void DROPDOWN_Arbeitszeit_End()
	{
		if (!selected_Update_Panel_RoomEigener)
		{
			return;
		}
		
		objectScript thisObjectScript_ = selected_Update_Panel_RoomEigener;
		
		// End-time options begin at 12:00, so index 0 is stored as hour 12. InitRoomEigenerMenu
		// reverses this with betretenMax - 12.
		thisObjectScript_.betretenMax = (((Dropdown) guiObjects[366].GetComponent(typeof(Dropdown))).value + 12);
	}
	
	public virtual void DROPDOWN_SetPreis()
	{
		if (!selected_Update_Panel_RoomEigener)
		{
			return;
		}
		
		objectScript thisObjectScript_ = selected_Update_Panel_RoomEigener;
		
		int preisStandard_ = thisObjectScript_.standardPreis;
		
		int dd_ = ((Dropdown) guiObjects[75].GetComponent(typeof(Dropdown))).value;
		
		if (dd_ == 0)
		{
			// Same 75/100/125 percent steps as DROPDOWN_SetVerkaufspreis, applied to standardPreis
			// and written to zahlung.
			thisObjectScript_.zahlung = (int) Mathf.Abs(preisStandard_ * 0.75f);
		}
		else if (dd_ == 1)
		{
			thisObjectScript_.zahlung = Mathf.Abs(preisStandard_);
		}
		else if (dd_ == 2)
		{
			thisObjectScript_.zahlung = (int) Mathf.Abs(preisStandard_ * 1.25f);
		}
	}
	
	public virtual void InitRoomEigenerMenu(objectScript oS_)
	{
		// A room with a payment above zero gets the three price presets. Otherwise it gets a
		// single "---" entry and the tooltip is hidden.
		if (oS_.zahlung > 0)
		{
			int preisStandard_ = ((int) oS_.standardPreis);
			
			((Dropdown) guiObjects[75].GetComponent(typeof(Dropdown))).options.Clear();
			
			// The payment bonus is turned into a percentage, rounded through mS_.Round with 1, and
			// added to each label only when it is above zero. Tooltip 27 is shown only in that
			// case and gets its text from GetZahlungsString.
			float zahlungsBonus_ = (oS_.GetZahlungsBonus() * 100.0f);
			
			zahlungsBonus_ = mS_.Round(zahlungsBonus_, 1);
			
			if (!(zahlungsBonus_ > 0))
			{
				((Dropdown) guiObjects[75].GetComponent(typeof(Dropdown))).options.Add(new Dropdown.OptionData("★★★ $" + mS_.GetMoney((long) (preisStandard_ * 0.75f))));
				
				((Dropdown) guiObjects[75].GetComponent(typeof(Dropdown))).options.Add(new Dropdown.OptionData("★★☆ $" + mS_.GetMoney(preisStandard_)));
				
				((Dropdown) guiObjects[75].GetComponent(typeof(Dropdown))).options.Add(new Dropdown.OptionData("★☆☆ $" + mS_.GetMoney((long) (preisStandard_ * 1.25f))));
				
				guiObjects[27].SetActive(false);
			}
			else
			{
				((Dropdown) guiObjects[75].GetComponent(typeof(Dropdown))).options.Add(new Dropdown.OptionData(("★★★ $" + mS_.GetMoney((long) (preisStandard_ * 0.75f)) + "+" + zahlungsBonus_.ToString()) + "%"));
				
				((Dropdown) guiObjects[75].GetComponent(typeof(Dropdown))).options.Add(new Dropdown.OptionData(("★★☆ $" + mS_.GetMoney(preisStandard_) + "+" + zahlungsBonus_.ToString()) + "%"));
				
				((Dropdown) guiObjects[75].GetComponent(typeof(Dropdown))).options.Add(new Dropdown.OptionData(("★☆☆ $" + mS_.GetMoney((long) (preisStandard_ * 1.25f)) + "+" + zahlungsBonus_.ToString()) + "%"));
				
				guiObjects[27].SetActive(true);
				
				((tooltipScript) guiObjects[27].GetComponent(typeof(tooltipScript))).c = oS_.GetZahlungsString();
			}
			
			((Dropdown) guiObjects[75].GetComponent(typeof(Dropdown))).value = -1;
			
			// The shown index depends only on how the payment compares with the standard price,
			// not on whether it matches an exact preset. Example: standard 1000 with a payment of
			// 900 still selects index 0, the 75% preset.
			if (oS_.zahlung < preisStandard_)
			{
				((Dropdown) guiObjects[75].GetComponent(typeof(Dropdown))).value = 0;
			}
			
			if (oS_.zahlung == preisStandard_)
			{
				((Dropdown) guiObjects[75].GetComponent(typeof(Dropdown))).value = 1;
			}
			
			if (oS_.zahlung > preisStandard_)
			{
				((Dropdown) guiObjects[75].GetComponent(typeof(Dropdown))).value = 2;
			}
		}
		else
		{
			guiObjects[27].SetActive(false);
			
			((Dropdown) guiObjects[75].GetComponent(typeof(Dropdown))).options.Clear();
			
			((Dropdown) guiObjects[75].GetComponent(typeof(Dropdown))).options.Add(new Dropdown.OptionData("---"));
			
			((Dropdown) guiObjects[75].GetComponent(typeof(Dropdown))).value = -1;
			
			((Dropdown) guiObjects[75].GetComponent(typeof(Dropdown))).value = 0;
		}
		
		// When working hours can be set, the start list covers 1:00 to 11:00 and the end list
		// covers 12:00 to 23:00. The object's default hour is shown in bold maroon rich text.
		if (oS_.canSetArbeitszeit == true)
		{
			((Dropdown) guiObjects[365].GetComponent(typeof(Dropdown))).interactable = true;
			
			((Dropdown) guiObjects[366].GetComponent(typeof(Dropdown))).interactable = true;
			
			((Dropdown) guiObjects[365].GetComponent(typeof(Dropdown))).options.Clear();
			
			((Dropdown) guiObjects[366].GetComponent(typeof(Dropdown))).options.Clear();
			
			// Index loop_ - 1 in this list is hour loop_, which matches the +1 in
			// DROPDOWN_Arbeitszeit_Start.
			for (int loop_ = 1; loop_ < 12; loop_ = loop_ + 1)
			{
				string uhrzeit_ = (loop_.ToString() + ":00");
				
				if (oS_.betretenMinStandard == loop_)
				{
					uhrzeit_ = ("<color=maroon><b>" + uhrzeit_ + "</b></color>");
				}
				
				((Dropdown) guiObjects[365].GetComponent(typeof(Dropdown))).options.Add(new Dropdown.OptionData(uhrzeit_));
			}
			
			// Index loop_0 - 12 in this list is hour loop_0, which matches the +12 in
			// DROPDOWN_Arbeitszeit_End.
			for (int loop_0 = 12; loop_0 < 24; loop_0 = loop_0 + 1)
			{
				string uhrzeit_0 = (loop_0.ToString() + ":00");
				
				if (oS_.betretenMaxStandard == loop_0)
				{
					uhrzeit_0 = ("<color=maroon><b>" + uhrzeit_0 + "</b></color>");
				}
				
				((Dropdown) guiObjects[366].GetComponent(typeof(Dropdown))).options.Add(new Dropdown.OptionData(uhrzeit_0));
			}
			
			((Dropdown) guiObjects[365].GetComponent(typeof(Dropdown))).value = -1;
			
			((Dropdown) guiObjects[366].GetComponent(typeof(Dropdown))).value = -1;
			
			((Dropdown) guiObjects[365].GetComponent(typeof(Dropdown))).value = Mathf.RoundToInt(oS_.betretenMin - 1);
			
			((Dropdown) guiObjects[366].GetComponent(typeof(Dropdown))).value = Mathf.RoundToInt(oS_.betretenMax - 12);
		}
		else
		{
			((Dropdown) guiObjects[365].GetComponent(typeof(Dropdown))).options.Clear();
			
			((Dropdown) guiObjects[365].GetComponent(typeof(Dropdown))).options.Add(new Dropdown.OptionData("---"));
			
			((Dropdown) guiObjects[365].GetComponent(typeof(Dropdown))).value = -1;
			
			((Dropdown) guiObjects[365].GetComponent(typeof(Dropdown))).value = 0;
			
			((Dropdown) guiObjects[365].GetComponent(typeof(Dropdown))).interactable = false;
			
			((Dropdown) guiObjects[366].GetComponent(typeof(Dropdown))).options.Clear();
			
			((Dropdown) guiObjects[366].GetComponent(typeof(Dropdown))).options.Add(new Dropdown.OptionData("---"));
			
			((Dropdown) guiObjects[366].GetComponent(typeof(Dropdown))).value = -1;
			
			((Dropdown) guiObjects[366].GetComponent(typeof(Dropdown))).value = 0;
			
			((Dropdown) guiObjects[366].GetComponent(typeof(Dropdown))).interactable = false;
		}
		
		((Dropdown) guiObjects[357].GetComponent(typeof(Dropdown))).options.Clear();
		
		((Dropdown) guiObjects[357].GetComponent(typeof(Dropdown))).options.Add(new Dropdown.OptionData(tS_.text[447]));
		
		((Dropdown) guiObjects[357].GetComponent(typeof(Dropdown))).options.Add(new Dropdown.OptionData(tS_.text[448]));
		
		((Dropdown) guiObjects[357].GetComponent(typeof(Dropdown))).options.Add(new Dropdown.OptionData(tS_.text[449]));
		
		((Dropdown) guiObjects[357].GetComponent(typeof(Dropdown))).value = -1;
		
		((Dropdown) guiObjects[357].GetComponent(typeof(Dropdown))).value = oS_.renovierungsPrioritaet;
		
		// guiObjects[460] is shown only for hotel rooms.
		if (oS_.isHotel == true)
		{
			guiObjects[460].SetActive(true);
		}
		else
		{
			guiObjects[460].SetActive(false);
		}
		
		((Toggle) guiObjects[470].GetComponent(typeof(Toggle))).isOn = oS_.favorite;
		
		((Toggle) guiObjects[481].GetComponent(typeof(Toggle))).isOn = oS_.closedRoom;
		
		// Widget 484 is hidden each time the menu is set up, if it is active.
		if (guiObjects[484].activeSelf == true)
		{
			guiObjects[484].SetActive(false);
		}
		
		((Toggle) guiObjects[485].GetComponent(typeof(Toggle))).isOn = oS_.bauPrioritaet;
	}
}
