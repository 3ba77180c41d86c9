/*
 * Refreshes two info panels for a selected room object (objectScript), builds the complaint list
 * text, and switches the tabs of the lift menu. Update_Panel_RoomMiete and
 * Update_Panel_RoomEigentumswohnung each return early unless their panel root in guiObjects is
 * active and a room is selected. They then copy that room's values into fixed guiObjects slots and
 * write two toggle states back into the room. Both add Time.deltaTime to the shared
 * switchDataTimer field, so they expect repeated calls such as once per frame, and whichever panel
 * runs moves the same cycle. GetBeschwerdeText supplies the complaint lines shown by the rental
 * panel, and TAB_LiftMenu shows one of four lift tabs before rebuilding the lift menu through
 * InitLiftMenu.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityEngine.UI;
using UnityScript.Lang;

public partial class menuScript : MonoBehaviour
{
	/// <summary>
	/// Refreshes the panel rooted at guiObjects[33] for selected_Update_Panel_RoomMiete. Every
	/// status value is rewritten on each call, so the panel keeps following the room while it stays
	/// open.
	/// </summary>
	public virtual void Update_Panel_RoomMiete ()
	{
		// c is always true, so each "== c" test below is the same as testing for true.
		var c = true;
				
		// The hidden-panel check comes before the selection check, so a closed panel does nothing
		// even while a room is still selected.
		if (!this.guiObjects[33].activeSelf) 
			return;
		
		if (!this.selected_Update_Panel_RoomMiete) 
			return;
		
		// Releasing the right mouse button closes the panel only while cameraScript_.scrollTime is
		// below settings_.mouseSelectTime. Closing also calls BUTTON_Settings_All_Rooms_No, and
		// the refresh is skipped for that call.
		if (Input.GetMouseButtonUp(1) && !(this.cameraScript_.scrollTime >= this.settings_.mouseSelectTime)) 
		{
			this.BUTTON_Close_RoomMiete();
			this.BUTTON_Settings_All_Rooms_No();
		} 
		else 
		{
			// All reads below use this one local, so a selection change made by the close buttons
			// cannot affect this pass.
			objectScript roomScript = this.selected_Update_Panel_RoomMiete;
				
			((UnityEngine.UI.Text) this.guiObjects[224].GetComponent(typeof(UnityEngine.UI.Text))).text = "••• " + this.mS_.RoomName(roomScript.typ, true);
			roomScript.ColorizeRoom(7);
				
			// Buttons 67 and 254 are only clickable while roomScript.myMieter is set. Otherwise
			// slot 255 shows text[320] in place of myMieterScript_.myName.
			if (!roomScript.myMieter) 
				((UnityEngine.UI.Button) this.guiObjects[67].GetComponent(typeof(UnityEngine.UI.Button))).interactable = false;
			else 
				((UnityEngine.UI.Button) this.guiObjects[67].GetComponent(typeof(UnityEngine.UI.Button))).interactable = true;
						
			if (!roomScript.myMieter) 
				((UnityEngine.UI.Button) this.guiObjects[254].GetComponent(typeof(UnityEngine.UI.Button))).interactable = false;
			else 
				((UnityEngine.UI.Button) this.guiObjects[254].GetComponent(typeof(UnityEngine.UI.Button))).interactable = true;
						
			if (roomScript.myMieter) 
				((UnityEngine.UI.Text) this.guiObjects[255].GetComponent(typeof(UnityEngine.UI.Text))).text = roomScript.myMieterScript_.myName;
			else 
				((UnityEngine.UI.Text) this.guiObjects[255].GetComponent(typeof(UnityEngine.UI.Text))).text = this.tS_.text[320];
						
			((UnityEngine.UI.Text) this.guiObjects[64].GetComponent(typeof(UnityEngine.UI.Text))).text = roomScript.tageMieter.ToString();
						
			// The UI toggle is the source here: its isOn state is copied into roomScript.favorite
			// on every call, not the other way round.
			roomScript.favorite = ((UnityEngine.UI.Toggle)this.guiObjects[471].GetComponent(typeof(UnityEngine.UI.Toggle))).isOn;
						
			((UnityEngine.UI.Text) this.guiObjects[142].GetComponent(typeof(UnityEngine.UI.Text))).text = RuntimeServices.op_Addition(Mathf.RoundToInt(roomScript.GetZustand()), "%");
			((UnityEngine.UI.Image) this.guiObjects[143].GetComponent(typeof(UnityEngine.UI.Image))).fillAmount = roomScript.GetZustand() * 0.01f;
					
			((UnityEngine.UI.Text) this.guiObjects[361].GetComponent(typeof(UnityEngine.UI.Text))).text = roomScript.prestige.ToString();

			// Every call adds the frame time, and once the total passes 3 the timer resets and
			// slots 384 and 385 swap visibility. At 60 calls per second this happens roughly every
			// 181 calls. The remainder above 3 is dropped on reset.
			switchDataTimer = switchDataTimer + Time.deltaTime;
			if (switchDataTimer > 3)
			{
				switchDataTimer = 0;
				if (!this.guiObjects[384].activeSelf) 
				{
					this.guiObjects[384].SetActive(true);
					this.guiObjects[385].SetActive(false);
				} 
				else 
				{
					this.guiObjects[384].SetActive(false);
					this.guiObjects[385].SetActive(true);
				}
			}
						
			// A positive consumption shows as a negative number in white, for example
			// stromVerbrauch 5 gives "-5". Zero or less shows "/" in grey. Water goes to slot 394
			// and multimedia to slot 395 in the same way.
			if (roomScript.stromVerbrauch > 0) 
			{
				((UnityEngine.UI.Text) this.guiObjects[393].GetComponent(typeof(UnityEngine.UI.Text))).text = "-" + roomScript.stromVerbrauch;
				((UnityEngine.UI.Text) this.guiObjects[393].GetComponent(typeof(UnityEngine.UI.Text))).color = Color.white;
			} 
			else 
			{                       
				((UnityEngine.UI.Text) this.guiObjects[393].GetComponent(typeof(UnityEngine.UI.Text))).text = "/";
				((UnityEngine.UI.Text) this.guiObjects[393].GetComponent(typeof(UnityEngine.UI.Text))).color = Color.grey;
			}
			if (roomScript.wasserVerbrauch > 0) 
			{
				((UnityEngine.UI.Text) this.guiObjects[394].GetComponent(typeof(UnityEngine.UI.Text))).text = "-" + roomScript.wasserVerbrauch;
				((UnityEngine.UI.Text) this.guiObjects[394].GetComponent(typeof(UnityEngine.UI.Text))).color = Color.white;
			} 
			else 
			{                       
				((UnityEngine.UI.Text) this.guiObjects[394].GetComponent(typeof(UnityEngine.UI.Text))).text = "/";
				((UnityEngine.UI.Text) this.guiObjects[394].GetComponent(typeof(UnityEngine.UI.Text))).color = Color.grey;
			}
			if (roomScript.multimediaVerbrauch > 0) 
			{
				((UnityEngine.UI.Text) this.guiObjects[395].GetComponent(typeof(UnityEngine.UI.Text))).text = "-" + roomScript.multimediaVerbrauch;
				((UnityEngine.UI.Text) this.guiObjects[395].GetComponent(typeof(UnityEngine.UI.Text))).color = Color.white;
			} 
			else 
			{                       
				((UnityEngine.UI.Text) this.guiObjects[395].GetComponent(typeof(UnityEngine.UI.Text))).text = "/";
				((UnityEngine.UI.Text) this.guiObjects[395].GetComponent(typeof(UnityEngine.UI.Text))).color = Color.grey;
			}
						
			// The indicator is only switched when its state differs from the check. Calling
			// SetActive each frame with an unchanged state is avoided this way.
			if (roomScript.InReichweiteVonInstandhaltung() == c)
			{
				if (!this.guiObjects[379].activeSelf) this.guiObjects[379].SetActive(true);
			}
			else if (this.guiObjects[379].activeSelf == c) this.guiObjects[379].SetActive(false);

			if (roomScript.InReichweiteVonFeuerwehr() == c)
			{
				if (!this.guiObjects[420].activeSelf) this.guiObjects[420].SetActive(true);
			}
			else if (this.guiObjects[420].activeSelf == c) this.guiObjects[420].SetActive(false);

			// Mathf.Abs makes the value non-negative, so only the upper limit of 1 can apply. For
			// example, GetQuality returning -1.4 stores 1, and -0.3 stores 0.3. The same clamping
			// is repeated for laerm, schmutz and sicherheit.
			this.balken_qualitaet = Mathf.Abs(roomScript.GetQuality());
			if (this.balken_qualitaet < -1) this.balken_qualitaet = -1;
			if (this.balken_qualitaet > 1) this.balken_qualitaet = 1;
						
			this.balken_laerm = Mathf.Abs(roomScript.GetLaerm());
			if (this.balken_laerm < -1) this.balken_laerm = -1;
			if (this.balken_laerm > 1) this.balken_laerm = 1;
						
			this.balken_schmutz = Mathf.Abs(roomScript.GetSchmutz());
			if (this.balken_schmutz < -1) this.balken_schmutz = -1;
			if (this.balken_schmutz > 1) this.balken_schmutz = 1;
						
			this.balken_sicherheit = Mathf.Abs(roomScript.GetSicherheit());
			if (this.balken_sicherheit < -1) this.balken_sicherheit = -1;
			if (this.balken_sicherheit > 1) this.balken_sicherheit = 1;
						
			// A value above zero colours its icon with colors[4], while zero or below uses
			// colors[5]. Icon slots are 154 for qualitaet, 155 for laerm, 157 for schmutz and 156
			// for sicherheit.
			if (!(roomScript.qualitaet <= 0)) ((UnityEngine.UI.Image) this.guiObjects[154].GetComponent(typeof(UnityEngine.UI.Image))).color = this.colors[4];
			else ((UnityEngine.UI.Image) this.guiObjects[154].GetComponent(typeof(UnityEngine.UI.Image))).color = this.colors[5];

			if (!(roomScript.laerm <= 0)) ((UnityEngine.UI.Image) this.guiObjects[155].GetComponent(typeof(UnityEngine.UI.Image))).color = this.colors[4];
			else ((UnityEngine.UI.Image) this.guiObjects[155].GetComponent(typeof(UnityEngine.UI.Image))).color = this.colors[5];
						
			if (!(roomScript.schmutz <= 0)) ((UnityEngine.UI.Image) this.guiObjects[157].GetComponent(typeof(UnityEngine.UI.Image))).color = this.colors[4];
			else ((UnityEngine.UI.Image) this.guiObjects[157].GetComponent(typeof(UnityEngine.UI.Image))).color = this.colors[5];
						
			if (!(roomScript.sicherheit <= 0)) ((UnityEngine.UI.Image) this.guiObjects[156].GetComponent(typeof(UnityEngine.UI.Image))).color = this.colors[4];
			else ((UnityEngine.UI.Image) this.guiObjects[156].GetComponent(typeof(UnityEngine.UI.Image))).color = this.colors[5];
			                                    
			// Button 149 is clickable only while isOnRenovierung is set.
			if (roomScript.isOnRenovierung == c) ((UnityEngine.UI.Button) this.guiObjects[149].GetComponent(typeof(UnityEngine.UI.Button))).interactable = true;
			else ((UnityEngine.UI.Button) this.guiObjects[149].GetComponent(typeof(UnityEngine.UI.Button))).interactable = false;
						
			// The branches are tested in a fixed order and only the first match runs:
			// isOnRenovierung, then constructTimer > 0, then an unreachable map cell, then no
			// myMieter, then the occupied case. The first four show slot 69 and hide slot 118, and
			// the last does the opposite. Moving a branch changes which message wins when several
			// conditions hold at once.
			if (roomScript.isOnRenovierung == c) 
			{
				// Character 0 is rendered in the first three branches and character 1 in the last
				// two.
				RenderGuiCharacter(0);
					
			
				if (!this.guiObjects[69].activeSelf) 
					this.guiObjects[69].SetActive(true);

				((UnityEngine.UI.Text) this.guiObjects[148].GetComponent(typeof(UnityEngine.UI.Text))).text = this.tS_.text[233] + "\n\n $" + this.mS_.GetMoney(roomScript.CalcRenovierungskosten());
				
				if (this.guiObjects[118].activeSelf == c) this.guiObjects[118].SetActive(false);
			} 
			else if (roomScript.constructTimer > 0) 
			{
				RenderGuiCharacter(0);
				if (!this.guiObjects[69].activeSelf) this.guiObjects[69].SetActive(true);
				((UnityEngine.UI.Text) this.guiObjects[148].GetComponent(typeof(UnityEngine.UI.Text))).text = this.tS_.text[160];
				if (this.guiObjects[118].activeSelf == c) this.guiObjects[118].SetActive(false);
				
				// Slot 482 is activated only in this branch and is never hidden again in this
				// method.
				if(!this.guiObjects[482].activeSelf) this.guiObjects[482].SetActive(true);
				
				// bauPrioritaet only follows toggle 483 while constructTimer is above zero. In the
				// other branches it keeps its last value.
				roomScript.bauPrioritaet = ((UnityEngine.UI.Toggle) this.guiObjects[483].GetComponent(typeof(UnityEngine.UI.Toggle))).isOn;
			} 
			else if (!this.mapScript_.mapErreichbarkeit[roomScript.GetX(), roomScript.GetY()]) 
			{
				RenderGuiCharacter(0);
				if (!this.guiObjects[69].activeSelf) this.guiObjects[69].SetActive(true);
				((UnityEngine.UI.Text) this.guiObjects[148].GetComponent(typeof(UnityEngine.UI.Text))).text = this.tS_.text[332];
				if (this.guiObjects[118].activeSelf == c) this.guiObjects[118].SetActive(false);
			}
			else if (!roomScript.myMieter) 
			{
				RenderGuiCharacter(1);
				if (!this.guiObjects[69].activeSelf) this.guiObjects[69].SetActive(true);
				((UnityEngine.UI.Text) this.guiObjects[148].GetComponent(typeof(UnityEngine.UI.Text))).text = this.tS_.text[161];
				
				// An auszugsgrundTextzeile of -1 means no reason is appended. Any other value is
				// used directly as an index into tS_.text, below the heading text[419].
				if (roomScript.auszugsgrundTextzeile != -1) ((UnityEngine.UI.Text) this.guiObjects[148].GetComponent(typeof(UnityEngine.UI.Text))).text += ("\n\n" + this.tS_.text[419] + "\n" + this.tS_.text[roomScript.auszugsgrundTextzeile]);
				
				if (this.guiObjects[118].activeSelf == c) this.guiObjects[118].SetActive(false);
			} 
			else 
			{              
				if (this.guiObjects[69].activeSelf == c) this.guiObjects[69].SetActive(false);
				RenderGuiCharacter(1);
				if (!this.guiObjects[118].activeSelf) this.guiObjects[118].SetActive(true);
						
				((UnityEngine.UI.Image) this.guiObjects[222].GetComponent(typeof(UnityEngine.UI.Image))).sprite = this.guiTextures[4 + roomScript.GetUnzufriedenheitStatus()];
				// At most four complaint lines are shown. When no flag is set, GetBeschwerdeText
				// returns an empty string and the fallback line text[159] replaces it.
				var text = this.GetBeschwerdeText(roomScript, 4);
				((UnityEngine.UI.Text) this.guiObjects[66].GetComponent(typeof(UnityEngine.UI.Text))).text = text;
				
				if (UnityScript.Lang.Extensions.get_length(text) <= 0) ((UnityEngine.UI.Text) this.guiObjects[66].GetComponent(typeof(UnityEngine.UI.Text))).text = "\n• " + this.tS_.text[159];
			}
		}
	}
	
	/// <summary>
	/// Does the same refresh for the panel rooted at guiObjects[264] and
	/// selected_Update_Panel_RoomEigentumswohnung. Condition is fixed at "100%", only the Feuerwehr
	/// range is checked, and there is no renovation branch.
	/// </summary>
	public virtual void Update_Panel_RoomEigentumswohnung()
	{
		var c = true;
				
		if (!this.guiObjects[264].activeSelf) 
			return;
		
		if (!this.selected_Update_Panel_RoomEigentumswohnung) 
			return;
		
		// A right-button release only closes this panel. It does not call
		// BUTTON_Settings_All_Rooms_No as the rental panel does.
		if (Input.GetMouseButtonUp(1) && !(this.cameraScript_.scrollTime >= this.settings_.mouseSelectTime)) 
		{
			this.BUTTON_Close_RoomEigentumswohnung();
		} 
		else 
		{
			objectScript roomScript = this.selected_Update_Panel_RoomEigentumswohnung;
				
			((UnityEngine.UI.Text) this.guiObjects[271].GetComponent(typeof(UnityEngine.UI.Text))).text = "••• " + this.mS_.RoomName(roomScript.typ, true);
			roomScript.ColorizeRoom(7);
			
			if (!roomScript.myMieter) 
				((UnityEngine.UI.Button) this.guiObjects[272].GetComponent(typeof(UnityEngine.UI.Button))).interactable = false;
			else 
				((UnityEngine.UI.Button) this.guiObjects[272].GetComponent(typeof(UnityEngine.UI.Button))).interactable = true;
						
			if (!roomScript.myMieter) 
				((UnityEngine.UI.Button) this.guiObjects[273].GetComponent(typeof(UnityEngine.UI.Button))).interactable = false;
			else 
				((UnityEngine.UI.Button) this.guiObjects[273].GetComponent(typeof(UnityEngine.UI.Button))).interactable = true;
						
			// Dropdown 270 works the opposite way to buttons 272 and 273: it can only be changed
			// while no myMieter is set.
			if (!roomScript.myMieter) 
				((UnityEngine.UI.Dropdown) this.guiObjects[270].GetComponent(typeof(UnityEngine.UI.Dropdown))).interactable = true;
			else 
				((UnityEngine.UI.Dropdown) this.guiObjects[270].GetComponent(typeof(UnityEngine.UI.Dropdown))).interactable = false;
						
			if (roomScript.myMieter) 
				((UnityEngine.UI.Text) this.guiObjects[274].GetComponent(typeof(UnityEngine.UI.Text))).text = roomScript.myMieterScript_.myName;
			else 
				((UnityEngine.UI.Text) this.guiObjects[274].GetComponent(typeof(UnityEngine.UI.Text))).text = this.tS_.text[344];

			((UnityEngine.UI.Text) this.guiObjects[275].GetComponent(typeof(UnityEngine.UI.Text))).text = "100%";
			((UnityEngine.UI.Image) this.guiObjects[276].GetComponent(typeof(UnityEngine.UI.Image))).fillAmount = 1;
					
			roomScript.favorite = ((UnityEngine.UI.Toggle) this.guiObjects[472].GetComponent(typeof(UnityEngine.UI.Toggle))).isOn;

			// This is the same switchDataTimer as in Update_Panel_RoomMiete, here swapping slots
			// 386 and 387 every 3 seconds.
			switchDataTimer = switchDataTimer + Time.deltaTime;
			if (switchDataTimer > 3)
			{
				switchDataTimer = 0;
				if (!this.guiObjects[386].activeSelf) 
				{
					this.guiObjects[386].SetActive(true);
					this.guiObjects[387].SetActive(false);
				} 
				else 
				{
					this.guiObjects[386].SetActive(false);
					this.guiObjects[387].SetActive(true);
				}
			}
						
			if (roomScript.stromVerbrauch > 0) 
			{
				((UnityEngine.UI.Text) this.guiObjects[396].GetComponent(typeof(UnityEngine.UI.Text))).text = "-" + roomScript.stromVerbrauch;
				((UnityEngine.UI.Text) this.guiObjects[396].GetComponent(typeof(UnityEngine.UI.Text))).color = Color.white;
			} 
			else 
			{                       
				((UnityEngine.UI.Text) this.guiObjects[396].GetComponent(typeof(UnityEngine.UI.Text))).text = "/";
				((UnityEngine.UI.Text) this.guiObjects[396].GetComponent(typeof(UnityEngine.UI.Text))).color = Color.grey;
			}
			if (roomScript.wasserVerbrauch > 0) 
			{
				((UnityEngine.UI.Text) this.guiObjects[397].GetComponent(typeof(UnityEngine.UI.Text))).text = "-" + roomScript.wasserVerbrauch;
				((UnityEngine.UI.Text) this.guiObjects[397].GetComponent(typeof(UnityEngine.UI.Text))).color = Color.white;
			} 
			else 
			{                       
				((UnityEngine.UI.Text) this.guiObjects[397].GetComponent(typeof(UnityEngine.UI.Text))).text = "/";
				((UnityEngine.UI.Text) this.guiObjects[397].GetComponent(typeof(UnityEngine.UI.Text))).color = Color.grey;
			}
			if (roomScript.multimediaVerbrauch > 0) 
			{
				((UnityEngine.UI.Text) this.guiObjects[398].GetComponent(typeof(UnityEngine.UI.Text))).text = "-" + roomScript.multimediaVerbrauch;
				((UnityEngine.UI.Text) this.guiObjects[398].GetComponent(typeof(UnityEngine.UI.Text))).color = Color.white;
			} 
			else 
			{                       
				((UnityEngine.UI.Text) this.guiObjects[398].GetComponent(typeof(UnityEngine.UI.Text))).text = "/";
				((UnityEngine.UI.Text) this.guiObjects[398].GetComponent(typeof(UnityEngine.UI.Text))).color = Color.grey;
			}
					   
			if (roomScript.InReichweiteVonFeuerwehr() == c)
			{
				if (!this.guiObjects[422].activeSelf) this.guiObjects[422].SetActive(true);
			}
			else if (this.guiObjects[422].activeSelf == c) this.guiObjects[422].SetActive(false);
						
			// The results are clamped the same way as in the rental panel and written to the same
			// balken_ fields, so the last panel refreshed sets their values.
			this.balken_qualitaet = Mathf.Abs(roomScript.GetQuality());
			if (this.balken_qualitaet < -1) this.balken_qualitaet = -1;
			if (this.balken_qualitaet > 1) this.balken_qualitaet = 1;
						
			this.balken_laerm = Mathf.Abs(roomScript.GetLaerm());
			if (this.balken_laerm < -1) this.balken_laerm = -1;
			if (this.balken_laerm > 1) this.balken_laerm = 1;
						
			this.balken_schmutz = Mathf.Abs(roomScript.GetSchmutz());
			if (this.balken_schmutz < -1) this.balken_schmutz = -1;
			if (this.balken_schmutz > 1) this.balken_schmutz = 1;
						
			this.balken_sicherheit = Mathf.Abs(roomScript.GetSicherheit());
			if (this.balken_sicherheit < -1) this.balken_sicherheit = -1;
			if (this.balken_sicherheit > 1) this.balken_sicherheit = 1;
						
			if (!(roomScript.qualitaet <= 0)) ((UnityEngine.UI.Image) this.guiObjects[266].GetComponent(typeof(UnityEngine.UI.Image))).color = this.colors[4];
			else ((UnityEngine.UI.Image) this.guiObjects[266].GetComponent(typeof(UnityEngine.UI.Image))).color = this.colors[5];

			if (!(roomScript.laerm <= 0)) ((UnityEngine.UI.Image) this.guiObjects[267].GetComponent(typeof(UnityEngine.UI.Image))).color = this.colors[4];
			else ((UnityEngine.UI.Image) this.guiObjects[267].GetComponent(typeof(UnityEngine.UI.Image))).color = this.colors[5];
						
			if (!(roomScript.schmutz <= 0)) ((UnityEngine.UI.Image) this.guiObjects[269].GetComponent(typeof(UnityEngine.UI.Image))).color = this.colors[4];
			else ((UnityEngine.UI.Image) this.guiObjects[269].GetComponent(typeof(UnityEngine.UI.Image))).color = this.colors[5];
						
			if (!(roomScript.sicherheit <= 0)) ((UnityEngine.UI.Image) this.guiObjects[268].GetComponent(typeof(UnityEngine.UI.Image))).color = this.colors[4];
			else ((UnityEngine.UI.Image) this.guiObjects[268].GetComponent(typeof(UnityEngine.UI.Image))).color = this.colors[5];
			                   
			// Unlike the rental panel, slot 277 stays visible in every branch, including the
			// occupied one. Only slot 278 is hidden, and only in the first three branches.
			if (roomScript.constructTimer > 0) 
			{
				RenderGuiCharacter(0);
				if (!this.guiObjects[277].activeSelf) this.guiObjects[277].SetActive(true);
				((UnityEngine.UI.Text) this.guiObjects[279].GetComponent(typeof(UnityEngine.UI.Text))).text = this.tS_.text[160];
				if (this.guiObjects[278].activeSelf == c) this.guiObjects[278].SetActive(false);
				
				if(!this.guiObjects[486].activeSelf) this.guiObjects[486].SetActive(true);
				
				// As in the rental panel, bauPrioritaet is copied from toggle 487 only while
				// construction is running.
				roomScript.bauPrioritaet = ((UnityEngine.UI.Toggle) this.guiObjects[487].GetComponent(typeof(UnityEngine.UI.Toggle))).isOn;
			} else if (!this.mapScript_.mapErreichbarkeit[roomScript.GetX(), roomScript.GetY()]) 
			{
				RenderGuiCharacter(0);
				if (!this.guiObjects[277].activeSelf) this.guiObjects[277].SetActive(true);
				((UnityEngine.UI.Text) this.guiObjects[279].GetComponent(typeof(UnityEngine.UI.Text))).text = this.tS_.text[332];
				if (this.guiObjects[278].activeSelf == c) this.guiObjects[278].SetActive(false);
			}
			else if (!roomScript.myMieter) 
			{
				RenderGuiCharacter(1);
				if (!this.guiObjects[277].activeSelf) this.guiObjects[277].SetActive(true);
				((UnityEngine.UI.Text) this.guiObjects[279].GetComponent(typeof(UnityEngine.UI.Text))).text = this.tS_.text[345];
				if (this.guiObjects[278].activeSelf == c) this.guiObjects[278].SetActive(false);
			} 
			else 
			{                       
				if (!this.guiObjects[277].activeSelf) this.guiObjects[277].SetActive(true);
				RenderGuiCharacter(1);
				// The value from GetReuckkaufPreis goes through System.Convert.ToInt64 before
				// mS_.GetMoney formats it. The result replaces the "<NUM>" placeholder in
				// text[346].
				var val = roomScript.GetReuckkaufPreis();
				((UnityEngine.UI.Text) this.guiObjects[279].GetComponent(typeof(UnityEngine.UI.Text))).text = this.tS_.text[346].Replace("<NUM>", this.mS_.GetMoney(System.Convert.ToInt64(val)));
			}
		}
	}

	/// <summary>
	/// Collects complaint lines for script_, at most max of them. Flags are checked in a fixed
	/// order, and each set flag uses up one of the max slots, so earlier flags win. For example,
	/// with max 4 and laerm, schmutz, wc, bank and bunker set, the result holds laerm, schmutz, wc
	/// and bank, and bunker is dropped. A max of zero or less gives an empty string.
	/// </summary>
	public virtual string GetBeschwerdeText(objectScript script_, int max)
	{
		var b = true;
		
		// Each line starts with "\n• ", so a non-empty result always begins with a line break,
		// which the panel text relies on for spacing.
		var str = string.Empty;

		if (script_.beschwerde_laerm == b && max > 0) 
		{
			str += ("\n• " + this.tS_.text[154]);
			// Counting down max here is what stops later flags once the limit is reached. The same
			// step follows each flag below.
			max--;
		}
		if (script_.beschwerde_schmutz == b && max > 0) 
		{
			str += ("\n• " + this.tS_.text[155]);
			max--;
		}
		if (script_.beschwerde_sicherheit == b && max > 0) 
		{
			str += ("\n• " + this.tS_.text[156]);
			max--;
		}
		if (script_.beschwerde_wohnqualitaet == b && max > 0) 
		{
			str += ("\n• " + this.tS_.text[157]);
			max--;
		}
		if (script_.beschwerde_wenigGaeste == b && max > 0) 
		{
			str += ("\n• " + this.tS_.text[158]);
			max--;
		}
		if (script_.beschwerde_zuVielPersonenaufkommen == b && max > 0) 
		{
			str += ("\n• " + this.tS_.text[235]);
			max--;
		}
		if (script_.beschwerde_mietpreis == b && max > 0) 
		{
			str += ("\n• " + this.tS_.text[243]);
			max--;
		}
		if (script_.beschwerde_wc == b && max > 0) 
		{
			str += ("\n• " + this.tS_.text[244]);
			max--;
		}
		if (script_.beschwerde_medical == b && max > 0) 
		{
			str += ("\n• " + this.tS_.text[245]);
			max--;
		}
		if (script_.beschwerde_restaurant == b && max > 0) 
		{
			str += ("\n• " + this.tS_.text[246]);
			max--;
		}
		if (script_.beschwerde_waschsalon == b && max > 0) 
		{
			str += ("\n• " + this.tS_.text[247]);
			max--;
		}
		if (script_.beschwerde_lagerraum == b && max > 0) 
		{
			str += ("\n• " + this.tS_.text[379]);
			max--;
		}
		if (script_.beschwerde_serverraum == b && max > 0) 
		{
			str += ("\n• " + this.tS_.text[380]);
			max--;
		}
		if (script_.beschwerde_konferenzraum == b && max > 0) 
		{
			str += ("\n• " + this.tS_.text[404]);
			max--;
		}
		if (script_.beschwerde_bank == b && max > 0) 
		{
			str += ("\n• " + this.tS_.text[405]);
			max--;
		}
		if (script_.beschwerde_bunker == b && max > 0) 
		{
			str += ("\n• " + this.tS_.text[444]);
			max--;
		}
		// The text indices are fixed per flag, so adding a flag means choosing where it sits in
		// this priority order.
		return str;
	}
	
	/// <summary>
	/// Shows the lift-menu tab for index i by hiding all four tab roots (428 to 431) and then
	/// activating the matching one. Any i outside 0 to 3 leaves every tab hidden but is still
	/// stored in liftMenu_TAB.
	/// </summary>
	public virtual void TAB_LiftMenu(int i)
	{
		this.liftMenu_TAB = i;
		this.guiObjects[428].SetActive(false);
		this.guiObjects[429].SetActive(false);
		this.guiObjects[430].SetActive(false);
		this.guiObjects[431].SetActive(false);
		var obj = i;
		if (obj == 0) this.guiObjects[428].SetActive(true);
		else if (obj == 1) this.guiObjects[429].SetActive(true);
		else if (obj == 2) this.guiObjects[430].SetActive(true);
		else if (obj == 3) this.guiObjects[431].SetActive(true);

		// The menu is rebuilt for selected_Update_Panel_Lift after liftMenu_TAB is set, so
		// InitLiftMenu can see the new tab.
		this.InitLiftMenu(this.selected_Update_Panel_Lift, true);
	}
}
