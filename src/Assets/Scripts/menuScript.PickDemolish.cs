/*
 * Handles the pick and demolish modes for the tile under the pointer, and animates the rating bars
 * of the room info panels. ButtonPick and ButtonDemolish set modus to 0 or 2. Demolish and Pick
 * each read the tile at mousePos from the map layers and prefer the transport layer unless Ctrl is
 * held (or Pick is limited to rooms). They highlight what they find and act on a left click, but
 * only if the camera has not been scrolling for mouseSelectTime or longer. Demolish refunds and
 * removes objects after adjacency checks on structural tiles, while Pick shows a tooltip and opens
 * the matching info panel.
 */
using UnityEngine;
using System;

public partial class menuScript : MonoBehaviour {

	/// <summary>
	/// Moves the four fill images of each visible panel toward balken_qualitaet, balken_laerm,
	/// balken_sicherheit and balken_schmutz, closing 20% of the remaining gap per call. Going from
	/// 0 toward a target of 1, successive calls give 0.2, 0.36 and 0.488, so the bars ease toward
	/// new values instead of jumping. Hidden panels are skipped and keep their last fill.
	/// </summary>
	public void RoomInfo_UpdateFillBalken() {
		// Only this panel also re-renders the GUI character before its bars are updated.
		if (guiObjects[22].activeSelf == true) {
			RenderGuiCharacter(0);
			(guiObjects[23].GetComponent(typeof(UnityEngine.UI.Image)) as UnityEngine.UI.Image).fillAmount = Mathf.Lerp((guiObjects[23].GetComponent(typeof(UnityEngine.UI.Image)) as UnityEngine.UI.Image).fillAmount, balken_qualitaet, 0.2f);
			(guiObjects[24].GetComponent(typeof(UnityEngine.UI.Image)) as UnityEngine.UI.Image).fillAmount = Mathf.Lerp((guiObjects[24].GetComponent(typeof(UnityEngine.UI.Image)) as UnityEngine.UI.Image).fillAmount, balken_laerm, 0.2f);
			(guiObjects[25].GetComponent(typeof(UnityEngine.UI.Image)) as UnityEngine.UI.Image).fillAmount = Mathf.Lerp((guiObjects[25].GetComponent(typeof(UnityEngine.UI.Image)) as UnityEngine.UI.Image).fillAmount, balken_sicherheit, 0.2f);
			(guiObjects[26].GetComponent(typeof(UnityEngine.UI.Image)) as UnityEngine.UI.Image).fillAmount = Mathf.Lerp((guiObjects[26].GetComponent(typeof(UnityEngine.UI.Image)) as UnityEngine.UI.Image).fillAmount, balken_schmutz, 0.2f);
		}

		// The same four values drive bars 154 to 157 of panel 33.
		if (guiObjects[33].activeSelf == true) {
			(guiObjects[154].GetComponent(typeof(UnityEngine.UI.Image)) as UnityEngine.UI.Image).fillAmount = Mathf.Lerp((guiObjects[154].GetComponent(typeof(UnityEngine.UI.Image)) as UnityEngine.UI.Image).fillAmount, balken_qualitaet, 0.2f);
			(guiObjects[155].GetComponent(typeof(UnityEngine.UI.Image)) as UnityEngine.UI.Image).fillAmount = Mathf.Lerp((guiObjects[155].GetComponent(typeof(UnityEngine.UI.Image)) as UnityEngine.UI.Image).fillAmount, balken_laerm, 0.2f);
			(guiObjects[156].GetComponent(typeof(UnityEngine.UI.Image)) as UnityEngine.UI.Image).fillAmount = Mathf.Lerp((guiObjects[156].GetComponent(typeof(UnityEngine.UI.Image)) as UnityEngine.UI.Image).fillAmount, balken_sicherheit, 0.2f);
			(guiObjects[157].GetComponent(typeof(UnityEngine.UI.Image)) as UnityEngine.UI.Image).fillAmount = Mathf.Lerp((guiObjects[157].GetComponent(typeof(UnityEngine.UI.Image)) as UnityEngine.UI.Image).fillAmount, balken_schmutz, 0.2f);
		}

		// The same four values drive bars 159 to 162 of panel 72.
		if (guiObjects[72].activeSelf == true) {
			(guiObjects[159].GetComponent(typeof(UnityEngine.UI.Image)) as UnityEngine.UI.Image).fillAmount = Mathf.Lerp((guiObjects[159].GetComponent(typeof(UnityEngine.UI.Image)) as UnityEngine.UI.Image).fillAmount, balken_qualitaet, 0.2f);
			(guiObjects[160].GetComponent(typeof(UnityEngine.UI.Image)) as UnityEngine.UI.Image).fillAmount = Mathf.Lerp((guiObjects[160].GetComponent(typeof(UnityEngine.UI.Image)) as UnityEngine.UI.Image).fillAmount, balken_laerm, 0.2f);
			(guiObjects[161].GetComponent(typeof(UnityEngine.UI.Image)) as UnityEngine.UI.Image).fillAmount = Mathf.Lerp((guiObjects[161].GetComponent(typeof(UnityEngine.UI.Image)) as UnityEngine.UI.Image).fillAmount, balken_sicherheit, 0.2f);
			(guiObjects[162].GetComponent(typeof(UnityEngine.UI.Image)) as UnityEngine.UI.Image).fillAmount = Mathf.Lerp((guiObjects[162].GetComponent(typeof(UnityEngine.UI.Image)) as UnityEngine.UI.Image).fillAmount, balken_schmutz, 0.2f);
		}

		// The same four values drive bars 266 to 269 of panel 264.
		if (guiObjects[264].activeSelf == true) {
			(guiObjects[266].GetComponent(typeof(UnityEngine.UI.Image)) as UnityEngine.UI.Image).fillAmount = Mathf.Lerp((guiObjects[266].GetComponent(typeof(UnityEngine.UI.Image)) as UnityEngine.UI.Image).fillAmount, balken_qualitaet, 0.2f);
			(guiObjects[267].GetComponent(typeof(UnityEngine.UI.Image)) as UnityEngine.UI.Image).fillAmount = Mathf.Lerp((guiObjects[267].GetComponent(typeof(UnityEngine.UI.Image)) as UnityEngine.UI.Image).fillAmount, balken_laerm, 0.2f);
			(guiObjects[268].GetComponent(typeof(UnityEngine.UI.Image)) as UnityEngine.UI.Image).fillAmount = Mathf.Lerp((guiObjects[268].GetComponent(typeof(UnityEngine.UI.Image)) as UnityEngine.UI.Image).fillAmount, balken_sicherheit, 0.2f);
			(guiObjects[269].GetComponent(typeof(UnityEngine.UI.Image)) as UnityEngine.UI.Image).fillAmount = Mathf.Lerp((guiObjects[269].GetComponent(typeof(UnityEngine.UI.Image)) as UnityEngine.UI.Image).fillAmount, balken_schmutz, 0.2f);
		}
	}

	/// <summary>
	/// Demolish mode is modus 2; like ButtonPick, this also resets tooltipBuildInfos to -1.
	/// </summary>
	public void ButtonDemolish() {
		modus = 2;
		tooltipBuildInfos = -1;
	}

	/// <summary>
	/// Mode 0 is the pick mode, which Pick switches back to after a room is clicked.
	/// </summary>
	public void ButtonPick() {
		modus = 0;
		tooltipBuildInfos = -1;
	}

	/// <summary>
	/// Runs for the tile under mousePos in demolish mode. It decides whether the object there may
	/// be removed and puts icon 9 on the base object when it may not. Otherwise it highlights the
	/// object and, on a click, refunds part of its price and demolishes it. Lifts and occupied
	/// owner apartments are handled separately.
	/// </summary>
	public void Demolish() {
		if (mousePos.x < 0 || mousePos.x > mapScript_.mapX) return;
		if (mousePos.y < 0 || mousePos.y > mapScript_.mapY) return;
		bool deleteBord = false;
		// Holding left Ctrl targets the base layer even where the transport layer holds an object
		// on the tile.
		if (Input.GetKey(KeyCode.LeftControl)) deleteBord = true;
		if (!cameraRenderSettings_) return;
		cameraRenderSettings_.ambientLight = colors[2];
		int id_t = mapScript_.mapID[(int)mousePos.x, (int)mousePos.y];
		int typ_t =  mapScript_.mapTyp[(int)mousePos.x, (int)mousePos.y];
		GameObject meine = null;
		if (mapScript_.mapObjectScript[(int)mousePos.x, (int)mousePos.y]) {
			meine = mapScript_.mapObjectScript[(int)mousePos.x, (int)mousePos.y].gameObject;
		}
		// zObjS_t stays the base-layer object, so the blocked icon is drawn on the room or floor
		// piece even when the pointer resolves to a transport object.
		objectScript zObjS_t = null;
		if (meine) zObjS_t = meine.GetComponent(typeof(objectScript)) as objectScript;
		// A non-empty transport layer replaces id, type and target object, so by default the stair
		// or lift is what gets demolished.
		if (!deleteBord && mapScript_.mapIDTransport[(int)mousePos.x, (int)mousePos.y] != LEER) {
			id_t = mapScript_.mapIDTransport[(int)mousePos.x, (int)mousePos.y];
			typ_t = mapScript_.mapTypTransport[(int)mousePos.x, (int)mousePos.y];
			if (mapScript_.mapObjectTransportScript[(int)mousePos.x, (int)mousePos.y]) meine = mapScript_.mapObjectTransportScript[(int)mousePos.x, (int)mousePos.y].gameObject;
		}
		// Sand cannot be demolished and gets no feedback.
		if (typ_t == SAND) return;
		if (typ_t == FLOOR || typ_t == LOBBYEXT) {
			// A transport object on this tile blocks removal of the floor beneath it. The object
			// is found by its "O_" + id name and highlighted in colors[0], so the player sees what
			// is in the way.
			if (mapScript_.mapIDTransport[(int)mousePos.x, (int)mousePos.y] != LEER) {
				zObjS_t.SetIcon(9);
				GameObject gameObj = GameObject.Find("O_" + mapScript_.mapIDTransport[(int)mousePos.x, (int)mousePos.y]);
				if (gameObj) {
					if ((gameObj.GetComponent(typeof(objectScript)) as objectScript).isTreppe == true)
						(gameObj.GetComponent(typeof(objectScript)) as objectScript).Select(colors[0]);
					if ((gameObj.GetComponent(typeof(objectScript)) as objectScript).isLift == true)
						MarkiereLift((int)mousePos.x, (int)mousePos.y, colors[0]);
				}
				return;
			} else if (mapScript_.mapIDTransport[(int)mousePos.x, (int)(mousePos.y - 1)] != LEER) {
				zObjS_t.SetIcon(9);
				GameObject gameObj = GameObject.Find("O_" + mapScript_.mapIDTransport[(int)mousePos.x, (int)(mousePos.y - 1)]);
				if (gameObj && (gameObj.GetComponent(typeof(objectScript)) as objectScript).isTreppe == true) {
					(gameObj.GetComponent(typeof(objectScript)) as objectScript).Select(colors[0]);
					return;
				}
			}

			// From row 10 upward, a floor piece can only go if the tile above is empty or sand.
			// For example, at y 12 an occupied tile at y 13 blocks it.
			if (mousePos.y >= 10) {
				if (!mapScript_.IsLeerOrSand(mapScript_.mapTyp[(int)mousePos.x, (int)(mousePos.y + 1)])) {
					zObjS_t.SetIcon(9);
					return;
				}
			} else {
				// Below row 10 the rule works downward: the tile underneath must be empty or sand,
				// so at y 5 an occupied tile at y 4 blocks.
				if (!mapScript_.IsLeerOrSand(mapScript_.mapTyp[(int)mousePos.x, (int)(mousePos.y - 1)])) {
					zObjS_t.SetIcon(9);
					return;
				}
		
				// Occupied tiles on both sides also block, so only a piece at the end of a row can
				// be removed.
				if (!mapScript_.IsLeerOrSand(mapScript_.mapTyp[(int)(mousePos.x + 1), (int)mousePos.y]) && !mapScript_.IsLeerOrSand(mapScript_.mapTyp[(int)(mousePos.x - 1), (int)mousePos.y])) {
					zObjS_t.SetIcon(9);
					return;
				}
			}
		} else if (typ_t == SKYLOBBY) {
			// A sky lobby can only go if the tile above it is empty or sand.
			if (!mapScript_.IsLeerOrSand(mapScript_.mapTyp[(int)mousePos.x, (int)(mousePos.y + 1)])) {
				zObjS_t.SetIcon(9);
				return;
			}

			if (mapScript_.mapIDTransport[(int)mousePos.x, (int)mousePos.y] != LEER) {
				zObjS_t.SetIcon(9);
				GameObject gameObj = GameObject.Find("O_" + mapScript_.mapIDTransport[(int)mousePos.x, (int)mousePos.y]);
				if (gameObj) {
					if ((gameObj.GetComponent(typeof(objectScript)) as objectScript).isTreppe == true)
						(gameObj.GetComponent(typeof(objectScript)) as objectScript).Select(colors[0]);
					if ((gameObj.GetComponent(typeof(objectScript)) as objectScript).isLift == true)
						MarkiereLift((int)mousePos.x, (int)mousePos.y, colors[0]);
				}
				return;
			} else if (mapScript_.mapIDTransport[(int)mousePos.x, (int)(mousePos.y - 1)] != LEER) {
				zObjS_t.SetIcon(9);
				GameObject gameObj = GameObject.Find("O_" + mapScript_.mapIDTransport[(int)mousePos.x, (int)(mousePos.y - 1)]);
				if (gameObj && (gameObj.GetComponent(typeof(objectScript)) as objectScript).isTreppe == true) {
					(gameObj.GetComponent(typeof(objectScript)) as objectScript).Select(colors[0]);
					return;
				}
			}
		} else if (typ_t == DACHTERASSE) {
			// A roof terrace is only checked for transport objects on or under it, not for
			// neighbours.
			if (mapScript_.mapIDTransport[(int)mousePos.x, (int)mousePos.y] != LEER) {
				zObjS_t.SetIcon(9);
				GameObject gameObj_t = GameObject.Find("O_" + mapScript_.mapIDTransport[(int)mousePos.x, (int)mousePos.y]);
				if (gameObj_t) {
					if ((gameObj_t.GetComponent(typeof(objectScript)) as objectScript).isTreppe == true)
						(gameObj_t.GetComponent(typeof(objectScript)) as objectScript).Select(colors[0]);
					if ((gameObj_t.GetComponent(typeof(objectScript)) as objectScript).isLift == true)
						MarkiereLift((int)mousePos.x, (int)mousePos.y, colors[0]);
				}
				return;
			} else if (mapScript_.mapIDTransport[(int)mousePos.x, (int)(mousePos.y - 1)] != LEER) {
				zObjS_t.SetIcon(9);
				GameObject gameObj_t = GameObject.Find("O_" + mapScript_.mapIDTransport[(int)mousePos.x, (int)(mousePos.y - 1)]);
				if (gameObj_t && (gameObj_t.GetComponent(typeof(objectScript)) as objectScript).isTreppe == true) {
					(gameObj_t.GetComponent(typeof(objectScript)) as objectScript).Select(colors[0]);
					return;
				}
			}
		} else if (typ_t == LOBBY) {
			// A lobby needs free tiles above and below it and at least one free side.
			if (!mapScript_.IsLeerOrSand(mapScript_.mapTyp[(int)mousePos.x, (int)(mousePos.y + 1)])) {
				zObjS_t.SetIcon(9);
				return;
			}

			if (!mapScript_.IsLeerOrSand(mapScript_.mapTyp[(int)mousePos.x, (int)(mousePos.y - 1)])) {
				zObjS_t.SetIcon(9);
				return;
			}
		
			if (!mapScript_.IsLeerOrSand(mapScript_.mapTyp[(int)(mousePos.x - 1), (int)mousePos.y]) && !mapScript_.IsLeerOrSand(mapScript_.mapTyp[(int)(mousePos.x + 1), (int)mousePos.y])) {
				zObjS_t.SetIcon(9);
				return;
			}

			// A lobby next to an EINGANG tile cannot be removed at all.
			if (mapScript_.mapTyp[(int)(mousePos.x - 1), (int)mousePos.y] == EINGANG || mapScript_.mapTyp[(int)(mousePos.x + 1), (int)mousePos.y] == EINGANG) {
				zObjS_t.SetIcon(9);
				return;
			}

			// This check runs last for lobbies, after the neighbour rules have already returned
			// for most blocked cases.
			if (mapScript_.mapIDTransport[(int)mousePos.x, (int)mousePos.y] != LEER) {
				zObjS_t.SetIcon(9);
				GameObject gameObj = GameObject.Find("O_" + mapScript_.mapIDTransport[(int)mousePos.x, (int)mousePos.y]);
				if (gameObj) {
					if ((gameObj.GetComponent(typeof(objectScript)) as objectScript).isTreppe == true)
						(gameObj.GetComponent(typeof(objectScript)) as objectScript).Select(colors[0]);
					if ((gameObj.GetComponent(typeof(objectScript)) as objectScript).isLift == true)
						MarkiereLift((int)mousePos.x, (int)mousePos.y, colors[0]);
				}
				return;
			}
		}

		if (id_t > -1) {
			objectScript objS_t;
			GameObject gameObject = meine;
			if (gameObject) {
				objS_t = gameObject.GetComponent(typeof(objectScript)) as objectScript;
				if (objS_t) {
					// For a bridge, DemolishSelectBridge is called in addition to the normal
					// highlight.
					if (typ_t == BRUECKE) DemolishSelectBridge((int)mousePos.x, (int)mousePos.y);
					objS_t.SetIcon(1);
					// Lifts are marked through MarkiereLift instead of a single Select, unless
					// Ctrl forces the base object.
					if (!mapScript_.IsIDLift(mapScript_.mapTypTransport[(int)mousePos.x, (int)mousePos.y]) || deleteBord == true) {
						objS_t.Select(colors[1]);
						//Abreissen
						if ((Input.GetMouseButton(0) && !objS_t.onClick) || (Input.GetMouseButtonUp(0) && objS_t.onClick == true)) {
							// A drag lasting mouseSelectTime or longer counts as camera scrolling,
							// not as a click.
							if (cameraScript_.scrollTime >= settings_.mouseSelectTime) return;
							if (Input.GetMouseButton(0) && !objS_t.onClick) cameraScript_.scrollWithMouseDisabled = true;
							int price = 0;
							if (!objS_t.isEigentumswohnung) {
								// The full preis is refunded when constructTimer is 0 or above;
								// otherwise a quarter is refunded via Mathf.RoundToInt. For
								// example, preis 1000 gives 250, and 10 gives 2 because 2.5 rounds
								// to even.
								if (objS_t.constructTimer >= 0) price = objS_t.preis; else price = Mathf.RoundToInt(objS_t.preis * 0.25f);
								mS_.AddMoney((long)price, 3);
								// The green money popup starts at the object's horizontal centre,
								// GetX plus half of mySize.
								CreateFlyingMoney((long)price, objS_t.GetX() + objS_t.mySize * 0.5f, (float)objS_t.GetY(), Color.green, 1);
								objS_t.Demolish();
							} else {
								// An owner apartment is only removed while mieterID is -1;
								// otherwise a message is shown and nothing changes.
								if (objS_t.mieterID == -1) {
									if (objS_t.constructTimer >= 0) price = objS_t.preis; else price = Mathf.RoundToInt(objS_t.preis * 0.25f);
									mS_.AddMoney((long)price, 3);
									CreateFlyingMoney((long)price, objS_t.GetX() + objS_t.mySize * 0.5f, (float)objS_t.GetY(), Color.green, 1);
									objS_t.Demolish();
								} else {
									ShowMessage_EigentumswohungNichtLeer();
								}
							}
						}
					} else {
						// The result of MarkiereLift decides the click action: false demolishes
						// the lift at once, true opens the confirmation dialog.
						bool res = MarkiereLift((int)mousePos.x, (int)mousePos.y, colors[1]);
						if ((Input.GetMouseButton(0) && !objS_t.onClick) || (Input.GetMouseButtonUp(0) && objS_t.onClick == true)) {
							if (cameraScript_.scrollTime >= settings_.mouseSelectTime) return;
							if (!res) DemolishLift((int)mousePos.x, (int)mousePos.y);
							else Open_Wirklich_LiftAbreissen((int)mousePos.x, (int)mousePos.y);
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Handles hover and click in pick mode: a person under the pointer gets a name tooltip, and
	/// otherwise the room or transport object gets a tooltip and, on click, its info panel. With
	/// onlyRooms true, people and the transport layer are ignored, just as with Ctrl held.
	/// </summary>
	public void Pick(bool onlyRooms) {
		// Scroll time is checked before anything is shown, and again when the button is released.
		if (cameraScript_.scrollTime >= settings_.mouseSelectTime) return;
		// The bounds exclude row and column 0 as well as mapX and mapY themselves.
		if (mousePos.x <= 0 || mousePos.x >= mapScript_.mapX) return;
		if (mousePos.y <= 0 || mousePos.y >= mapScript_.mapY) return;
		bool deleteBord = false;
		if (Input.GetKey(KeyCode.LeftControl) || Input.GetKey(KeyCode.RightControl) || onlyRooms == true) deleteBord = true;

		// A person under the pointer takes priority over any room unless Ctrl is held or onlyRooms
		// is set.
		if (!deleteBord && pickCharacter) { // Leute
			tmS_.Tooltip("<color=blue><i><size=12>" + pickCharacter.myName + "</size></i></color>");
			tmS_.Shortcut(String.Empty);
			if (Input.GetMouseButtonUp(0)) {
				if (cameraScript_.scrollTime >= settings_.mouseSelectTime) return;
				Select_Person(pickCharacter);
			}
		} else { // Raum oder Gang
			if (!cameraRenderSettings_) return;
			cameraRenderSettings_.ambientLight = colors[2];
			int id_t = mapScript_.mapID[(int)mousePos.x, (int)mousePos.y];
			int typ_t =  mapScript_.mapTyp[(int)mousePos.x, (int)mousePos.y];
			GameObject meine = null;
			if (mapScript_.mapObjectScript[(int)mousePos.x, (int)mousePos.y]) meine = mapScript_.mapObjectScript[(int)mousePos.x, (int)mousePos.y].gameObject;
			if (!deleteBord) {
				if (mapScript_.mapIDTransport[(int)mousePos.x, (int)mousePos.y] != LEER) {
					id_t = mapScript_.mapIDTransport[(int)mousePos.x, (int)mousePos.y];
					typ_t =  mapScript_.mapTypTransport[(int)mousePos.x, (int)mousePos.y];
					// Unlike Demolish, this takes the transport GameObject directly from
					// mapObjectTransport.
					meine = mapScript_.mapObjectTransport[(int)mousePos.x, (int)mousePos.y];
				}
			}
			
			if (id_t <= -1) return;
			// Structural tiles and decoration are not pickable. The isDeko test reads the
			// base-layer object even when the transport layer was chosen.
			if (typ_t == SAND || typ_t == LOBBY || typ_t == LOBBYEXT || typ_t == FLOOR || typ_t == SKYLOBBY
				|| typ_t == BRUECKE || typ_t == DACHTERASSE || mapScript_.mapObjectScript[(int)mousePos.x, (int)mousePos.y].isDeko == true) return;

			if (meine) {
				objectScript objS_t;
				GameObject gameObject = meine;
				if (gameObject) {
					objS_t = gameObject.GetComponent(typeof(objectScript)) as objectScript;
					if (objS_t) {
						string name_t = "<size=12>" + mS_.RoomName(objS_t.typ, true);
						if (objS_t.myName.Length > 0) name_t += "\n\n[ " + objS_t.myName + " ]";
						// Removes the "<NAME> " token that RoomName may leave in the text.
						name_t = name_t.Replace("<NAME> ", String.Empty);
						name_t += "</size>";
						// Complaints are appended only for rooms that have a tenant.
						if (objS_t.GetAmountBeschwerden() > 0 && objS_t.mieterID != -1) {
							name_t += "<color=maroon>";
							name_t += "\n" + GetBeschwerdeText(objS_t, 4);
							name_t += "</color>";
						}
						tmS_.Tooltip(name_t);
						tmS_.Shortcut(String.Empty);
						if (!mapScript_.IsIDLift(mapScript_.mapTypTransport[(int)mousePos.x, (int)mousePos.y]) || deleteBord == true) {
							objS_t.Select(colors[1]);
						} else {
							MarkiereLift((int)mousePos.x, (int)mousePos.y, colors[1]);
						}
						if (Input.GetMouseButtonUp(0)) {
							if (cameraScript_.scrollTime >= settings_.mouseSelectTime) return;
							// Every info panel is closed before one is opened. A burnt-out room
							// returns further down, so clicking it still closes whatever was open.
							BUTTON_Close_RoomMiete();
							BUTTON_Close_RoomEigener();
							BUTTON_Close_RoomEigentumswohnung();
							BUTTON_Close_Lift();
							BUTTON_Close_Person();
							BUTTON_Close_Treppe();
							ButtonPick();
							// Switching back to pick mode and build menu 1 happens before the type
							// checks, so it applies to every clicked object.
							EnableBuildMenu(1);
							if (objS_t.isAbgebrannt == true) return;
							// Rental rooms (office, shop, apartment) open the rent panel. Owner
							// apartments, lifts and stairs have their own panels, and everything
							// else falls through to Select_RoomEigener.
							if (objS_t.isOffice == true || objS_t.isShop == true || objS_t.isWohnung) {
								Select_RoomMiete(objS_t);
							} else if (objS_t.isEigentumswohnung == true) {
								Select_RoomEigentumswohnung(objS_t);
							} else if (objS_t.IsTransport() == true) {
								if (objS_t.isLift == true) {
									PlaySound(12, true);
									guiObjects[45].SetActive(true);
									// The selected_Update_Panel_ fields keep the chosen lift or
									// stair for the panels opened here, panel 45 for lifts and
									// panel 295 for stairs.
									selected_Update_Panel_Lift = objS_t;
									InitLiftMenu(selected_Update_Panel_Lift, false);
								}
								if (objS_t.isTreppe == true) {
									PlaySound(12, true);
									guiObjects[295].SetActive(true);
									selected_Update_Panel_Treppe = objS_t;
									InitTreppeMenu(selected_Update_Panel_Treppe);
								}
							} else {
								Select_RoomEigener(objS_t);
							}
						}
					}
				}
			}
		}
	}
}
