/*
 * Drives how one building object looks on the grid: which tile variant, roof, wall, door and sand
 * pieces are active, plus complaint icons, warning quads, construction progress and lights. Most
 * choices read neighbouring cells of mapScript_.mapTyp, using GetX/GetY (cached once) and
 * mySize/myHeight for the footprint. Construction runs through UpdateStandard, which counts down
 * constructTimer and then calls SetGFXComplete; that picks a tile with SetGFX, caches child parts
 * (doors, top, ventilator, closed sign, lights) from it and finishes with UpdateGFX. Tile child
 * objects are created lazily from externTiles and toggled only through
 * EnableTileForce/DisableTileForce, which skip SetActive when the state already matches.
 */
using System;
using System.Collections;
using UnityEngine;
using Object = UnityEngine.Object;
using Random = UnityEngine.Random;

public partial class objectScript : MonoBehaviour
{
    /// <summary>
    /// Fills at most two icon slots with complaint materials, in a fixed priority order from noise
    /// through bunker, and returns as soon as both slots are used. For example, with only
    /// beschwerde_laerm and beschwerde_wc set, slot 0 gets material 0 and slot 1 gets material 6.
    /// wenigGaeste and zuVielPersonenaufkommen share material 4. With one match slot 1 is hidden,
    /// and with none both are hidden even if amountBeschwerden is positive. Indices 0 and 1 are
    /// used directly, so the array needs two entries once it is non-empty.
    /// </summary>
    public virtual void UpdateBeschwerdeIcons()
    {
        bool flag = true;
        if (myBeschwerdeIcon.Length <= 0) return;
        // Icons are hidden while the object is still under construction (constructTimer reaches
        // below zero only when UpdateStandard finishes), while it is being renovated, when it has
        // no tenant or no complaints, or when the menu toggle is on.
        if (constructTimer >= 0 || isOnRenovierung == flag || !myMieter || amountBeschwerden <= 0 ||
            menuScript_.beschwerdenToggle.isOn == flag)
        {
            if (myBeschwerdeIcon[0].activeSelf == flag) myBeschwerdeIcon[0].SetActive(false);
            if (myBeschwerdeIcon[1].activeSelf == flag) myBeschwerdeIcon[1].SetActive(false);
            return;
        }

        // i is the next free slot; each matched complaint uses slot i, then advances it.
        var i = 0;
        if (beschwerde_laerm == flag)
        {
            if (!myBeschwerdeIcon[i].activeSelf) myBeschwerdeIcon[i].SetActive(true);

            myBeschwerdeIconRenderer[i].material = menuScript_.beschwerdeIconMaterial[0];
            i++;
            if (i >= 2) return;
        }

        if (beschwerde_schmutz == flag)
        {
            if (!myBeschwerdeIcon[i].activeSelf) myBeschwerdeIcon[i].SetActive(true);

            myBeschwerdeIconRenderer[i].material = menuScript_.beschwerdeIconMaterial[1];
            i++;
            if (i >= 2) return;
        }

        if (beschwerde_sicherheit == flag)
        {
            if (!myBeschwerdeIcon[i].activeSelf) myBeschwerdeIcon[i].SetActive(true);

            myBeschwerdeIconRenderer[i].material = menuScript_.beschwerdeIconMaterial[2];
            i++;
            if (i >= 2) return;
        }

        if (beschwerde_wohnqualitaet == flag)
        {
            if (!myBeschwerdeIcon[i].activeSelf) myBeschwerdeIcon[i].SetActive(true);

            myBeschwerdeIconRenderer[i].material = menuScript_.beschwerdeIconMaterial[3];
            i++;
            if (i >= 2) return;
        }

        if (beschwerde_wenigGaeste == flag || beschwerde_zuVielPersonenaufkommen == flag)
        {
            if (!myBeschwerdeIcon[i].activeSelf) myBeschwerdeIcon[i].SetActive(true);

            myBeschwerdeIconRenderer[i].material = menuScript_.beschwerdeIconMaterial[4];
            i++;
            if (i >= 2) return;
        }

        if (beschwerde_mietpreis == flag)
        {
            if (!myBeschwerdeIcon[i].activeSelf) myBeschwerdeIcon[i].SetActive(true);

            myBeschwerdeIconRenderer[i].material = menuScript_.beschwerdeIconMaterial[5];
            i++;
            if (i >= 2) return;
        }

        if (beschwerde_wc == flag)
        {
            if (!myBeschwerdeIcon[i].activeSelf) myBeschwerdeIcon[i].SetActive(true);

            myBeschwerdeIconRenderer[i].material = menuScript_.beschwerdeIconMaterial[6];
            i++;
            if (i >= 2) return;
        }

        if (beschwerde_medical == flag)
        {
            if (!myBeschwerdeIcon[i].activeSelf) myBeschwerdeIcon[i].SetActive(true);

            myBeschwerdeIconRenderer[i].material = menuScript_.beschwerdeIconMaterial[7];
            i++;
            if (i >= 2) return;
        }

        if (beschwerde_restaurant == flag)
        {
            if (!myBeschwerdeIcon[i].activeSelf) myBeschwerdeIcon[i].SetActive(true);

            myBeschwerdeIconRenderer[i].material = menuScript_.beschwerdeIconMaterial[8];
            i++;
            if (i >= 2) return;
        }

        if (beschwerde_waschsalon == flag)
        {
            if (!myBeschwerdeIcon[i].activeSelf) myBeschwerdeIcon[i].SetActive(true);

            myBeschwerdeIconRenderer[i].material = menuScript_.beschwerdeIconMaterial[9];
            i++;
            if (i >= 2) return;
        }

        if (beschwerde_lagerraum == flag)
        {
            if (!myBeschwerdeIcon[i].activeSelf) myBeschwerdeIcon[i].SetActive(true);

            myBeschwerdeIconRenderer[i].material = menuScript_.beschwerdeIconMaterial[10];
            i++;
            if (i >= 2) return;
        }

        if (beschwerde_serverraum == flag)
        {
            if (!myBeschwerdeIcon[i].activeSelf) myBeschwerdeIcon[i].SetActive(true);

            myBeschwerdeIconRenderer[i].material = menuScript_.beschwerdeIconMaterial[11];
            i++;
            if (i >= 2) return;
        }

        if (beschwerde_konferenzraum == flag)
        {
            if (!myBeschwerdeIcon[i].activeSelf) myBeschwerdeIcon[i].SetActive(true);

            myBeschwerdeIconRenderer[i].material = menuScript_.beschwerdeIconMaterial[12];
            i++;
            if (i >= 2) return;
        }

        if (beschwerde_bank == flag)
        {
            if (!myBeschwerdeIcon[i].activeSelf) myBeschwerdeIcon[i].SetActive(true);

            myBeschwerdeIconRenderer[i].material = menuScript_.beschwerdeIconMaterial[13];
            i++;
            if (i >= 2) return;
        }

        if (beschwerde_bunker == flag)
        {
            if (!myBeschwerdeIcon[i].activeSelf) myBeschwerdeIcon[i].SetActive(true);

            myBeschwerdeIconRenderer[i].material = menuScript_.beschwerdeIconMaterial[14];
            i++;
            if (i >= 2) return;
        }

        // No complaint flag matched, so neither slot was filled.
        if (i == 0)
        {
            if (myBeschwerdeIcon[0].activeSelf == flag) myBeschwerdeIcon[0].SetActive(false);
            if (myBeschwerdeIcon[1].activeSelf == flag) myBeschwerdeIcon[1].SetActive(false);
            return;
        }

        // Only slot 0 was filled this time, so a slot 1 left active by an earlier call is switched
        // off.
        if (i == 1 && myBeschwerdeIcon[1].activeSelf == flag) myBeschwerdeIcon[1].SetActive(false);
    }

    /// <summary>
    /// Shows a coloured overlay quad: material 2 for room-like objects that IsErreichbar reports as
    /// unreachable, otherwise material 5 while timerShowNewMieter counts down, otherwise no quad.
    /// Because the unreachable case returns first, the tenant timer pauses while the object is
    /// unreachable and resumes counting once it is reachable again.
    /// </summary>
    public virtual void UpdateWarnColor()
    {
        var flag = true;
        // Puts the whole hierarchy back on layer 0 on every call, so any other layer set elsewhere
        // is undone here.
        if (gameObject.layer != 0) SetLayerRecursively(gameObject, 0);

        if ((isRoom == flag || isMiscSecurity == flag || isLaermschutz == flag || isBrandschutz == flag) &&
            !IsErreichbar())
        {
            SetColorQuad(2);
            return;
        }

        if (timerShowNewMieter > 0)
        {
            // Decreases by tickTimer per call; with a timer of 3 and tickTimer 1 the quad shows
            // for three calls.
            timerShowNewMieter -= tickTimer;
            SetColorQuad(5);
        }
        else
        {
            if (colorQuad && colorQuad.activeSelf == flag) colorQuad.SetActive(false);
        }
    }

    /// <summary>
    /// mat indexes mS_.miscMaterials. Nothing happens without a renderer; otherwise the quad is
    /// switched on before its material is replaced.
    /// </summary>
    public virtual void SetColorQuad(int mat)
    {
        if (!colorQuadRenderer) return;
        if (!colorQuad.activeSelf) colorQuad.SetActive(true);

        colorQuadRenderer.material = mS_.miscMaterials[mat];
    }

    public virtual void UpdateIcons()
    {
        if (!IsVisible()) return;
        if (iconIndex == 1)
        {
        }
    }

    /// <summary>
    /// The bool test on this is false once the component has been destroyed, so a destroyed object
    /// reports false instead of reading the grid. Otherwise the result comes from the reachability
    /// grid at the cached position.
    /// </summary>
    public virtual bool IsErreichbar()
    {
        return this ? mapScript_.mapErreichbarkeit[GetX(), GetY()] : false;
    }

    /// <summary>
    /// Shows the evacuation-stairs icon only when evacTreppe is set, then picks between two tile
    /// variants: tiles[0] when transparency is off or the object sits on layer 10, tiles[1]
    /// otherwise. The tile swap is skipped when menuScript_ is missing.
    /// </summary>
    public virtual void UpdateTransport()
    {
        var flag = true;
        if (evacTreppe == flag)
        {
            if (iconEvacStairs && !iconEvacStairs.activeSelf) iconEvacStairs.SetActive(true);
        }
        else
        {
            if (iconEvacStairs && iconEvacStairs.activeSelf == flag) iconEvacStairs.SetActive(false);
        }

        if (menuScript_)
        {
            if (!menuScript_.transportObjectsTransparent || gameObject.layer == 10)
            {
                EnableTileForce(tiles[0]);
                DisableTileForce(tiles[1]);
            }
            else
            {
                EnableTileForce(tiles[1]);
                DisableTileForce(tiles[0]);
            }
        }
    }

    /// <summary>
    /// True when the unlocked skill that matches this object's kind is set; UpdateStandard then
    /// counts construction down twice as fast. Lobbies and floors share skill 0, both apartment
    /// kinds share skill 2, and attractions and services are detected through IsAttraktion and
    /// IsService.
    /// </summary>
    public virtual bool GetConstuctBoost()
    {
        var flag = true;
        return (isLobby == flag && mS_.skills[0] == flag) || (isFloor == flag && mS_.skills[0] == flag) ||
               (isOffice == flag && mS_.skills[1] == flag) || (isWohnung == flag && mS_.skills[2] == flag) ||
               (isEigentumswohnung == flag && mS_.skills[2] == flag) ||
               (isRestaurant == flag && mS_.skills[3] == flag) || (isShop == flag && mS_.skills[4] == flag) ||
               (isHotel == flag && mS_.skills[5] == flag) || (IsAttraktion() == flag && mS_.skills[6] == flag) ||
               (IsService() == flag && mS_.skills[7] == flag);
    }

    /// <summary>
    /// True when the cell holds something (not -1) that is not a balcony, solar panel, antenna,
    /// helipad, observatory or Ferris wheel; UpdateGFX uses it to decide whether a roof edge piece
    /// may be drawn next to that cell. No bounds check is made on x or y.
    /// </summary>
    public virtual bool DachRandErlauben(int x, int y)
    {
        return mapScript_.mapTyp[x, y] != -1 && mapScript_.mapTyp[x, y] != menuScript.BALKON &&
               mapScript_.mapTyp[x, y] != menuScript.SOLAR && mapScript_.mapTyp[x, y] != menuScript.ANTENNE &&
               mapScript_.mapTyp[x, y] != menuScript.HUBSCHRAUBER && mapScript_.mapTyp[x, y] != menuScript.STERNWARTE &&
               mapScript_.mapTyp[x, y] != menuScript.RIESENRAD;
    }

    /// <summary>
    /// Recomputes the pieces that depend on neighbours. x2 is the column left of the object, num
    /// the first column right of it, and y2 the row just above its top row. Example: x 12, mySize
    /// 3, y 5, myHeight 2 gives x2 11, num 15, y2 7. Transport objects are skipped completely, and
    /// sand objects only update their edges and path. Indices such as x2 and y2 are not
    /// range-checked here.
    /// </summary>
    public virtual void UpdateGFX()
    {
        var flag = true;

        if (IsTransport() == flag) return;
        var x = GetX();
        var y = GetY();
        var x2 = x - 1;
        var num = x + mySize;
        if (!isSand)
        {
            var y2 = y + 1 + (myHeight - 1);

            // The top piece is hidden when the cell directly above the bottom row is a lobby
            // extension.
            if (top)
            {
                if (mapScript_.mapTyp[x, y + 1] == menuScript.LOBBYEXT)
                    DisableTileForce(top);
                else
                    EnableTileForce(top);
            }

            if (!isBruecke)
            {
                if (!build_KeinDach)
                {
                    // One roof piece per column, shown when the cell above that column is empty
                    // (-1); the roof array is created on the first column that needs it.
                    for (var i = 0; i < mySize; i++)
                        if (mapScript_.mapTyp[x + i, y2] == -1)
                        {
                            if (dach == null)
                            {
                                InstantiateDach();
                            }

                            if (dach.Length > 0) EnableTileForce(dach[i]);
                        }
                        else
                        {
                            if (dach != null) DisableTileForce(dach[i]);
                        }

                    // The left roof edge needs three cells to allow it: above-left diagonally,
                    // left of the top row, and above the first column.
                    if (DachRandErlauben(x2, y2) == flag && DachRandErlauben(x2, y + (myHeight - 1)) == flag &&
                        DachRandErlauben(x, y2) == flag)
                    {
                        if (dachAussen == null) InstantiateDachRand();

                        EnableTileForce(dachAussen[0]);
                    }
                    else
                    {
                        if (dachAussen != null) DisableTileForce(dachAussen[0]);
                    }

                    // The right roof edge uses the same three checks mirrored: above-right, right
                    // of the top row, and above the last column (num - 1).
                    if (DachRandErlauben(num, y2) == flag && DachRandErlauben(num, y + (myHeight - 1)) == flag &&
                        DachRandErlauben(num - 1, y2) == flag)
                    {
                        if (dachAussen == null) InstantiateDachRand();

                        EnableTileForce(dachAussen[1]);
                    }
                    else
                    {
                        if (dachAussen != null) DisableTileForce(dachAussen[1]);
                    }
                }

                // For each row j, side pieces are chosen from the left neighbour (x2, y + j) and
                // the right neighbour (num, y + j).
                for (var j = 0; j < myHeight; j++)
                {
                    bool flag2;

                    // A lobby hides its tile whenever either side is open, and shows it only when
                    // both sides have neighbours.
                    if (isLobby == flag)
                    {
                        flag2 = false;
                        if (mapScript_.mapTyp[x2, y + j] == -1)
                        {
                            if (gfxIndex > -1) DisableTileForce(tiles[gfxIndex]);
                            flag2 = true;
                        }

                        if (mapScript_.mapTyp[num, y + j] == -1)
                        {
                            if (gfxIndex > -1) DisableTileForce(tiles[gfxIndex]);
                            flag2 = true;
                        }

                        if (!flag2 && gfxIndex > -1) EnableTileForce(tiles[gfxIndex]);
                    }

                    // Floors, sky lobbies and lobby extensions swap to tile 10 at an open side;
                    // with neighbours on both sides they return to their gfxIndex tile, creating
                    // either one first if it does not exist yet.
                    if (isFloor == flag || isSkyLobby == flag || isLobbyExt == flag)
                    {
                        flag2 = false;
                        if (mapScript_.mapTyp[x2, y + j] == -1)
                        {
                            if (gfxIndex > -1)
                            {
                                DisableTileForce(tiles[gfxIndex]);
                                if (tiles[10])
                                    EnableTileForce(tiles[10]);
                                else
                                    InstantiateExternTile(10);
                            }

                            flag2 = true;
                        }

                        if (mapScript_.mapTyp[num, y + j] == -1)
                        {
                            if (gfxIndex > -1)
                            {
                                DisableTileForce(tiles[gfxIndex]);
                                if (tiles[10])
                                    EnableTileForce(tiles[10]);
                                else
                                    InstantiateExternTile(10);
                            }

                            flag2 = true;
                        }

                        if (!flag2 && gfxIndex > -1)
                        {
                            if (tiles[gfxIndex])
                                EnableTileForce(tiles[gfxIndex]);
                            else
                                InstantiateExternTile(gfxIndex);
                            DisableTileForce(tiles[10]);
                        }
                    }

                    // A roof terrace treats any neighbour that is not another roof terrace as an
                    // edge, shows tile 10 there and looks its doors up again from tile 10.
                    if (isDachterasse == flag)
                    {
                        flag2 = false;
                        if (mapScript_.mapTyp[x2, y + j] != menuScript.DACHTERASSE)
                        {
                            if (gfxIndex > -1)
                            {
                                DisableTileForce(tiles[gfxIndex]);
                                if (tiles[10])
                                    EnableTileForce(tiles[10]);
                                else
                                    InstantiateExternTile(10);
                                FindDoors(tiles[10]);
                            }

                            flag2 = true;
                        }

                        if (mapScript_.mapTyp[num, y + j] != menuScript.DACHTERASSE)
                        {
                            if (gfxIndex > -1)
                            {
                                DisableTileForce(tiles[gfxIndex]);
                                if (tiles[10])
                                    EnableTileForce(tiles[10]);
                                else
                                    InstantiateExternTile(10);
                                FindDoors(tiles[10]);
                            }

                            flag2 = true;
                        }

                        if (!flag2 && gfxIndex > -1)
                        {
                            if (tiles[gfxIndex])
                                EnableTileForce(tiles[gfxIndex]);
                            else
                                InstantiateExternTile(gfxIndex);
                            DisableTileForce(tiles[10]);
                        }
                    }

                    // Wall pieces sit in pairs per row: wall[j * 2] on the left and wall[1 + j *
                    // 2] on the right. A side wall shows when the neighbour is empty, or when it
                    // is an antenna, observatory or Ferris wheel cell whose row below holds the
                    // same kind, meaning it is not that structure's bottom row.
                    if (mapScript_.mapTyp[x2, y + j] == -1 ||
                        mapScript_.mapTyp[x2, y + j] == menuScript.ANTENNE &&
                        mapScript_.mapTyp[x2, y + j - 1] == menuScript.ANTENNE ||
                        mapScript_.mapTyp[x2, y + j] == menuScript.STERNWARTE &&
                        mapScript_.mapTyp[x2, y + j - 1] == menuScript.STERNWARTE ||
                        mapScript_.mapTyp[x2, y + j] == menuScript.RIESENRAD &&
                        mapScript_.mapTyp[x2, y + j - 1] == menuScript.RIESENRAD)
                    {
                        if (wall == null) InstantiateWall();

                        EnableTileForce(wall[j * 2]);
                    }
                    else
                    {
                        if (wall != null) DisableTileForce(wall[j * 2]);
                    }

                    if (mapScript_.mapTyp[num, y + j] == -1 ||
                        mapScript_.mapTyp[num, y + j] == menuScript.ANTENNE &&
                        mapScript_.mapTyp[num, y + j - 1] == menuScript.ANTENNE ||
                        mapScript_.mapTyp[num, y + j] == menuScript.STERNWARTE &&
                        mapScript_.mapTyp[num, y + j - 1] == menuScript.STERNWARTE ||
                        mapScript_.mapTyp[num, y + j] == menuScript.RIESENRAD &&
                        mapScript_.mapTyp[num, y + j - 1] == menuScript.RIESENRAD)
                    {
                        if (wall == null) InstantiateWall();

                        EnableTileForce(wall[1 + j * 2]);
                    }
                    else
                    {
                        if (wall != null) DisableTileForce(wall[1 + j * 2]);
                    }
                }
            }

            // Bridges and rooftop objects show a door only toward a neighbour that cannot connect:
            // for a bridge, any non-bridge cell; for rooftop kinds, any cell that is neither one
            // of those rooftop kinds nor LEER.
            if (isBruecke == flag || isDachterasse == flag || isSolar == flag || isAntenne == flag ||
                isHubschrauber == flag || isSternenwarte == flag || isRiesenrad == flag)
            {
                if (doorLeft)
                {
                    if (isBruecke == flag)
                    {
                        if (mapScript_.mapTyp[x2, y] != menuScript.BRUECKE)
                            EnableTileForce(doorLeft);
                        else
                            DisableTileForce(doorLeft);
                    }

                    if (isDachterasse == flag || isSolar == flag || isAntenne == flag || isHubschrauber == flag ||
                        isSternenwarte == flag || isRiesenrad == flag)
                        if (mapScript_.mapTyp[x2, y] != menuScript.ANTENNE && mapScript_.mapTyp[x2, y] != menuScript.SOLAR &&
                            mapScript_.mapTyp[x2, y] != menuScript.DACHTERASSE &&
                            mapScript_.mapTyp[x2, y] != menuScript.HUBSCHRAUBER &&
                            mapScript_.mapTyp[x2, y] != menuScript.STERNWARTE &&
                            mapScript_.mapTyp[x2, y] != menuScript.RIESENRAD && mapScript_.mapTyp[x2, y] != menuScript.LEER)
                            EnableTileForce(doorLeft);
                        else
                            DisableTileForce(doorLeft);
                }

                if (doorRight)
                {
                    if (isBruecke == flag)
                    {
                        if (mapScript_.mapTyp[num, y] != menuScript.BRUECKE)
                            EnableTileForce(doorRight);
                        else
                            DisableTileForce(doorRight);
                    }

                    if (isDachterasse == flag || isSolar == flag || isAntenne == flag || isHubschrauber == flag ||
                        isSternenwarte == flag || isRiesenrad == flag)
                        if (mapScript_.mapTyp[num, y] != menuScript.ANTENNE && mapScript_.mapTyp[num, y] != menuScript.SOLAR &&
                            mapScript_.mapTyp[num, y] != menuScript.DACHTERASSE &&
                            mapScript_.mapTyp[num, y] != menuScript.HUBSCHRAUBER &&
                            mapScript_.mapTyp[num, y] != menuScript.STERNWARTE &&
                            mapScript_.mapTyp[num, y] != menuScript.RIESENRAD && mapScript_.mapTyp[num, y] != menuScript.LEER)
                            EnableTileForce(doorRight);
                        else
                            DisableTileForce(doorRight);
                }
            }
            else
            {
                // Other objects hide a side door toward LEER, SAND, or the upper rows of an
                // antenna, observatory or Ferris wheel, and show it toward anything else.
                if (doorLeft)
                    if (mapScript_.mapTyp[x2, y] == menuScript.LEER || mapScript_.mapTyp[x2, y] == menuScript.SAND ||
                        mapScript_.mapTyp[x2, y] == menuScript.ANTENNE && mapScript_.mapTyp[x2, y - 1] == menuScript.ANTENNE ||
                        mapScript_.mapTyp[x2, y] == menuScript.STERNWARTE &&
                        mapScript_.mapTyp[x2, y - 1] == menuScript.STERNWARTE ||
                        mapScript_.mapTyp[x2, y] == menuScript.RIESENRAD && mapScript_.mapTyp[x2, y - 1] == menuScript.RIESENRAD)
                        DisableTileForce(doorLeft);
                    else
                        EnableTileForce(doorLeft);

                if (doorRight)
                    if (mapScript_.mapTyp[num, y] == menuScript.LEER || mapScript_.mapTyp[num, y] == menuScript.SAND ||
                        mapScript_.mapTyp[num, y] == menuScript.ANTENNE && mapScript_.mapTyp[num, y - 1] == menuScript.ANTENNE ||
                        mapScript_.mapTyp[num, y] == menuScript.STERNWARTE &&
                        mapScript_.mapTyp[num, y - 1] == menuScript.STERNWARTE ||
                        mapScript_.mapTyp[num, y] == menuScript.RIESENRAD && mapScript_.mapTyp[num, y - 1] == menuScript.RIESENRAD)
                    {
                        DisableTileForce(doorRight);
                        // The separate prefabDoor follows the right door's visibility.
                        if (prefabDoor && prefabDoor.activeSelf == flag) prefabDoor.SetActive(false);
                    }
                    else
                    {
                        EnableTileForce(doorRight);
                        if (prefabDoor && !prefabDoor.activeSelf) prefabDoor.SetActive(true);
                    }
            }
        }
        else if (isSand == flag)
        {
            // Sand pieces show an edge on a side whose neighbour is not sand, and show the path
            // piece only on row 9.
            if (sandLeft)
                if (mapScript_.mapTyp[x2, y] != menuScript.SAND)
                    EnableTileForce(sandLeft);
                else
                    DisableTileForce(sandLeft);

            if (sandRight)
                if (mapScript_.mapTyp[num, y] != menuScript.SAND)
                    EnableTileForce(sandRight);
                else
                    DisableTileForce(sandRight);

            if (y == 9)
                EnableTileForce(sandWeg);
            else
                DisableTileForce(sandWeg);
        }
    }

    /// <summary>
    /// Advances construction by t per call, or by 2t when GetConstuctBoost is true. With
    /// constructTimer 1 and t 1 the timer reaches 0 and the method still returns; the next call
    /// takes it to -1 and completes. After that the first check returns at once, so completion runs
    /// only once.
    /// </summary>
    public virtual void UpdateStandard(float t)
    {
        if (constructTimer < 0) return;
        if (!GetConstuctBoost())
        {
            SetBuildAnimTime();
            constructTimer -= t;
        }
        else
        {
            SetBuildAnimTime();
            constructTimer -= t * 2f;
        }

        // First call only: create the construction object, hide every tile and take the door
        // references from the construction object.
        if (!constructInitDone)
        {
            constructInitDone = true;
            if (construct.Length > 0) CreateConstructObject();

            DisableAllTiles();
            FindDoors(myConstruct_Object);
        }

        if (constructTimer >= 0) return;
        if (construct.Length > 0)
        {
            Destroy(myConstruct_Object);
            // A step of 9999 or more completes without the particle effect.
            if (!(t >= 9999)) CreateRoomCompleteParticle();
        }

        SetGFXComplete();
        // Flags the map so every room's graphics are refreshed, which lets neighbours adapt their
        // walls and roofs to the finished object.
        mapScript_.updateAllRoomGFX = true;
    }

    /// <summary>
    /// Builds roof piece i from a prefab chosen by the column's last digit; for example column 23
    /// uses prefabDach[3]. The piece is parented without keeping world position, raised to
    /// (myHeight - 1) * 2 and turned -90 degrees on X. A piece whose prefab is named GFX_DACH_LEER
    /// marks that cell in mapFreeDach.
    /// </summary>
    public virtual void SetDachGFX(int i)
    {
        var x = GetX() + i;
        var y = GetY();
        while (x >= 10) x -= 10;

        var gameObject = Instantiate(prefabDach[x], new Vector3(0, 0, 0), Quaternion.identity);
        dach[i] = gameObject;
        gameObject.transform.SetParent(transform, false);
        gameObject.transform.localPosition = new Vector3(i, (myHeight - 1) * 2, 0);
        gameObject.transform.eulerAngles = new Vector3(-90, 0, 0);
        if (prefabDach[x].name == "GFX_DACH_LEER") mapScript_.mapFreeDach[GetX() + i, y] = true;
    }

    /// <summary>
    /// Waits one frame before collecting every lightScript under this object, so that tiles created
    /// in the same frame are included; it stops if the object has been destroyed meanwhile.
    /// </summary>
    public virtual IEnumerator FindAllLights()
    {
        yield return null;
        if (!this) yield break;
        arrLights = new UnityScript.Lang.Array();
        arrLights = GetComponentsInChildren(typeof(lightScript));
    }

    /// <summary>
    /// Does nothing until FindAllLights has filled arrLights; then each light is updated with the
    /// current tickTimer.
    /// </summary>
    public virtual void UpdateAllLights()
    {
        if (arrLights == null) return;
        for (var i = 0; i < arrLights.length; i++)
        {
            var lightScript = arrLights[i] as lightScript;
            lightScript.UpdateMe(tickTimer);
        }
    }

    /// <summary>
    /// Forces tile i regardless of SetGFX's rules: hides all tiles, creates tile i if needed and
    /// shows it, then takes child parts from it. Unlike SetGFXComplete it neither stores gfxIndex
    /// nor calls UpdateGFX.
    /// </summary>
    public virtual void SetGFXSpecific(int i)
    {
        var flag = true;
        DisableAllTiles();
        if (!tiles[i]) InstantiateExternTile(i);

        EnableTileForce(tiles[i]);
        if (!isSand)
        {
            StartCoroutine(FindAllLights());
            FindDoors(tiles[i]);
            FindVentilator(tiles[i]);
            FindClosedSign(tiles[i]);
            FindTop(tiles[i]);
            return;
        }

        if (isSand == flag)
        {
            FindSandGFX(tiles[i]);
            StartCoroutine(RemoveUnusedTiles());
        }
    }

    /// <summary>
    /// Final graphics step after construction: SetGFX picks and shows a tile and returns its index,
    /// the child parts are taken from that tile, and UpdateGFX then adapts walls, roof and doors to
    /// the neighbours. Sand objects instead take their sand parts and start RemoveUnusedTiles.
    /// </summary>
    public virtual void SetGFXComplete()
    {
        var flag = true;
        var gfx = SetGFX();
        if (!isSand)
        {
            StartCoroutine(FindAllLights());
            FindDoors(tiles[gfx]);
            FindVentilator(tiles[gfx]);
            FindTop(tiles[gfx]);
            FindClosedSign(tiles[gfx]);
            UpdateGFX();
            return;
        }

        if (isSand == flag)
        {
            FindSandGFX(tiles[gfx]);
            StartCoroutine(RemoveUnusedTiles());
        }
    }

    /// <summary>
    /// Chooses the tile index, shows or creates that tile, stores it in gfxIndex and returns it.
    /// Transport always uses 0; lobby-type objects go by column; sand goes by row or by chance;
    /// rooms go by tenant state.
    /// </summary>
    public virtual int SetGFX()
    {
        var flag = true;
        var num = 0;
        DisableAllTiles();
        if (IsTransport() == flag)
        {
            if (tiles[0]) EnableTileForce(tiles[0]);
            gfxIndex = 0;
            return 0;
        }

        {
            var y = GetY();
            var x = GetX();
            // Lobby-type objects take the column's last digit as their index, so column 34 uses
            // tile 4; a floor below row 10 at digits 1, 2, 4 or 5 uses tile 9 instead.
            if (isLobby == flag || isFloor == flag || isSkyLobby == flag || isLobbyExt == flag || isDachterasse == flag)
            {
                var num3 = x;
                while (num3 >= 10) num3 -= 10;

                if (isFloor == flag && y < 10)
                    switch (num3)
                    {
                        case 1:
                        case 2:
                        case 4:
                        case 5:
                            num3 = 9;
                            break;
                    }

                if (tiles[num3])
                    EnableTileForce(tiles[num3]);
                else
                    InstantiateExternTile(num3);
                gfxIndex = num3;
                var result = num3;
                return result;
            }

            // Sand rows 9, 7, 6 and 4 use fixed tiles, with 7, 6 and 4 alternating between even
            // and odd columns.
            if (isSand == flag)
            {
                if (y == 9)
                {
                    InstantiateExternTile(0);
                    gfxIndex = 0;
                    return 0;
                }

                if (y == 7 && x % 2 == 0)
                {
                    InstantiateExternTile(14);
                    gfxIndex = 14;
                    return 14;
                }

                if (y == 7 && x % 2 == 1)
                {
                    InstantiateExternTile(15);
                    gfxIndex = 15;
                    return 15;
                }

                if (y == 6 && x % 2 == 0)
                {
                    InstantiateExternTile(14);
                    gfxIndex = 14;
                    return 14;
                }

                if (y == 6 && x % 2 == 1)
                {
                    InstantiateExternTile(15);
                    gfxIndex = 15;
                    return 15;
                }

                if (y == 4 && x % 2 == 0)
                {
                    InstantiateExternTile(16);
                    gfxIndex = 16;
                    return 16;
                }

                if (y == 4 && x % 2 == 1)
                {
                    InstantiateExternTile(17);
                    gfxIndex = 17;
                    return 17;
                }

                // Other sand rows start at tile 1 and then roll a chain of chances in which a
                // later hit overrides an earlier one. Random.Range with ints excludes its upper
                // bound, so value > 80 holds for 19 of 100 results and gives tiles 1 to 13; > 95
                // holds for 4 of 100; == 1 in 0 to 399 holds for 1 in 400.
                num = 1;
                if (Random.Range(0, 100) > 80) num = Random.Range(1, 14);

                if (Random.Range(0, 100) > 95) num = Random.Range(18, 24);

                if (Random.Range(0, 100) > 98) num = Random.Range(24, 26);

                if (Random.Range(0, 400) == 1) num = Random.Range(26, 29);

                if (Random.Range(0, 400) == 1) num = Random.Range(29, 32);

                if (Random.Range(0, 300) == 1) num = Random.Range(32, 35);

                if (Random.Range(0, 300) == 1) num = Random.Range(35, 38);

                if (Random.Range(0, 300) == 1) num = Random.Range(38, 41);

                if (Random.Range(0, 100) > 95) num = Random.Range(41, 51);

                InstantiateExternTile(num);
                gfxIndex = num;
                return num;
            }

            // Non-room objects pick any tile at random, and nothing is shown when that slot is
            // empty.
            if (!isRoom)
            {
                num = Random.Range(0, tiles.Length);
                if (tiles[num]) EnableTileForce(tiles[num]);
            }
            else if (mieterID == -1 || keinMieter == flag)
            {
                if (isHotel == flag && hotelSchmutzig == flag && tiles[2])
                {
                    EnableTileForce(tiles[2]);
                    gfxIndex = 2;
                    return 2;
                }

                if (tiles[0])
                    EnableTileForce(tiles[0]);
                else
                    InstantiateExternTile(0);
            }
            else
            {
                // An occupied hotel room always uses tile 1; other occupied rooms pick a random
                // tile from 1 upward, so tile 0 is kept for vacant rooms.
                if (isHotel == flag)
                {
                    if (tiles[1]) EnableTileForce(tiles[1]);
                    gfxIndex = 1;
                    return 1;
                }

                num = Random.Range(1, tiles.Length);
                if (tiles[num])
                    EnableTileForce(tiles[num]);
                else
                    InstantiateExternTile(num);
            }

            gfxIndex = num;
            return num;
        }
    }

    /// <summary>
    /// The grid column is asked from mapScript_ once and cached, with -1 meaning not yet known;
    /// later calls return the cached value.
    /// </summary>
    public virtual int GetX()
    {
        return myStaticPosX != -1 ? myStaticPosX : myStaticPosX = mapScript_.GetX(gameObject);
    }

    /// <summary>
    /// Same caching as GetX, for the grid row.
    /// </summary>
    public virtual int GetY()
    {
        return myStaticPosY != -1 ? myStaticPosY : myStaticPosY = mapScript_.GetY(gameObject);
    }

    /// <summary>
    /// Creates tile i as a child from its template and stores it in tiles[i], replacing any earlier
    /// reference; does nothing when there is no template for i.
    /// </summary>
    public virtual void InstantiateExternTile(int i)
    {
        if (!externTiles[i]) return;
        tiles[i] = Instantiate(externTiles[i], gameObject.transform);
        tiles[i].transform.localPosition = new Vector3(0, 0, 0);
    }

    /// <summary>
    /// Accepts null and only calls SetActive when the object is currently inactive.
    /// </summary>
    public virtual void EnableTileForce(GameObject g)
    {
        if (g && !g.activeSelf) g.SetActive(true);
    }

    /// <summary>
    /// Accepts null and only calls SetActive when the object is currently active.
    /// </summary>
    public virtual void DisableTileForce(GameObject g)
    {
        var flag = true;
        if (g && g.activeSelf == flag) g.SetActive(false);
    }

    public virtual void DisableAllTiles()
    {
        for (var i = 0; i < tiles.Length; i++) DisableTileForce(tiles[i]);
    }

    /// <summary>
    /// Unity's Destroy takes effect at the end of the frame, so GetX, GetY and mySize remain usable
    /// for clearing the grids afterwards. Transport objects clear their four transport grids over
    /// the whole footprint; other objects clear their script grid cells and free-roof flags.
    /// </summary>
    public virtual void DestroyMe()
    {
        var flag = true;
        if (!this) return;
        if (gameObject)
        {
            Destroy(gameObject);
            var i = 0;
            var j = 0;
            var x = GetX();
            var y = GetY();

            if (IsTransport() == flag)
            {
                for (i = 0; i < mySize; i++)
                for (j = 0; j < myHeight; j++)
                {
                    mapScript_.mapTypTransport[x + i, y + j] = -1;
                    mapScript_.mapIDTransport[x + i, y + j] = -1;
                    mapScript_.mapObjectTransport[x + i, y + j] = null;
                    mapScript_.mapObjectTransportScript[x + i, y + j] = null;
                }
            }
            else
            {
                for (i = 0; i < mySize; i++)
                for (j = 0; j < myHeight; j++)
                {
                    mapScript_.mapObjectScript[x + i, y + j] = null;
                    mapScript_.mapFreeDach[x + i, y + j] = false;
                }
            }
        }
    }

    /// <summary>
    /// Looks for a CLOSED child on shop and restaurant tiles. Shops show it, play its animation,
    /// then close or open the door based on open; restaurants leave updates to the UpdateClosedSign
    /// coroutine. If the child is missing, closedDoor keeps its earlier value.
    /// </summary>
    public virtual void FindClosedSign(GameObject go)
    {
        var flag = true;
        if (!go) return;
        if (isShop == flag || isRestaurant == flag)
        {
            var transform = go.transform.Find("CLOSED");
            if (transform)
            {
                closedDoor = transform.gameObject;
                if (isShop == flag)
                {
                    if (closedDoor)
                    {
                        closedDoor.SetActive(true);
                        closedDoor.GetComponent<Animation>().Play("closedDoor");
                    }

                    if (!open)
                        CloseShopDoor();
                    else
                        StartCoroutine(OpenShopDoor());
                }

                if (isRestaurant == flag)
                {
                    if (closedDoor)
                    {
                        closedDoor.SetActive(true);
                        closedDoor.GetComponent<Animation>().Play("closedDoor");
                    }

                    StartCoroutine(UpdateClosedSign());
                }
            }
        }
    }

    /// <summary>
    /// Looks up door_left and door_right under go. If door_left is missing it returns before
    /// looking for door_right, and in every missing case the fields keep their earlier references.
    /// </summary>
    public virtual void FindDoors(GameObject go)
    {
        if (!go) return;
        var transform = go.transform.Find("door_left");
        if (transform)
            doorLeft = transform.gameObject;
        else
            return;
        transform = go.transform.Find("door_right");
        if (transform) doorRight = transform.gameObject;
    }

    /// <summary>
    /// Stores the VENTILATOR child when found; otherwise the earlier reference stays.
    /// </summary>
    public virtual void FindVentilator(GameObject go)
    {
        if (!go) return;
        var transform = go.transform.Find("VENTILATOR");
        if (transform)
            ventilator = transform.gameObject;
    }

    /// <summary>
    /// Stores the TOP child, which UpdateGFX toggles; if absent the earlier reference stays.
    /// </summary>
    public virtual void FindTop(GameObject go)
    {
        if (!go) return;
        var transform = go.transform.Find("TOP");
        if (transform)
            top = transform.gameObject;
    }
}
