/*
 * Fills the building's context menus from the selected object and keeps the per-frame panels in
 * sync with game state. Every control is reached by index into guiObjects and read back with
 * GetComponent. Option lists are cleared and refilled on each call, so repeated opens never pile
 * up entries. Sound, build-grid, build-menu, camera-projection and speed-toggle helpers share
 * cached fields (soundsAudioSource, buildGrid_, toggleSpeed, oldOrtho), so their lookups are built
 * lazily or in a set order before later calls rely on them. Tutorial steps in mS_.tutS_ can block
 * EnableBuildMenu before it changes anything.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using UnityEngine.UI;
using Boo.Lang;
public partial class menuScript : MonoBehaviour
{
	public virtual void InitRoomMieteMenu(objectScript oS_)
	{
		// Holds true so the panel check near the end compares activeSelf against a stored flag.
		bool r = true;
		// The base price is truncated to int, and the three options are priced at 0.75, 1.0 and
		// 1.25 of it; with b = 1000 they read $750, $1000 and $1250.
		int b = (int)oS_.standardMiete;
		((UnityEngine.UI.Dropdown)guiObjects[63].GetComponent(typeof(UnityEngine.UI.Dropdown))).options.Clear();
		// The bonus fraction becomes a percent rounded to one decimal, so 0.125 shows as 12.5.
		float c = oS_.GetMietBonus() * 100f;
		c = mS_.Round(c, 1);
		// Zero, positive and negative bonuses each take one of the three blocks. Only the zero
		// case hides the bonus tooltip object.
		if (c == 0)
		{
			((UnityEngine.UI.Dropdown)guiObjects[63].GetComponent(typeof(UnityEngine.UI.Dropdown))).options.Add(new UnityEngine.UI.Dropdown.OptionData("★★★ $" + mS_.GetMoney((int)(b * 0.75f))));
			((UnityEngine.UI.Dropdown)guiObjects[63].GetComponent(typeof(UnityEngine.UI.Dropdown))).options.Add(new UnityEngine.UI.Dropdown.OptionData("★★☆ $" + mS_.GetMoney(b)));
			((UnityEngine.UI.Dropdown)guiObjects[63].GetComponent(typeof(UnityEngine.UI.Dropdown))).options.Add(new UnityEngine.UI.Dropdown.OptionData("★☆☆ $" + mS_.GetMoney((int)(b * 1.25f))));
			guiObjects[381].SetActive(false);
		}
		// A positive bonus is appended in green with an explicit plus sign; a negative one below
		// gets red and its own minus sign from ToString.
		if (!(c <= 0))
		{
			((UnityEngine.UI.Dropdown)guiObjects[63].GetComponent(typeof(UnityEngine.UI.Dropdown))).options.Add(new UnityEngine.UI.Dropdown.OptionData("★★★ $" + mS_.GetMoney((int)(b * 0.75f)) + "<color=green>+" + c.ToString() + "%</color>"));
			((UnityEngine.UI.Dropdown)guiObjects[63].GetComponent(typeof(UnityEngine.UI.Dropdown))).options.Add(new UnityEngine.UI.Dropdown.OptionData("★★☆ $" + mS_.GetMoney(b) + "<color=green>+" + c.ToString() + "%</color>"));
			((UnityEngine.UI.Dropdown)guiObjects[63].GetComponent(typeof(UnityEngine.UI.Dropdown))).options.Add(new UnityEngine.UI.Dropdown.OptionData("★☆☆ $" + mS_.GetMoney((int)(b * 1.25f)) + "<color=green>+" + c.ToString() + "%</color>"));
			guiObjects[381].SetActive(true);
		}
		if (!(c >= 0))
		{
			((UnityEngine.UI.Dropdown)guiObjects[63].GetComponent(typeof(UnityEngine.UI.Dropdown))).options.Add(new UnityEngine.UI.Dropdown.OptionData("★★★ $" + mS_.GetMoney((int)(b * 0.75f)) + "<color=red>" + c.ToString() + "%</color>"));
			((UnityEngine.UI.Dropdown)guiObjects[63].GetComponent(typeof(UnityEngine.UI.Dropdown))).options.Add(new UnityEngine.UI.Dropdown.OptionData("★★☆ $" + mS_.GetMoney(b) + "<color=red>" + c.ToString() + "%</color>"));
			((UnityEngine.UI.Dropdown)guiObjects[63].GetComponent(typeof(UnityEngine.UI.Dropdown))).options.Add(new UnityEngine.UI.Dropdown.OptionData("★☆☆ $" + mS_.GetMoney((int)(b * 1.25f)) + "<color=red>" + c.ToString() + "%</color>"));
			guiObjects[381].SetActive(true);
		}
		((tooltipScript)guiObjects[381].GetComponent(typeof(tooltipScript))).c = oS_.GetMietString();
		((tooltipScript)guiObjects[381].GetComponent(typeof(tooltipScript))).c = ((tooltipScript)guiObjects[381].GetComponent(typeof(tooltipScript))).c + ("\n<size=14><color=blue>$" + Mathf.RoundToInt(oS_.miete * oS_.GetMietBonus() + oS_.miete).ToString() + "</color></size>");
		((UnityEngine.UI.Dropdown)guiObjects[63].GetComponent(typeof(UnityEngine.UI.Dropdown))).value = -1;
		// Any rent below the base selects option 0, not only the exact 0.75 price, and any rent
		// above selects option 2. The three comparisons are exclusive, so exactly one index wins.
		if (oS_.miete < b)
		{
			((UnityEngine.UI.Dropdown)guiObjects[63].GetComponent(typeof(UnityEngine.UI.Dropdown))).value = 0;
		}
		if (oS_.miete == b)
		{
			((UnityEngine.UI.Dropdown)guiObjects[63].GetComponent(typeof(UnityEngine.UI.Dropdown))).value = 1;
		}
		if (oS_.miete > b)
		{
			((UnityEngine.UI.Dropdown)guiObjects[63].GetComponent(typeof(UnityEngine.UI.Dropdown))).value = 2;
		}
		((UnityEngine.UI.Dropdown)guiObjects[356].GetComponent(typeof(UnityEngine.UI.Dropdown))).options.Clear();
		((UnityEngine.UI.Dropdown)guiObjects[356].GetComponent(typeof(UnityEngine.UI.Dropdown))).options.Add(new UnityEngine.UI.Dropdown.OptionData(tS_.text[447]));
		((UnityEngine.UI.Dropdown)guiObjects[356].GetComponent(typeof(UnityEngine.UI.Dropdown))).options.Add(new UnityEngine.UI.Dropdown.OptionData(tS_.text[448]));
		((UnityEngine.UI.Dropdown)guiObjects[356].GetComponent(typeof(UnityEngine.UI.Dropdown))).options.Add(new UnityEngine.UI.Dropdown.OptionData(tS_.text[449]));
		((UnityEngine.UI.Dropdown)guiObjects[356].GetComponent(typeof(UnityEngine.UI.Dropdown))).value = -1;
		((UnityEngine.UI.Dropdown)guiObjects[356].GetComponent(typeof(UnityEngine.UI.Dropdown))).value = oS_.renovierungsPrioritaet;
		((UnityEngine.UI.Toggle)guiObjects[471].GetComponent(typeof(UnityEngine.UI.Toggle))).isOn = oS_.favorite;
		// This panel is only ever closed here, never opened.
		if (guiObjects[482].activeSelf == r)
		{
			guiObjects[482].SetActive(false);
		}
		((UnityEngine.UI.Toggle)guiObjects[483].GetComponent(typeof(UnityEngine.UI.Toggle))).isOn = oS_.bauPrioritaet;
	}

	public virtual void InitRoomEigentumswohnungMenu(objectScript oS_)
	{
		bool c = true;
		// Uses the same 0.75/1.0/1.25 pricing as the rent menu, but on the sale price and without
		// any bonus text.
		int b = (int)oS_.standardVerkaufspreis;
		((UnityEngine.UI.Dropdown)guiObjects[270].GetComponent(typeof(UnityEngine.UI.Dropdown))).options.Clear();
		((UnityEngine.UI.Dropdown)guiObjects[270].GetComponent(typeof(UnityEngine.UI.Dropdown))).options.Add(new UnityEngine.UI.Dropdown.OptionData("★★★ $" + mS_.GetMoney((int)(b * 0.75f))));
		((UnityEngine.UI.Dropdown)guiObjects[270].GetComponent(typeof(UnityEngine.UI.Dropdown))).options.Add(new UnityEngine.UI.Dropdown.OptionData("★★☆ $" + mS_.GetMoney(b)));
		((UnityEngine.UI.Dropdown)guiObjects[270].GetComponent(typeof(UnityEngine.UI.Dropdown))).options.Add(new UnityEngine.UI.Dropdown.OptionData("★☆☆ $" + mS_.GetMoney((int)(b * 1.25f))));
		((UnityEngine.UI.Dropdown)guiObjects[270].GetComponent(typeof(UnityEngine.UI.Dropdown))).value = -1;
		// As in the rent menu, the selected index only records whether verkauf is below, equal to
		// or above the base price.
		if (oS_.verkauf < b)
		{
			((UnityEngine.UI.Dropdown)guiObjects[270].GetComponent(typeof(UnityEngine.UI.Dropdown))).value = 0;
		}
		if (oS_.verkauf == b)
		{
			((UnityEngine.UI.Dropdown)guiObjects[270].GetComponent(typeof(UnityEngine.UI.Dropdown))).value = 1;
		}
		if (oS_.verkauf > b)
		{
			((UnityEngine.UI.Dropdown)guiObjects[270].GetComponent(typeof(UnityEngine.UI.Dropdown))).value = 2;
		}
		((UnityEngine.UI.Toggle)guiObjects[472].GetComponent(typeof(UnityEngine.UI.Toggle))).isOn = oS_.favorite;
		if (guiObjects[486].activeSelf == c)
		{
			guiObjects[486].SetActive(false);
		}
		((UnityEngine.UI.Toggle)guiObjects[487].GetComponent(typeof(UnityEngine.UI.Toggle))).isOn = oS_.bauPrioritaet;
	}

	public virtual void InitTreppeMenu(objectScript oS_)
	{
		((UnityEngine.UI.InputField)guiObjects[441].GetComponent(typeof(UnityEngine.UI.InputField))).text = oS_.myName;
		((UnityEngine.UI.Toggle)guiObjects[461].GetComponent(typeof(UnityEngine.UI.Toggle))).isOn = oS_.evacTreppe;
	}

	/// <summary>
	/// onlyTab is not read here. The whole lift panel is rebuilt for the schedule slot in
	/// liftMenu_TAB, which is 0 to 3.
	/// </summary>
	public virtual void InitLiftMenu(objectScript oS_, bool onlyTab)
	{
		CloseAllDropdowns();
		// A missing object closes the lift panel instead of building it, so the code below can
		// assume oS_ exists.
		if (!oS_)
		{
			BUTTON_Close_Lift();
			return;
		}
		int a = 0;
		((UnityEngine.UI.Dropdown)guiObjects[364].GetComponent(typeof(UnityEngine.UI.Dropdown))).options.Clear();
		((UnityEngine.UI.Dropdown)guiObjects[364].GetComponent(typeof(UnityEngine.UI.Dropdown))).options.Add(new UnityEngine.UI.Dropdown.OptionData(tS_.text[459]));
		((UnityEngine.UI.Dropdown)guiObjects[364].GetComponent(typeof(UnityEngine.UI.Dropdown))).options.Add(new UnityEngine.UI.Dropdown.OptionData(tS_.text[460]));
		((UnityEngine.UI.Dropdown)guiObjects[364].GetComponent(typeof(UnityEngine.UI.Dropdown))).options.Add(new UnityEngine.UI.Dropdown.OptionData(tS_.text[461]));
		((UnityEngine.UI.Dropdown)guiObjects[364].GetComponent(typeof(UnityEngine.UI.Dropdown))).options.Add(new UnityEngine.UI.Dropdown.OptionData(tS_.text[462]));
		((UnityEngine.UI.Dropdown)guiObjects[48].GetComponent(typeof(UnityEngine.UI.Dropdown))).options.Clear();
		((UnityEngine.UI.Dropdown)guiObjects[48].GetComponent(typeof(UnityEngine.UI.Dropdown))).options.Add(new UnityEngine.UI.Dropdown.OptionData(tS_.text[128]));
		((UnityEngine.UI.Dropdown)guiObjects[48].GetComponent(typeof(UnityEngine.UI.Dropdown))).options.Add(new UnityEngine.UI.Dropdown.OptionData(tS_.text[129]));
		((UnityEngine.UI.Dropdown)guiObjects[48].GetComponent(typeof(UnityEngine.UI.Dropdown))).options.Add(new UnityEngine.UI.Dropdown.OptionData(tS_.text[130]));
		((UnityEngine.UI.Dropdown)guiObjects[48].GetComponent(typeof(UnityEngine.UI.Dropdown))).options.Add(new UnityEngine.UI.Dropdown.OptionData(tS_.text[131]));
		((UnityEngine.UI.Dropdown)guiObjects[48].GetComponent(typeof(UnityEngine.UI.Dropdown))).options.Add(new UnityEngine.UI.Dropdown.OptionData(tS_.text[132]));
		((UnityEngine.UI.Dropdown)guiObjects[363].GetComponent(typeof(UnityEngine.UI.Dropdown))).options.Clear();
		((UnityEngine.UI.Dropdown)guiObjects[363].GetComponent(typeof(UnityEngine.UI.Dropdown))).options.Add(new UnityEngine.UI.Dropdown.OptionData(tS_.text[133]));
		// Destroy only takes effect at the end of the frame. The child is first detached so that
		// childCount drops at once and the loop can finish. b caps the loop at just over 1000
		// passes as a guard.
		int b = 0;
		while (guiObjects[46].transform.childCount > 0)
		{
			GameObject c = guiObjects[46].transform.GetChild(0).gameObject;
			c.transform.SetParent(null);
			UnityEngine.Object.Destroy(c);
			b++;
			if (b > 1000)
			{
				UnityEngine.Debug.Log("EXIT!");
				break;
			}
		}
		int g = oS_.ErmittleLiftMinEtage();
		int i = oS_.ErmittleLiftMaxEtage();
		int l = oS_.GetX();
		// Builds one toggle per floor from the lift's lowest to highest floor, inclusive.
		for (a = g; a <= i; a++)
		{
			GameObject m = (GameObject)UnityEngine.Object.Instantiate(guiPrefabs[0], guiObjects[46].transform);
			m.name = "Etage_" + a.ToString();
			liftToggleScript r = (liftToggleScript)m.GetComponent(typeof(liftToggleScript));
			r.mS_ = mS_;
			r.mapScript_ = mapScript_;
			r.myPosX = l;
			r.myPosY = a;
			r.objectScript_ = oS_;
			r.tab = liftMenu_TAB;
			UnityEngine.UI.Text s = (UnityEngine.UI.Text)m.transform.Find("Label").GetComponent(typeof(UnityEngine.UI.Text));
			// Floor names are offset by two, so floor 2 shows tS_.floor[0].
			s.text = tS_.floor[a - 2];
			int t = liftMenu_TAB;
			// Each tab reads its own closed-floor map. The toggle shows the inverse, so "on" means
			// the lift stops at that floor.
			if (t == 0)
			{
				((UnityEngine.UI.Toggle)m.GetComponent(typeof(UnityEngine.UI.Toggle))).isOn = !mapScript_.mapLiftClose_0bis6[r.myPosX, r.myPosY];
			}
			else if (t == 1)
			{
				((UnityEngine.UI.Toggle)m.GetComponent(typeof(UnityEngine.UI.Toggle))).isOn = !mapScript_.mapLiftClose_6bis12[r.myPosX, r.myPosY];
			}
			else if (t == 2)
			{
				((UnityEngine.UI.Toggle)m.GetComponent(typeof(UnityEngine.UI.Toggle))).isOn = !mapScript_.mapLiftClose_12bis18[r.myPosX, r.myPosY];
			}
			else if (t == 3)
			{
				((UnityEngine.UI.Toggle)m.GetComponent(typeof(UnityEngine.UI.Toggle))).isOn = !mapScript_.mapLiftClose_18bis24[r.myPosX, r.myPosY];
			}
			((UnityEngine.UI.Dropdown)guiObjects[363].GetComponent(typeof(UnityEngine.UI.Dropdown))).options.Add(new UnityEngine.UI.Dropdown.OptionData(s.text));
		}
		// Option 0 of the waiting-floor dropdown is text[133], and floors follow from index 1.
		// That makes a floor's index u + 1 - g: with g = 2 and u = 5 it is 4. A result of -1
		// selects the leading option.
		int u = oS_.GetWarteEtage(liftMenu_TAB);
		if (u != -1)
		{
			((UnityEngine.UI.Dropdown)guiObjects[363].GetComponent(typeof(UnityEngine.UI.Dropdown))).value = (int)(u + 1 - g);
		}
		else
		{
			((UnityEngine.UI.Dropdown)guiObjects[363].GetComponent(typeof(UnityEngine.UI.Dropdown))).value = 0;
		}
		// Wait times and behaviour come from the first lift car only. With no car found, those
		// dropdowns keep whatever they held before.
		GameObject v = oS_.GetMyLift(0);
		liftScript x = null;
		if ((bool)v)
		{
			x = (liftScript)v.GetComponent(typeof(liftScript));
		}
		if ((bool)x)
		{
			int y = liftMenu_TAB;
			if (y == 0)
			{
				((UnityEngine.UI.Dropdown)guiObjects[48].GetComponent(typeof(UnityEngine.UI.Dropdown))).value = x.wait_0bis6 - 1;
			}
			else if (y == 1)
			{
				((UnityEngine.UI.Dropdown)guiObjects[48].GetComponent(typeof(UnityEngine.UI.Dropdown))).value = x.wait_6bis12 - 1;
			}
			else if (y == 2)
			{
				((UnityEngine.UI.Dropdown)guiObjects[48].GetComponent(typeof(UnityEngine.UI.Dropdown))).value = x.wait_12bis18 - 1;
			}
			else if (y == 3)
			{
				((UnityEngine.UI.Dropdown)guiObjects[48].GetComponent(typeof(UnityEngine.UI.Dropdown))).value = x.wait_18bis24 - 1;
			}
			int z = liftMenu_TAB;
			if (z == 0)
			{
				((UnityEngine.UI.Dropdown)guiObjects[364].GetComponent(typeof(UnityEngine.UI.Dropdown))).value = x.verhalten_0bis6;
			}
			else if (z == 1)
			{
				((UnityEngine.UI.Dropdown)guiObjects[364].GetComponent(typeof(UnityEngine.UI.Dropdown))).value = x.verhalten_6bis12;
			}
			else if (z == 2)
			{
				((UnityEngine.UI.Dropdown)guiObjects[364].GetComponent(typeof(UnityEngine.UI.Dropdown))).value = x.verhalten_12bis18;
			}
			else if (z == 3)
			{
				((UnityEngine.UI.Dropdown)guiObjects[364].GetComponent(typeof(UnityEngine.UI.Dropdown))).value = x.verhalten_18bis24;
			}
		}
		if ((bool)x)
		{
			((UnityEngine.UI.InputField)guiObjects[49].GetComponent(typeof(UnityEngine.UI.InputField))).text = x.myName;
		}
	}

	public virtual void Mouse_Minimap()
	{
	}

	public virtual void Update_Panel_Minimap()
	{
		bool vn = true;
		// The panel is shown and updated only while its toggle is on; otherwise it is hidden once.
		if (((UnityEngine.UI.Toggle)guiObjects[35].GetComponent(typeof(UnityEngine.UI.Toggle))).isOn == vn)
		{
			if (!guiObjects[36].activeSelf)
			{
				guiObjects[36].SetActive(true);
			}
			float a;
			float b;
			UnityEngine.Vector2 c;
			// The view marker follows the camera: its x equals camera x and its y is camera y
			// minus 220.
			float g = camera_.transform.position.x;
			Vector2 i = ((UnityEngine.RectTransform)guiObjects[37].GetComponent(typeof(UnityEngine.RectTransform))).anchoredPosition;
			i.x = g;
			((UnityEngine.RectTransform)guiObjects[37].GetComponent(typeof(UnityEngine.RectTransform))).anchoredPosition = i;
			float l = -220 + camera_.transform.position.y;
			Vector2 m = ((UnityEngine.RectTransform)guiObjects[37].GetComponent(typeof(UnityEngine.RectTransform))).anchoredPosition;
			m.y = l;
			((UnityEngine.RectTransform)guiObjects[37].GetComponent(typeof(UnityEngine.RectTransform))).anchoredPosition = m;
			// The panel measures 300 by 240 units, scaled by guiScale into screen pixels.
			a = 300 * settings_.guiScale;
			b = 240 * settings_.guiScale;
			c = default(Vector2);
			// Turns the mouse offset from the panel's centre into a lower-left origin, then
			// divides by guiScale back into panel units. A click at the centre gives (150, 120) at
			// any scale.
			c = (Vector2)(UnityEngine.Input.mousePosition - ((UnityEngine.RectTransform)guiObjects[38].GetComponent(typeof(UnityEngine.RectTransform))).position);
			c.x = c.x + a * 0.5f;
			c.y = c.y + b * 0.5f;
			c.x = c.x / settings_.guiScale;
			c.y = c.y / settings_.guiScale;
			// The combined bounds keep x inside 50 to 270 and y inside 0 to 222, exclusive. Only a
			// held left button inside them moves the camera.
			if (!(c.x < 41) && !(c.x >= a) && !(c.y < 0) && !(c.y >= b) && !(c.x >= 270) && !(c.x <= 50) && !(c.y <= 0) && !(c.y >= 222) && UnityEngine.Input.GetMouseButton(0))
			{
				// The camera is set straight to the panel coordinates, one axis at a time.
				float n = c.x;
				UnityEngine.Vector3 o = camera_.transform.position;
				o.x = n;
				camera_.transform.position = o;
				float s = c.y;
				UnityEngine.Vector3 t = camera_.transform.position;
				t.y = s;
				camera_.transform.position = t;
			}
		}
		else if (guiObjects[36].activeSelf == vn)
		{
			guiObjects[36].SetActive(false);
		}
	}

	public virtual void Update_Panel_Markt()
	{
		bool a = true;
		if (((UnityEngine.UI.Toggle)guiObjects[492].GetComponent(typeof(UnityEngine.UI.Toggle))).isOn == a)
		{
			if (!guiObjects[491].activeSelf)
			{
				guiObjects[491].SetActive(true);
			}
			((UnityEngine.UI.Image)guiObjects[493].GetComponent(typeof(UnityEngine.UI.Image))).fillAmount = mS_.markt_office_k / 50f;
			((UnityEngine.UI.Image)guiObjects[494].GetComponent(typeof(UnityEngine.UI.Image))).fillAmount = mS_.markt_office_m / 50f;
			((UnityEngine.UI.Image)guiObjects[495].GetComponent(typeof(UnityEngine.UI.Image))).fillAmount = mS_.markt_office_g / 50f;
			((UnityEngine.UI.Image)guiObjects[496].GetComponent(typeof(UnityEngine.UI.Image))).fillAmount = mS_.markt_shop_k / 50f;
			((UnityEngine.UI.Image)guiObjects[497].GetComponent(typeof(UnityEngine.UI.Image))).fillAmount = mS_.markt_shop_m / 50f;
			((UnityEngine.UI.Image)guiObjects[498].GetComponent(typeof(UnityEngine.UI.Image))).fillAmount = mS_.markt_shop_g / 50f;
			((UnityEngine.UI.Image)guiObjects[499].GetComponent(typeof(UnityEngine.UI.Image))).fillAmount = mS_.markt_wohnung_k / 50f;
			((UnityEngine.UI.Image)guiObjects[500].GetComponent(typeof(UnityEngine.UI.Image))).fillAmount = mS_.markt_wohnung_m / 50f;
			((UnityEngine.UI.Image)guiObjects[501].GetComponent(typeof(UnityEngine.UI.Image))).fillAmount = mS_.markt_wohnung_g / 50f;
		}
		else if (guiObjects[491].activeSelf == a)
		{
			guiObjects[491].SetActive(false);
		}
	}

	/// <summary>
	/// Builds a cache parallel to sounds, index for index. PlaySound and StopSound index this
	/// array, so this must run first.
	/// </summary>
	public virtual void GetAudioSources()
	{
		soundsAudioSource = new AudioSource[sounds.Length];
		for (int a = 0; a < sounds.Length; a++)
		{
			soundsAudioSource[a] = (AudioSource)sounds[a].GetComponent(typeof(AudioSource));
		}
	}

	public virtual void PlaySound(int i, bool force)
	{
		bool a = true;
		// noSound mutes every request, forced ones included.
		if (noSound == a)
		{
			return;
		}
		if ((bool)soundsAudioSource[i])
		{
			// Without force, a clip that is already playing is left alone. With force it is
			// restarted from the beginning.
			if (!soundsAudioSource[i].isPlaying || force == a)
			{
				soundsAudioSource[i].Play();
			}
		}
	}

	public virtual void StopSound(int i)
	{
		// Skips slots whose source is missing or silent.
		if ((bool)soundsAudioSource[i])
		{
			if (soundsAudioSource[i].isPlaying)
			{
				soundsAudioSource[i].Stop();
			}
		}
	}

	public virtual void EnableBuildGrid(bool b)
	{
		bool a = true;
		// The first call without a cached grid only caches mS_.buildGridObject and returns, so b
		// is not applied until the next call.
		if (!(bool)buildGrid_)
		{
			buildGrid_ = mS_.buildGridObject;
			return;
		}
		// The enableBuildGrid setting keeps the grid visible whatever b asks for.
		if (enableBuildGrid == a)
		{
			b = true;
		}
		// SetActive is called only on a real change.
		if (buildGrid_.activeSelf != b)
		{
			buildGrid_.SetActive(b);
		}
	}

	public virtual void EnableBuildMenu(int i)
	{
		// During tutorial steps 3, 4 and 15 only menu 0 may open, during 6, 7 and 12 only menu 5,
		// and during 9 and 10 only menu 4. A blocked request returns before any state changes,
		// sound included.
		if (i != 0 && mS_.tutS_.step == 3)
		{
			return;
		}
		if (i != 0 && mS_.tutS_.step == 4)
		{
			return;
		}
		if (i != 5 && mS_.tutS_.step == 6)
		{
			return;
		}
		if (i != 5 && mS_.tutS_.step == 7)
		{
			return;
		}
		if (i != 4 && mS_.tutS_.step == 9)
		{
			return;
		}
		if (i != 4 && mS_.tutS_.step == 10)
		{
			return;
		}
		if (i != 5 && mS_.tutS_.step == 12)
		{
			return;
		}
		if (i != 0 && mS_.tutS_.step == 15)
		{
			return;
		}
		// Opening a build menu closes every object panel, resets modus to 0 and discards any
		// preview object before switching menus.
		PlaySound(11, true);
		BUTTON_Close_RoomMiete();
		BUTTON_Close_RoomEigener();
		BUTTON_Close_RoomEigentumswohnung();
		BUTTON_Close_Lift();
		BUTTON_Close_Person();
		BUTTON_Close_Treppe();
		modus = 0;
		if ((bool)vorschauObject_)
		{
			UnityEngine.Object.Destroy(vorschauObject_);
		}
		guiObjects[22].SetActive(false);
		int a = 0;
		// Every build menu is hidden before the chosen one is shown. A negative i therefore just
		// closes them all.
		while (a < buildMenus.Length)
		{
			if ((bool)buildMenus[a])
			{
				buildMenus[a].SetActive(false);
			}
			a++;
		}
		if (i >= 0 && (bool)buildMenus[i])
		{
			buildMenus[i].SetActive(true);
		}
		a = 0;
		// Stops each object picture's animation and restores unit scale, so no item stays enlarged
		// from an earlier animation.
		while (a < objectPics.Length)
		{
			if ((bool)objectPics[a])
			{
				UnityEngine.Animation b = (UnityEngine.Animation)objectPics[a].GetComponent(typeof(UnityEngine.Animation));
				if ((bool)b)
				{
					b.Stop();
				}
				objectPics[a].transform.localScale = new Vector3(1, 1, 1);
			}
			a++;
		}
		a = 0;
		// Then hides each picture's "Select" sibling, so no item stays marked when the menu
		// changes.
		while (a < objectPics.Length)
		{
			if ((bool)objectPics[a])
			{
				Transform c = objectPics[a].transform.parent.Find("Select");
				if ((bool)c)
				{
					c.gameObject.SetActive(false);
				}
			}
			a++;
		}
	}

	public virtual void SetCameraView(bool ortho)
	{
		if (!(bool)camera_)
		{
			return;
		}
		// oldOrtho stores the last applied mode, so repeated calls with the same value do nothing.
		if (oldOrtho == ortho)
		{
			return;
		}
		oldOrtho = ortho;
		Camera[] a = Camera.allCameras;
		for (int b = 0; b < a.Length; b++)
		{
			a[b].orthographic = ortho;
			// Every camera gets a size of half the main camera's distance on z: at z = -40 the
			// size is 20.
			a[b].orthographicSize = Mathf.Abs(camera_.transform.position.z * 0.5f);
		}
		// The main camera's rotation is zeroed whichever mode is chosen.
		camera_.transform.eulerAngles = new Vector3(0, 0, 0);
	}

	public virtual void GetSpeedToggles()
	{
		// The four toggles are looked up once. An empty first slot is taken to mean the cache is
		// not filled yet.
		if (!(bool)toggleSpeed[0])
		{
			toggleSpeed[0] = (UnityEngine.UI.Toggle)guiObjects[6].GetComponent(typeof(UnityEngine.UI.Toggle));
			toggleSpeed[1] = (UnityEngine.UI.Toggle)guiObjects[7].GetComponent(typeof(UnityEngine.UI.Toggle));
			toggleSpeed[2] = (UnityEngine.UI.Toggle)guiObjects[8].GetComponent(typeof(UnityEngine.UI.Toggle));
			toggleSpeed[3] = (UnityEngine.UI.Toggle)guiObjects[39].GetComponent(typeof(UnityEngine.UI.Toggle));
		}
	}

	/// <summary>
	/// Records the index of the first toggle that is on. If none is on, speedInNum keeps its old
	/// value.
	/// </summary>
	public virtual void GetSpeedNum()
	{
		bool b = true;
		for (int a = 0; a < toggleSpeed.Length; a++)
		{
			if (toggleSpeed[a].isOn == b)
			{
				speedInNum = a;
				break;
			}
		}
	}

	public virtual void SetSpeed()
	{
		bool a = true;
		GetSpeedToggles();
		// The toggles are checked in order and the first one that is on wins. Slot 0 means pause;
		// slots 1 to 3 map to gameSpeed1 to gameSpeed3. With none on, the speed is unchanged.
		if (toggleSpeed[0].isOn == a)
		{
			mS_.speed = 0;
		}
		else if (toggleSpeed[1].isOn == a)
		{
			mS_.speed = mS_.gameSpeed1;
		}
		else if (toggleSpeed[2].isOn == a)
		{
			mS_.speed = mS_.gameSpeed2;
		}
		else if (toggleSpeed[3].isOn == a)
		{
			mS_.speed = mS_.gameSpeed3;
		}
	}

	public virtual void SetSpeedToggle(int i)
	{
		GetSpeedToggles();
		// All four are cleared first so that at most one ends up on. An i outside 0 to 3 leaves
		// all of them off.
		toggleSpeed[0].isOn = false;
		toggleSpeed[1].isOn = false;
		toggleSpeed[2].isOn = false;
		toggleSpeed[3].isOn = false;
		int a = i;
		if (a == 0)
		{
			toggleSpeed[0].isOn = true;
		}
		else if (a == 1)
		{
			toggleSpeed[1].isOn = true;
		}
		else if (a == 2)
		{
			toggleSpeed[2].isOn = true;
		}
		else if (a == 3)
		{
			toggleSpeed[3].isOn = true;
		}
	}

	public virtual System.Collections.IEnumerator AnimateStars()
	{
		// Each start adds only one frame's deltaTime. The 10-second threshold is reached only when
		// the coroutine is started again and again, and all calls before then end here at once.
		animateStarsTimer += UnityEngine.Time.deltaTime;
		if (!(animateStarsTimer >= 10f))
		{
			yield break;
		}
		// Once due, the timer resets and the five stars play in sequence, 0.1 seconds apart.
		animateStarsTimer = 0;
		((UnityEngine.Animation)stars[0].GetComponent(typeof(UnityEngine.Animation))).Play();
		yield return new WaitForSeconds(0.1f);
		((UnityEngine.Animation)stars[1].GetComponent(typeof(UnityEngine.Animation))).Play();
		yield return new WaitForSeconds(0.1f);
		((UnityEngine.Animation)stars[2].GetComponent(typeof(UnityEngine.Animation))).Play();
		yield return new WaitForSeconds(0.1f);
		((UnityEngine.Animation)stars[3].GetComponent(typeof(UnityEngine.Animation))).Play();
		yield return new WaitForSeconds(0.1f);
		((UnityEngine.Animation)stars[4].GetComponent(typeof(UnityEngine.Animation))).Play();
	}

	public virtual void ShowCameraRotate(bool b)
	{
		guiObjects[9].SetActive(b);
	}

	public virtual void ShowCameraScroll(bool b)
	{
		guiObjects[10].SetActive(b);
	}

	public virtual void ShowStatsViewNow()
	{
		// viewUpdateTimer is set to 99 just before ShowStatsView runs, so the view is shown now
		// rather than when the timer gets there on its own.
		viewUpdateTimer = 99f;
		ShowStatsView();
	}
}
