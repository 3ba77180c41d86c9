/*
 * Menu-controller helpers that drive UI elements by fixed indexes into guiObjects and call into
 * mapScript_ to place or remove objects. Lift upgrading runs in steps: the 478 dialog's yes or no
 * button calls UpdateLift. UpdateLift picks the upgraded build type, reads the shaft's floor range
 * and starts the BuildUpdatedLift coroutine. That coroutine validates the range, demolishes the
 * old lift, optionally clears stairs, then rebuilds floor by floor through Build while forceBuild
 * is set. Other members reset tooltip texts, toggle character panels and dropdowns, refund
 * demolitions, and prune stale type-color scripts.
 */
using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public partial class menuScript : MonoBehaviour
{
    /// <summary>
    /// Destroys any ghost tooltip, sets tooltipBuildInfos to -1 and writes back the fixed label
    /// texts of slots 199–207, which take text entries 16, 17, then 15 down to 9.
    /// </summary>
    public void ClearTextBuildButton()
    {
        if (ghostTooltip) Destroy(ghostTooltip);
        tooltipBuildInfos = -1;
        ((Text)guiObjects[199].GetComponent(typeof(Text))).text = tS_.text[16];
        ((Text)guiObjects[200].GetComponent(typeof(Text))).text = tS_.text[17];
        ((Text)guiObjects[201].GetComponent(typeof(Text))).text = tS_.text[15];
        ((Text)guiObjects[202].GetComponent(typeof(Text))).text = tS_.text[14];
        ((Text)guiObjects[203].GetComponent(typeof(Text))).text = tS_.text[13];
        ((Text)guiObjects[204].GetComponent(typeof(Text))).text = tS_.text[12];
        ((Text)guiObjects[205].GetComponent(typeof(Text))).text = tS_.text[11];
        ((Text)guiObjects[206].GetComponent(typeof(Text))).text = tS_.text[10];
        ((Text)guiObjects[207].GetComponent(typeof(Text))).text = tS_.text[9];
    }
    /// <summary>
    /// Clears the hide flags of all three order slots at indexes 0–2.
    /// </summary>
    public void EntsperreAuftragsSlots()
    {
        bufferAuftragHide[0] = false;
        bufferAuftragHide[1] = false;
        bufferAuftragHide[2] = false;
    }
    /// <summary>
    /// Activates the container 209, then shows 210 for index 0 or 211 for index 1 and hides the
    /// other one; any other index only touches the container.
    /// </summary>
    public void RenderGuiCharacter(int i)
    {
        var isTrue = true;
        if (!guiObjects[209].activeSelf) guiObjects[209].SetActive(true);
        var index = (int)i;
        if (index == 0)
        {
            if (!guiObjects[210].activeSelf) guiObjects[210].SetActive(true);
            if (guiObjects[211].activeSelf == isTrue) guiObjects[211].SetActive(false);
            return;
        }
        else if (index == 1)
        {
            if (guiObjects[210].activeSelf == isTrue) guiObjects[210].SetActive(false);
            if (!guiObjects[211].activeSelf) guiObjects[211].SetActive(true);
        }
    }
    public void DisableGuiCharacters()
    {
        guiObjects[209].SetActive(false);
        guiObjects[210].SetActive(false);
        guiObjects[211].SetActive(false);
    }
    /// <summary>
    /// Coroutine that first lays a row of type 1 objects along y = 10 from x = 41 to 279, one per
    /// frame. It then walks every floor from 10 to 109 at every third column (41, 44, … 278, so 80
    /// columns). On lobby floors it places type 7, on other floors type 3. It fills only cells
    /// whose mapID is -1 and waits a frame only after each placement.
    /// </summary>
    public IEnumerator BuildDebugTower()
    {
        int x = 0;
        int y = 0;
        x = 41;
        while (x < 280)
        {
            mapScript_.CreateObject(1, x, 10, true);
            yield return null;
            x++;
        }
        y = 10;
        while (y < 110)
        {
            x = 41;
            while (x < 280)
            {
                if (mapScript_.mapID[x, y] == (-1))
                {
                    if(!IsLobbyEtage(y))mapScript_.CreateObject(3, x, y, true);
                        else mapScript_.CreateObject(7, x, y, true);
                    yield return null;
                }
                x += 3;
            }
            y++;
        }
    }
    /// <summary>
    /// Calls UpdateMe on each entry. When an entry fails Unity's object truth test, for example a
    /// destroyed object, it is removed and the method restarts from index 0. The break then ends
    /// this pass, so earlier entries get UpdateMe again once per removed entry.
    /// </summary>
    public void TOGGLE_TypColor()
    {
        for (var idx = 0; idx < mapScript_.arrTypColorScript.length; idx++)
        {
            if (mapScript_.arrTypColorScript[idx] as UnityEngine.Object)
            {
                var colorScript = mapScript_.arrTypColorScript[idx] as typColorScript;
                colorScript.UpdateMe();
            }
            else
            {
                Debug.Log("TypColor Objekt exisitiert nicht!");
                mapScript_.arrTypColorScript.RemoveAt(idx);
                TOGGLE_TypColor();
                break;
            }
        }
    }
    /// <summary>
    /// Returns true as soon as one non-null field's InputField is focused; returns false for an
    /// empty array.
    /// </summary>
    public bool IsInputFieldFocus()
    {
        var isTrue = true;
        var found = 0;
        for (var idx = 0; idx < guiInputField.Length; idx++)
        {
            if ((guiInputField[idx])&&((InputField)guiInputField[idx].GetComponent(typeof(InputField))).isFocused == isTrue)
            {
                found = 1;
                break;
            }
        }
        return found != 0;
    }
    /// <summary>
    /// Looks the object up by the name "O_" plus id and returns silently if the object or its
    /// objectScript is missing.
    /// </summary>
    public void DemolishObject(int id, bool geldZurueck)
    {
        var isTrue = true;
        var obj = GameObject.Find("O_" + id);
        if (!(obj)) return;
        var objSc = (objectScript)obj.GetComponent(typeof(objectScript));
        if (!objSc) return;
        if (geldZurueck == isTrue)
        {
            var geldRueck = 0;
            // A non-negative constructTimer refunds the full price; otherwise a quarter is
            // refunded with Math.Round. For example, preis 150 gives 37.5, which rounds to even as
            // 38.
            if (objSc.constructTimer >= 0)
            {
                geldRueck = objSc.preis;
            }
            else
            {
                geldRueck = (int)Math.Round((float)(objSc.preis * 0.25f));
            }
            mS_.AddMoney(geldRueck, 3);
            // The money effect starts at the horizontal centre of the object's footprint.
            var flyPos = new Vector3((objSc.GetX() + objSc.mySize * 0.5f), objSc.GetY(), 0);
            CreateFlyingMoney(geldRueck, flyPos.x, flyPos.y, Color.green, 1);
        }
        objSc.Demolish();
    }
    public void CloseAllDropdowns()
    {
        ((Dropdown)guiObjects[48].GetComponent(typeof(Dropdown))).Hide();
        ((Dropdown)guiObjects[63].GetComponent(typeof(Dropdown))).Hide();
        ((Dropdown)guiObjects[75].GetComponent(typeof(Dropdown))).Hide();
        ((Dropdown)guiObjects[153].GetComponent(typeof(Dropdown))).Hide();
        ((Dropdown)guiObjects[270].GetComponent(typeof(Dropdown))).Hide();
        ((Dropdown)guiObjects[356].GetComponent(typeof(Dropdown))).Hide();
        ((Dropdown)guiObjects[357].GetComponent(typeof(Dropdown))).Hide();
        ((Dropdown)guiObjects[363].GetComponent(typeof(Dropdown))).Hide();
        ((Dropdown)guiObjects[364].GetComponent(typeof(Dropdown))).Hide();
        ((Dropdown)guiObjects[365].GetComponent(typeof(Dropdown))).Hide();
        ((Dropdown)guiObjects[366].GetComponent(typeof(Dropdown))).Hide();
        ((Dropdown)guiObjects[369].GetComponent(typeof(Dropdown))).Hide();
    }
    /// <summary>
    /// Maps the current lift type to its upgrade: 6→113, 113→115, 35→114, 114→116, 34→117. Any
    /// other type selects nothing new.
    /// </summary>
    public void UpdateLift(bool hindernis)
    {
        var x = selected_Update_Panel_Lift.GetX();
        var y = selected_Update_Panel_Lift.GetY();
        if (!selected_Update_Panel_Lift) return;
        var typ = selected_Update_Panel_Lift.typ;
        if (typ == 6) ButtonBuildTyp(113);
        else
        if (typ == 113) ButtonBuildTyp(115);
        else
        if (typ == 35) ButtonBuildTyp(114);
        else
        if (typ == 114) ButtonBuildTyp(116);
        else
        if (typ == 34) ButtonBuildTyp(117);
        // The floor range is read here, while the old lift still exists, because BuildUpdatedLift
        // demolishes it.
        var min = selected_Update_Panel_Lift.ErmittleLiftMinEtage();
        var max = selected_Update_Panel_Lift.ErmittleLiftMaxEtage();
        StartCoroutine(BuildUpdatedLift(x, y, min, max, hindernis));
    }
    /// <summary>
    /// Aborts before changing anything if any in-map cell of the mySize × myHeight footprint, on
    /// any floor from min to max, is empty or sand. In that case it returns to pick mode, reopens
    /// build menu 1 and shows error text 26.
    /// </summary>
    public IEnumerator BuildUpdatedLift(int x, int y, int min, int max, bool hindernis)
    {
        var isTrue = true;
        var i = 0;
        var k = 0;
        var j = 0;
        i = min;
        while (i <= max)
        {
            k = 0;
            while (k < selectedObjectScript_.mySize)
            {
                j = 0;
                while (j < selectedObjectScript_.myHeight)
                {
                    if ((!mapScript_.OutOfMap(x + k, i + j)) && (mapScript_.IsLeerOrSand(mapScript_.mapTyp[x + k, i + j]) == isTrue))
                    {
                        ButtonPick();
                        EnableBuildMenu(1);
                        StartCoroutine(ShowBuildErrorText(tS_.text[26]));
                        yield break;
                    }
                    j++;
                }
                k++;
            }
            i++;
        }
        // Panel 477 stays active while the rebuild runs and is hidden at the end.
        guiObjects[477].SetActive(true);
        DemolishLift(x, (min + 1));
        // Waits one frame after the demolition before changing the map again.
        yield return null;
        // When toggle 480 is on, stair objects in the footprint are demolished from one floor
        // below min up to max.
        if (((Toggle)guiObjects[480].GetComponent(typeof(Toggle))).isOn == isTrue)
        {
            i = (min - 1);
            while (i <= max)
            {
                k = 0;
                while (k < selectedObjectScript_.mySize)
                {
                    j = 0;
                    while (j < selectedObjectScript_.myHeight)
                    {
                        if ((!mapScript_.OutOfMap(x + k, i + j)) && (mapScript_.mapTypTransport[x + k, i + j] != LEER) && (mapScript_.mapObjectTransportScript[x + k, i + j].isTreppe == isTrue)) mapScript_.mapObjectTransportScript[x + k, i + j].Demolish();
                        j++;
                    }
                    k++;
                }
                i++;
            }
        }
        forceBuild = true;
        i = min;
        while (i <= max)
        {
            mousePos.x = x;
            mousePos.y = i;
            StartCoroutine(Build());
            // With hindernis set, a failed buildFree on any floor above min stops the rebuild. The
            // break skips that floor's yield.
            if (hindernis == isTrue && i != min && !buildFree)
            {
                break;
            }
            yield return null;
            i++;
        }
        forceBuild = false;
        ButtonPick();
        EnableBuildMenu(1);
        guiObjects[45].SetActive(true);
        // Reselects the transport object at the bottom floor so the lift menu shows the new lift.
        selected_Update_Panel_Lift = mapScript_.mapObjectTransportScript[x, min];
        InitLiftMenu(selected_Update_Panel_Lift, false);
        guiObjects[477].SetActive(false);
        mapScript_.updateAllRoomGFX = true;
    }
    public void BUTTON_UpdateLift() => guiObjects[478].SetActive(true);
    public void BUTTON_UpdateLift_Close() => guiObjects[478].SetActive(false);
    /// <summary>
    /// "Yes" stops the rebuild at the first blocked floor; "No" passes false and keeps building
    /// past blocked floors.
    /// </summary>
    public void BUTTON_UpdateLift_Ja()
    {
        guiObjects[478].SetActive(false);
        UpdateLift(true);
    }
    public void BUTTON_UpdateLift_Nein()
    {
        guiObjects[478].SetActive(false);
        UpdateLift(false);
    }
}
