/*
 * Decides, one step at a time, whether the object picked in the build menu can be placed at the
 * cursor cell, and places it when the mouse input calls for it. BuildGenerator only hands out a
 * BuildEnumerator. That enumerator's MoveNext runs a long chain of rules against mapScript_'s
 * mapTyp and mapTypTransport grids, clears canBuild on any failure, and keeps one message in
 * errorText. The verdict goes to buildFree and to the camera selection colour. A valid trigger
 * creates the object through mapScript_.CreateObject, and an invalid one starts
 * ShowBuildErrorText. On left-button release the enumerator yields once, then shows addierteSumme
 * as red flying money and finishes.
 */
using UnityEngine;

public partial class menuScript : MonoBehaviour {
	[System.Serializable]
	internal sealed partial class BuildGenerator : Boo.Lang.GenericGenerator<object> {
		/// <summary>
		/// The menuScript whose build state is read and changed; it is passed on to every
		/// enumerator this generator creates.
		/// </summary>
		internal menuScript self;

		public BuildGenerator(menuScript self_) {
			self = self_;
		}

		/// <summary>
		/// Each enumeration gets a new BuildEnumerator, so its working fields start from their
		/// defaults every time.
		/// </summary>
		public override System.Collections.Generic.IEnumerator<object> GetEnumerator() {
			return new BuildEnumerator(self);
		}

		[System.Serializable]
		internal sealed partial class BuildEnumerator : Boo.Lang.GenericGeneratorEnumerator<object>, System.Collections.IEnumerator {
			/// <summary>
			/// Message for a failed placement. Most rules write it only while it is still empty, so
			/// the first failing rule usually decides the text. The area, lot and lobby-floor rules
			/// overwrite it unconditionally.
			/// </summary>
			internal string errorText;
			/// <summary>
			/// Snapshot of buildTyp taken before the Y-key toggle. The else-if chain then tests the
			/// value from before ButtonBuildTyp changes it, so one key press swaps a pair only
			/// once.
			/// </summary>
			internal int currentBuildTyp;
			internal bool canBuild;
			/// <summary>
			/// Step counter for the UBahn spacing scans; it is reset before each direction.
			/// </summary>
			internal int ubahnDistance;
			/// <summary>
			/// Set when a Treppe is being placed over a compatible existing Treppe. In that case
			/// the footprint occupancy check is skipped and the old one is demolished on build.
			/// </summary>
			internal bool replaceTreppe;
			internal int existingTreppeTyp;
			/// <summary>
			/// freeX and previewPos hold the snapped column and the moved preview position used
			/// when Ctrl snapping applies.
			/// </summary>
			internal float freeX;
			internal Vector3 previewPos;
			internal menuScript self;

			public BuildEnumerator(menuScript self_) {
				self = self_;
			}

			/// <summary>
			/// _state 0 runs the validation pass, state 1 means finished, and state 2 resumes after
			/// a mouse-up yield to show the flying money. Every other path returns false after one
			/// pass.
			/// </summary>
			public override bool MoveNext() {
				// Always true; every comparison with flag below is simply a test for true.
				bool flag = true;
				switch (_state) {
					case 0:
						break;
					case 1:
						return false;
					case 2:
						// Resumed one step after the button release: shows whatever total
						// addierteSumme holds at flyingMoneyPos in red, then resets both so the
						// next build starts from zero.
						self.CreateFlyingMoney((long)self.addierteSumme, self.flyingMoneyPos.x, self.flyingMoneyPos.y, Color.red, 2);
						self.addierteSumme = 0;
						self.flyingMoneyPos = new Vector2(0f, 0f);
						// Records the finished state; returning false ends the coroutine.
						YieldDefault(1);
						return false;
				}
				// UnityEngine.Object converts to false when null or destroyed, so without a
				// preview object nothing is checked or built.
				if (!(bool)(Object)self.vorschauObject_) {
					return false;
				}
				errorText = string.Empty;
				// Outer gate: the cursor column must lie between 6 and mapX - 6 and the row must
				// be at least 2. This keeps the neighbour lookups below (x - 1, x + mySize, y - 1,
				// lift window x - 4) mostly inside the grid.
				if (self.mousePos.x >= 6f && self.mousePos.x <= (float)(self.mapScript_.mapX - 6) && self.mousePos.y >= 2f) {
					// Y swaps the selection between paired build types (5 and 118, 70 and 119, 36
					// and 120). Other types are left unchanged.
					if (Input.GetKeyDown(KeyCode.Y)) {
						currentBuildTyp = self.buildTyp;
						if (currentBuildTyp == 5) {
							self.ButtonBuildTyp(118);
						}
						else if (currentBuildTyp == 118) {
							self.ButtonBuildTyp(5);
						}
						else if (currentBuildTyp == 70) {
							self.ButtonBuildTyp(119);
						}
						else if (currentBuildTyp == 119) {
							self.ButtonBuildTyp(70);
						}
						else if (currentBuildTyp == 36) {
							self.ButtonBuildTyp(120);
						}
						else if (currentBuildTyp == 120) {
							self.ButtonBuildTyp(36);
						}
					}
					// With Ctrl held and a non-transport object over an occupied cell, the column
					// is snapped to Build_FindNextFreePlace. An occupied cell here is anything
					// other than LEER, SAND or FLOOR, or a FLOOR cell when the object itself
					// isFloor. mousePos.x is overwritten, so every later rule and the build itself
					// use the snapped column, and the preview is moved to match.
					if (!self.selectedObjectScript_.IsTransport() && ((self.mapScript_.mapTyp[(int)self.mousePos.x, (int)self.mousePos.y] != menuScript.LEER && self.mapScript_.mapTyp[(int)self.mousePos.x, (int)self.mousePos.y] != menuScript.SAND && self.mapScript_.mapTyp[(int)self.mousePos.x, (int)self.mousePos.y] != menuScript.FLOOR) || (self.mapScript_.mapTyp[(int)self.mousePos.x, (int)self.mousePos.y] != menuScript.LEER && self.mapScript_.mapTyp[(int)self.mousePos.x, (int)self.mousePos.y] != menuScript.SAND && self.selectedObjectScript_.isFloor == flag)) && (Input.GetKey(KeyCode.LeftControl) || Input.GetKey(KeyCode.RightControl))) {
						self.mousePos.x = self.Build_FindNextFreePlace(self.selectedObjectScript_);
						freeX = self.mousePos.x;
						previewPos = self.vorschauObject_.transform.position;
						previewPos.x = freeX;
						self.vorschauObject_.transform.position = previewPos;
					}
					// buildFree is set optimistically here and replaced with the final verdict
					// after all rules have run.
					canBuild = true;
					self.buildFree = canBuild;
					// Area limits: rows above 110 and columns 40 or less or mapX - 19 or more are
					// blocked. With mapX = 300 the buildable columns are 41 to 280.
					if (self.mousePos.y > 110f) {
						canBuild = false;
						errorText = self.tS_.text[31];
					}
					if (self.mousePos.y < 2f) {
						canBuild = false;
						errorText = self.tS_.text[31];
					}
					if (self.mousePos.x <= 40f) {
						canBuild = false;
						errorText = self.tS_.text[31];
					}
					if (self.mousePos.x >= (float)(self.mapScript_.mapX - 19)) {
						canBuild = false;
						errorText = self.tS_.text[31];
					}
					// Each of grundstuecke[1] to [6] that converts to true blocks a 40-column
					// band: 41–80, 81–120, and so on up to 241–280. For example, x = 50 with
					// grundstuecke[1] set gives text[257], replacing text[31].
					if ((bool)(Object)self.mS_.grundstuecke[1] && self.mousePos.x >= 41f && self.mousePos.x <= 80f) {
						canBuild = false;
						errorText = self.tS_.text[257];
					}
					if ((bool)(Object)self.mS_.grundstuecke[2] && self.mousePos.x >= 81f && self.mousePos.x <= 120f) {
						canBuild = false;
						errorText = self.tS_.text[257];
					}
					if ((bool)(Object)self.mS_.grundstuecke[3] && self.mousePos.x >= 121f && self.mousePos.x <= 160f) {
						canBuild = false;
						errorText = self.tS_.text[257];
					}
					if ((bool)(Object)self.mS_.grundstuecke[4] && self.mousePos.x >= 161f && self.mousePos.x <= 200f) {
						canBuild = false;
						errorText = self.tS_.text[257];
					}
					if ((bool)(Object)self.mS_.grundstuecke[5] && self.mousePos.x >= 201f && self.mousePos.x <= 240f) {
						canBuild = false;
						errorText = self.tS_.text[257];
					}
					if ((bool)(Object)self.mS_.grundstuecke[6] && self.mousePos.x >= 241f && self.mousePos.x <= 280f) {
						canBuild = false;
						errorText = self.tS_.text[257];
					}
					// Cost and object limit. A maxObjects entry of 0 blocks the type. Values below
					// zero never block here and are never decremented on build.
					if (self.mS_.money < self.selectedObjectScript_.preis) {
						canBuild = false;
						if (errorText.Length <= 0) {
							errorText = self.tS_.text[116];
						}
					}
					if (self.mapScript_.maxObjects[self.buildTyp] == 0) {
						canBuild = false;
						if (errorText.Length <= 0) {
							errorText = self.tS_.text[342];
						}
					}
					// Rows below 10 need an object with canBuildInSand and something built above
					// it (IstUeberObjektEtwasGebaut). Rows from 10 up need canBuildOverSand.
					if (self.mousePos.y < 10f) {
						if (!self.selectedObjectScript_.canBuildInSand) {
							canBuild = false;
							if (errorText.Length <= 0) {
								errorText = self.tS_.text[37];
							}
						}
						if (!self.IstUeberObjektEtwasGebaut()) {
							canBuild = false;
							if (errorText.Length <= 0) {
								errorText = self.tS_.text[23];
							}
						}
					}
					if (self.mousePos.y >= 10f && !self.selectedObjectScript_.canBuildOverSand) {
						canBuild = false;
						if (errorText.Length <= 0) {
							errorText = self.tS_.text[36];
						}
					}
					// Fixed-row objects: isKirche only at row 110, isAntenne from row 30 up,
					// isLobby only at row 10, and isLobbyExt only at row 11.
					if (self.selectedObjectScript_.isKirche == flag && self.mousePos.y != 110f) {
						canBuild = false;
						if (errorText.Length <= 0) {
							errorText = self.tS_.text[582];
						}
					}
					if (self.selectedObjectScript_.isAntenne == flag && self.mousePos.y < 30f) {
						canBuild = false;
						if (errorText.Length <= 0) {
							errorText = self.tS_.text[573];
						}
					}
					if (self.selectedObjectScript_.isLobby == flag && self.mousePos.y != 10f) {
						canBuild = false;
						if (errorText.Length <= 0) {
							errorText = self.tS_.text[24];
						}
					}
					if (self.selectedObjectScript_.isLobbyExt == flag && self.mousePos.y != 11f) {
						canBuild = false;
						if (errorText.Length <= 0) {
							errorText = self.tS_.text[544];
						}
					}
					// An isEingang needs LOBBY in four cells of its row, from x - 1 through x + 2.
					if (self.selectedObjectScript_.isEingang == flag && (self.mapScript_.mapTyp[(int)(self.mousePos.x - 1f), (int)self.mousePos.y] != menuScript.LOBBY || self.mapScript_.mapTyp[(int)self.mousePos.x, (int)self.mousePos.y] != menuScript.LOBBY || self.mapScript_.mapTyp[(int)(self.mousePos.x + 1f), (int)self.mousePos.y] != menuScript.LOBBY || self.mapScript_.mapTyp[(int)(self.mousePos.x + 2f), (int)self.mousePos.y] != menuScript.LOBBY)) {
						canBuild = false;
						if (errorText.Length <= 0) {
							errorText = self.tS_.text[468];
						}
					}
					// isSkyLobby may not sit on row 10 (text[490]) nor below row 25 (text[585]).
					// Row 10 satisfies both, but the first message wins.
					if (self.selectedObjectScript_.isSkyLobby == flag) {
						if (self.mousePos.y == 10f) {
							canBuild = false;
							if (errorText.Length <= 0) {
								errorText = self.tS_.text[490];
							}
						}
						if (self.mousePos.y < 25f) {
							canBuild = false;
							if (errorText.Length <= 0) {
								errorText = self.tS_.text[585];
							}
						}
					}
					// Rows 25, 40, 55, 70 and 85 need more than 0, 1, 2, 3 and 4 stars
					// respectively. Row 85, for example, is only open at 5 stars or more.
					if (self.mS_.stars <= 0 && self.mousePos.y == 25f) {
						canBuild = false;
						if (errorText.Length <= 0) {
							errorText = self.tS_.text[450];
						}
					}
					if (self.mS_.stars <= 1 && self.mousePos.y == 40f) {
						canBuild = false;
						if (errorText.Length <= 0) {
							errorText = self.tS_.text[450];
						}
					}
					if (self.mS_.stars <= 2 && self.mousePos.y == 55f) {
						canBuild = false;
						if (errorText.Length <= 0) {
							errorText = self.tS_.text[450];
						}
					}
					if (self.mS_.stars <= 3 && self.mousePos.y == 70f) {
						canBuild = false;
						if (errorText.Length <= 0) {
							errorText = self.tS_.text[450];
						}
					}
					if (self.mS_.stars <= 4 && self.mousePos.y == 85f) {
						canBuild = false;
						if (errorText.Length <= 0) {
							errorText = self.tS_.text[450];
						}
					}
					// A room at least two rows high may not start one row below those star-gated
					// rows (24, 39, 54, 69, 84), where its second row would be 25, 40, 55, 70 or
					// 85.
					if (self.selectedObjectScript_.isRoom == flag && self.selectedObjectScript_.myHeight >= 2) {
						if (self.mousePos.y == 24f) {
							canBuild = false;
							if (errorText.Length <= 0) {
								errorText = self.tS_.text[508];
							}
						}
						if (self.mousePos.y == 39f) {
							canBuild = false;
							if (errorText.Length <= 0) {
								errorText = self.tS_.text[508];
							}
						}
						if (self.mousePos.y == 54f) {
							canBuild = false;
							if (errorText.Length <= 0) {
								errorText = self.tS_.text[508];
							}
						}
						if (self.mousePos.y == 69f) {
							canBuild = false;
							if (errorText.Length <= 0) {
								errorText = self.tS_.text[508];
							}
						}
						if (self.mousePos.y == 84f) {
							canBuild = false;
							if (errorText.Length <= 0) {
								errorText = self.tS_.text[508];
							}
						}
					}
					// An isUBahn must be on row 2 and must not have another UBAHN cell nearby in
					// that row.
					if (self.selectedObjectScript_.isUBahn == flag) {
						if (self.mousePos.y != 2f) {
							canBuild = false;
							if (errorText.Length <= 0) {
								errorText = self.tS_.text[381];
							}
						}
						// The counter is raised before the test, so the right scan covers 38
						// cells, x through x + 37, and stops early at mapX.
						ubahnDistance = 0;
						for (int i = (int)self.mousePos.x; i < self.mapScript_.mapX; i++) {
							ubahnDistance++;
							if (ubahnDistance > 38) {
								break;
							}
							if (self.mapScript_.mapTyp[i, (int)self.mousePos.y] == menuScript.UBAHN) {
								canBuild = false;
								if (errorText.Length <= 0) {
									errorText = self.tS_.text[383];
								}
								break;
							}
						}
						ubahnDistance = 0;
						// The left scan covers 30 cells, x down to x - 29, and never reaches
						// column 0. The start cell is tested in both scans.
						for (int j = (int)self.mousePos.x; j > 0; j--) {
							ubahnDistance++;
							if (ubahnDistance > 30) {
								break;
							}
							if (self.mapScript_.mapTyp[j, (int)self.mousePos.y] == menuScript.UBAHN) {
								canBuild = false;
								if (errorText.Length <= 0) {
									errorText = self.tS_.text[383];
								}
								break;
							}
						}
					}
					// An isBruecke must pass CheckBridgeBau, and its column must be LEER in its
					// own row and in the rows directly above and below.
					if (self.selectedObjectScript_.isBruecke == flag) {
						if (!self.CheckBridgeBau((int)self.mousePos.x, (int)self.mousePos.y)) {
							canBuild = false;
							if (errorText.Length <= 0) {
								errorText = self.tS_.text[338];
							}
						}
						if (self.mapScript_.mapTyp[(int)self.mousePos.x, (int)self.mousePos.y] != menuScript.LEER || self.mapScript_.mapTyp[(int)self.mousePos.x, (int)(self.mousePos.y + 1f)] != menuScript.LEER || self.mapScript_.mapTyp[(int)self.mousePos.x, (int)(self.mousePos.y - 1f)] != menuScript.LEER) {
							canBuild = false;
							if (errorText.Length <= 0) {
								errorText = self.tS_.text[26];
							}
						}
					}
					// build_AnAussenwand objects fail if both flanking cells (x - 1 and x +
					// mySize) are LEER. They also fail if either flanking object has
					// build_KeinAussenwandObjekt set.
					if (self.selectedObjectScript_.build_AnAussenwand == flag) {
						if (self.mapScript_.mapTyp[(int)(self.mousePos.x - 1f), (int)self.mousePos.y] == menuScript.LEER && self.mapScript_.mapTyp[(int)(self.mousePos.x + (float)self.selectedObjectScript_.mySize), (int)self.mousePos.y] == menuScript.LEER) {
							canBuild = false;
							if (errorText.Length <= 0) {
								errorText = self.tS_.text[333];
							}
						}
						if ((bool)(Object)self.mapScript_.mapObjectScript[(int)(self.mousePos.x - 1f), (int)self.mousePos.y] && self.mapScript_.mapObjectScript[(int)(self.mousePos.x - 1f), (int)self.mousePos.y].build_KeinAussenwandObjekt == flag) {
							canBuild = false;
							if (errorText.Length <= 0) {
								errorText = self.tS_.text[333];
							}
						}
						if ((bool)(Object)self.mapScript_.mapObjectScript[(int)(self.mousePos.x + (float)self.selectedObjectScript_.mySize), (int)self.mousePos.y] && self.mapScript_.mapObjectScript[(int)(self.mousePos.x + (float)self.selectedObjectScript_.mySize), (int)self.mousePos.y].build_KeinAussenwandObjekt == flag) {
							canBuild = false;
							if (errorText.Length <= 0) {
								errorText = self.tS_.text[333];
							}
						}
					}
					// Ordinary non-transport objects, meaning anything other than the lobby family
					// and bridges, may not go on a floor for which IsLobbyEtage is true.
					if (!self.selectedObjectScript_.IsTransport() && !self.selectedObjectScript_.isSkyLobby && !self.selectedObjectScript_.isLobby && !self.selectedObjectScript_.isEingang && !self.selectedObjectScript_.isLobbyExt && !self.selectedObjectScript_.isBruecke) {
						if (self.IsLobbyEtage((int)self.mousePos.y) == flag) {
							canBuild = false;
							if (errorText.Length <= 0) {
								errorText = self.tS_.text[25];
							}
						}
						// On such a floor other than row 10, text[456] replaces whatever message
						// was already chosen.
						if (!self.selectedObjectScript_.isSkyLobby && self.IsLobbyEtage((int)self.mousePos.y) == flag && self.mousePos.y != 10f) {
							canBuild = false;
							errorText = self.tS_.text[456];
						}
					}
					// No isTreppe on the top row 110.
					if (self.mousePos.y == 110f && self.selectedObjectScript_.isTreppe == flag) {
						canBuild = false;
						if (errorText.Length <= 0) {
							errorText = self.tS_.text[328];
						}
					}
					// Replacement case: an isTreppe is placed on an existing Treppe cell with the
					// same flippedObject whose type is not this object's flippedTwin. It is
					// allowed only if the cell to the left, in this row and the row above, is not
					// of that same Treppe type. Otherwise it is blocked.
					replaceTreppe = false;
					if (self.selectedObjectScript_.isTreppe == flag && self.mapScript_.IsIDTreppe(self.mapScript_.mapTypTransport[(int)self.mousePos.x, (int)self.mousePos.y]) == flag && self.mapScript_.mapObjectTransportScript[(int)self.mousePos.x, (int)self.mousePos.y].flippedObject == self.selectedObjectScript_.flippedObject && self.selectedObjectScript_.flippedTwin != self.mapScript_.mapTypTransport[(int)self.mousePos.x, (int)self.mousePos.y]) {
						existingTreppeTyp = self.mapScript_.mapTypTransport[(int)self.mousePos.x, (int)self.mousePos.y];
						if (self.mapScript_.mapTypTransport[(int)(self.mousePos.x - 1f), (int)self.mousePos.y] != existingTreppeTyp && self.mapScript_.mapTypTransport[(int)(self.mousePos.x - 1f), (int)(self.mousePos.y + 1f)] != existingTreppeTyp) {
							replaceTreppe = true;
						}
						else {
							canBuild = false;
							if (errorText.Length <= 0) {
								errorText = self.tS_.text[26];
							}
						}
					}
					// Footprint of mySize × myHeight cells from the cursor. Non-transport objects
					// may overlap only LEER, FLOOR, SAND, LOBBY, LOBBYEXT or Deko cells in mapTyp.
					// Transport objects need LEER in mapTypTransport.
					if (!replaceTreppe) {
						for (int k = 0; k < self.selectedObjectScript_.mySize; k++) {
							for (int l = 0; l < self.selectedObjectScript_.myHeight; l++) {
								if (!self.selectedObjectScript_.IsTransport()) {
									if (self.mapScript_.mapTyp[(int)(self.mousePos.x + (float)k), (int)(self.mousePos.y + (float)l)] != menuScript.LEER && self.mapScript_.mapTyp[(int)(self.mousePos.x + (float)k), (int)(self.mousePos.y + (float)l)] != menuScript.FLOOR && self.mapScript_.mapTyp[(int)(self.mousePos.x + (float)k), (int)(self.mousePos.y + (float)l)] != menuScript.SAND && self.mapScript_.mapTyp[(int)(self.mousePos.x + (float)k), (int)(self.mousePos.y + (float)l)] != menuScript.LOBBY && !self.mapScript_.IsDeko(self.mapScript_.mapTyp[(int)(self.mousePos.x + (float)k), (int)(self.mousePos.y + (float)l)]) && self.mapScript_.mapTyp[(int)(self.mousePos.x + (float)k), (int)(self.mousePos.y + (float)l)] != menuScript.LOBBYEXT) {
										canBuild = false;
										if (errorText.Length <= 0) {
											errorText = self.tS_.text[26];
										}
									}
								}
								else if (self.mapScript_.mapTypTransport[(int)(self.mousePos.x + (float)k), (int)(self.mousePos.y + (float)l)] != menuScript.LEER) {
									canBuild = false;
									if (errorText.Length <= 0) {
										errorText = self.tS_.text[26];
									}
								}
							}
						}
					}
					// isDeko objects must cover only FLOOR or other Deko cells.
					if (self.selectedObjectScript_.isDeko == flag) {
						for (int m = 0; m < self.selectedObjectScript_.mySize; m++) {
							for (int n = 0; n < self.selectedObjectScript_.myHeight; n++) {
								if (self.mapScript_.mapTyp[(int)(self.mousePos.x + (float)m), (int)(self.mousePos.y + (float)n)] != menuScript.FLOOR && !self.mapScript_.IsDeko(self.mapScript_.mapTyp[(int)(self.mousePos.x + (float)m), (int)(self.mousePos.y + (float)n)])) {
									canBuild = false;
									if (errorText.Length <= 0) {
										errorText = self.tS_.text[26];
									}
								}
							}
						}
					}
					// isSolar and isAntenne need an entirely LEER footprint.
					if (self.selectedObjectScript_.isSolar == flag || self.selectedObjectScript_.isAntenne == flag) {
						for (int dx = 0; dx < self.selectedObjectScript_.mySize; dx++) {
							for (int dy = 0; dy < self.selectedObjectScript_.myHeight; dy++) {
								if (self.mapScript_.mapTyp[(int)(self.mousePos.x + (float)dx), (int)(self.mousePos.y + (float)dy)] != menuScript.LEER) {
									canBuild = false;
									if (errorText.Length <= 0) {
										errorText = self.tS_.text[571];
									}
								}
							}
						}
					}
					// These three types test a footprint shifted up one row, y + 1 to y +
					// myHeight, which must be LEER.
					if (self.selectedObjectScript_.isHubschrauber == flag || self.selectedObjectScript_.isSternenwarte == flag || self.selectedObjectScript_.isRiesenrad == flag) {
						for (int dx = 0; dx < self.selectedObjectScript_.mySize; dx++) {
							for (int dy = 0; dy < self.selectedObjectScript_.myHeight; dy++) {
								if (self.mapScript_.mapTyp[(int)(self.mousePos.x + (float)dx), (int)(self.mousePos.y + (float)dy + 1f)] != menuScript.LEER) {
									canBuild = false;
									if (errorText.Length <= 0) {
										errorText = self.tS_.text[571];
									}
								}
							}
						}
					}
					// isDachterasse needs a LEER cell directly above its anchor.
					if (self.selectedObjectScript_.isDachterasse == flag && self.mapScript_.mapTyp[(int)self.mousePos.x, (int)(self.mousePos.y + 1f)] != menuScript.LEER) {
						canBuild = false;
						if (errorText.Length <= 0) {
							errorText = self.tS_.text[554];
						}
					}
					// Transport footprints must stand inside built cells, not LEER or SAND. They
					// may not overlap or sit under BRUECKE, nor overlap BALKON. An isTreppe
					// additionally may not overlap DACHTERASSE or the rooftop types, nor sit under
					// BALKON.
					if (self.selectedObjectScript_.IsTransport() == flag) {
						for (int dx = 0; dx < self.selectedObjectScript_.mySize; dx++) {
							for (int dy = 0; dy < self.selectedObjectScript_.myHeight; dy++) {
								if (self.mapScript_.mapTyp[(int)(self.mousePos.x + (float)dx), (int)(self.mousePos.y + (float)dy)] == menuScript.LEER || self.mapScript_.mapTyp[(int)(self.mousePos.x + (float)dx), (int)(self.mousePos.y + (float)dy)] == menuScript.SAND) {
									canBuild = false;
									if (errorText.Length <= 0) {
										errorText = self.tS_.text[27];
									}
								}
								if (self.mapScript_.mapTyp[(int)(self.mousePos.x + (float)dx), (int)(self.mousePos.y + (float)dy)] == menuScript.BRUECKE) {
									canBuild = false;
									if (errorText.Length <= 0) {
										errorText = self.tS_.text[335];
									}
								}
								if (self.mapScript_.mapTyp[(int)(self.mousePos.x + (float)dx), (int)(self.mousePos.y + (float)dy + 1f)] == menuScript.BRUECKE) {
									canBuild = false;
									if (errorText.Length <= 0) {
										errorText = self.tS_.text[335];
									}
								}
								if (self.selectedObjectScript_.isTreppe == flag && self.mapScript_.mapTyp[(int)(self.mousePos.x + (float)dx), (int)(self.mousePos.y + (float)dy)] == menuScript.DACHTERASSE) {
									canBuild = false;
									if (errorText.Length <= 0) {
										errorText = self.tS_.text[26];
									}
								}
								if (self.mapScript_.mapTyp[(int)(self.mousePos.x + (float)dx), (int)(self.mousePos.y + (float)dy)] == menuScript.BALKON) {
									canBuild = false;
									if (errorText.Length <= 0) {
										errorText = self.tS_.text[26];
									}
								}
								if (self.selectedObjectScript_.isTreppe == flag && self.mapScript_.mapTyp[(int)(self.mousePos.x + (float)dx), (int)(self.mousePos.y + (float)dy + 1f)] == menuScript.BALKON) {
									canBuild = false;
									if (errorText.Length <= 0) {
										errorText = self.tS_.text[26];
									}
								}
								if (self.selectedObjectScript_.isTreppe == flag && (self.mapScript_.mapTyp[(int)(self.mousePos.x + (float)dx), (int)(self.mousePos.y + (float)dy)] == menuScript.SOLAR || self.mapScript_.mapTyp[(int)(self.mousePos.x + (float)dx), (int)(self.mousePos.y + (float)dy)] == menuScript.ANTENNE || self.mapScript_.mapTyp[(int)(self.mousePos.x + (float)dx), (int)(self.mousePos.y + (float)dy)] == menuScript.HUBSCHRAUBER || self.mapScript_.mapTyp[(int)(self.mousePos.x + (float)dx), (int)(self.mousePos.y + (float)dy)] == menuScript.STERNWARTE || self.mapScript_.mapTyp[(int)(self.mousePos.x + (float)dx), (int)(self.mousePos.y + (float)dy)] == menuScript.RIESENRAD)) {
									canBuild = false;
									if (errorText.Length <= 0) {
										errorText = self.tS_.text[26];
									}
								}
							}
						}
					}
					// When the row below (or above) is not free according to
					// TransportIstEtageTieferFrei or TransportIstEtageHoeherFrei, each column of
					// that row must hold the same buildTyp. For an isTreppe, it may instead hold a
					// Treppe with the same flippedObject. This keeps a transport from touching a
					// different transport vertically.
					if (self.selectedObjectScript_.IsTransport() == flag) {
						if (!self.TransportIstEtageTieferFrei()) {
							for (int dx = 0; dx < self.selectedObjectScript_.mySize; dx++) {
								if (self.mapScript_.mapTypTransport[(int)(self.mousePos.x + (float)dx), (int)(self.mousePos.y - 1f)] != self.buildTyp && (self.selectedObjectScript_.isTreppe != flag || self.mapScript_.IsIDTreppe(self.mapScript_.mapTypTransport[(int)(self.mousePos.x + (float)dx), (int)(self.mousePos.y - 1f)]) != flag || self.mapScript_.mapObjectTransportScript[(int)(self.mousePos.x + (float)dx), (int)(self.mousePos.y - 1f)].flippedObject != self.selectedObjectScript_.flippedObject)) {
									canBuild = false;
									if (errorText.Length <= 0) {
										errorText = self.tS_.text[26];
									}
								}
							}
						}
						if (!self.TransportIstEtageHoeherFrei()) {
							for (int dx = 0; dx < self.selectedObjectScript_.mySize; dx++) {
								if (self.mapScript_.mapTypTransport[(int)(self.mousePos.x + (float)dx), (int)(self.mousePos.y + 1f)] != self.buildTyp && (self.selectedObjectScript_.isTreppe != flag || self.mapScript_.IsIDTreppe(self.mapScript_.mapTypTransport[(int)(self.mousePos.x + (float)dx), (int)(self.mousePos.y + 1f)]) != flag || self.mapScript_.mapObjectTransportScript[(int)(self.mousePos.x + (float)dx), (int)(self.mousePos.y + 1f)].flippedObject != self.selectedObjectScript_.flippedObject)) {
									canBuild = false;
									if (errorText.Length <= 0) {
										errorText = self.tS_.text[26];
									}
								}
							}
						}
					}
					// The anchor cell already holding this exact buildTyp, in mapTyp or
					// mapTypTransport depending on the kind, is rejected.
					if (!self.selectedObjectScript_.IsTransport()) {
						if (self.mapScript_.mapTyp[(int)self.mousePos.x, (int)self.mousePos.y] == self.buildTyp) {
							canBuild = false;
							if (errorText.Length <= 0) {
								errorText = self.tS_.text[26];
							}
						}
					}
					else if (self.mapScript_.mapTypTransport[(int)self.mousePos.x, (int)self.mousePos.y] == self.buildTyp) {
						canBuild = false;
						if (errorText.Length <= 0) {
							errorText = self.tS_.text[26];
						}
					}
					// For non-transport objects, each footprint cell checks its neighbours. A
					// BRUECKE in the row above gives text[336]. A BRUECKE, DACHTERASSE, or rooftop
					// type in the row below blocks. A BALKON in the row below blocks unless the
					// object isBalkon.
					if (!self.selectedObjectScript_.IsTransport()) {
						for (int dx = 0; dx < self.selectedObjectScript_.mySize; dx++) {
							for (int dy = 0; dy < self.selectedObjectScript_.myHeight; dy++) {
								if (self.mapScript_.mapTyp[(int)(self.mousePos.x + (float)dx), (int)(self.mousePos.y + (float)dy + 1f)] == menuScript.BRUECKE) {
									canBuild = false;
									if (errorText.Length <= 0) {
										errorText = self.tS_.text[336];
									}
								}
								if (self.mapScript_.mapTyp[(int)(self.mousePos.x + (float)dx), (int)(self.mousePos.y + (float)dy - 1f)] == menuScript.BRUECKE) {
									canBuild = false;
									if (errorText.Length <= 0) {
										errorText = self.tS_.text[337];
									}
								}
								if (self.mapScript_.mapTyp[(int)(self.mousePos.x + (float)dx), (int)(self.mousePos.y + (float)dy - 1f)] == menuScript.DACHTERASSE) {
									canBuild = false;
									if (errorText.Length <= 0) {
										errorText = self.tS_.text[555];
									}
								}
								if (!self.selectedObjectScript_.isBalkon && self.mapScript_.mapTyp[(int)(self.mousePos.x + (float)dx), (int)(self.mousePos.y + (float)dy - 1f)] == menuScript.BALKON) {
									canBuild = false;
									if (errorText.Length <= 0) {
										errorText = self.tS_.text[26];
									}
								}
								if (self.mapScript_.mapTyp[(int)(self.mousePos.x + (float)dx), (int)(self.mousePos.y + (float)dy - 1f)] == menuScript.SOLAR || self.mapScript_.mapTyp[(int)(self.mousePos.x + (float)dx), (int)(self.mousePos.y + (float)dy - 1f)] == menuScript.ANTENNE || self.mapScript_.mapTyp[(int)(self.mousePos.x + (float)dx), (int)(self.mousePos.y + (float)dy - 1f)] == menuScript.HUBSCHRAUBER || self.mapScript_.mapTyp[(int)(self.mousePos.x + (float)dx), (int)(self.mousePos.y + (float)dy - 1f)] == menuScript.STERNWARTE || self.mapScript_.mapTyp[(int)(self.mousePos.x + (float)dx), (int)(self.mousePos.y + (float)dy - 1f)] == menuScript.RIESENRAD) {
									canBuild = false;
									if (errorText.Length <= 0) {
										errorText = self.tS_.text[26];
									}
								}
							}
						}
					}
					// Unless build_EineEtageTieferDarfUnbebautSein is set, anything above row 1
					// needs something built below it (IstUnterObjektEtwasGebaut).
					if (!self.selectedObjectScript_.build_EineEtageTieferDarfUnbebautSein && self.mousePos.y > 1f && !self.IstUnterObjektEtwasGebaut()) {
						canBuild = false;
						if (errorText.Length <= 0) {
							errorText = self.tS_.text[27];
						}
					}
					// The selection colour starts as colors[1] and is switched to colors[0]
					// further down if any rule failed.
					self.SetCameraSelectColor(self.colors[1]);
					// Lift spacing runs only while everything else has passed. Any lift in the
					// window x - 4 to x + mySize + 3 and y - 2 to y + 2 blocks; for mySize = 2
					// that is columns x - 4 to x + 5.
					if (self.selectedObjectScript_.isLift == flag && canBuild == flag) {
						for (int dx = -4; dx <= 4 + self.selectedObjectScript_.mySize - 1; dx++) {
							for (int dy = -2; dy <= 2; dy++) {
								if (self.mapScript_.IsIDLift(self.mapScript_.mapTypTransport[(int)(self.mousePos.x + (float)dx), (int)(self.mousePos.y + (float)dy)]) == flag) {
									canBuild = false;
									if (errorText.Length <= 0) {
										errorText = self.tS_.text[28];
									}
								}
							}
						}
						// Extending a lift upward means the cell below is occupied and the two
						// above are LEER. This restores canBuild, marks the lift below, and
						// rechecks spacing only in this row, so the lift being extended no longer
						// counts against it.
						if (self.mapScript_.mapTypTransport[(int)self.mousePos.x, (int)(self.mousePos.y - 1f)] != menuScript.LEER && self.mapScript_.mapTypTransport[(int)self.mousePos.x, (int)(self.mousePos.y + 1f)] == menuScript.LEER && self.mapScript_.mapTypTransport[(int)self.mousePos.x, (int)(self.mousePos.y + 2f)] == menuScript.LEER) {
							canBuild = true;
							self.MarkiereLift((int)self.mousePos.x, (int)(self.mousePos.y - 1f), self.colors[3]);
							for (int dx = -4; dx <= 4 + self.selectedObjectScript_.mySize - 1; dx++) {
								if (self.mapScript_.IsIDLift(self.mapScript_.mapTypTransport[(int)(self.mousePos.x + (float)dx), (int)self.mousePos.y]) == flag) {
									canBuild = false;
									if (errorText.Length <= 0) {
										errorText = self.tS_.text[28];
									}
								}
							}
						}
						// The mirror case, extending downward. Its condition needs y + 1 occupied
						// where the upward case needs it LEER, so at most one of the two cases
						// applies.
						if (self.mapScript_.mapTypTransport[(int)self.mousePos.x, (int)(self.mousePos.y + 1f)] != menuScript.LEER && self.mapScript_.mapTypTransport[(int)self.mousePos.x, (int)(self.mousePos.y - 1f)] == menuScript.LEER && self.mapScript_.mapTypTransport[(int)self.mousePos.x, (int)(self.mousePos.y - 2f)] == menuScript.LEER) {
							canBuild = true;
							self.MarkiereLift((int)self.mousePos.x, (int)(self.mousePos.y + 1f), self.colors[3]);
							for (int dx = -4; dx <= 4 + self.selectedObjectScript_.mySize - 1; dx++) {
								if (self.mapScript_.IsIDLift(self.mapScript_.mapTypTransport[(int)(self.mousePos.x + (float)dx), (int)self.mousePos.y]) == flag) {
									canBuild = false;
									if (errorText.Length <= 0) {
										errorText = self.tS_.text[28];
									}
								}
							}
						}
					}
					if (!canBuild) {
						self.SetCameraSelectColor(self.colors[0]);
					}
					// Final verdict for other code that reads buildFree.
					self.buildFree = canBuild;
					// Nothing is built while the camera has been scrolling for at least
					// mouseSelectTime, so a drag that scrolls does not place objects.
					if (self.cameraScript_.scrollTime < self.settings_.mouseSelectTime) {
						// Objects without onClick build on every step the left button is held,
						// which lets a drag place repeatedly. onClick objects build only on
						// release. forceBuild triggers regardless of the mouse.
						if ((Input.GetMouseButton(0) && !self.selectedObjectScript_.onClick) || (Input.GetMouseButtonUp(0) && self.selectedObjectScript_.onClick == flag) || self.forceBuild == flag) {
							if (canBuild == flag) {
								// Disables mouse scrolling while the button is held, so a drag
								// keeps placing instead of moving the camera.
								if (Input.GetMouseButton(0)) {
									self.cameraScript_.scrollWithMouseDisabled = true;
								}
								// Types 1, 2, 121 and 7 use sound 1; every other type uses sound
								// 0.
								if (self.buildTyp == 1 || self.buildTyp == 2 || self.buildTyp == 121 || self.buildTyp == 7) {
									self.PlaySound(1, false);
								}
								else {
									self.PlaySound(0, true);
								}
								// Positive limits are consumed one per build unless
								// spieleinstellungen[6] is set.
								if (self.mapScript_.maxObjects[self.buildTyp] > 0 && !self.mmS_.spieleinstellungen[6]) {
									self.mapScript_.maxObjects[self.buildTyp] = self.mapScript_.maxObjects[self.buildTyp] - 1;
								}
								// Remembers where the flying money will appear after the button is
								// released.
								self.flyingMoneyPos = new Vector2(self.mousePos.x, self.mousePos.y);
								self.auftragsS_.AuftragBuild(self.buildTyp);
								// Demolishes the Treppe being replaced, when the cell has a
								// transport ID other than -1, before the new object is created in
								// its place.
								if (self.selectedObjectScript_.isTreppe == flag && self.mapScript_.mapIDTransport[(int)self.mousePos.x, (int)self.mousePos.y] != -1 && self.mapScript_.IsIDTreppe(self.mapScript_.mapTypTransport[(int)self.mousePos.x, (int)self.mousePos.y]) == flag) {
									self.DemolishObject(self.mapScript_.mapIDTransport[(int)self.mousePos.x, (int)self.mousePos.y], true);
								}
								self.mapScript_.CreateObject(self.buildTyp, (int)self.mousePos.x, (int)self.mousePos.y, true);
								self.mapScript_.Update_1Sekunde(true);
							}
							else {
								// The failure sound plays only for onClick objects, since
								// held-button objects would repeat it every step; the error text
								// is shown in both cases.
								if (self.selectedObjectScript_.onClick == flag) {
									self.PlaySound(2, false);
								}
								self.StartCoroutine(self.ShowBuildErrorText(errorText));
							}
						}
						// Releasing the button yields once with state 2, so the next step shows
						// the flying money and ends.
						if (Input.GetMouseButtonUp(0)) {
							return YieldDefault(2);
						}
					}
					// Without a release, the pass ends here and the coroutine finishes.
					YieldDefault(1);
					return false;
				}
				return false;
			}
		}
	}
}
