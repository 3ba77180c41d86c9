using UnityEngine;

public partial class menuScript : MonoBehaviour {
	[System.Serializable]
	internal sealed partial class bm : Boo.Lang.GenericGenerator<object> {
		internal menuScript jo;

		public bm(menuScript self_) {
			jo = self_;
		}

		public override System.Collections.Generic.IEnumerator<object> GetEnumerator() {
			return new bn(jo);
		}

		[System.Serializable]
		internal sealed partial class bn : Boo.Lang.GenericGeneratorEnumerator<object>, System.Collections.IEnumerator {
			internal string jp;
			internal int jq;
			internal bool jr;
			internal int js;
			internal bool ju;
			internal int jv;
			internal float ka;
			internal Vector3 kb;
			internal menuScript kc;

			public bn(menuScript self_) {
				kc = self_;
			}

			public override bool MoveNext() {
				bool flag = true;
				switch (_state) {
					case 0:
						break;
					case 1:
						return false;
					case 2:
						kc.CreateFlyingMoney((long)kc.addierteSumme, kc.flyingMoneyPos.x, kc.flyingMoneyPos.y, Color.red, 2);
						kc.addierteSumme = 0;
						kc.flyingMoneyPos = new Vector2(0f, 0f);
						YieldDefault(1);
						return false;
				}
				if (!(bool)(Object)kc.vorschauObject_) {
					return false;
				}
				jp = string.Empty;
				if (kc.mousePos.x >= 6f && kc.mousePos.x <= (float)(kc.mapScript_.mapX - 6) && kc.mousePos.y >= 2f) {
					if (Input.GetKeyDown(KeyCode.Y)) {
						jq = kc.buildTyp;
						if (jq == 5) {
							kc.ButtonBuildTyp(118);
						}
						else if (jq == 118) {
							kc.ButtonBuildTyp(5);
						}
						else if (jq == 70) {
							kc.ButtonBuildTyp(119);
						}
						else if (jq == 119) {
							kc.ButtonBuildTyp(70);
						}
						else if (jq == 36) {
							kc.ButtonBuildTyp(120);
						}
						else if (jq == 120) {
							kc.ButtonBuildTyp(36);
						}
					}
					if (!kc.selectedObjectScript_.IsTransport() && ((kc.mapScript_.mapTyp[(int)kc.mousePos.x, (int)kc.mousePos.y] != menuScript.LEER && kc.mapScript_.mapTyp[(int)kc.mousePos.x, (int)kc.mousePos.y] != menuScript.SAND && kc.mapScript_.mapTyp[(int)kc.mousePos.x, (int)kc.mousePos.y] != menuScript.FLOOR) || (kc.mapScript_.mapTyp[(int)kc.mousePos.x, (int)kc.mousePos.y] != menuScript.LEER && kc.mapScript_.mapTyp[(int)kc.mousePos.x, (int)kc.mousePos.y] != menuScript.SAND && kc.selectedObjectScript_.isFloor == flag)) && (Input.GetKey(KeyCode.LeftControl) || Input.GetKey(KeyCode.RightControl))) {
						kc.mousePos.x = kc.Build_FindNextFreePlace(kc.selectedObjectScript_);
						ka = kc.mousePos.x;
						kb = kc.vorschauObject_.transform.position;
						kb.x = ka;
						kc.vorschauObject_.transform.position = kb;
					}
					jr = true;
					kc.buildFree = jr;
					if (kc.mousePos.y > 110f) {
						jr = false;
						jp = kc.tS_.text[31];
					}
					if (kc.mousePos.y < 2f) {
						jr = false;
						jp = kc.tS_.text[31];
					}
					if (kc.mousePos.x <= 40f) {
						jr = false;
						jp = kc.tS_.text[31];
					}
					if (kc.mousePos.x >= (float)(kc.mapScript_.mapX - 19)) {
						jr = false;
						jp = kc.tS_.text[31];
					}
					if ((bool)(Object)kc.mS_.grundstuecke[1] && kc.mousePos.x >= 41f && kc.mousePos.x <= 80f) {
						jr = false;
						jp = kc.tS_.text[257];
					}
					if ((bool)(Object)kc.mS_.grundstuecke[2] && kc.mousePos.x >= 81f && kc.mousePos.x <= 120f) {
						jr = false;
						jp = kc.tS_.text[257];
					}
					if ((bool)(Object)kc.mS_.grundstuecke[3] && kc.mousePos.x >= 121f && kc.mousePos.x <= 160f) {
						jr = false;
						jp = kc.tS_.text[257];
					}
					if ((bool)(Object)kc.mS_.grundstuecke[4] && kc.mousePos.x >= 161f && kc.mousePos.x <= 200f) {
						jr = false;
						jp = kc.tS_.text[257];
					}
					if ((bool)(Object)kc.mS_.grundstuecke[5] && kc.mousePos.x >= 201f && kc.mousePos.x <= 240f) {
						jr = false;
						jp = kc.tS_.text[257];
					}
					if ((bool)(Object)kc.mS_.grundstuecke[6] && kc.mousePos.x >= 241f && kc.mousePos.x <= 280f) {
						jr = false;
						jp = kc.tS_.text[257];
					}
					if (kc.mS_.money < kc.selectedObjectScript_.preis) {
						jr = false;
						if (jp.Length <= 0) {
							jp = kc.tS_.text[116];
						}
					}
					if (kc.mapScript_.maxObjects[kc.buildTyp] == 0) {
						jr = false;
						if (jp.Length <= 0) {
							jp = kc.tS_.text[342];
						}
					}
					if (kc.mousePos.y < 10f) {
						if (!kc.selectedObjectScript_.canBuildInSand) {
							jr = false;
							if (jp.Length <= 0) {
								jp = kc.tS_.text[37];
							}
						}
						if (!kc.IstUeberObjektEtwasGebaut()) {
							jr = false;
							if (jp.Length <= 0) {
								jp = kc.tS_.text[23];
							}
						}
					}
					if (kc.mousePos.y >= 10f && !kc.selectedObjectScript_.canBuildOverSand) {
						jr = false;
						if (jp.Length <= 0) {
							jp = kc.tS_.text[36];
						}
					}
					if (kc.selectedObjectScript_.isKirche == flag && kc.mousePos.y != 110f) {
						jr = false;
						if (jp.Length <= 0) {
							jp = kc.tS_.text[582];
						}
					}
					if (kc.selectedObjectScript_.isAntenne == flag && kc.mousePos.y < 30f) {
						jr = false;
						if (jp.Length <= 0) {
							jp = kc.tS_.text[573];
						}
					}
					if (kc.selectedObjectScript_.isLobby == flag && kc.mousePos.y != 10f) {
						jr = false;
						if (jp.Length <= 0) {
							jp = kc.tS_.text[24];
						}
					}
					if (kc.selectedObjectScript_.isLobbyExt == flag && kc.mousePos.y != 11f) {
						jr = false;
						if (jp.Length <= 0) {
							jp = kc.tS_.text[544];
						}
					}
					if (kc.selectedObjectScript_.isEingang == flag && (kc.mapScript_.mapTyp[(int)(kc.mousePos.x - 1f), (int)kc.mousePos.y] != menuScript.LOBBY || kc.mapScript_.mapTyp[(int)kc.mousePos.x, (int)kc.mousePos.y] != menuScript.LOBBY || kc.mapScript_.mapTyp[(int)(kc.mousePos.x + 1f), (int)kc.mousePos.y] != menuScript.LOBBY || kc.mapScript_.mapTyp[(int)(kc.mousePos.x + 2f), (int)kc.mousePos.y] != menuScript.LOBBY)) {
						jr = false;
						if (jp.Length <= 0) {
							jp = kc.tS_.text[468];
						}
					}
					if (kc.selectedObjectScript_.isSkyLobby == flag) {
						if (kc.mousePos.y == 10f) {
							jr = false;
							if (jp.Length <= 0) {
								jp = kc.tS_.text[490];
							}
						}
						if (kc.mousePos.y < 25f) {
							jr = false;
							if (jp.Length <= 0) {
								jp = kc.tS_.text[585];
							}
						}
					}
					if (kc.mS_.stars <= 0 && kc.mousePos.y == 25f) {
						jr = false;
						if (jp.Length <= 0) {
							jp = kc.tS_.text[450];
						}
					}
					if (kc.mS_.stars <= 1 && kc.mousePos.y == 40f) {
						jr = false;
						if (jp.Length <= 0) {
							jp = kc.tS_.text[450];
						}
					}
					if (kc.mS_.stars <= 2 && kc.mousePos.y == 55f) {
						jr = false;
						if (jp.Length <= 0) {
							jp = kc.tS_.text[450];
						}
					}
					if (kc.mS_.stars <= 3 && kc.mousePos.y == 70f) {
						jr = false;
						if (jp.Length <= 0) {
							jp = kc.tS_.text[450];
						}
					}
					if (kc.mS_.stars <= 4 && kc.mousePos.y == 85f) {
						jr = false;
						if (jp.Length <= 0) {
							jp = kc.tS_.text[450];
						}
					}
					if (kc.selectedObjectScript_.isRoom == flag && kc.selectedObjectScript_.myHeight >= 2) {
						if (kc.mousePos.y == 24f) {
							jr = false;
							if (jp.Length <= 0) {
								jp = kc.tS_.text[508];
							}
						}
						if (kc.mousePos.y == 39f) {
							jr = false;
							if (jp.Length <= 0) {
								jp = kc.tS_.text[508];
							}
						}
						if (kc.mousePos.y == 54f) {
							jr = false;
							if (jp.Length <= 0) {
								jp = kc.tS_.text[508];
							}
						}
						if (kc.mousePos.y == 69f) {
							jr = false;
							if (jp.Length <= 0) {
								jp = kc.tS_.text[508];
							}
						}
						if (kc.mousePos.y == 84f) {
							jr = false;
							if (jp.Length <= 0) {
								jp = kc.tS_.text[508];
							}
						}
					}
					if (kc.selectedObjectScript_.isUBahn == flag) {
						if (kc.mousePos.y != 2f) {
							jr = false;
							if (jp.Length <= 0) {
								jp = kc.tS_.text[381];
							}
						}
						js = 0;
						for (int i = (int)kc.mousePos.x; i < kc.mapScript_.mapX; i++) {
							js++;
							if (js > 38) {
								break;
							}
							if (kc.mapScript_.mapTyp[i, (int)kc.mousePos.y] == menuScript.UBAHN) {
								jr = false;
								if (jp.Length <= 0) {
									jp = kc.tS_.text[383];
								}
								break;
							}
						}
						js = 0;
						for (int j = (int)kc.mousePos.x; j > 0; j--) {
							js++;
							if (js > 30) {
								break;
							}
							if (kc.mapScript_.mapTyp[j, (int)kc.mousePos.y] == menuScript.UBAHN) {
								jr = false;
								if (jp.Length <= 0) {
									jp = kc.tS_.text[383];
								}
								break;
							}
						}
					}
					if (kc.selectedObjectScript_.isBruecke == flag) {
						if (!kc.CheckBridgeBau((int)kc.mousePos.x, (int)kc.mousePos.y)) {
							jr = false;
							if (jp.Length <= 0) {
								jp = kc.tS_.text[338];
							}
						}
						if (kc.mapScript_.mapTyp[(int)kc.mousePos.x, (int)kc.mousePos.y] != menuScript.LEER || kc.mapScript_.mapTyp[(int)kc.mousePos.x, (int)(kc.mousePos.y + 1f)] != menuScript.LEER || kc.mapScript_.mapTyp[(int)kc.mousePos.x, (int)(kc.mousePos.y - 1f)] != menuScript.LEER) {
							jr = false;
							if (jp.Length <= 0) {
								jp = kc.tS_.text[26];
							}
						}
					}
					if (kc.selectedObjectScript_.build_AnAussenwand == flag) {
						if (kc.mapScript_.mapTyp[(int)(kc.mousePos.x - 1f), (int)kc.mousePos.y] == menuScript.LEER && kc.mapScript_.mapTyp[(int)(kc.mousePos.x + (float)kc.selectedObjectScript_.mySize), (int)kc.mousePos.y] == menuScript.LEER) {
							jr = false;
							if (jp.Length <= 0) {
								jp = kc.tS_.text[333];
							}
						}
						if ((bool)(Object)kc.mapScript_.mapObjectScript[(int)(kc.mousePos.x - 1f), (int)kc.mousePos.y] && kc.mapScript_.mapObjectScript[(int)(kc.mousePos.x - 1f), (int)kc.mousePos.y].build_KeinAussenwandObjekt == flag) {
							jr = false;
							if (jp.Length <= 0) {
								jp = kc.tS_.text[333];
							}
						}
						if ((bool)(Object)kc.mapScript_.mapObjectScript[(int)(kc.mousePos.x + (float)kc.selectedObjectScript_.mySize), (int)kc.mousePos.y] && kc.mapScript_.mapObjectScript[(int)(kc.mousePos.x + (float)kc.selectedObjectScript_.mySize), (int)kc.mousePos.y].build_KeinAussenwandObjekt == flag) {
							jr = false;
							if (jp.Length <= 0) {
								jp = kc.tS_.text[333];
							}
						}
					}
					if (!kc.selectedObjectScript_.IsTransport() && !kc.selectedObjectScript_.isSkyLobby && !kc.selectedObjectScript_.isLobby && !kc.selectedObjectScript_.isEingang && !kc.selectedObjectScript_.isLobbyExt && !kc.selectedObjectScript_.isBruecke) {
						if (kc.IsLobbyEtage((int)kc.mousePos.y) == flag) {
							jr = false;
							if (jp.Length <= 0) {
								jp = kc.tS_.text[25];
							}
						}
						if (!kc.selectedObjectScript_.isSkyLobby && kc.IsLobbyEtage((int)kc.mousePos.y) == flag && kc.mousePos.y != 10f) {
							jr = false;
							jp = kc.tS_.text[456];
						}
					}
					if (kc.mousePos.y == 110f && kc.selectedObjectScript_.isTreppe == flag) {
						jr = false;
						if (jp.Length <= 0) {
							jp = kc.tS_.text[328];
						}
					}
					ju = false;
					if (kc.selectedObjectScript_.isTreppe == flag && kc.mapScript_.IsIDTreppe(kc.mapScript_.mapTypTransport[(int)kc.mousePos.x, (int)kc.mousePos.y]) == flag && kc.mapScript_.mapObjectTransportScript[(int)kc.mousePos.x, (int)kc.mousePos.y].flippedObject == kc.selectedObjectScript_.flippedObject && kc.selectedObjectScript_.flippedTwin != kc.mapScript_.mapTypTransport[(int)kc.mousePos.x, (int)kc.mousePos.y]) {
						jv = kc.mapScript_.mapTypTransport[(int)kc.mousePos.x, (int)kc.mousePos.y];
						if (kc.mapScript_.mapTypTransport[(int)(kc.mousePos.x - 1f), (int)kc.mousePos.y] != jv && kc.mapScript_.mapTypTransport[(int)(kc.mousePos.x - 1f), (int)(kc.mousePos.y + 1f)] != jv) {
							ju = true;
						}
						else {
							jr = false;
							if (jp.Length <= 0) {
								jp = kc.tS_.text[26];
							}
						}
					}
					if (!ju) {
						for (int k = 0; k < kc.selectedObjectScript_.mySize; k++) {
							for (int l = 0; l < kc.selectedObjectScript_.myHeight; l++) {
								if (!kc.selectedObjectScript_.IsTransport()) {
									if (kc.mapScript_.mapTyp[(int)(kc.mousePos.x + (float)k), (int)(kc.mousePos.y + (float)l)] != menuScript.LEER && kc.mapScript_.mapTyp[(int)(kc.mousePos.x + (float)k), (int)(kc.mousePos.y + (float)l)] != menuScript.FLOOR && kc.mapScript_.mapTyp[(int)(kc.mousePos.x + (float)k), (int)(kc.mousePos.y + (float)l)] != menuScript.SAND && kc.mapScript_.mapTyp[(int)(kc.mousePos.x + (float)k), (int)(kc.mousePos.y + (float)l)] != menuScript.LOBBY && !kc.mapScript_.IsDeko(kc.mapScript_.mapTyp[(int)(kc.mousePos.x + (float)k), (int)(kc.mousePos.y + (float)l)]) && kc.mapScript_.mapTyp[(int)(kc.mousePos.x + (float)k), (int)(kc.mousePos.y + (float)l)] != menuScript.LOBBYEXT) {
										jr = false;
										if (jp.Length <= 0) {
											jp = kc.tS_.text[26];
										}
									}
								}
								else if (kc.mapScript_.mapTypTransport[(int)(kc.mousePos.x + (float)k), (int)(kc.mousePos.y + (float)l)] != menuScript.LEER) {
									jr = false;
									if (jp.Length <= 0) {
										jp = kc.tS_.text[26];
									}
								}
							}
						}
					}
					if (kc.selectedObjectScript_.isDeko == flag) {
						for (int m = 0; m < kc.selectedObjectScript_.mySize; m++) {
							for (int n = 0; n < kc.selectedObjectScript_.myHeight; n++) {
								if (kc.mapScript_.mapTyp[(int)(kc.mousePos.x + (float)m), (int)(kc.mousePos.y + (float)n)] != menuScript.FLOOR && !kc.mapScript_.IsDeko(kc.mapScript_.mapTyp[(int)(kc.mousePos.x + (float)m), (int)(kc.mousePos.y + (float)n)])) {
									jr = false;
									if (jp.Length <= 0) {
										jp = kc.tS_.text[26];
									}
								}
							}
						}
					}
					if (kc.selectedObjectScript_.isSolar == flag || kc.selectedObjectScript_.isAntenne == flag) {
						for (int dx = 0; dx < kc.selectedObjectScript_.mySize; dx++) {
							for (int dy = 0; dy < kc.selectedObjectScript_.myHeight; dy++) {
								if (kc.mapScript_.mapTyp[(int)(kc.mousePos.x + (float)dx), (int)(kc.mousePos.y + (float)dy)] != menuScript.LEER) {
									jr = false;
									if (jp.Length <= 0) {
										jp = kc.tS_.text[571];
									}
								}
							}
						}
					}
					if (kc.selectedObjectScript_.isHubschrauber == flag || kc.selectedObjectScript_.isSternenwarte == flag || kc.selectedObjectScript_.isRiesenrad == flag) {
						for (int dx = 0; dx < kc.selectedObjectScript_.mySize; dx++) {
							for (int dy = 0; dy < kc.selectedObjectScript_.myHeight; dy++) {
								if (kc.mapScript_.mapTyp[(int)(kc.mousePos.x + (float)dx), (int)(kc.mousePos.y + (float)dy + 1f)] != menuScript.LEER) {
									jr = false;
									if (jp.Length <= 0) {
										jp = kc.tS_.text[571];
									}
								}
							}
						}
					}
					if (kc.selectedObjectScript_.isDachterasse == flag && kc.mapScript_.mapTyp[(int)kc.mousePos.x, (int)(kc.mousePos.y + 1f)] != menuScript.LEER) {
						jr = false;
						if (jp.Length <= 0) {
							jp = kc.tS_.text[554];
						}
					}
					if (kc.selectedObjectScript_.IsTransport() == flag) {
						for (int dx = 0; dx < kc.selectedObjectScript_.mySize; dx++) {
							for (int dy = 0; dy < kc.selectedObjectScript_.myHeight; dy++) {
								if (kc.mapScript_.mapTyp[(int)(kc.mousePos.x + (float)dx), (int)(kc.mousePos.y + (float)dy)] == menuScript.LEER || kc.mapScript_.mapTyp[(int)(kc.mousePos.x + (float)dx), (int)(kc.mousePos.y + (float)dy)] == menuScript.SAND) {
									jr = false;
									if (jp.Length <= 0) {
										jp = kc.tS_.text[27];
									}
								}
								if (kc.mapScript_.mapTyp[(int)(kc.mousePos.x + (float)dx), (int)(kc.mousePos.y + (float)dy)] == menuScript.BRUECKE) {
									jr = false;
									if (jp.Length <= 0) {
										jp = kc.tS_.text[335];
									}
								}
								if (kc.mapScript_.mapTyp[(int)(kc.mousePos.x + (float)dx), (int)(kc.mousePos.y + (float)dy + 1f)] == menuScript.BRUECKE) {
									jr = false;
									if (jp.Length <= 0) {
										jp = kc.tS_.text[335];
									}
								}
								if (kc.selectedObjectScript_.isTreppe == flag && kc.mapScript_.mapTyp[(int)(kc.mousePos.x + (float)dx), (int)(kc.mousePos.y + (float)dy)] == menuScript.DACHTERASSE) {
									jr = false;
									if (jp.Length <= 0) {
										jp = kc.tS_.text[26];
									}
								}
								if (kc.mapScript_.mapTyp[(int)(kc.mousePos.x + (float)dx), (int)(kc.mousePos.y + (float)dy)] == menuScript.BALKON) {
									jr = false;
									if (jp.Length <= 0) {
										jp = kc.tS_.text[26];
									}
								}
								if (kc.selectedObjectScript_.isTreppe == flag && kc.mapScript_.mapTyp[(int)(kc.mousePos.x + (float)dx), (int)(kc.mousePos.y + (float)dy + 1f)] == menuScript.BALKON) {
									jr = false;
									if (jp.Length <= 0) {
										jp = kc.tS_.text[26];
									}
								}
								if (kc.selectedObjectScript_.isTreppe == flag && (kc.mapScript_.mapTyp[(int)(kc.mousePos.x + (float)dx), (int)(kc.mousePos.y + (float)dy)] == menuScript.SOLAR || kc.mapScript_.mapTyp[(int)(kc.mousePos.x + (float)dx), (int)(kc.mousePos.y + (float)dy)] == menuScript.ANTENNE || kc.mapScript_.mapTyp[(int)(kc.mousePos.x + (float)dx), (int)(kc.mousePos.y + (float)dy)] == menuScript.HUBSCHRAUBER || kc.mapScript_.mapTyp[(int)(kc.mousePos.x + (float)dx), (int)(kc.mousePos.y + (float)dy)] == menuScript.STERNWARTE || kc.mapScript_.mapTyp[(int)(kc.mousePos.x + (float)dx), (int)(kc.mousePos.y + (float)dy)] == menuScript.RIESENRAD)) {
									jr = false;
									if (jp.Length <= 0) {
										jp = kc.tS_.text[26];
									}
								}
							}
						}
					}
					if (kc.selectedObjectScript_.IsTransport() == flag) {
						if (!kc.TransportIstEtageTieferFrei()) {
							for (int dx = 0; dx < kc.selectedObjectScript_.mySize; dx++) {
								if (kc.mapScript_.mapTypTransport[(int)(kc.mousePos.x + (float)dx), (int)(kc.mousePos.y - 1f)] != kc.buildTyp && (kc.selectedObjectScript_.isTreppe != flag || kc.mapScript_.IsIDTreppe(kc.mapScript_.mapTypTransport[(int)(kc.mousePos.x + (float)dx), (int)(kc.mousePos.y - 1f)]) != flag || kc.mapScript_.mapObjectTransportScript[(int)(kc.mousePos.x + (float)dx), (int)(kc.mousePos.y - 1f)].flippedObject != kc.selectedObjectScript_.flippedObject)) {
									jr = false;
									if (jp.Length <= 0) {
										jp = kc.tS_.text[26];
									}
								}
							}
						}
						if (!kc.TransportIstEtageHoeherFrei()) {
							for (int dx = 0; dx < kc.selectedObjectScript_.mySize; dx++) {
								if (kc.mapScript_.mapTypTransport[(int)(kc.mousePos.x + (float)dx), (int)(kc.mousePos.y + 1f)] != kc.buildTyp && (kc.selectedObjectScript_.isTreppe != flag || kc.mapScript_.IsIDTreppe(kc.mapScript_.mapTypTransport[(int)(kc.mousePos.x + (float)dx), (int)(kc.mousePos.y + 1f)]) != flag || kc.mapScript_.mapObjectTransportScript[(int)(kc.mousePos.x + (float)dx), (int)(kc.mousePos.y + 1f)].flippedObject != kc.selectedObjectScript_.flippedObject)) {
									jr = false;
									if (jp.Length <= 0) {
										jp = kc.tS_.text[26];
									}
								}
							}
						}
					}
					if (!kc.selectedObjectScript_.IsTransport()) {
						if (kc.mapScript_.mapTyp[(int)kc.mousePos.x, (int)kc.mousePos.y] == kc.buildTyp) {
							jr = false;
							if (jp.Length <= 0) {
								jp = kc.tS_.text[26];
							}
						}
					}
					else if (kc.mapScript_.mapTypTransport[(int)kc.mousePos.x, (int)kc.mousePos.y] == kc.buildTyp) {
						jr = false;
						if (jp.Length <= 0) {
							jp = kc.tS_.text[26];
						}
					}
					if (!kc.selectedObjectScript_.IsTransport()) {
						for (int dx = 0; dx < kc.selectedObjectScript_.mySize; dx++) {
							for (int dy = 0; dy < kc.selectedObjectScript_.myHeight; dy++) {
								if (kc.mapScript_.mapTyp[(int)(kc.mousePos.x + (float)dx), (int)(kc.mousePos.y + (float)dy + 1f)] == menuScript.BRUECKE) {
									jr = false;
									if (jp.Length <= 0) {
										jp = kc.tS_.text[336];
									}
								}
								if (kc.mapScript_.mapTyp[(int)(kc.mousePos.x + (float)dx), (int)(kc.mousePos.y + (float)dy - 1f)] == menuScript.BRUECKE) {
									jr = false;
									if (jp.Length <= 0) {
										jp = kc.tS_.text[337];
									}
								}
								if (kc.mapScript_.mapTyp[(int)(kc.mousePos.x + (float)dx), (int)(kc.mousePos.y + (float)dy - 1f)] == menuScript.DACHTERASSE) {
									jr = false;
									if (jp.Length <= 0) {
										jp = kc.tS_.text[555];
									}
								}
								if (!kc.selectedObjectScript_.isBalkon && kc.mapScript_.mapTyp[(int)(kc.mousePos.x + (float)dx), (int)(kc.mousePos.y + (float)dy - 1f)] == menuScript.BALKON) {
									jr = false;
									if (jp.Length <= 0) {
										jp = kc.tS_.text[26];
									}
								}
								if (kc.mapScript_.mapTyp[(int)(kc.mousePos.x + (float)dx), (int)(kc.mousePos.y + (float)dy - 1f)] == menuScript.SOLAR || kc.mapScript_.mapTyp[(int)(kc.mousePos.x + (float)dx), (int)(kc.mousePos.y + (float)dy - 1f)] == menuScript.ANTENNE || kc.mapScript_.mapTyp[(int)(kc.mousePos.x + (float)dx), (int)(kc.mousePos.y + (float)dy - 1f)] == menuScript.HUBSCHRAUBER || kc.mapScript_.mapTyp[(int)(kc.mousePos.x + (float)dx), (int)(kc.mousePos.y + (float)dy - 1f)] == menuScript.STERNWARTE || kc.mapScript_.mapTyp[(int)(kc.mousePos.x + (float)dx), (int)(kc.mousePos.y + (float)dy - 1f)] == menuScript.RIESENRAD) {
									jr = false;
									if (jp.Length <= 0) {
										jp = kc.tS_.text[26];
									}
								}
							}
						}
					}
					if (!kc.selectedObjectScript_.build_EineEtageTieferDarfUnbebautSein && kc.mousePos.y > 1f && !kc.IstUnterObjektEtwasGebaut()) {
						jr = false;
						if (jp.Length <= 0) {
							jp = kc.tS_.text[27];
						}
					}
					kc.SetCameraSelectColor(kc.colors[1]);
					if (kc.selectedObjectScript_.isLift == flag && jr == flag) {
						for (int dx = -4; dx <= 4 + kc.selectedObjectScript_.mySize - 1; dx++) {
							for (int dy = -2; dy <= 2; dy++) {
								if (kc.mapScript_.IsIDLift(kc.mapScript_.mapTypTransport[(int)(kc.mousePos.x + (float)dx), (int)(kc.mousePos.y + (float)dy)]) == flag) {
									jr = false;
									if (jp.Length <= 0) {
										jp = kc.tS_.text[28];
									}
								}
							}
						}
						if (kc.mapScript_.mapTypTransport[(int)kc.mousePos.x, (int)(kc.mousePos.y - 1f)] != menuScript.LEER && kc.mapScript_.mapTypTransport[(int)kc.mousePos.x, (int)(kc.mousePos.y + 1f)] == menuScript.LEER && kc.mapScript_.mapTypTransport[(int)kc.mousePos.x, (int)(kc.mousePos.y + 2f)] == menuScript.LEER) {
							jr = true;
							kc.MarkiereLift((int)kc.mousePos.x, (int)(kc.mousePos.y - 1f), kc.colors[3]);
							for (int dx = -4; dx <= 4 + kc.selectedObjectScript_.mySize - 1; dx++) {
								if (kc.mapScript_.IsIDLift(kc.mapScript_.mapTypTransport[(int)(kc.mousePos.x + (float)dx), (int)kc.mousePos.y]) == flag) {
									jr = false;
									if (jp.Length <= 0) {
										jp = kc.tS_.text[28];
									}
								}
							}
						}
						if (kc.mapScript_.mapTypTransport[(int)kc.mousePos.x, (int)(kc.mousePos.y + 1f)] != menuScript.LEER && kc.mapScript_.mapTypTransport[(int)kc.mousePos.x, (int)(kc.mousePos.y - 1f)] == menuScript.LEER && kc.mapScript_.mapTypTransport[(int)kc.mousePos.x, (int)(kc.mousePos.y - 2f)] == menuScript.LEER) {
							jr = true;
							kc.MarkiereLift((int)kc.mousePos.x, (int)(kc.mousePos.y + 1f), kc.colors[3]);
							for (int dx = -4; dx <= 4 + kc.selectedObjectScript_.mySize - 1; dx++) {
								if (kc.mapScript_.IsIDLift(kc.mapScript_.mapTypTransport[(int)(kc.mousePos.x + (float)dx), (int)kc.mousePos.y]) == flag) {
									jr = false;
									if (jp.Length <= 0) {
										jp = kc.tS_.text[28];
									}
								}
							}
						}
					}
					if (!jr) {
						kc.SetCameraSelectColor(kc.colors[0]);
					}
					kc.buildFree = jr;
					if (kc.cameraScript_.scrollTime < kc.settings_.mouseSelectTime) {
						if ((Input.GetMouseButton(0) && !kc.selectedObjectScript_.onClick) || (Input.GetMouseButtonUp(0) && kc.selectedObjectScript_.onClick == flag) || kc.forceBuild == flag) {
							if (jr == flag) {
								if (Input.GetMouseButton(0)) {
									kc.cameraScript_.scrollWithMouseDisabled = true;
								}
								if (kc.buildTyp == 1 || kc.buildTyp == 2 || kc.buildTyp == 121 || kc.buildTyp == 7) {
									kc.PlaySound(1, false);
								}
								else {
									kc.PlaySound(0, true);
								}
								if (kc.mapScript_.maxObjects[kc.buildTyp] > 0 && !kc.mmS_.spieleinstellungen[6]) {
									kc.mapScript_.maxObjects[kc.buildTyp] = kc.mapScript_.maxObjects[kc.buildTyp] - 1;
								}
								kc.flyingMoneyPos = new Vector2(kc.mousePos.x, kc.mousePos.y);
								kc.auftragsS_.AuftragBuild(kc.buildTyp);
								if (kc.selectedObjectScript_.isTreppe == flag && kc.mapScript_.mapIDTransport[(int)kc.mousePos.x, (int)kc.mousePos.y] != -1 && kc.mapScript_.IsIDTreppe(kc.mapScript_.mapTypTransport[(int)kc.mousePos.x, (int)kc.mousePos.y]) == flag) {
									kc.DemolishObject(kc.mapScript_.mapIDTransport[(int)kc.mousePos.x, (int)kc.mousePos.y], true);
								}
								kc.mapScript_.CreateObject(kc.buildTyp, (int)kc.mousePos.x, (int)kc.mousePos.y, true);
								kc.mapScript_.Update_1Sekunde(true);
							}
							else {
								if (kc.selectedObjectScript_.onClick == flag) {
									kc.PlaySound(2, false);
								}
								kc.StartCoroutine(kc.ShowBuildErrorText(jp));
							}
						}
						if (Input.GetMouseButtonUp(0)) {
							return YieldDefault(2);
						}
					}
					YieldDefault(1);
					return false;
				}
				return false;
			}
		}
	}
}
