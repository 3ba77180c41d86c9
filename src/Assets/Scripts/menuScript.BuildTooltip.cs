/*
 * Fills and positions the build-menu tooltip for the object whose index is held in
 * tooltipBuildInfos. When no index is set, or that index is not unlocked, the tooltip is hidden.
 * Otherwise a hidden ghost copy of the object's prefab is kept, and its objectScript supplies the
 * prices, size, category flags, ratings and lift or stair data written into the labels, bars and
 * sub-panels under guiObjects. Each call rewrites the visible fields again, so where conditions
 * overlap the later checks decide what remains shown. The method shares ghostTooltip,
 * selectedTooltipScript_ and the balken_* fields with the rest of menuScript.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityScript.Lang;

public partial class menuScript : MonoBehaviour
{
	/// <summary>
	/// Returns nothing. tooltipBuildInfos is used as an index into mS_.unlock and
	/// mapScript_.objectPrefabs, and -1 means no selection. The results go to GUI objects and to
	/// the balken_* fields.
	/// </summary>
	public virtual void Tooltip_BuildInfos()
	{
		// tp is a local constant true, and every flag comparison below is made against it.
		bool tp = true;
		// The -1 test comes first, and because || short-circuits, unlock is never indexed with -1.
		// A locked index is reset to -1, so later calls take this same hide path without checking
		// the unlock flag again.
		if (tooltipBuildInfos == -1 || !mS_.unlock[tooltipBuildInfos])
		{
			tooltipBuildInfos = -1;
			if (guiObjects[22].activeSelf == tp)
			{
				guiObjects[22].SetActive(false);
			}
		}
		else
		{
			((Scrollbar)guiObjects[368].GetComponent(typeof(Scrollbar))).value = ((Scrollbar)guiObjects[368].GetComponent(typeof(Scrollbar))).value + Input.GetAxis("Mouse ScrollWheel");
			// The statement just before this one adds the mouse-wheel axis to the value of the
			// Scrollbar at guiObjects[368], so scrolling while the tooltip is up moves that bar.
			if (!guiObjects[22].activeSelf)
			{
				guiObjects[22].SetActive(true);
			}
			// a is the object index. It picks the prefab and later chooses the stair and lift
			// description texts.
			int a = tooltipBuildInfos;
			int b;
			int c;
			// The ghost is built only when none exists. On later calls the existing instance and
			// its cached script are reused, whatever a is at that point.
			if (!(bool)ghostTooltip)
			{
				// The copy is placed at 9999 on every axis and deactivated at once. It only serves
				// as a source of values and is not shown.
				ghostTooltip = (GameObject)GameObject.Instantiate(mapScript_.objectPrefabs[a], new Vector3(9999f, 9999f, 9999f), Quaternion.identity);
				ghostTooltip.SetActive(false);
				((UnityEngine.Object)ghostTooltip).name = "GhostTooltip";
				// Untagged clears whatever tag the prefab carried, so this copy does not keep it.
				ghostTooltip.tag = "Untagged";
				// Every value shown from here on is read from this cached objectScript, not from
				// the prefab itself.
				selectedTooltipScript_ = (objectScript)ghostTooltip.GetComponent(typeof(objectScript));
			}
			// b is the height of the rect of guiObjects[355]. Half of it is added to the vertical
			// position below.
			b = (int)(((RectTransform)guiObjects[355].GetComponent(typeof(RectTransform))).rect.height);
			// Mouse coordinates are shifted by 30 and divided by the GUI scale. For example, mouse
			// (830, 400) with b = 200 and guiScale 2 gives c = (830 − 30) / 2 = 400 and g = (400 +
			// 100 − 30) / 2 = 235.
			c = (int)((Input.mousePosition.x - 30) / settings_.guiScale);
			int g = (int)((Input.mousePosition.y + (float)b * 0.5f - 30) / settings_.guiScale);
			((RectTransform)guiObjects[22].GetComponent(typeof(RectTransform))).anchoredPosition = new Vector2((float)c, (float)g);
			// Casting a UnityEngine.Object to bool yields false for a null or destroyed object, so
			// the content is filled only while guiObjects[22] exists.
			if ((bool)guiObjects[22])
			{
				// i is the ghost's objectScript. It is the source of every figure below.
				objectScript i = selectedTooltipScript_;
				guiObjects[22].SetActive(true);
				GameObject l = null;
				((Text)guiObjects[164].transform.Find("Text_Name").GetComponent(typeof(Text))).text = mS_.RoomName(a, true);
				l = guiObjects[164].transform.Find("Preis-Prestige-Size").gameObject;
				((Text)l.transform.Find("Text_Preis").GetComponent(typeof(Text))).text = mS_.GetMoneyZ((long)i.preis);
				((Text)l.transform.Find("Text_Size").GetComponent(typeof(Text))).text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(i.mySize.ToString(), "x"), i.myHeight.ToString());
				// The prestige label at guiObjects[197] is hidden for zero or negative prestige
				// and shows the number otherwise.
				if (!(i.prestige > 0))
				{
					guiObjects[197].SetActive(false);
				}
				else
				{
					if (!guiObjects[197].activeSelf)
					{
						guiObjects[197].SetActive(true);
					}
					((Text)guiObjects[197].GetComponent(typeof(Text))).text = i.prestige.ToString();
				}
				// unterhaltskosten only decides whether the row is visible. The amount shown comes
				// from CalcUnterhaltungskosten, with tS_.text[97] as the label prefix.
				if (i.unterhaltskosten <= 0)
				{
					guiObjects[164].transform.Find("Text_Unterhaltskosten").gameObject.SetActive(false);
				}
				else
				{
					guiObjects[164].transform.Find("Text_Unterhaltskosten").gameObject.SetActive(true);
					((Text)guiObjects[164].transform.Find("Text_Unterhaltskosten").GetComponent(typeof(Text))).text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(tS_.text[97], ": "), mS_.GetMoneyZ((long)i.CalcUnterhaltungskosten()));
				}
				// When none of miete, zahlung or verkauf is positive, all three income rows are
				// hidden. Otherwise the blocks below choose one row.
				if (i.miete <= 0 && i.zahlung <= 0 && i.verkauf <= 0)
				{
					guiObjects[164].transform.Find("Text_Miete").gameObject.SetActive(false);
					guiObjects[164].transform.Find("Text_Umsatz").gameObject.SetActive(false);
					guiObjects[164].transform.Find("Text_Verkauf").gameObject.SetActive(false);
				}
				// m scales every income figure by difficulty, dropping 0.05 per step. For example,
				// schwierigkeit 0 gives 1.15 and schwierigkeit 3 gives 1.0, so a miete of 1000 at
				// schwierigkeit 1 shows as 1000 × 1.10 = 1100.
				float m = 1.15f - mS_.mainMenuScript_.schwierigkeit * 0.05f;
				// The slot count at guiObjects[474] appears only for attractions and restaurants
				// and is hidden for everything else.
				if (i.IsAttraktion() == tp || i.isRestaurant == tp)
				{
					int r = i.maxSlots;
					// A forcedMieterGFX other than -1 takes one slot off the count. For example,
					// maxSlots 4 then shows 3.
					if (i.forcedMieterGFX != -1)
					{
						r--;
					}
					guiObjects[474].gameObject.SetActive(true);
					((Text)guiObjects[474].GetComponent(typeof(Text))).text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(tS_.text[569], ": "), r.ToString());
				}
				else
				{
					guiObjects[474].gameObject.SetActive(false);
				}
				// Each positive income field shows its own row and blanks the text of the other
				// two. If several are positive, the last block wins, so verkauf overrides zahlung,
				// and zahlung overrides miete.
				if (i.miete > 0)
				{
					guiObjects[164].transform.Find("Text_Miete").gameObject.SetActive(true);
					guiObjects[164].transform.Find("Text_Umsatz").gameObject.SetActive(false);
					guiObjects[164].transform.Find("Text_Verkauf").gameObject.SetActive(false);
					((Text)guiObjects[164].transform.Find("Text_Miete").GetComponent(typeof(Text))).text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(tS_.text[98], ": "), mS_.GetMoneyZ((long)(i.miete * m)));
					((Text)guiObjects[164].transform.Find("Text_Umsatz").GetComponent(typeof(Text))).text = string.Empty;
					((Text)guiObjects[164].transform.Find("Text_Verkauf").GetComponent(typeof(Text))).text = string.Empty;
				}
				// zahlung is shown scaled by m under the tS_.text[100] label. Miete and Verkauf
				// are hidden and emptied.
				if (i.zahlung > 0)
				{
					guiObjects[164].transform.Find("Text_Miete").gameObject.SetActive(false);
					guiObjects[164].transform.Find("Text_Umsatz").gameObject.SetActive(true);
					guiObjects[164].transform.Find("Text_Verkauf").gameObject.SetActive(false);
					((Text)guiObjects[164].transform.Find("Text_Miete").GetComponent(typeof(Text))).text = string.Empty;
					((Text)guiObjects[164].transform.Find("Text_Umsatz").GetComponent(typeof(Text))).text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(tS_.text[100], ": "), mS_.GetMoneyZ((long)(i.zahlung * m)));
					((Text)guiObjects[164].transform.Find("Text_Verkauf").GetComponent(typeof(Text))).text = string.Empty;
				}
				// verkauf is checked last, so its row is the one left visible whenever it is
				// positive.
				if (i.verkauf > 0)
				{
					guiObjects[164].transform.Find("Text_Miete").gameObject.SetActive(false);
					guiObjects[164].transform.Find("Text_Umsatz").gameObject.SetActive(false);
					guiObjects[164].transform.Find("Text_Verkauf").gameObject.SetActive(true);
					((Text)guiObjects[164].transform.Find("Text_Miete").GetComponent(typeof(Text))).text = string.Empty;
					((Text)guiObjects[164].transform.Find("Text_Umsatz").GetComponent(typeof(Text))).text = string.Empty;
					((Text)guiObjects[164].transform.Find("Text_Verkauf").GetComponent(typeof(Text))).text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(tS_.text[343], ": "), mS_.GetMoneyZ((long)(i.verkauf * m)));
				}
				// GUI objects 402 to 410 are switched by category alone. Each one is enabled for
				// its listed categories and disabled for all others.
				if (i.isShop == tp || i.isOffice == tp || i.isWohnung == tp || i.isHotel == tp)
				{
					EnableGuiObject(402);
				}
				else
				{
					DisableGuiObject(402);
				}
				if (i.isOffice == tp || i.isWohnung == tp || i.isHotel == tp)
				{
					EnableGuiObject(403);
				}
				else
				{
					DisableGuiObject(403);
				}
				if (i.isShop == tp || i.isOffice == tp || i.isWohnung == tp || i.isHotel == tp)
				{
					EnableGuiObject(404);
				}
				else
				{
					DisableGuiObject(404);
				}
				if (i.isShop == tp || i.isOffice == tp || i.isWohnung == tp || i.isHotel == tp)
				{
					EnableGuiObject(405);
				}
				else
				{
					DisableGuiObject(405);
				}
				if (i.isShop == tp || i.isOffice == tp || i.isWohnung == tp || i.isHotel == tp)
				{
					EnableGuiObject(406);
				}
				else
				{
					DisableGuiObject(406);
				}
				if (i.isOffice == tp || i.isWohnung == tp)
				{
					EnableGuiObject(407);
				}
				else
				{
					DisableGuiObject(407);
				}
				if (i.isShop == tp || i.isOffice == tp || i.isWohnung == tp || i.isHotel == tp)
				{
					EnableGuiObject(408);
				}
				else
				{
					DisableGuiObject(408);
				}
				if (i.isShop == tp)
				{
					EnableGuiObject(409);
				}
				else
				{
					DisableGuiObject(409);
				}
				if (i.isShop == tp || i.isOffice == tp || i.isWohnung == tp)
				{
					EnableGuiObject(410);
				}
				else
				{
					DisableGuiObject(410);
				}
				// Objects 411 to 418 also need an unlock flag. When the category matches but the
				// flag is off, neither Enable nor Disable runs, so the object keeps whatever state
				// it had before this call.
				if (i.isShop == tp)
				{
					if (mS_.unlock[72] == tp)
					{
						EnableGuiObject(411);
					}
				}
				else
				{
					DisableGuiObject(411);
				}
				// 412 needs unlock[29] and applies to shops, offices and hotels.
				if (i.isShop == tp || i.isOffice == tp || i.isHotel == tp)
				{
					if (mS_.unlock[29] == tp)
					{
						EnableGuiObject(412);
					}
				}
				else
				{
					DisableGuiObject(412);
				}
				if (i.isShop == tp)
				{
					if (mS_.unlock[56] == tp)
					{
						EnableGuiObject(413);
					}
				}
				else
				{
					DisableGuiObject(413);
				}
				// 414 needs unlock[13] and covers all four rentable categories.
				if (i.isShop == tp || i.isOffice == tp || i.isWohnung == tp || i.isHotel == tp)
				{
					if (mS_.unlock[13] == tp)
					{
						EnableGuiObject(414);
					}
				}
				else
				{
					DisableGuiObject(414);
				}
				// 415 and 416 are for offices only, gated by unlock[73] and unlock[59].
				if (i.isOffice == tp)
				{
					if (mS_.unlock[73] == tp)
					{
						EnableGuiObject(415);
					}
				}
				else
				{
					DisableGuiObject(415);
				}
				if (i.isOffice == tp)
				{
					if (mS_.unlock[59] == tp)
					{
						EnableGuiObject(416);
					}
				}
				else
				{
					DisableGuiObject(416);
				}
				// 417 and 418 are for Wohnung only, gated by unlock[32] and unlock[55].
				if (i.isWohnung == tp)
				{
					if (mS_.unlock[32] == tp)
					{
						EnableGuiObject(417);
					}
				}
				else
				{
					DisableGuiObject(417);
				}
				if (i.isWohnung == tp)
				{
					if (mS_.unlock[55] == tp)
					{
						EnableGuiObject(418);
					}
				}
				else
				{
					DisableGuiObject(418);
				}
				// The description label at guiObjects[301] is hidden first. Each flag check below
				// overwrites its text and shows it. If several flags are set, the last matching
				// check decides the text, and with no matching flag the label stays hidden.
				if (guiObjects[301].activeSelf == tp)
				{
					guiObjects[301].SetActive(false);
				}
				if (i.isSecurity == tp)
				{
					((Text)guiObjects[301].GetComponent(typeof(Text))).text = tS_.text[241];
					if (!guiObjects[301].activeSelf)
					{
						guiObjects[301].SetActive(true);
					}
				}
				if (i.isRecycling == tp)
				{
					((Text)guiObjects[301].GetComponent(typeof(Text))).text = tS_.text[242];
					if (!guiObjects[301].activeSelf)
					{
						guiObjects[301].SetActive(true);
					}
				}
				if (i.isBrandschutz == tp)
				{
					((Text)guiObjects[301].GetComponent(typeof(Text))).text = tS_.text[274];
					if (!guiObjects[301].activeSelf)
					{
						guiObjects[301].SetActive(true);
					}
				}
				if (i.isLaermschutz == tp)
				{
					((Text)guiObjects[301].GetComponent(typeof(Text))).text = tS_.text[275];
					if (!guiObjects[301].activeSelf)
					{
						guiObjects[301].SetActive(true);
					}
				}
				if (i.isMiscQuality == tp)
				{
					((Text)guiObjects[301].GetComponent(typeof(Text))).text = tS_.text[276];
					if (!guiObjects[301].activeSelf)
					{
						guiObjects[301].SetActive(true);
					}
				}
				if (i.isMiscClean == tp)
				{
					((Text)guiObjects[301].GetComponent(typeof(Text))).text = tS_.text[277];
					if (!guiObjects[301].activeSelf)
					{
						guiObjects[301].SetActive(true);
					}
				}
				if (i.isMiscSecurity == tp)
				{
					((Text)guiObjects[301].GetComponent(typeof(Text))).text = tS_.text[278];
					if (!guiObjects[301].activeSelf)
					{
						guiObjects[301].SetActive(true);
					}
				}
				if (i.isFeuerwehr == tp)
				{
					((Text)guiObjects[301].GetComponent(typeof(Text))).text = tS_.text[279];
					if (!guiObjects[301].activeSelf)
					{
						guiObjects[301].SetActive(true);
					}
				}
				if (i.isInstandhaltung == tp)
				{
					((Text)guiObjects[301].GetComponent(typeof(Text))).text = tS_.text[280];
					if (!guiObjects[301].activeSelf)
					{
						guiObjects[301].SetActive(true);
					}
				}
				if (i.isBunker == tp)
				{
					((Text)guiObjects[301].GetComponent(typeof(Text))).text = tS_.text[282];
					if (!guiObjects[301].activeSelf)
					{
						guiObjects[301].SetActive(true);
					}
				}
				if (i.isHotelreinigung == tp)
				{
					((Text)guiObjects[301].GetComponent(typeof(Text))).text = tS_.text[373];
					if (!guiObjects[301].activeSelf)
					{
						guiObjects[301].SetActive(true);
					}
				}
				if (i.isLagerraum == tp)
				{
					((Text)guiObjects[301].GetComponent(typeof(Text))).text = tS_.text[377];
					if (!guiObjects[301].activeSelf)
					{
						guiObjects[301].SetActive(true);
					}
				}
				if (i.isServer == tp)
				{
					((Text)guiObjects[301].GetComponent(typeof(Text))).text = tS_.text[378];
					if (!guiObjects[301].activeSelf)
					{
						guiObjects[301].SetActive(true);
					}
				}
				if (i.isUBahn == tp)
				{
					((Text)guiObjects[301].GetComponent(typeof(Text))).text = tS_.text[382];
					if (!guiObjects[301].activeSelf)
					{
						guiObjects[301].SetActive(true);
					}
				}
				if (i.isStrom == tp)
				{
					((Text)guiObjects[301].GetComponent(typeof(Text))).text = tS_.text[388];
					if (!guiObjects[301].activeSelf)
					{
						guiObjects[301].SetActive(true);
					}
				}
				if (i.isWasser == tp)
				{
					((Text)guiObjects[301].GetComponent(typeof(Text))).text = tS_.text[389];
					if (!guiObjects[301].activeSelf)
					{
						guiObjects[301].SetActive(true);
					}
				}
				if (i.isMultimedia == tp)
				{
					((Text)guiObjects[301].GetComponent(typeof(Text))).text = tS_.text[390];
					if (!guiObjects[301].activeSelf)
					{
						guiObjects[301].SetActive(true);
					}
				}
				if (i.isBank == tp)
				{
					((Text)guiObjects[301].GetComponent(typeof(Text))).text = tS_.text[402];
					if (!guiObjects[301].activeSelf)
					{
						guiObjects[301].SetActive(true);
					}
				}
				if (i.isKonferenzraum == tp)
				{
					((Text)guiObjects[301].GetComponent(typeof(Text))).text = tS_.text[403];
					if (!guiObjects[301].activeSelf)
					{
						guiObjects[301].SetActive(true);
					}
				}
				if (i.isMedicalCenter == tp)
				{
					((Text)guiObjects[301].GetComponent(typeof(Text))).text = tS_.text[409];
					if (!guiObjects[301].activeSelf)
					{
						guiObjects[301].SetActive(true);
					}
				}
				if (i.isSolidWall == tp)
				{
					((Text)guiObjects[301].GetComponent(typeof(Text))).text = tS_.text[463];
					if (!guiObjects[301].activeSelf)
					{
						guiObjects[301].SetActive(true);
					}
				}
				if (i.isEingang == tp)
				{
					((Text)guiObjects[301].GetComponent(typeof(Text))).text = tS_.text[467];
					if (!guiObjects[301].activeSelf)
					{
						guiObjects[301].SetActive(true);
					}
				}
				if (i.isWaschsalon == tp)
				{
					((Text)guiObjects[301].GetComponent(typeof(Text))).text = tS_.text[471];
					if (!guiObjects[301].activeSelf)
					{
						guiObjects[301].SetActive(true);
					}
				}
				if (i.isBalkon == tp)
				{
					((Text)guiObjects[301].GetComponent(typeof(Text))).text = tS_.text[564];
					if (!guiObjects[301].activeSelf)
					{
						guiObjects[301].SetActive(true);
					}
				}
				if (i.isKlo == tp)
				{
					((Text)guiObjects[301].GetComponent(typeof(Text))).text = tS_.text[470];
					if (!guiObjects[301].activeSelf)
					{
						guiObjects[301].SetActive(true);
					}
				}
				if (i.isDeko == tp)
				{
					((Text)guiObjects[301].GetComponent(typeof(Text))).text = tS_.text[475];
					if (!guiObjects[301].activeSelf)
					{
						guiObjects[301].SetActive(true);
					}
				}
				if (i.isRezeption == tp)
				{
					((Text)guiObjects[301].GetComponent(typeof(Text))).text = tS_.text[509];
					if (!guiObjects[301].activeSelf)
					{
						guiObjects[301].SetActive(true);
					}
				}
				// Lobby and SkyLobby share text[545].
				if (i.isLobby == tp || i.isSkyLobby == tp)
				{
					((Text)guiObjects[301].GetComponent(typeof(Text))).text = tS_.text[545];
					if (!guiObjects[301].activeSelf)
					{
						guiObjects[301].SetActive(true);
					}
				}
				// isLobbyExt shows text[545] and text[546] on two lines. isDachterasse below pairs
				// text[556] with the same second line.
				if (i.isLobbyExt == tp)
				{
					((Text)guiObjects[301].GetComponent(typeof(Text))).text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(tS_.text[545], "\n"), tS_.text[546]);
					if (!guiObjects[301].activeSelf)
					{
						guiObjects[301].SetActive(true);
					}
				}
				if (i.isDachterasse == tp)
				{
					((Text)guiObjects[301].GetComponent(typeof(Text))).text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(tS_.text[556], "\n"), tS_.text[546]);
					if (!guiObjects[301].activeSelf)
					{
						guiObjects[301].SetActive(true);
					}
				}
				if (i.isSolar == tp)
				{
					((Text)guiObjects[301].GetComponent(typeof(Text))).text = tS_.text[572];
					if (!guiObjects[301].activeSelf)
					{
						guiObjects[301].SetActive(true);
					}
				}
				if (i.isAntenne == tp)
				{
					((Text)guiObjects[301].GetComponent(typeof(Text))).text = tS_.text[574];
					if (!guiObjects[301].activeSelf)
					{
						guiObjects[301].SetActive(true);
					}
				}
				if (i.isHubschrauber == tp)
				{
					((Text)guiObjects[301].GetComponent(typeof(Text))).text = tS_.text[583];
					if (!guiObjects[301].activeSelf)
					{
						guiObjects[301].SetActive(true);
					}
				}
				// Stairs pick their text by object index: 5, 36 and 70 each have their own entry.
				// Any other stair index leaves the label as earlier checks set it.
				if (i.isTreppe == tp)
				{
					if (a == 5)
					{
						((Text)guiObjects[301].GetComponent(typeof(Text))).text = tS_.text[513];
						if (!guiObjects[301].activeSelf)
						{
							guiObjects[301].SetActive(true);
						}
					}
					if (a == 36)
					{
						((Text)guiObjects[301].GetComponent(typeof(Text))).text = tS_.text[515];
						if (!guiObjects[301].activeSelf)
						{
							guiObjects[301].SetActive(true);
						}
					}
					if (a == 70)
					{
						((Text)guiObjects[301].GetComponent(typeof(Text))).text = tS_.text[514];
						if (!guiObjects[301].activeSelf)
						{
							guiObjects[301].SetActive(true);
						}
					}
				}
				// Lifts choose among ten indices. An index not listed here leaves the label
				// unchanged.
				if (i.isLift == tp)
				{
					if (a == 6)
					{
						((Text)guiObjects[301].GetComponent(typeof(Text))).text = tS_.text[516];
						if (!guiObjects[301].activeSelf)
						{
							guiObjects[301].SetActive(true);
						}
					}
					if (a == 34)
					{
						((Text)guiObjects[301].GetComponent(typeof(Text))).text = tS_.text[522];
						if (!guiObjects[301].activeSelf)
						{
							guiObjects[301].SetActive(true);
						}
					}
					if (a == 35)
					{
						((Text)guiObjects[301].GetComponent(typeof(Text))).text = tS_.text[519];
						if (!guiObjects[301].activeSelf)
						{
							guiObjects[301].SetActive(true);
						}
					}
					if (a == 68)
					{
						((Text)guiObjects[301].GetComponent(typeof(Text))).text = tS_.text[524];
						if (!guiObjects[301].activeSelf)
						{
							guiObjects[301].SetActive(true);
						}
					}
					if (a == 69)
					{
						((Text)guiObjects[301].GetComponent(typeof(Text))).text = tS_.text[525];
						if (!guiObjects[301].activeSelf)
						{
							guiObjects[301].SetActive(true);
						}
					}
					if (a == 113)
					{
						((Text)guiObjects[301].GetComponent(typeof(Text))).text = tS_.text[517];
						if (!guiObjects[301].activeSelf)
						{
							guiObjects[301].SetActive(true);
						}
					}
					if (a == 114)
					{
						((Text)guiObjects[301].GetComponent(typeof(Text))).text = tS_.text[520];
						if (!guiObjects[301].activeSelf)
						{
							guiObjects[301].SetActive(true);
						}
					}
					if (a == 115)
					{
						((Text)guiObjects[301].GetComponent(typeof(Text))).text = tS_.text[518];
						if (!guiObjects[301].activeSelf)
						{
							guiObjects[301].SetActive(true);
						}
					}
					if (a == 116)
					{
						((Text)guiObjects[301].GetComponent(typeof(Text))).text = tS_.text[521];
						if (!guiObjects[301].activeSelf)
						{
							guiObjects[301].SetActive(true);
						}
					}
					if (a == 117)
					{
						((Text)guiObjects[301].GetComponent(typeof(Text))).text = tS_.text[523];
						if (!guiObjects[301].activeSelf)
						{
							guiObjects[301].SetActive(true);
						}
					}
				}
				// Shop and bridge are checked after the stair and lift blocks, so their texts
				// replace any set earlier.
				if (i.isShop == tp)
				{
					((Text)guiObjects[301].GetComponent(typeof(Text))).text = tS_.text[407];
					if (!guiObjects[301].activeSelf)
					{
						guiObjects[301].SetActive(true);
					}
				}
				if (i.isBruecke == tp)
				{
					((Text)guiObjects[301].GetComponent(typeof(Text))).text = tS_.text[408];
					if (!guiObjects[301].activeSelf)
					{
						guiObjects[301].SetActive(true);
					}
				}
				// An attraction replaces any earlier text with a bullet plus text[406]. The lines
				// after that only append to it.
				if (i.IsAttraktion() == tp)
				{
					string s = string.Empty;
					((Text)guiObjects[301].GetComponent(typeof(Text))).text = RuntimeServices.op_Addition("▪ ", tS_.text[406]);
					// The right operand assigns text[584] to the label, but the old text has
					// already been read as the left operand. The outer assignment then stores old
					// + text[584], so the net effect is an append.
					if (i.isSternenwarte == tp)
					{
						((Text)guiObjects[301].GetComponent(typeof(Text))).text = RuntimeServices.op_Addition(((Text)guiObjects[301].GetComponent(typeof(Text))).text, ((Text)guiObjects[301].GetComponent(typeof(Text))).text = tS_.text[584]);
					}
					if (i.isRiesenrad == tp)
					{
						((Text)guiObjects[301].GetComponent(typeof(Text))).text = RuntimeServices.op_Addition(((Text)guiObjects[301].GetComponent(typeof(Text))).text, ((Text)guiObjects[301].GetComponent(typeof(Text))).text = tS_.text[584]);
					}
					// Each positive global bonus adds its own line, with <NUM> replaced by the
					// bonus. For example, an office bonus of 10 puts 10 into text[559] and appends
					// it after a newline.
					if (i.globalBonus_Office_Miete > 0)
					{
						s = tS_.text[559];
						s = s.Replace("<NUM>", i.globalBonus_Office_Miete.ToString());
						((Text)guiObjects[301].GetComponent(typeof(Text))).text = RuntimeServices.op_Addition(((Text)guiObjects[301].GetComponent(typeof(Text))).text, RuntimeServices.op_Addition("\n", s));
					}
					if (i.globalBonus_Shop_Miete > 0)
					{
						s = tS_.text[560];
						s = s.Replace("<NUM>", i.globalBonus_Shop_Miete.ToString());
						((Text)guiObjects[301].GetComponent(typeof(Text))).text = RuntimeServices.op_Addition(((Text)guiObjects[301].GetComponent(typeof(Text))).text, RuntimeServices.op_Addition("\n", s));
					}
					if (i.globalBonus_Wohnung_Miete > 0)
					{
						s = tS_.text[561];
						s = s.Replace("<NUM>", i.globalBonus_Wohnung_Miete.ToString());
						((Text)guiObjects[301].GetComponent(typeof(Text))).text = RuntimeServices.op_Addition(((Text)guiObjects[301].GetComponent(typeof(Text))).text, RuntimeServices.op_Addition("\n", s));
					}
					if (i.globalBonus_Hotel_Miete > 0)
					{
						s = tS_.text[562];
						s = s.Replace("<NUM>", i.globalBonus_Hotel_Miete.ToString());
						((Text)guiObjects[301].GetComponent(typeof(Text))).text = RuntimeServices.op_Addition(((Text)guiObjects[301].GetComponent(typeof(Text))).text, RuntimeServices.op_Addition("\n", s));
					}
					// The label is shown even when no bonus line was added, because the text[406]
					// line is always present for attractions.
					if (!guiObjects[301].activeSelf)
					{
						guiObjects[301].SetActive(true);
					}
				}
				// The utility panel at guiObjects[302] is shown if the object uses power, water or
				// multimedia, or produces one of them. Otherwise it is hidden.
				if (i.stromVerbrauch > 0 || i.wasserVerbrauch > 0 || i.multimediaVerbrauch > 0 || i.isStrom == tp || i.isWasser == tp || i.isMultimedia == tp || i.isSolar == tp || i.isAntenne == tp)
				{
					if (!guiObjects[302].activeSelf)
					{
						guiObjects[302].SetActive(true);
					}
				}
				else if (guiObjects[302].activeSelf == tp)
				{
					guiObjects[302].SetActive(false);
				}
				// Each consumption row shows a minus sign and the amount, for example "-5". It is
				// hidden with its text cleared when the usage is zero or less.
				if (i.stromVerbrauch > 0)
				{
					if (!guiObjects[303].activeSelf)
					{
						guiObjects[303].SetActive(true);
					}
					((Text)guiObjects[399].GetComponent(typeof(Text))).text = RuntimeServices.op_Addition("-", i.stromVerbrauch.ToString());
				}
				else
				{
					if (guiObjects[303].activeSelf == tp)
					{
						guiObjects[303].SetActive(false);
					}
					((Text)guiObjects[399].GetComponent(typeof(Text))).text = string.Empty;
				}
				if (i.wasserVerbrauch > 0)
				{
					if (!guiObjects[304].activeSelf)
					{
						guiObjects[304].SetActive(true);
					}
					((Text)guiObjects[400].GetComponent(typeof(Text))).text = RuntimeServices.op_Addition("-", i.wasserVerbrauch.ToString());
				}
				else
				{
					if (guiObjects[304].activeSelf == tp)
					{
						guiObjects[304].SetActive(false);
					}
					((Text)guiObjects[400].GetComponent(typeof(Text))).text = string.Empty;
				}
				if (i.multimediaVerbrauch > 0)
				{
					if (!guiObjects[305].activeSelf)
					{
						guiObjects[305].SetActive(true);
					}
					((Text)guiObjects[401].GetComponent(typeof(Text))).text = RuntimeServices.op_Addition("-", i.multimediaVerbrauch.ToString());
				}
				else
				{
					if (guiObjects[305].activeSelf == tp)
					{
						guiObjects[305].SetActive(false);
					}
					((Text)guiObjects[401].GetComponent(typeof(Text))).text = string.Empty;
				}
				// Producers run after the consumption rows, so their "+80" replaces any
				// consumption text. For example, stromVerbrauch 5 together with isStrom first
				// writes "-5" and then ends at "+80". Solar shares the power row.
				if (i.isStrom == tp || i.isSolar == tp)
				{
					if (!guiObjects[303].activeSelf)
					{
						guiObjects[303].SetActive(true);
					}
					((Text)guiObjects[399].GetComponent(typeof(Text))).text = "+80";
				}
				if (i.isWasser == tp)
				{
					if (!guiObjects[304].activeSelf)
					{
						guiObjects[304].SetActive(true);
					}
					((Text)guiObjects[400].GetComponent(typeof(Text))).text = "+80";
				}
				if (i.isMultimedia == tp)
				{
					if (!guiObjects[305].activeSelf)
					{
						guiObjects[305].SetActive(true);
					}
					((Text)guiObjects[401].GetComponent(typeof(Text))).text = "+80";
				}
				// isAntenne writes to the same multimedia row after isMultimedia, so "+3000" wins
				// when both flags are set.
				if (i.isAntenne == tp)
				{
					if (!guiObjects[305].activeSelf)
					{
						guiObjects[305].SetActive(true);
					}
					((Text)guiObjects[401].GetComponent(typeof(Text))).text = "+3000";
				}
				// Each bar value is the absolute value of the objectScript getter, capped at 1.
				// For example, GetQuality returning -1.4 stores 1. This method only writes these
				// fields and never reads them back.
				balken_qualitaet = Mathf.Abs(i.GetQuality());
				if (!(balken_qualitaet >= -1))
				{
					balken_qualitaet = -1;
				}
				if (!(balken_qualitaet <= 1))
				{
					balken_qualitaet = 1;
				}
				balken_laerm = Mathf.Abs(i.GetLaerm());
				if (!(balken_laerm >= -1))
				{
					balken_laerm = -1;
				}
				if (!(balken_laerm <= 1))
				{
					balken_laerm = 1;
				}
				balken_schmutz = Mathf.Abs(i.GetSchmutz());
				if (!(balken_schmutz >= -1))
				{
					balken_schmutz = -1;
				}
				if (!(balken_schmutz <= 1))
				{
					balken_schmutz = 1;
				}
				balken_sicherheit = Mathf.Abs(i.GetSicherheit());
				if (!(balken_sicherheit >= -1))
				{
					balken_sicherheit = -1;
				}
				if (!(balken_sicherheit <= 1))
				{
					balken_sicherheit = 1;
				}
				// The rating bars appear unless tooltip_noBalken is set. Only the fill colours are
				// set here.
				l = guiObjects[164].transform.Find("Balken").gameObject;
				if (!i.tooltip_noBalken)
				{
					if (!l.activeSelf)
					{
						l.SetActive(true);
					}
					// The colour uses the raw qualitaet field, not the capped value. A positive
					// value takes colors[4], and zero or below takes colors[5]. The other three
					// bars follow the same rule.
					if (!(i.qualitaet <= 0))
					{
						((Image)l.transform.Find("Balken_Qualitaet_Fill").GetComponent(typeof(Image))).color = colors[4];
					}
					else
					{
						((Image)l.transform.Find("Balken_Qualitaet_Fill").GetComponent(typeof(Image))).color = colors[5];
					}
					if (!(i.laerm <= 0))
					{
						((Image)l.transform.Find("Balken_Laerm_Fill").GetComponent(typeof(Image))).color = colors[4];
					}
					else
					{
						((Image)l.transform.Find("Balken_Laerm_Fill").GetComponent(typeof(Image))).color = colors[5];
					}
					if (!(i.schmutz <= 0))
					{
						((Image)l.transform.Find("Balken_Schmutz_Fill").GetComponent(typeof(Image))).color = colors[4];
					}
					else
					{
						((Image)l.transform.Find("Balken_Schmutz_Fill").GetComponent(typeof(Image))).color = colors[5];
					}
					if (!(i.sicherheit <= 0))
					{
						((Image)l.transform.Find("Balken_Sicherheit_Fill").GetComponent(typeof(Image))).color = colors[4];
					}
					else
					{
						((Image)l.transform.Find("Balken_Sicherheit_Fill").GetComponent(typeof(Image))).color = colors[5];
					}
				}
				else if (l.activeSelf == tp)
				{
					l.SetActive(false);
				}
				// The lift panel appears for lifts only. The bottom line shows
				// tooltip_liftMaxPersonen plus SKILL_GetLiftPersonen as the capacity.
				l = guiObjects[164].transform.Find("PanelLift").gameObject;
				if (i.isLift == tp)
				{
					if (!l.activeSelf)
					{
						l.SetActive(true);
					}
					// Speed fills on a scale of 6 and colours by band: red up to 0.39, yellow up
					// to 0.66, and green above that. For example, liftSpeed 2 gives 0.333 and red,
					// 3 gives 0.5 and yellow, and 4 gives 0.667 and green.
					float t = i.tooltip_liftSpeed / 6f;
					((Image)l.transform.Find("Balken_Speed").GetComponent(typeof(Image))).fillAmount = t;
					if (!(t > 0.39f))
					{
						((Image)l.transform.Find("Balken_Speed").GetComponent(typeof(Image))).color = Color.red;
					}
					if (!(t <= 0.39f) && !(t > 0.66f))
					{
						((Image)l.transform.Find("Balken_Speed").GetComponent(typeof(Image))).color = Color.yellow;
					}
					if (!(t <= 0.66f))
					{
						((Image)l.transform.Find("Balken_Speed").GetComponent(typeof(Image))).color = Color.green;
					}
					((Text)l.transform.Find("Text_MaxPersonen").GetComponent(typeof(Text))).text = (i.tooltip_liftMaxPersonen + mS_.SKILL_GetLiftPersonen()).ToString();
				}
				else if (l.activeSelf == tp)
				{
					l.SetActive(false);
				}
				// The stair panel appears for stairs only and shows a fixed stress bar per index.
				l = guiObjects[164].transform.Find("PanelTreppe").gameObject;
				if (i.isTreppe == tp)
				{
					if (!l.activeSelf)
					{
						l.SetActive(true);
					}
					// Index 5 gives a full red bar, 70 gives 0.7 yellow and 36 gives 0.5 green.
					// Any other stair index leaves t at 0, so the bar is empty and keeps its
					// previous colour.
					int u = tooltipBuildInfos;
					float t = 0f;
					if (u == 5)
					{
						t = 1f;
						((Image)l.transform.Find("Balken_Stress").GetComponent(typeof(Image))).color = Color.red;
					}
					else if (u == 70)
					{
						t = 0.7f;
						((Image)l.transform.Find("Balken_Stress").GetComponent(typeof(Image))).color = Color.yellow;
					}
					else if (u == 36)
					{
						t = 0.5f;
						((Image)l.transform.Find("Balken_Stress").GetComponent(typeof(Image))).color = Color.green;
					}
					((Image)l.transform.Find("Balken_Stress").GetComponent(typeof(Image))).fillAmount = t;
				}
				else if (l.activeSelf == tp)
				{
					l.SetActive(false);
				}
			}
		}
	}
}
