/*
 * Refreshes a Unity game's on-screen HUD from the state in mS_ and the other referenced scripts,
 * and routes input to picking, building or demolishing based on the integer modus. UpdateGUI_Daten
 * reads the clock, resource balances, money, level and XP, population, coins, stars, unlock flags
 * and object limits. It writes them into Text, Image, tooltipScript and GameObject entries reached
 * by fixed indices into guiObjects and buildMenus, caching a few components in fields the first
 * time they are needed. UpdateModus sets the build grid and cursor from modus, then picks, builds
 * or demolishes unless the pointer is over a UI element. Clear removes the preview object whenever
 * modus is not 1.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
public partial class menuScript : MonoBehaviour
{
	/// <summary>
	/// Rebuilds every HUD value on each call, so it must run after mS_, tS_, mmS_, mapScript_,
	/// settings_ and fpsS_ are assigned, and guiObjects must hold every index used below.
	/// </summary>
	public virtual void UpdateGUI_Daten ()
	{
		// When mS_ is missing the method exits before anything is touched, including the SetSpeed
		// call.
		if (!mS_)
			return;
		SetSpeed ();
		// Each cached field follows the same pattern: it is filled from its guiObjects index only
		// while empty, and later calls reuse it instead of calling GetComponent again.
		if (!uhrzeitText)
			uhrzeitText = (Text)guiObjects [3].GetComponent (typeof(Text));
		uhrzeitText.text = mS_.GetTimeIn24 ();
		if (!wochentagText)
			wochentagText = (Text)guiObjects [168].GetComponent (typeof(Text));
		wochentagText.text = mS_.GetWochentag (true);
		if (!uhrzeitTooltip)
			uhrzeitTooltip = (tooltipScript)guiObjects [169].GetComponent (typeof(tooltipScript));
		// The tooltip shows the day number, then the time just written to uhrzeitText, then the
		// weekday from GetWochentag(false), whereas the label above uses GetWochentag(true).
		uhrzeitTooltip.c = tS_.text [91] + " " + mS_.day + "\n\n" + tS_.text [256] + "\n" + uhrzeitText.text + "\n\n" + mS_.GetWochentag (false);
		// The minute hand turns 6 degrees per minute (360/60) and guiObjects[5] turns 30 degrees
		// per hour, which is the angle held in zeigeSekunde. Both angles are negated so the hands
		// run clockwise under Unity's z rotation. For example, 15 minutes gives -90 degrees and
		// 3.5 hours gives -105 degrees.
		float zeigeMinute = 0 - 6 * mS_.GetTimeMinuteFloat ();
		float zeigeSekunde = 0 - 30 * mS_.GetTimeStundeFloat ();
		// eulerAngles returns a Vector3 struct copy, so the angles are read, z is changed, and the
		// whole vector is written back.
		Vector3 minutenWinkel = guiObjects [4].transform.eulerAngles;
		minutenWinkel.z = zeigeMinute;
		guiObjects [4].transform.eulerAngles = minutenWinkel;
		Vector3 stundenWinkel = guiObjects [5].transform.eulerAngles;
		stundenWinkel.z = zeigeSekunde;
		guiObjects [5].transform.eulerAngles = stundenWinkel;
		if (!stromTooltip)
			stromTooltip = (tooltipScript)guiObjects [425].GetComponent (typeof(tooltipScript));
		// The power, water and multimedia tooltips share one layout: a title, supply in green,
		// consumption in maroon and the balance in blue. The balance is supply minus consumption,
		// so 50 supplied against 70 consumed shows -20.
		stromTooltip.c = "<size=12>▪ " + tS_.text [415] + " ▪\n\n</size>" + tS_.text [526] + "<color=green> " + mS_.strom + "\n</color>" + tS_.text [527] + "<color=maroon> " + mS_.verbrauchStrom + "\n</color>" + tS_.text [528] + "<color=blue> " + (mS_.strom - mS_.verbrauchStrom) + "</color>";
		if (!wasserTooltip)
			wasserTooltip = (tooltipScript)guiObjects [426].GetComponent (typeof(tooltipScript));
		wasserTooltip.c = "<size=12>▪ " + tS_.text [416] + " ▪\n\n</size>" + tS_.text [526] + "<color=green> " + mS_.wasser + "\n</color>" + tS_.text [527] + "<color=maroon> " + mS_.verbrauchWasser + "\n</color>" + tS_.text [528] + "<color=blue> " + (mS_.wasser - mS_.verbrauchWasser) + "</color>";
		if (!multimediaTooltip)
			multimediaTooltip = (tooltipScript)guiObjects [427].GetComponent (typeof(tooltipScript));
		multimediaTooltip.c = "<size=12>▪ " + tS_.text [417] + " ▪\n\n</size>" + tS_.text [526] + "<color=green> " + mS_.multimedia + "\n</color>" + tS_.text [527] + "<color=maroon> " + mS_.verbrauchMultimedia + "\n</color>" + tS_.text [528] + "<color=blue> " + (mS_.multimedia - mS_.verbrauchMultimedia) + "</color>";
		if (!moneyText)
			moneyText = (Text)guiObjects [14].GetComponent (typeof(Text));
		// While spieleinstellungen[3] is set, money is forced to 100000000 on every call and the
		// label shows "$ ---". In that branch the label colour is left as it was last set.
		if (mmS_.spieleinstellungen [3] == true) {
			mS_.money = 100000000;
			moneyText.text = "$ ---";
		} else {
			moneyText.text = "$" + mS_.GetMoney (mS_.money);
			if (mS_.money < 0)
				moneyText.color = Color.red;
			else
				moneyText.color = Color.black;
		}
		if (!moneyTooltip)
			moneyTooltip = (tooltipScript)guiObjects [14].GetComponent (typeof(tooltipScript));
		// The money tooltip follows the same flag: a fixed text while it is set, otherwise the raw
		// unformatted amount.
		if (mmS_.spieleinstellungen [3] == true)
			moneyTooltip.c = tS_.text [553];
		else
			moneyTooltip.c = tS_.text [1] + "\n\n<size=12>$" + mS_.money + "</size>";
		((Text)guiObjects [346].GetComponent (typeof(Text))).text = "" + (mS_.strom - mS_.verbrauchStrom);
		((Text)guiObjects [347].GetComponent (typeof(Text))).text = "" + (mS_.wasser - mS_.verbrauchWasser);
		((Text)guiObjects [348].GetComponent (typeof(Text))).text = "" + (mS_.multimedia - mS_.verbrauchMultimedia);
		// Each balance label turns red only when its balance is below zero; a balance of exactly
		// zero stays black.
		if (mS_.strom - mS_.verbrauchStrom < 0)
			((Text)guiObjects [346].GetComponent (typeof(Text))).color = Color.red;
		else
			((Text)guiObjects [346].GetComponent (typeof(Text))).color = Color.black;
		if (mS_.wasser - mS_.verbrauchWasser < 0)
			((Text)guiObjects [347].GetComponent (typeof(Text))).color = Color.red;
		else
			((Text)guiObjects [347].GetComponent (typeof(Text))).color = Color.black;
		if (mS_.multimedia - mS_.verbrauchMultimedia < 0)
			((Text)guiObjects [348].GetComponent (typeof(Text))).color = Color.red;
		else
			((Text)guiObjects [348].GetComponent (typeof(Text))).color = Color.black;
		// Mathf.RoundToInt sends a value ending in .5 to the even neighbour, so 72.5 displays as
		// 72%.
		float happyness = mS_.GetTransportHappynessPercent ();
		((Text)guiObjects [84].GetComponent (typeof(Text))).text = Mathf.RoundToInt (happyness) + "%";
		((Text)guiObjects [198].GetComponent (typeof(Text))).text = mS_.Round (prestigeGesamt, 2) + "";
		if (mS_.level < mS_.maxLevel) {
			((Text)guiObjects [85].GetComponent (typeof(Text))).text = tS_.text [180] + " " + mS_.level;
			// Lerp(target, xpShow, 0.8) equals 0.2*target + 0.8*xpShow, so each call closes 20% of
			// the remaining gap. With the bar at 0 and the target at 50, it reads 10, then 18,
			// then 24.4. fillAmount expects 0 to 1, hence the 0.01 factor on the percent. At max
			// level the bar is pinned full and xpShow is not updated.
			xpShow = Mathf.Lerp (mS_.GetXpPercent (), xpShow, 0.8f);
			((Image)guiObjects [86].GetComponent (typeof(Image))).fillAmount = xpShow * 0.01f;
		} else {
			((Text)guiObjects [85].GetComponent (typeof(Text))).text = tS_.text [387];
			((Image)guiObjects [86].GetComponent (typeof(Image))).fillAmount = 1;
		}
		// Below max level the tooltip shows current XP against NeedXP(); at max level it repeats
		// the max-level text.
		if (mS_.level < mS_.maxLevel) {
			((tooltipScript)guiObjects [85].GetComponent (typeof(tooltipScript))).c = tS_.text [173] + "\n\n" + tS_.text [181] + " " + mS_.xp + " / " + mS_.NeedXP ();
		} else {
			((tooltipScript)guiObjects [85].GetComponent (typeof(tooltipScript))).c = tS_.text [387];
		}
		// SetActive is called only when the wanted state differs from activeSelf, so an unchanged
		// state costs no activation call; the same guard repeats throughout.
		if (mS_.skillpoints > 0) {
			if (!guiObjects [87].activeSelf)
				guiObjects [87].SetActive (true);
		} else {
			if (guiObjects [87].activeSelf == true)
				guiObjects [87].SetActive (false);
		}
		if (!populationText)
			populationText = (Text)guiObjects [15].GetComponent (typeof(Text));
		// Population is the length of mapScript_.arrayChars, formatted through the same GetMoney
		// routine used for money and coins.
		populationText.text = mS_.GetMoney (mapScript_.arrayChars.Length);
		if (!coinsText)
			coinsText = (Text)guiObjects [19].GetComponent (typeof(Text));
		coinsText.text = mS_.GetMoney (mS_.coins);
		((Text)guiObjects [42].GetComponent (typeof(Text))).text = mS_.towerName;
		// Star image n (guiObjects 51 to 55) takes colors[6] when stars is at least n and black
		// otherwise. For example, stars = 3 colours 51, 52 and 53 and leaves 54 and 55 black.
		if (mS_.stars >= 1)
			((Image)guiObjects [51].GetComponent (typeof(Image))).color = colors [6];
		else
			((Image)guiObjects [51].GetComponent (typeof(Image))).color = Color.black;
		if (mS_.stars >= 2)
			((Image)guiObjects [52].GetComponent (typeof(Image))).color = colors [6];
		else
			((Image)guiObjects [52].GetComponent (typeof(Image))).color = Color.black;
		if (mS_.stars >= 3)
			((Image)guiObjects [53].GetComponent (typeof(Image))).color = colors [6];
		else
			((Image)guiObjects [53].GetComponent (typeof(Image))).color = Color.black;
		if (mS_.stars >= 4)
			((Image)guiObjects [54].GetComponent (typeof(Image))).color = colors [6];
		else
			((Image)guiObjects [54].GetComponent (typeof(Image))).color = Color.black;
		if (mS_.stars >= 5)
			((Image)guiObjects [55].GetComponent (typeof(Image))).color = colors [6];
		else
			((Image)guiObjects [55].GetComponent (typeof(Image))).color = Color.black;
		// While toggle 145 is on, panel 144 is shown and each listed button is shown exactly when
		// its mS_.unlock entry is set. When the toggle is off, only the panel is hidden and the
		// buttons keep their last state.
		if (((Toggle)guiObjects [145].GetComponent (typeof(Toggle))).isOn == true) {
			if (!guiObjects [144].activeSelf)
				guiObjects [144].SetActive (true);
			if (!mS_.unlock [53]) {
				if (guiObjects [259].activeSelf == true)
					guiObjects [259].SetActive (false);
			} else {
				if (!guiObjects [259].activeSelf)
					guiObjects [259].SetActive (true);
			}
			if (!mS_.unlock [71]) {
				if (guiObjects [300].activeSelf == true)
					guiObjects [300].SetActive (false);
			} else {
				if (!guiObjects [300].activeSelf)
					guiObjects [300].SetActive (true);
			}
			if (!mS_.unlock [72]) {
				if (guiObjects [371].activeSelf == true)
					guiObjects [371].SetActive (false);
			} else {
				if (!guiObjects [371].activeSelf)
					guiObjects [371].SetActive (true);
			}
			if (!mS_.unlock [56]) {
				if (guiObjects [372].activeSelf == true)
					guiObjects [372].SetActive (false);
			} else {
				if (!guiObjects [372].activeSelf)
					guiObjects [372].SetActive (true);
			}
			if (!mS_.unlock [73]) {
				if (guiObjects [373].activeSelf == true)
					guiObjects [373].SetActive (false);
			} else {
				if (!guiObjects [373].activeSelf)
					guiObjects [373].SetActive (true);
			}
			if (!mS_.unlock [59]) {
				if (guiObjects [374].activeSelf == true)
					guiObjects [374].SetActive (false);
			} else {
				if (!guiObjects [374].activeSelf)
					guiObjects [374].SetActive (true);
			}
			if (!mS_.unlock [32]) {
				if (guiObjects [375].activeSelf == true)
					guiObjects [375].SetActive (false);
			} else {
				if (!guiObjects [375].activeSelf)
					guiObjects [375].SetActive (true);
			}
			if (!mS_.unlock [55]) {
				if (guiObjects [376].activeSelf == true)
					guiObjects [376].SetActive (false);
			} else {
				if (!guiObjects [376].activeSelf)
					guiObjects [376].SetActive (true);
			}
			if (!mS_.unlock [29]) {
				if (guiObjects [377].activeSelf == true)
					guiObjects [377].SetActive (false);
			} else {
				if (!guiObjects [377].activeSelf)
					guiObjects [377].SetActive (true);
			}
			if (!mS_.unlock [13]) {
				if (guiObjects [378].activeSelf == true)
					guiObjects [378].SetActive (false);
			} else {
				if (!guiObjects [378].activeSelf)
					guiObjects [378].SetActive (true);
			}
			if (!mS_.unlock [112]) {
				if (guiObjects [424].activeSelf == true)
					guiObjects [424].SetActive (false);
			} else {
				if (!guiObjects [424].activeSelf)
					guiObjects [424].SetActive (true);
			}
		} else {
			if (guiObjects [144].activeSelf == true)
				guiObjects [144].SetActive (false);
		}
		// The FPS label is shown and refreshed from fpsS_.fpsString only while settings_.showFPS
		// is on.
		if (settings_.showFPS == true) {
			if (!guiObjects [221].activeSelf)
				guiObjects [221].SetActive (true);
			((Text)guiObjects [221].GetComponent (typeof(Text))).text = fpsS_.fpsString;
		} else {
			if (guiObjects [221].activeSelf == true)
				guiObjects [221].SetActive (false);
		}
		// Unless spieleinstellungen[6] is set, limit counts from mapScript_.maxObjects fill the
		// labels of build menus 10 and 6; when it is set, they show "-". A menu's labels are
		// written only while that menu is active, so a closed menu keeps stale text until it is
		// open during a call.
		if (!mmS_.spieleinstellungen [6]) {
			if (buildMenus [10].activeSelf == true) {
				((Text)guiObjects [260].GetComponent (typeof(Text))).text = "" + mapScript_.maxObjects [64];
				((Text)guiObjects [261].GetComponent (typeof(Text))).text = "" + mapScript_.maxObjects [65];
				((Text)guiObjects [262].GetComponent (typeof(Text))).text = "" + mapScript_.maxObjects [66];
			}
			if (buildMenus [6].activeSelf == true) {
				((Text)guiObjects [336].GetComponent (typeof(Text))).text = "" + mapScript_.maxObjects [60];
				((Text)guiObjects [337].GetComponent (typeof(Text))).text = "" + mapScript_.maxObjects [57];
				((Text)guiObjects [338].GetComponent (typeof(Text))).text = "" + mapScript_.maxObjects [31];
				((Text)guiObjects [339].GetComponent (typeof(Text))).text = "" + mapScript_.maxObjects [33];
				((Text)guiObjects [340].GetComponent (typeof(Text))).text = "" + mapScript_.maxObjects [19];
				((Text)guiObjects [341].GetComponent (typeof(Text))).text = "" + mapScript_.maxObjects [12];
				((Text)guiObjects [342].GetComponent (typeof(Text))).text = "" + mapScript_.maxObjects [58];
				((Text)guiObjects [343].GetComponent (typeof(Text))).text = "" + mapScript_.maxObjects [28];
				((Text)guiObjects [344].GetComponent (typeof(Text))).text = "" + mapScript_.maxObjects [15];
				((Text)guiObjects [473].GetComponent (typeof(Text))).text = "" + mapScript_.maxObjects [129];
				((Text)guiObjects [488].GetComponent (typeof(Text))).text = "" + mapScript_.maxObjects [133];
				((Text)guiObjects [489].GetComponent (typeof(Text))).text = "" + mapScript_.maxObjects [136];
				((Text)guiObjects [490].GetComponent (typeof(Text))).text = "" + mapScript_.maxObjects [137];
				((Text)guiObjects [502].GetComponent (typeof(Text))).text = "" + mapScript_.maxObjects [138];
				((Text)guiObjects [503].GetComponent (typeof(Text))).text = "" + mapScript_.maxObjects [139];
				((Text)guiObjects [504].GetComponent (typeof(Text))).text = "" + mapScript_.maxObjects [140];
			}
		} else {
			if (buildMenus [10].activeSelf == true) {
				((Text)guiObjects [260].GetComponent (typeof(Text))).text = "-";
				((Text)guiObjects [261].GetComponent (typeof(Text))).text = "-";
				((Text)guiObjects [262].GetComponent (typeof(Text))).text = "-";
			}
			if (buildMenus [6].activeSelf == true) {
				((Text)guiObjects [336].GetComponent (typeof(Text))).text = "-";
				((Text)guiObjects [337].GetComponent (typeof(Text))).text = "-";
				((Text)guiObjects [338].GetComponent (typeof(Text))).text = "-";
				((Text)guiObjects [339].GetComponent (typeof(Text))).text = "-";
				((Text)guiObjects [340].GetComponent (typeof(Text))).text = "-";
				((Text)guiObjects [341].GetComponent (typeof(Text))).text = "-";
				((Text)guiObjects [342].GetComponent (typeof(Text))).text = "-";
				((Text)guiObjects [343].GetComponent (typeof(Text))).text = "-";
				((Text)guiObjects [344].GetComponent (typeof(Text))).text = "-";
				((Text)guiObjects [473].GetComponent (typeof(Text))).text = "-";
				((Text)guiObjects [488].GetComponent (typeof(Text))).text = "-";
				((Text)guiObjects [489].GetComponent (typeof(Text))).text = "-";
				((Text)guiObjects [490].GetComponent (typeof(Text))).text = "-";
				((Text)guiObjects [502].GetComponent (typeof(Text))).text = "-";
				((Text)guiObjects [503].GetComponent (typeof(Text))).text = "-";
				((Text)guiObjects [504].GetComponent (typeof(Text))).text = "-";
			}
		}
	}

	/// <summary>
	/// modus 0 picks, 1 builds and 2 demolishes. Any other value skips every switch here, apart
	/// from the cursor call when the pointer is over UI.
	/// </summary>
	public virtual void UpdateModus ()
	{
		switch (modus) {
		case 0:
			// The build grid is enabled only in modus 1.
			EnableBuildGrid (false);
			break;
		case 1:
			EnableBuildGrid (true);
			break;
		case 2:
			EnableBuildGrid (false);
			break;
		}
		// While the pointer is over a UI element, the cursor is set with true and no pick, build
		// or demolish runs, so clicks on the HUD do not reach the world.
		if (EventSystem.IsPointerOverGameObject ()) {
			SetMouseCursor (true);
		} else {
			switch (modus) {
			case 0:
				SetMouseCursor (true);
				break;
			case 1:
				SetMouseCursor (false);
				break;
			case 2:
				SetMouseCursor (true);
				break;
			}
			switch (modus) {
			case 0:
				Pick (false);
				break;
			case 1:
				// Every call in modus 1 starts a new Build coroutine rather than resuming an
				// earlier one.
				StartCoroutine (Build ());
				break;
			case 2:
				Demolish ();
				break;
			}
		}
	}

	/// <summary>
	/// The preview object is kept while modus is 1 and destroyed in every other mode. Unity's
	/// Destroy takes effect at the end of the frame, and the field is not set to null here.
	/// </summary>
	public virtual void Clear ()
	{
		if (modus != 1) {
			if (vorschauObject_)
				Destroy (vorschauObject_);
		}
	}

}
