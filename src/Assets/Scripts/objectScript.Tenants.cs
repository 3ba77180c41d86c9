/*
 * Manages a placed object's place on the grid and its mieter. SetMapArrays writes the object's
 * footprint into mapScript's shared grid arrays, and with -1, -1, null it clears them. Demolish
 * clears the footprint first, then demolishes neighbouring BRUECKE and BALKON objects, refills the
 * tiles and releases the mieter, any characters inside and the GameObject. FindNewMieter is a
 * coroutine that passes a chain of state checks and random rolls before CreateMieter, then takes
 * one unit from the matching markt_ counter. MieterAusziehen collects rent and may call
 * RemoveMieter, which can return that unit. The grid is indexed [x, y] from GetX and GetY.
 */
using UnityEngine;
using System.Collections;

public partial class objectScript : MonoBehaviour
{

/// <summary>
/// Children are looked up by exact name. If sand_L is missing it returns at once, so sandRight and
/// sandWeg keep their old values; a missing sand_R or sand_Weg only skips that one assignment.
/// </summary>
public void FindSandGFX (GameObject go) {
  if (!go) return;
  Transform t = go.transform.Find ("sand_L");
  if (t) sandLeft = t.gameObject;
   else return;
  t = go.transform.Find ("sand_R");
  if (t) sandRight = t.gameObject;
  t = go.transform.Find ("sand_Weg");
  if (t) sandWeg = t.gameObject;
}


/// <summary>
/// Stairs and lifts count as transport only when isRoom is false. The result picks which grid
/// arrays SetMapArrays writes and whether Demolish refills the footprint.
/// </summary>
public bool IsTransport () {
  return (isRoom == false && (isTreppe == true || isLift == true));
}


/// <summary>
/// Places a replacement object at the same origin, chosen by myHeight and mySize. Height 1 covers
/// sizes 1 to 9 and height 2 only sizes 6 and 8; any other pair creates nothing.
/// </summary>
public void CreateAbgebrannt () {
  if (!mS_.tS_) return;
  
  // The reset to -1 lets the check below treat any other value as the id of the object
  // CreateObject just made.
  mapScript_.newObjectID = -1;
  if (myHeight == 1) {
    switch (mySize) {
    
      case 1:
      mapScript_.CreateObject (48, GetX(), GetY(), false);
      break;
      
      case 2:
      mapScript_.CreateObject (39, GetX(), GetY(), false);
      break;
      
      case 3:
      mapScript_.CreateObject (37, GetX(), GetY(), false);
      break;
      
      case 4:
      mapScript_.CreateObject (40, GetX(), GetY(), false);
      break;
      
      case 5:
      mapScript_.CreateObject (43, GetX(), GetY(), false);
      break;
      
      case 6:
      mapScript_.CreateObject (41, GetX(), GetY(), false);
      break;

      case 7:
      mapScript_.CreateObject (44, GetX(), GetY(), false);
      break;
      
      case 8:
      mapScript_.CreateObject (42, GetX(), GetY(), false);
      break;
      
      case 9:
      mapScript_.CreateObject (38, GetX(), GetY(), false);
      break;
    }
  }
  if (myHeight == 2) {
    switch (mySize) {
    
      case 6:
      mapScript_.CreateObject (45, GetX(), GetY(), false);
      break;
      
      case 8:
      mapScript_.CreateObject (130, GetX(), GetY(), false);
      break;
    }
  }
  if (mapScript_.newObjectID != -1) {	
    // Objects are found by the name O_ plus their id. The new object takes the room name derived
    // from this object's typ.
    GameObject o = GameObject.Find ("O_" + mapScript_.newObjectID);
    if (o) {
      objectScript oS = o.GetComponent<objectScript> ();
      if (oS) oS.myName = mS_.RoomName (typ, true);
    }
  }
}


public void Demolish () {
  // The mapScript_ reference may not be cached yet, so it is looked up before any grid access.
  if (!mapScript_) FindScript ();
  
  // Clearing comes before the neighbour demolitions. A neighbouring bridge that recurses back then
  // finds -1 here instead of BRUECKE, so it does not demolish this object a second time.
  SetMapArrays (-1, -1, null);
  
  if (isBruecke == true) {
    if (mapScript_.mapTyp [GetX()-1, GetY()] == menuScript.BRUECKE) {
      GameObject oLeft = GameObject.Find ("O_" + mapScript_.mapID [GetX()-1, GetY()]);
      if (oLeft) {
        objectScript oSLeft = oLeft.GetComponent<objectScript> ();
        if (oSLeft) oSLeft.Demolish ();
      }
    }
    if (mapScript_.mapTyp [GetX()+1, GetY()] == menuScript.BRUECKE) {
      GameObject oRight = GameObject.Find ("O_" + mapScript_.mapID [GetX()+1, GetY()]);
      if (oRight) {
        objectScript oSRight = oRight.GetComponent<objectScript> ();
        if (oSRight) oSRight.Demolish ();
      }
    }
  }
  
  // Non-transport objects also take down a BALKON just left of the footprint or just past its
  // right edge. For example, a size-3 room at x 130 checks x 129 and x 133.
  if (isLift == false && isTreppe == false) {
    if (mapScript_.mapTyp [GetX()-1, GetY()] == menuScript.BALKON) {
      if (mapScript_.mapObjectScript [GetX()-1, GetY()]) mapScript_.mapObjectScript [GetX()-1, GetY()].Demolish ();
    }
    if (mapScript_.mapTyp [GetX()+mySize, GetY()] == menuScript.BALKON) {
      if (mapScript_.mapObjectScript [GetX()+mySize, GetY()]) mapScript_.mapObjectScript [GetX()+mySize, GetY()].Demolish ();   
    }
  }
  
  // Each footprint tile up to row 110 is refilled: row 10 with LOBBY, every other row with FLOOR.
  // build_KeinFloorBeiAbriss skips the refill.
  if (IsTransport () == false && build_KeinFloorBeiAbriss == false) {
    for (int ix = 0; ix < mySize; ix++) {
      for (int iz = 0; iz < myHeight; iz++) {
        if (GetY ()+iz <= 110) {
          // While constructTimer is negative the refill is created with costs and construction
          // time disabled; otherwise CreateObject runs with them. Both flags are reset after each
          // tile so later CreateObject calls are unaffected.
          if (constructTimer < 0) {
            mapScript_.disableCosts = true;
            mapScript_.disableContructionTime = true;
          }
          
          if (GetY () != 10)	mapScript_.CreateObject (menuScript.FLOOR, GetX ()+ix, GetY ()+iz, false);
           else {
            // On row 10 every footprint tile is marked LOBBY in mapTyp before each LOBBY object is
            // created.
            for (int sx = 0; sx < mySize; sx++) {
              for (int sz = 0; sz < myHeight; sz++) {
                mapScript_.mapTyp [GetX()+sx, GetY()+sz] = menuScript.LOBBY;
              }
            }
            mapScript_.CreateObject (menuScript.LOBBY, GetX()+ix, GetY()+iz, false); 
          }
          mapScript_.disableCosts = false;
          mapScript_.disableContructionTime = false;
        }
      }
    }
  }

  if (typ == menuScript.FLOOR && GetY () < 10) {
    mapScript_.CreateObject (0, GetX(), GetY (), false);
  }
  
  // A UBAHN also holds the row below its origin (see SetMapArrays), so that row gets object type 0
  // across its width.
  if (typ == menuScript.UBAHN) {
    for (int mx = 0; mx < mySize; mx++) {
      mapScript_.CreateObject (0, GetX() + mx, GetY ()-1, false);
    }
  }
  
  menuScript_.PlaySound (3, true);
  DemolishParticle ();
  if (cameraRumble == true) if (menuScript_) menuScript_.cameraScript_.PlayRumble ();
  
  if (myMieterScript_) myMieterScript_.DestroyMe ();
  
  mapScript_.updateAllRoomGFX = true;
  // A maxObjects entry of -1 is left alone; any other count for this typ goes up by one on
  // demolition.
  if (mapScript_.maxObjects [typ] != -1) mapScript_.maxObjects [typ]++;
  
  // Characters whose inRoomScript_ is this object are removed from their slot before the object is
  // destroyed.
  for (int ip = 0; ip < mapScript_.arrayCharsScripts.Length; ip++) {
    if (mapScript_.arrayCharsScripts[ip]) {
      if (mapScript_.arrayCharsScripts[ip].inRoomScript_ == this) {
      
        mapScript_.arrayCharsScripts[ip].RemoveFromSlot ();
      }
    }
  }
  
  Destroy (gameObject);
}


/// <summary>
/// Fills every tile of the mySize by myHeight footprint from the origin. Transport objects write
/// the separate Transport arrays, so a stair or lift can share tiles with a room. Non-transport
/// objects also set mapFreeDach false and destroy any mapMuell object on the tile.
/// </summary>
public void SetMapArrays (int newTyp, int newID, GameObject go) {
  if (!mapScript_) FindScript ();

  int tx = GetX ();
  int ty = GetY ();
  
  for (int ix = 0; ix < mySize; ix++) {
    for (int iy = 0; iy < myHeight; iy++) {
      if (IsTransport () == false) {
        mapScript_.mapFreeDach [tx+ix, ty+iy] = false;
        mapScript_.mapTyp [tx+ix, ty+iy] = newTyp;
        mapScript_.mapID [tx+ix, ty+iy] = newID;
        
        mapScript_.mapObjectScript [tx+ix, ty+iy] = this;
        
        if (mapScript_.mapMuell [tx+ix, ty+iy]) Destroy (mapScript_.mapMuell [tx+ix, ty+iy]);
        
        // A UBAHN also claims row ty-1 across its width, rewritten on each iy pass.
        if (isUBahn == true) {
          mapScript_.mapTyp [tx+ix, ty-1] = newTyp;
          mapScript_.mapID [tx+ix, ty-1] = newID;
          
          mapScript_.mapObjectScript [tx+ix, ty-1] = this; 
          
          if (mapScript_.mapMuell [tx+ix, ty-1]) Destroy (mapScript_.mapMuell [tx+ix, ty-1]);
        }
      }
      else {
        mapScript_.mapTypTransport [tx+ix, ty+iy] = newTyp;
        mapScript_.mapIDTransport [tx+ix, ty+iy] = newID;
        mapScript_.mapObjectTransport [tx+ix, ty+iy] = go;
        mapScript_.mapObjectTransportScript [tx+ix, ty+iy] = this;
      }
    }
  }
}


public void Select (Color col) {
  
  // Stairs, lifts and bridges are highlighted by moving them to layer 10, and col is used only
  // here. All other objects get colour quad 3. The layer check skips the recursive walk when the
  // object is already on layer 10.
  if (isLift == true || isTreppe == true || isBruecke == true) {
    menuScript_.SetCameraSelectColor (col);
    
    if (gameObject.layer == 10) return;
    
    SetLayerRecursively (gameObject, 10);
  }
   else SetColorQuad (3);
}


public void ColorizeRoom (int mat) {
  SetColorQuad (mat);
}


public void SetLayerRecursively (GameObject obj, int newLayer) {
  // Recursion happens only inside this check, so children of an object on layer 5 or 15, or tagged
  // IS, are never visited.
  if (obj.layer != 5 && obj.layer != 15 && obj.tag != "IS") {
    
    obj.layer = newLayer;
     
    foreach (Transform child in obj.transform)
      SetLayerRecursively(child.gameObject, newLayer);
  }
}

public void SetBlackFront (GameObject obj, Material newMaterial) {
  if (obj.CompareTag ("Border")) obj.GetComponent<Renderer> ().material = newMaterial;
    
  // Unlike SetLayerRecursively, every child is visited whether or not the parent matched.
  foreach (Transform child in obj.transform) {
    SetBlackFront(child.gameObject, newMaterial);
  }
}


public void SetIcon (int index) {
  iconIndex = index;

  if (!myIcon.activeSelf) myIcon.SetActive (true);
  myIconRenderer.material = menuScript_.iconMaterial [index];
  // Index 0 keeps the icon active but moves it far out of view instead of hiding it; a positive
  // index restores orgIconPos.
  if (index > 0) myIcon.transform.localPosition = orgIconPos;
   else myIcon.transform.localPosition = new Vector3 (99999, 99999, 99999);
}


/// <summary>
/// Any failed check ends the coroutine with nothing changed, so each attempt needs a fresh start.
/// Some checks repeat after the random 0 to 4 second wait because state can change during it.
/// </summary>
public IEnumerator FindNewMieter () {
  if (keinMieter == true) yield break;
  if (isRoom == false) yield break;
  if (mieterID != -1) yield break;
  
  yield return new WaitForSeconds (Random.Range (0f, 4f));
  // The object may be destroyed during the wait, and Unity's overloaded null test on this detects
  // that.
  if (!this) yield break;
  while (mS_.speed == 0) yield return null;
  if (!this) yield break;
  if (mieterID != -1) yield break;
  if (constructTimer > 0) yield break;
  if (isOnRenovierung == true) yield break;
  if (keinenNeuenMieterErlauben == true) yield break;
  if (hotelSchmutzig == true) yield break;
  if (keinStrom == true) yield break;
  if (keinWasser == true) yield break;
  if (keinMultimedia == true) yield break;
  if (myMieter) yield break;


  if (mS_.event_fire == true) yield break;
  if (mS_.event_ufo == true) yield break;
  if (mS_.event_erdbeben == true) yield break;
  if (mS_.event_seuche == true) yield break;
  if (mS_.event_zombie == true) yield break;

  
  // The mieter may only arrive in whole hours from einziehenMin to einziehenMax, inclusive.
  if (mS_.GetTimeStundeInt () < einziehenMin) yield break;
  if (mS_.GetTimeStundeInt () > einziehenMax) yield break;
  
  
  int diff = mS_.mainMenuScript_.schwierigkeit * 10;
  // Example: with schwierigkeit 2 and a skill value of 10 the roll spans 0 to 110, so it passes
  // about 50 in 110. With schwierigkeit 0 and a skill of 50 or more it always passes.
  if (Random.Range (0f, 100 + diff - mS_.SKILL_GetFindNewMieterTime ()) > 50) yield break;
  
  
  if (isOffice == true || isShop == true || isWohnung == true) {
    switch (typ) {
    
      case 3:
      if (mS_.markt_office_k <= 0) yield break;
      break;

      case 4:
      if (mS_.markt_office_m <= 0) yield break;
      break;

      case 23:
      if (mS_.markt_office_g <= 0) yield break;
      break;

      case 17:
      if (mS_.markt_shop_k <= 0) yield break;
      break;

      case 18:
      if (mS_.markt_shop_m <= 0) yield break;
      break;

      case 46:
      if (mS_.markt_shop_g <= 0) yield break;
      break;
      
      case 61:
      if (mS_.markt_wohnung_k <= 0) yield break;
      break;
      
      case 62:
      if (mS_.markt_wohnung_m <= 0) yield break;
      break;
      
      case 63:
      if (mS_.markt_wohnung_g <= 0) yield break;
      break;
    }
  }
  
  
  if (miete > 0) {
    // GetMietPreis gives 0, 1 or 2 and the int upper bound is exclusive. Rent below standard
    // always passes, rent at standard passes half the time, and rent above standard one time in
    // three.
    if (Random.Range (0, GetMietPreis () +1) != 0) yield break;
  }
  
  if (verkauf > 0) {
    if (Random.Range (0, GetVerkaufsPreis () +1) != 0) yield break;
  }
  
  // The attempt continues only when the roll reaches the percent, so at 70 it goes on about 30% of
  // the time.
  if (mS_.GetTransportHappynessPercent () > Random.Range (0f, 100f)) yield break;
  // Zero or one Beschwerden never blocks here; with three, one roll in three continues.
  if (Random.Range (0, GetAmountBeschwerden ()) > 0) yield break;

  
  if (IsErreichbar () == false) yield break;
  
  
  if (IsNachbarAbgebrannt () == true) yield break;
  
  
  // Nothing is changed until every check above has passed.
  ResetUnzufriedenheit ();
  
  
  CreateMieter (-1);
  
  
  SetGFXComplete ();
  
  
  if (isOffice == true || isShop == true || isWohnung == true) {
    switch (typ) {
    
      case 3:
      mS_.markt_office_k--;
      break;

      case 4:
      mS_.markt_office_m--;
      break;

      case 23:
      mS_.markt_office_g--;
      break;

      case 17:
      mS_.markt_shop_k--;
      break;

      case 18:
      mS_.markt_shop_m--;
      break;

      case 46:
      mS_.markt_shop_g--;
      break;
      
      case 61:
      mS_.markt_wohnung_k--;
      break;
      
      case 62:
      mS_.markt_wohnung_m--;
      break;
      
      case 63:
      mS_.markt_wohnung_g--;
      break;
    }
  }
  
  
  if (isEigentumswohnung == true) {
    StartCoroutine (GetVerkauf ());
    auftragsS_.AuftragWohnungsverkauf ();
  }
  if (isHotel == true) {
    StartCoroutine (GetZahlung ());
    auftragsS_.AuftragHotel ();
  }
  if (isParking == true) {
    StartCoroutine (GetZahlung ());
    auftragsS_.AuftragParkplatz ();
    StartCoroutine (SetParkplatzMieterToParkplatz ());
  }
  if (isOffice == true || isShop == true || isWohnung == true) {
    mS_.tutS_.Action (20);
    auftragsS_.AuftragMietvertrag ();
  }

  CreateNewMieterPartikel ();
}


/// <summary>
/// Runs a frame after FindNewMieter. If the object and the mieter script still exist, the character
/// is reset, its paths are cleared and it is placed at this object's position before GO_Besucher.
/// </summary>
public IEnumerator SetParkplatzMieterToParkplatz () {
  yield return null;
  if (!this) yield break;
  
  if (myMieterScript_) {
    myMieterScript_.SetCharToSpawnPoint ();
    myMieterScript_.RemovePath ();
    myMieterScript_.wayPointsForce = new UnityScript.Lang.Array ();
    myMieterScript_.gameObject.transform.position = gameObject.transform.position;
    myMieterScript_.GO_Besucher ();
  }
}


public void CreateNewMieterPartikel () {
  if (IsVisible () == true) {
    GameObject newObj;
    newObj = Instantiate (mS_.prefabsParticle [6], new Vector3 (0, 0, 0), Quaternion.identity);
    newObj.transform.position = transform.position;
    
    float newValX;
    newValX = mySize;
    // The origin is the left tile, so the particle shifts right by mySize/2 - 0.5 to centre it:
    // size 3 moves by 1, size 1 by 0.
    newValX = (newValX*0.5f) - 0.5f;
    Vector3 pos = newObj.transform.position;
    pos.x += newValX;
    newObj.transform.position = pos;
    
    newObj.transform.eulerAngles = new Vector3 (-90, 0, 0);
    timerShowNewMieter = 0.5f;
  }
}


public void CreateKaufeEigentumswohnungPartikel () {
  if (IsVisible () == true) {
    GameObject newObj;
    newObj = Instantiate (mS_.prefabsParticle [18], new Vector3 (0, 0, 0), Quaternion.identity);
    newObj.transform.position = transform.position;
    
    float newValX;
    newValX = mySize;
    newValX = (newValX*0.5f) - 0.5f;
    Vector3 pos = newObj.transform.position;
    pos.x += newValX;
    newObj.transform.position = pos;
    
    newObj.transform.eulerAngles = new Vector3 (-90, 0, 0);
    timerShowNewMieter = 0.5f;
  }
}


/// <summary>
/// Gives 0 below, 1 at and 2 above standardMiete. FindNewMieter uses it as a roll size.
/// </summary>
public int GetMietPreis () {
  if (miete < standardMiete) return 0;
  if (miete == standardMiete) return 1;
  if (miete > standardMiete) return 2;
  return 0;
}


public int GetZahlungsHoehe () {
  if (zahlung < standardPreis) return 0;
  if (zahlung == standardPreis) return 1;
  if (zahlung > standardPreis) return 2;
  return 1;
}


public int GetVerkaufsPreis () {
  if (verkauf < standardVerkaufspreis) return 0;
  if (verkauf == standardVerkaufspreis) return 1;
  if (verkauf > standardVerkaufspreis) return 2;
  return 0;
}


/// <summary>
/// Checks the tile just left of the origin and the tile just past the right edge. A neighbour
/// counts only if IsTypAbgebrannt accepts its map typ and the found object has isAbgebrannt set.
/// </summary>
public bool IsNachbarAbgebrannt () {
  int tx = GetX ();
  int ty = GetY ();
  
  if (mS_.IsTypAbgebrannt (mapScript_.mapTyp [tx-1, ty]) == true) {
    GameObject oL = GameObject.Find ("O_" + mapScript_.mapID [tx-1, ty]);
    if (oL) {
      objectScript oLS = oL.GetComponent<objectScript> ();
      if (oLS) {
        if (oLS.isAbgebrannt == true) return true;
      }
    }
  }
  if (mS_.IsTypAbgebrannt (mapScript_.mapTyp [tx + mySize, ty]) == true) {
    GameObject oR = GameObject.Find ("O_" + mapScript_.mapID [tx + mySize, ty]);
    if (oR) {
      objectScript oRS = oR.GetComponent<objectScript> ();
      if (oRS) {
        if (oRS.isAbgebrannt == true) return true;
      }
    }
  }
  return false;
}


/// <summary>
/// Returns the rent collected, or 0 when a guard fails. With warum 0 an office, shop or Wohnung
/// pays and may leave. With warum 1 a hotel mieter always leaves and the room becomes
/// hotelSchmutzig. With warum 2 a parking mieter always leaves.
/// </summary>
public int MieterAusziehen (int warum) {
  
  if (keinMieter == true) return 0;
  
  
  if (isRoom == false) return 0;
  
  
  if (constructTimer > 0) return 0;
  
  
  if (mieterID == -1) return 0;
  
  
  if (!myMieter) return 0;
 
  
    bool bus = false;
    // This local shadows the miete field, so the set rent itself is not changed here.
    int miete = 0;
    
    switch (warum) {
    
      case 0:
      if (isOffice == true || isShop == true || isWohnung == true) {
        
        // During renovation no rent is collected, yet tageMieter still counts up.
        if (isOnRenovierung == false) miete = GetMiete ();
         else miete = 0;
        tageMieter ++;
        
        
        auftragsS_.AuftragMiete (miete);
        
        
        float rand = GetAuszugsChance ();
        if (Random.Range (0f, 100f) < rand) {
          bus = true;
          
          // Later assignments win, so when several flags are set the last one listed decides;
          // beschwerde_mietpreis overrides them all.
          auszugsgrundTextzeile = 426;
          if (beschwerde_laerm == true) auszugsgrundTextzeile = 432;
          if (beschwerde_schmutz == true) auszugsgrundTextzeile = 427;
          if (beschwerde_sicherheit == true) auszugsgrundTextzeile = 428;
          if (beschwerde_wohnqualitaet == true) auszugsgrundTextzeile = 429;
          if (beschwerde_wenigGaeste == true) auszugsgrundTextzeile = 430;
          if (beschwerde_zuVielPersonenaufkommen == true) auszugsgrundTextzeile = 431;
          if (beschwerde_wc == true) auszugsgrundTextzeile = 434;
          if (beschwerde_medical == true) auszugsgrundTextzeile = 435;
          if (beschwerde_restaurant == true) auszugsgrundTextzeile = 436;
          if (beschwerde_waschsalon == true) auszugsgrundTextzeile = 437;
          if (beschwerde_lagerraum == true) auszugsgrundTextzeile = 438;
          if (beschwerde_serverraum == true) auszugsgrundTextzeile = 439;
          if (beschwerde_konferenzraum == true) auszugsgrundTextzeile = 440;
          if (beschwerde_bank == true) auszugsgrundTextzeile = 441;
          if (beschwerde_bunker == true) auszugsgrundTextzeile = 442;
          
          if (beschwerde_mietpreis == true) auszugsgrundTextzeile = 433;
        }
        
        
        // These conditions force a move-out whatever the roll gave and override its reason. The
        // last true one decides, so keinMultimedia wins over keinWasser.
        if (IsErreichbar () == false) {
          bus = true;
          auszugsgrundTextzeile = 420;
        }
        
        if (keinStrom == true) {
          bus = true;
          auszugsgrundTextzeile = 421;
        }
        if (keinWasser == true) {
          bus = true;
          auszugsgrundTextzeile = 422;
        }
        if (keinMultimedia == true) {
          bus = true;
          auszugsgrundTextzeile = 423;
        }
        
        
        if (IsNachbarAbgebrannt () == true) {
          bus = true;
          auszugsgrundTextzeile = 424;
        }
        
        
        if (isOnRenovierung == true) {
          // Random.Range(0, 100) gives 0 to 99, so values 76 to 99 trigger it: 24 in 100.
          if (Random.Range (0, 100) > 75) {
            bus = true;
            auszugsgrundTextzeile = 425;
          }
        }
        
        
        if (bus == true) {
          mS_.kuendigungen ++;
          keinenNeuenMieterErlauben = true;
          
          
          // The unit goes back to the markt_ counter only when the move-out chance was under 50.
          // This holds even when a forced condition caused the move-out.
          if (rand < 50) {
            switch (typ) {
      
              case 3:
              mS_.markt_office_k ++;
              break;

              case 4:
              mS_.markt_office_m ++;
              break;

              case 23:
              mS_.markt_office_g ++;
              break;

              case 17:
              mS_.markt_shop_k ++;
              break;

              case 18:
              mS_.markt_shop_m ++;
              break;

              case 46:
              mS_.markt_shop_g ++;
              break;
              
              case 61:
              mS_.markt_wohnung_k ++;
              break;
              
              case 62:
              mS_.markt_wohnung_m ++;
              break;
              
              case 63:
              mS_.markt_wohnung_g ++;
              break;
            }
          }
        }
      }
      break;

      case 1:
      if (isHotel == true) {
        bus = true;
        hotelSchmutzig = true;
      }
      break;
      
      case 2:
      if (isParking == true) {
        bus = true;
      }
      break;
    }
          
    if (bus == true) RemoveMieter ();
  
  return miete;
}


public float GetAuszugsChance () {
  // The chance is 1, plus 25 per GetUnzufriedenheitStatus level, plus 2 per schwierigkeit, minus
  // Sympathie, and never below 0. For example, level 2, schwierigkeit 3 and Sympathie 10 give 1 +
  // 50 + 6 - 10 = 47 against a 0 to 100 roll.
  float rand = 1;
  rand += GetUnzufriedenheitStatus () * 25;
  
  rand += mS_.mainMenuScript_.schwierigkeit * 2;
  
  rand -= mS_.SKILL_GetSympathie ();
  
  if (rand < 0) rand = 0;
  
  return rand;
}


public int GetUnzufriedenheitStatus () {
  // Returns 0 for up to one Beschwerde, 1 for two or three, and 2 for four or more.
  if (amountBeschwerden <= 1) return 0;
  if (amountBeschwerden >= 2 && amountBeschwerden <= 3) return 1;
  return 2;
}

}
