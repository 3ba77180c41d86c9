/*
 * Handles the build-mode tools of the menu script. GetMouseTilePosition turns the mouse into a
 * grid cell by stepping a probe object along the camera ray, and stores the cell in mousePos.
 * SetMouseCursor and Build_FindNextFreePlace then read mousePos, so GetMouseTilePosition has to
 * run first for them to see the current cell. The bridge and lift methods scan the same row or
 * column outward in both directions over mapScript_'s grids, either to highlight the pieces, to
 * test whether a bridge can be placed, or to refund and demolish a lift shaft. The XP summary and
 * skill menu are updated once per call while their panels are active.
 */
using System.Collections;
using UnityEngine;

public partial class menuScript : MonoBehaviour
{
    /// <summary>
    /// Writes the hovered grid cell into mousePos, with x as the column, y as the row and z always
    /// 0. When pickTestObject is missing, the world point stays at the origin before rounding, so
    /// the x column is 0.
    /// </summary>
    public virtual void GetMouseTilePosition()
    {
        Vector3 inputPos_87 = Input.mousePosition;
        Vector3 outPos_88;
        outPos_88 = default(Vector3);
        if (pickTestObject)
        {
            // The ray is built from the screen point at depth 0. Only its direction is used below,
            // because the probe is moved by hand instead of using a physics raycast.
            Ray ray_89 = cameraReal_.ScreenPointToRay(new Vector3(inputPos_87.x, inputPos_87.y, 0));
            pickTestObject.transform.position = cameraReal_.transform.position;
            // The probe starts at the camera and moves 0.1 units per step until its z is no longer
            // below -0.5. Its final position is therefore where the ray crosses that plane,
            // overshooting by at most one step.
            while (pickTestObject.transform.position.z < -0.5f)
                pickTestObject.transform.Translate(ray_89.direction * 0.1f);
            outPos_88 = pickTestObject.transform.position;
        }
        outPos_88.x = Mathf.RoundToInt(outPos_88.x);
        // World height becomes a row index by removing the 0.5 offset and dividing by the row
        // height. For example, with a yOffset of 3, a world y of 9.5 gives (9.5 - 0.5) / 3 = 3,
        // which is row 3.
        outPos_88.y = Mathf.RoundToInt((outPos_88.y - 0.5f) / init_.yOffset);
        outPos_88.z = 0;
        mousePos = outPos_88;
        // The debug dump indexes every per-cell map array with this cell, so it is built only when
        // the cell lies inside 0..mapX-1 and 0..mapY-1.
        if (mS_.DEBUG && !(outPos_88.x < 0) && !(outPos_88.y < 0) && !(outPos_88.x >= mapScript_.mapX) && !(outPos_88.y >= mapScript_.mapY))
            debugText_Objects[0].GetComponent<UnityEngine.UI.Text>().text = "Mouse: " + outPos_88.ToString() + " / " + inputPos_87.ToString() + "\n Typ: " + mapScript_.mapTyp[((int)outPos_88.x), ((int)outPos_88.y)] + "\n ID: " + mapScript_.mapID[((int)outPos_88.x), ((int)outPos_88.y)] + "\n Erreichbarkeit: " + mapScript_.mapErreichbarkeit[((int)outPos_88.x), ((int)outPos_88.y)] + "\n ObjectTransport: " + mapScript_.mapObjectTransport[((int)outPos_88.x), ((int)outPos_88.y)] + "\n LiftClosed: " + mapScript_.mapLiftClose[((int)outPos_88.x), ((int)outPos_88.y)] + "\n IDTransport: " + mapScript_.mapIDTransport[((int)outPos_88.x), ((int)outPos_88.y)] + "\n Anzahl RndChars: " + mS_.randomChars.ToString() + "\n Lärm: " + mapScript_.mapLaerm[((int)outPos_88.x), ((int)outPos_88.y)] + "\n Personenaufkommen: " + mapScript_.mapPersonenaufkommen[((int)outPos_88.x), ((int)outPos_88.y)] + "\n Personenaufkommen/Tag: " + mapScript_.mapPersonenaufkommenTag[((int)outPos_88.x), ((int)outPos_88.y)] + "\n Sicherheit: " + mapScript_.mapSicherheit[((int)outPos_88.x), ((int)outPos_88.y)] + "\n Zufriedenheit: " + mapScript_.mapZufriedenheit[((int)outPos_88.x), ((int)outPos_88.y)] + "\n Schmutz: " + mapScript_.mapSchmutz[((int)outPos_88.x), ((int)outPos_88.y)] + "\n Quality: " + mapScript_.mapQuality[((int)outPos_88.x), ((int)outPos_88.y)] + "\n Visible Chars: " + mapScript_.arrayCharsVisible.length + "\n CharsInTower: " + mapScript_.arrayChars.Length + "\n CharsOutside: " + mapScript_.arrayCharsOutside.Length + "\n CharsRandom: " + mS_.randomChars + "\n CharsGesamt: " + (mapScript_.arrayChars.Length + mapScript_.arrayCharsOutside.Length).ToString() + "\n Instandhaltung: " + mapScript_.mapInstandhaltung[((int)outPos_88.x), ((int)outPos_88.y)] + "\n Feuerwehr: " + mapScript_.mapFeuerwehr[((int)outPos_88.x), ((int)outPos_88.y)] + "\n TypColorObjekte: " + mapScript_.arrTypColorScript.length + "\n Bauarbeiter: " + mS_.anz_Bauarbeiter + "\n Construction-Value: " + mS_.constructionValue + "\n Abwechslung: " + mS_.roomAbwechslung + "\n WaitForLift: " + mapScript_.mapWaitForLift[((int)outPos_88.x), ((int)outPos_88.y)].ToString();
    }

    /// <summary>
    /// Places the cursor object on mousePos and drags the preview object after it. A cursor outside
    /// the margins is hidden even when invis is false: rows below 2 or above 110, and columns less
    /// than 6 from either map edge.
    /// </summary>
    public virtual void SetMouseCursor(bool invis)
    {
        if (!mouseCursor_)
            return;
        if (!(mousePos.y >= 2))
            invis = true;
        if (!(mousePos.y <= 110))
            invis = true;
        if (!(mousePos.x >= 6))
            invis = true;
        if (!(mousePos.x <= mapScript_.mapX - 6))
            invis = true;
        if (invis)
        {
            // Hiding means parking the cursor far outside the scene, and the preview goes with it.
            // The check for 90000 further down relies on this parking spot.
            mouseCursor_.transform.position = new Vector3(99999, 99999, 99999);
            if (vorschauObject_)
                vorschauObject_.transform.position = mouseCursor_.transform.position;
        }
        else
        {
            mouseCursor_.transform.position = mousePos;
            Vector3 cursorPos = mouseCursor_.transform.position;
            // mousePos.y is a row index, so it is multiplied back by the row height to get a world
            // height. The 0.5 removed in GetMouseTilePosition is not added back.
            cursorPos.y = mouseCursor_.transform.position.y * init_.yOffset;
            mouseCursor_.transform.position = cursorPos;
            if (vorschauObject_)
            {
                // A preview still at the parking spot is first snapped onto the cursor. Without
                // this, it would glide in from 99999 over many frames.
                if (!(vorschauObject_.transform.position.x <= 90000))
                    vorschauObject_.transform.position = mouseCursor_.transform.position;
                Vector3 previewPos = vorschauObject_.transform.position;
                // Each call moves the preview halfway toward the cursor on x and y, which makes it
                // trail smoothly. For example, with the cursor at x 10 and the preview at x 20,
                // the preview goes to 15, then 12.5, then 11.25.
                previewPos.x = Mathf.Lerp(mouseCursor_.transform.position.x, vorschauObject_.transform.position.x, 0.5f);
                vorschauObject_.transform.position = previewPos;
                previewPos = vorschauObject_.transform.position;
                previewPos.y = Mathf.Lerp(mouseCursor_.transform.position.y, vorschauObject_.transform.position.y, 0.5f);
                vorschauObject_.transform.position = previewPos;
                previewPos = vorschauObject_.transform.position;
                previewPos.z = 0;
                vorschauObject_.transform.position = previewPos;
            }
        }
    }

    /// <summary>
    /// MarkiereLift calls this after a lift column has been marked, tinting the scene's ambient
    /// light with the marking colour.
    /// </summary>
    public virtual void SetCameraSelectColor(Color col) => cameraRenderSettings_.ambientLight = col;
    /// <summary>
    /// Returns the leftmost column where an object of script_.mySize cells could start on the mouse
    /// row, taking whichever free run is nearer: left or right of the mouse.
    /// </summary>
    public virtual int Build_FindNextFreePlace(objectScript script_)
    {
        int freeCountLeft_90 = 0;
        int freeCountRight_91 = 0;
        int cntMousePos_x_92 = (int)mousePos.x;
        // Scans left from the mouse column, counting consecutive free cells and resetting the
        // count at any blocked cell. When the run reaches mySize, the counter stays on the run's
        // leftmost cell. If no run is found, the counter ends at 0.
        for (; cntMousePos_x_92 > 0; cntMousePos_x_92--)
        {
            // Because && binds tighter than ||, a FLOOR cell counts as free only for objects that
            // are not floors themselves. LEER and SAND count as free for every object.
            if (mapScript_.mapTyp[cntMousePos_x_92, (int)mousePos.y] == LEER || mapScript_.mapTyp[cntMousePos_x_92, (int)mousePos.y] == SAND || mapScript_.mapTyp[cntMousePos_x_92, (int)mousePos.y] == FLOOR && !script_.isFloor)
            {
                freeCountLeft_90++;
                if (freeCountLeft_90 >= script_.mySize)
                {
                    break;
                }

            }
            else
                freeCountLeft_90 = 0;
        }
        int cntMousePos_x_93 = (int)mousePos.x;
        // The matching scan to the right stops with the counter on the rightmost cell of the run.
        // The run therefore starts at that column minus (freeCountRight - 1).
        for (; cntMousePos_x_93 < mapScript_.mapX; cntMousePos_x_93++)
        {
            if (mapScript_.mapTyp[cntMousePos_x_93, (int)mousePos.y] == LEER || mapScript_.mapTyp[cntMousePos_x_93, (int)mousePos.y] == SAND || mapScript_.mapTyp[cntMousePos_x_93, (int)mousePos.y] == FLOOR && !script_.isFloor)
            {
                freeCountRight_91++;
                if (freeCountRight_91 >= script_.mySize)
                {
                    break;
                }

            }
            else
                freeCountRight_91 = 0;
        }
        // Compares how far each run lies from the mouse and prefers the left run on a tie. For
        // example, with mySize 3, mouse x 10, free cells 5..7 and 13..15: the left distance is 10
        // - 5 - 3 = 2 and the right distance is 13 - 10 = 3. The result is 5.
        return mousePos.x - cntMousePos_x_92 - script_.mySize > (float)cntMousePos_x_93 - mousePos.x - (freeCountRight_91 - 1) ? cntMousePos_x_93 - (freeCountRight_91 - 1) : cntMousePos_x_92;
    }
    /// <summary>
    /// Wraps the nested BuildGenerator so the build sequence can be returned as an IEnumerator.
    /// </summary>
    public virtual IEnumerator Build() => new menuScript.BuildGenerator(this).GetEnumerator();
    /// <summary>
    /// Highlights in colors[1] the whole contiguous run of BRUECKE cells on row y that contains x.
    /// It scans right, then left, and stops in each direction at the first cell of another type.
    /// The starting cell is selected in both passes.
    /// </summary>
    public virtual void DemolishSelectBridge(int x, int y)
    {
        int cntX_94 = x;
        GameObject oBrueckeL_95;
        objectScript oBrueckeScriptL_96;
        for (; cntX_94 < mapScript_.mapX; cntX_94++)
        {
            if (mapScript_.mapTyp[cntX_94, y] == BRUECKE)
            {
                // Bridge objects are looked up by the name "O_" followed by the cell's map ID.
                // Cells whose object or objectScript cannot be found are skipped, and the scan
                // carries on past them.
                oBrueckeL_95 = GameObject.Find("O_" + mapScript_.mapID[cntX_94, y]);
                if (oBrueckeL_95)
                {
                    oBrueckeScriptL_96 = oBrueckeL_95.GetComponent<objectScript>();
                    if (oBrueckeScriptL_96)
                        oBrueckeScriptL_96.Select(colors[1]);
                }
            }
            else
            {
                break;
            }
        }

        // This scan stops before column 0, so that column is never reached from the right.
        for (int cntX_97 = x; cntX_97 > 0; cntX_97--)
        {
            if (mapScript_.mapTyp[cntX_97, y] == BRUECKE)
            {
                oBrueckeL_95 = GameObject.Find("O_" + mapScript_.mapID[cntX_97, y]);
                if (oBrueckeL_95)
                {
                    oBrueckeScriptL_96 = oBrueckeL_95.GetComponent<objectScript>();
                    if (oBrueckeScriptL_96)
                        oBrueckeScriptL_96.Select(colors[1]);
                }
            }
            else
            {
                break;
            }
        }

    }

    /// <summary>
    /// Returns true only when, scanning row y from x in both directions, each side reaches a plain
    /// occupied cell. That side must first get past empty cells that have empty cells directly
    /// above and below.
    /// </summary>
    public virtual bool CheckBridgeBau(int x, int y)
    {
        bool find_rechts_280 = true;
        bool hm_rechts_281 = false;
        bool hm_links_282 = false;
        for (int cntX_98 = x; cntX_98 < mapScript_.mapX; cntX_98++)
        {
            // Cells whose row above or below falls outside the map are skipped rather than ending
            // the scan. A direction that runs out of map without deciding leaves its flag false.
            if (!mapScript_.OutOfMap(cntX_98, y) && !mapScript_.OutOfMap(cntX_98, y + 1) && !mapScript_.OutOfMap(cntX_98, y - 1))
            {
                // Terraces, balconies, bridges, antennas, solar panels, helipads and the big wheel
                // are checked before the general occupied test. Hitting any of them ends that side
                // as not allowed.
                if (mapScript_.mapTyp[cntX_98, y] == DACHTERASSE)
                {
                    hm_rechts_281 = false;
                    break;
                }

                if (mapScript_.mapTyp[cntX_98, y] == BALKON)
                {
                    hm_rechts_281 = false;
                    break;
                }

                if (mapScript_.mapTyp[cntX_98, y] == BRUECKE)
                {
                    hm_rechts_281 = false;
                    break;
                }

                if (mapScript_.mapTyp[cntX_98, y] == ANTENNE)
                {
                    hm_rechts_281 = false;
                    break;
                }

                if (mapScript_.mapTyp[cntX_98, y] == SOLAR)
                {
                    hm_rechts_281 = false;
                    break;
                }

                if (mapScript_.mapTyp[cntX_98, y] == HUBSCHRAUBER)
                {
                    hm_rechts_281 = false;
                    break;
                }

                if (mapScript_.mapTyp[cntX_98, y] == RIESENRAD)
                {
                    hm_rechts_281 = false;
                    break;
                }

                // An empty cell with something directly below or above it ends the side as not
                // allowed. Only a gap that is fully empty above and below lets the scan continue.
                if (mapScript_.mapTyp[cntX_98, y] == LEER && mapScript_.mapTyp[cntX_98, y + 1] != LEER)
                {
                    hm_rechts_281 = false;
                    break;
                }

                if (mapScript_.mapTyp[cntX_98, y] == LEER && mapScript_.mapTyp[cntX_98, y - 1] != LEER)
                {
                    hm_rechts_281 = false;
                    break;
                }

                // Any other non-empty cell is a valid anchor for this side.
                if (mapScript_.mapTyp[cntX_98, y] != LEER)
                {
                    hm_rechts_281 = true;
                    break;
                }

            }
        }

        for (int cntX_99 = x; cntX_99 > 0; cntX_99--)
        {
            if (!mapScript_.OutOfMap(cntX_99, y) && !mapScript_.OutOfMap(cntX_99, y + 1) && !mapScript_.OutOfMap(cntX_99, y - 1))
            {
                if (mapScript_.mapTyp[cntX_99, y] == DACHTERASSE)
                {
                    hm_links_282 = false;
                    break;
                }

                if (mapScript_.mapTyp[cntX_99, y] == BALKON)
                {
                    hm_links_282 = false;
                    break;
                }

                if (mapScript_.mapTyp[cntX_99, y] == BRUECKE)
                {
                    hm_links_282 = false;
                    break;
                }

                if (mapScript_.mapTyp[cntX_99, y] == ANTENNE)
                {
                    hm_links_282 = false;
                    break;
                }

                if (mapScript_.mapTyp[cntX_99, y] == SOLAR)
                {
                    hm_links_282 = false;
                    break;
                }

                if (mapScript_.mapTyp[cntX_99, y] == HUBSCHRAUBER)
                {
                    hm_links_282 = false;
                    break;
                }

                if (mapScript_.mapTyp[cntX_99, y] == RIESENRAD)
                {
                    hm_links_282 = false;
                    break;
                }

                if (mapScript_.mapTyp[cntX_99, y] == LEER && mapScript_.mapTyp[cntX_99, y + 1] != LEER)
                {
                    hm_links_282 = false;
                    break;
                }

                if (mapScript_.mapTyp[cntX_99, y] == LEER && mapScript_.mapTyp[cntX_99, y - 1] != LEER)
                {
                    hm_links_282 = false;
                    break;
                }

                if (mapScript_.mapTyp[cntX_99, y] != LEER)
                {
                    hm_links_282 = true;
                    break;
                }

            }
        }

        // find_rechts_280 is always true here, so this simply requires both sides to have found an
        // anchor.
        if (!(hm_links_282 == find_rechts_280 && hm_rechts_281 == find_rechts_280))
            return false;
        return true;
    }

    /// <summary>
    /// Clears disableStatsView and switches off a fixed list of overlay toggles. Setting isOn
    /// through the property raises each toggle's onValueChanged listeners, just as a click would.
    /// </summary>
    public virtual void DisableStatsView()
    {
        disableStatsView = false;
        guiObjects[30].GetComponent<UnityEngine.UI.Toggle>().isOn = false;
        guiObjects[31].GetComponent<UnityEngine.UI.Toggle>().isOn = false;
        guiObjects[16].GetComponent<UnityEngine.UI.Toggle>().isOn = false;
        guiObjects[17].GetComponent<UnityEngine.UI.Toggle>().isOn = false;
        guiObjects[18].GetComponent<UnityEngine.UI.Toggle>().isOn = false;
        guiObjects[32].GetComponent<UnityEngine.UI.Toggle>().isOn = false;
        guiObjects[70].GetComponent<UnityEngine.UI.Toggle>().isOn = false;
        guiObjects[146].GetComponent<UnityEngine.UI.Toggle>().isOn = false;
        guiObjects[236].GetComponent<UnityEngine.UI.Toggle>().isOn = false;
        guiObjects[256].GetComponent<UnityEngine.UI.Toggle>().isOn = false;
        guiObjects[259].GetComponent<UnityEngine.UI.Toggle>().isOn = false;
        guiObjects[300].GetComponent<UnityEngine.UI.Toggle>().isOn = false;
        guiObjects[371].GetComponent<UnityEngine.UI.Toggle>().isOn = false;
        guiObjects[372].GetComponent<UnityEngine.UI.Toggle>().isOn = false;
        guiObjects[373].GetComponent<UnityEngine.UI.Toggle>().isOn = false;
        guiObjects[374].GetComponent<UnityEngine.UI.Toggle>().isOn = false;
        guiObjects[375].GetComponent<UnityEngine.UI.Toggle>().isOn = false;
        guiObjects[376].GetComponent<UnityEngine.UI.Toggle>().isOn = false;
        guiObjects[377].GetComponent<UnityEngine.UI.Toggle>().isOn = false;
        guiObjects[378].GetComponent<UnityEngine.UI.Toggle>().isOn = false;
    }

    /// <summary>
    /// Selects the lift at (x, y) and, when it is part of a column, every visible piece above and
    /// below it. It returns false only on the single-piece path taken in modus 2.
    /// </summary>
    public virtual bool MarkiereLift(int x, int y, Color col)
    {
        bool find_290 = true;
        GameObject oL_283 = null;
        objectScript oLScript_284 = null;
        // In modus 2, a lift cell that does not have lift cells both above and below is treated as
        // a single piece. Only that object is selected, and the camera colour is left unchanged.
        // In other modes, the column path below always runs.
        if (modus == 2 && (!mapScript_.IsIDLift(mapScript_.mapTypTransport[x, y + 1]) || !mapScript_.IsIDLift(mapScript_.mapTypTransport[x, y - 1])))
        {
            oL_283 = mapScript_.mapObjectTransport[x, y];
            if (oL_283)
            {
                oLScript_284 = oL_283.GetComponent<objectScript>();
                if (oLScript_284.IsVisible() == find_290)
                    oLScript_284.Select(col);
            }
            return false;
        }

        int cntY_100 = y;
        // Walks up through contiguous non-empty transport cells. The dangling else belongs to the
        // visibility test, so the walk stops at the first invisible piece. Cells without an
        // objectScript are passed over.
        for (; cntY_100 < mapScript_.mapY; cntY_100++)
        {
            if (mapScript_.mapTypTransport[x, cntY_100] != LEER)
            {
                oL_283 = mapScript_.mapObjectTransport[x, cntY_100];
                if (oL_283)
                {
                    oLScript_284 = mapScript_.mapObjectTransportScript[x, cntY_100];
                    if (oLScript_284)
                        if (oLScript_284.IsVisible() == find_290)
                            oLScript_284.Select(col);
                        else
                        {
                            break;
                        }
                }
            }
            else
            {
                break;
            }
        }

        cntY_100 = y;
        // Walks down the same way, stopping before row 0. Row y is visited again, which only
        // repeats its selection.
        for (; cntY_100 > 0; cntY_100--)
        {
            if (mapScript_.mapTypTransport[x, cntY_100] != LEER)
            {
                oL_283 = mapScript_.mapObjectTransport[x, cntY_100];
                if (oL_283)
                {
                    oLScript_284 = mapScript_.mapObjectTransportScript[x, cntY_100];
                    if (oLScript_284)
                        if (oLScript_284.IsVisible() == find_290)
                            oLScript_284.Select(col);
                        else
                        {
                            break;
                        }
                }
            }
            else
            {
                break;
            }
        }

        oL_283 = mapScript_.mapObjectTransport[x, y];
        if (oL_283)
        {
            oLScript_284 = mapScript_.mapObjectTransportScript[x, y];
            // The loop counter is reused as the index 0..3 into the lifts attached to this piece.
            // Each attached lift present is moved, with all its children, onto layer 10.
            for (cntY_100 = 0; cntY_100 < 4; cntY_100++)
            {
                GameObject oLL_101 = oLScript_284.GetMyLift(cntY_100);
                if (oLL_101)
                    oLL_101.GetComponent<liftScript>().SetLayerRecursively(oLL_101, 10);
            }
        }

        SetCameraSelectColor(col);
        return true;
    }

    /// <summary>
    /// Refunds a quarter of the price and demolishes either one lift piece or the whole contiguous
    /// lift column through (x, y). The single-piece case is chosen when the cell above or below is
    /// not a lift.
    /// </summary>
    public virtual void DemolishLift(int x, int y)
    {
        GameObject oL_286 = null;
        objectScript oLScript_287 = null;
        UnityScript.Lang.Array preisArray_288 = new UnityScript.Lang.Array();
        if (!mapScript_.IsIDLift(mapScript_.mapTypTransport[x, y + 1]) || !mapScript_.IsIDLift(mapScript_.mapTypTransport[x, y - 1]))
        {
            oL_286 = mapScript_.mapObjectTransport[x, y];
            if (oL_286)
            {
                oLScript_287 = oL_286.GetComponent<objectScript>();
                if (oLScript_287)
                {
                    mS_.AddMoney(Mathf.RoundToInt(oLScript_287.preis * 0.25f), 3);
                    // The flying-money label is centred horizontally on the demolished object by
                    // adding half its size to its x.
                    CreateFlyingMoney(Mathf.RoundToInt(oLScript_287.preis * 0.25f), oLScript_287.GetX() + oLScript_287.mySize * 0.5f, oLScript_287.GetY(), Color.green, 1);
                    oLScript_287.Demolish();
                }
            }
        }
        else
        {
            int preisTmp_104 = 0;
            int cntY_102 = y;
            // The upward scan includes row y and the downward scan starts at y - 1, so the clicked
            // piece is counted and priced once. Both scans stop at the first empty transport cell,
            // and the downward one stops before row 0.
            for (; cntY_102 < mapScript_.mapY; cntY_102++)
            {
                if (mapScript_.mapTypTransport[x, cntY_102] != LEER)
                {
                    oL_286 = mapScript_.mapObjectTransport[x, cntY_102];
                    if (oL_286)
                    {
                        oLScript_287 = oL_286.GetComponent<objectScript>();
                        if (oLScript_287)
                        {
                            preisTmp_104 += oLScript_287.preis;
                            preisArray_288.Push(oLScript_287);
                        }
                    }
                }
                else
                {
                    break;
                }
            }

            cntY_102 = y - 1;
            for (; cntY_102 > 0; cntY_102--)
            {
                if (mapScript_.mapTypTransport[x, cntY_102] != LEER)
                {
                    oL_286 = mapScript_.mapObjectTransport[x, cntY_102];
                    if (oL_286)
                    {
                        oLScript_287 = oL_286.GetComponent<objectScript>();
                        if (oLScript_287)
                        {
                            preisTmp_104 += oLScript_287.preis;
                            preisArray_288.Push(oLScript_287);
                        }
                    }
                }
                else
                {
                    break;
                }
            }

            // The refund is 25% of the summed prices, rounded. For example, three pieces at 400
            // each total 1200, which refunds 300.
            mS_.AddMoney(Mathf.RoundToInt(preisTmp_104 * 0.25f), 3);
            CreateFlyingMoney(Mathf.RoundToInt(preisTmp_104 * 0.25f), x, y, Color.green, 1);
            // Pieces are demolished only after both scans have finished and the total is known.
            // The scans therefore read the column before any piece is removed.
            cntY_102 = 0;
            for (; cntY_102 < preisArray_288.length; cntY_102++)
            {
                oLScript_287 = preisArray_288[cntY_102] as objectScript;
                oLScript_287.Demolish();
            }

        }
    }

    /// <summary>
    /// Coroutine that hides the XP panel for one frame and then shows it again, so whatever depends
    /// on the panel being activated starts over. It then switches between the level-up layout with
    /// its money bonus and the normal layout.
    /// </summary>
    public virtual IEnumerator ShowXpMessage()
    {
        guiObjects[93].SetActive(false);
        yield return null;
        guiObjects[93].SetActive(true);
        if (mS_.xp_newLevel)
        {
            guiObjects[95].SetActive(true);
            guiObjects[94].SetActive(false);
            guiObjects[350].SetActive(true);
            guiObjects[349].GetComponent<UnityEngine.UI.Text>().text = "+ $" + mS_.GetMoney(mS_.levelUpMoney);
        }
        else
        {
            guiObjects[95].SetActive(false);
            guiObjects[94].SetActive(true);
            guiObjects[350].SetActive(false);
        }
    }

    /// <summary>
    /// Animates the XP summary as a staged reveal paced by the panel's disableScript.alive timer.
    /// Each half-second step shows the next line and counts it up, while the line before it snaps
    /// to its final value.
    /// </summary>
    public virtual void Update_XpMessage()
    {
        if (!guiObjects[93].activeSelf)
            return;
        float alive = guiObjects[93].GetComponent<disableScript>().alive;
        // In the first half second every displayed value is reset to 0, so each time the panel is
        // shown the count starts from zero.
        if (!(alive >= 0.5f))
        {
            xp_mieter_lerp = 0;
            xp_besucher_lerp = 0;
            xp_kunden_lerp = 0;
            xp_bonus_lerp = 0;
            xp_kuendigungen_lerp = 0;
            xp_gesamt_lerp = 0;
        }
        // The total is the sum of the gains minus cancellations, clamped at 0, so the summary line
        // never shows a negative total.
        int number_105 = mS_.xp_mieter + mS_.xp_besucher + mS_.xp_kunden + mS_.xp_bonus - mS_.xp_kuendigungen;
        if (number_105 < 0)
            number_105 = 0;
        // All lines are hidden every frame and re-shown below according to alive. Which lines are
        // visible always matches the current stage.
        guiObjects[88].SetActive(false);
        guiObjects[89].SetActive(false);
        guiObjects[90].SetActive(false);
        guiObjects[91].SetActive(false);
        guiObjects[92].SetActive(false);
        guiObjects[102].SetActive(false);
        if (!(alive < 0.5f))
        {
            // Each frame closes 10% of the remaining gap. For example, a target of 100 shows 10,
            // then 19, then 27.1, with each value cast down to a whole number when displayed.
            xp_mieter_lerp = Mathf.Lerp(xp_mieter_lerp, mS_.xp_mieter, 0.1f);
            guiObjects[88].SetActive(true);
        }

        if (!(alive < 1))
        {
            xp_mieter_lerp = mS_.xp_mieter;
            xp_besucher_lerp = Mathf.Lerp(xp_besucher_lerp, mS_.xp_besucher, 0.1f);
            guiObjects[89].SetActive(true);
        }

        if (!(alive < 1.5f))
        {
            xp_besucher_lerp = mS_.xp_besucher;
            xp_kunden_lerp = Mathf.Lerp(xp_kunden_lerp, mS_.xp_kunden, 0.1f);
            guiObjects[90].SetActive(true);
        }

        if (!(alive < 2))
        {
            xp_kunden_lerp = mS_.xp_kunden;
            xp_bonus_lerp = Mathf.Lerp(xp_bonus_lerp, mS_.xp_bonus, 0.1f);
            guiObjects[102].SetActive(true);
        }

        if (!(alive < 2.5f))
        {
            xp_bonus_lerp = mS_.xp_bonus;
            xp_kuendigungen_lerp = Mathf.Lerp(xp_kuendigungen_lerp, mS_.xp_kuendigungen, 0.1f);
            guiObjects[91].SetActive(true);
        }

        if (!(alive < 3))
        {
            xp_kuendigungen_lerp = mS_.xp_kuendigungen;
            xp_gesamt_lerp = Mathf.Lerp(xp_gesamt_lerp, number_105, 0.1f);
            guiObjects[92].SetActive(true);
        }

        // After 3.5 the total stops easing and shows its exact value.
        if (!(alive <= 3.5f))
            xp_gesamt_lerp = number_105;
        guiObjects[88].GetComponent<UnityEngine.UI.Text>().text = "+ " + mS_.GetMoney((long)xp_mieter_lerp) + " " + tS_.text[189];
        guiObjects[89].GetComponent<UnityEngine.UI.Text>().text = "+ " + mS_.GetMoney((long)xp_besucher_lerp) + " " + tS_.text[189];
        guiObjects[90].GetComponent<UnityEngine.UI.Text>().text = "+ " + mS_.GetMoney((long)xp_kunden_lerp) + " " + tS_.text[189];
        guiObjects[102].GetComponent<UnityEngine.UI.Text>().text = "+ " + mS_.GetMoney((long)xp_bonus_lerp) + " " + tS_.text[189];
        guiObjects[91].GetComponent<UnityEngine.UI.Text>().text = "- " + mS_.GetMoney((long)xp_kuendigungen_lerp) + " " + tS_.text[189];
        // The bonus heading shows the skill bonus percentage rounded to a whole number.
        guiObjects[103].GetComponent<UnityEngine.UI.Text>().text = tS_.text[195] + " (" + Mathf.RoundToInt(mS_.SKILL_GetBonusXpPercent()) + "%)";
        guiObjects[92].GetComponent<UnityEngine.UI.Text>().text = mS_.GetMoney((long)xp_gesamt_lerp) + " " + tS_.text[189];
    }

    /// <summary>
    /// While the skill panel is active, refreshes the skill-point and level texts on every call.
    /// Element 98 is revealed once the window's opening animation has stopped playing.
    /// </summary>
    public virtual void Update_SkillMenu()
    {
        if (!guiObjects[96].activeSelf)
            return;
        if (!guiObjects[96].transform.Find("Window").GetComponent<Animation>().isPlaying)
            guiObjects[98].SetActive(true);
        guiObjects[99].GetComponent<UnityEngine.UI.Text>().text = mS_.GetMoney(mS_.skillpoints);
        guiObjects[100].GetComponent<UnityEngine.UI.Text>().text = tS_.text[180] + " " + mS_.GetMoney(mS_.level);
    }
}
