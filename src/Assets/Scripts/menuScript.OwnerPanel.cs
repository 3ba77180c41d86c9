/*
 * Refreshes, once per call, a panel of details for the object held in
 * selected_Update_Panel_RoomEigener, and holds two button handlers that move the camera to a
 * room's occupant. Update_Panel_RoomEigener returns at once while panel object 72 is hidden or
 * nothing is selected, and closes the panel on a short right-click. Otherwise it writes the
 * selection's state into texts, fill bars, colours and interactable flags, and copies toggle
 * states back into the object on every call. Across calls it keeps switchDataTimer and the balken_
 * fields on the class. The two BUTTON handlers share one flow: an occupant tagged CharOutside
 * starts ShowPersonNichtInTower, and anyone else gets a camera jump and Select_Person.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class menuScript : MonoBehaviour
{
    public void Update_Panel_RoomEigener()
    {
        if (guiObjects[72].activeSelf == false) return;
        if (!selected_Update_Panel_RoomEigener) return;
        // A right-button release closes the panel only when cameraScript_.scrollTime is still
        // below settings_.mouseSelectTime; once scrollTime has reached that threshold the empty
        // branch keeps the panel open.
        if (Input.GetMouseButtonUp(1))
        {
            if (cameraScript_.scrollTime >= settings_.mouseSelectTime) { }
            else
            {
                // The return after closing stops the rest of the method from writing into a
                // selection whose panel has just been shut.
                BUTTON_Close_RoomEigener();
                BUTTON_Settings_All_Rooms_No();
                return;
            }
        }

        objectScript selected = selected_Update_Panel_RoomEigener;
        guiObjects[223].GetComponent<Text>().text = "••• " + mS_.RoomName(selected.typ, true);
        // ColorizeRoom and ActivateDistanceQuad run on every call while the panel is open, not
        // only when the selection changes.
        selected.ColorizeRoom(7);
        selected.ActivateDistanceQuad();

        // Objects that are not rooms, or that have keineRenovierungNoetig set, show "---" and a
        // full bar instead of a GetZustand value; the same test further down disables dropdown
        // 369.
        if (!selected.isRoom || selected.keineRenovierungNoetig == true)
        {
            guiObjects[140].GetComponent<Text>().text = "---";
            guiObjects[141].GetComponent<Image>().fillAmount = 1;
            if (guiObjects[380].activeSelf == true) guiObjects[380].SetActive(false);
        }
        else
        {
            // The value is shown as a percentage and scaled by 0.01 for the bar, so a GetZustand
            // of 73.6 shows "74%" and a fill of 0.736.
            guiObjects[140].GetComponent<Text>().text = Mathf.RoundToInt(selected.GetZustand()) + "%";
            guiObjects[141].GetComponent<Image>().fillAmount = selected.GetZustand() * 0.01f;

            // Indicator 380 is switched only when its state differs from the wanted one, a pattern
            // repeated for 421 and 423 below.
            if (selected.InReichweiteVonInstandhaltung() == true) { if (guiObjects[380].activeSelf == false) guiObjects[380].SetActive(true); }
            else if (guiObjects[380].activeSelf == true) guiObjects[380].SetActive(false);
        }

        // The toggles lead: their isOn is copied into favorite and closedRoom on every call, so
        // any other write to these fields while the panel is open is overwritten by the next call.
        selected.favorite = guiObjects[470].GetComponent<Toggle>().isOn;
        selected.closedRoom = guiObjects[481].GetComponent<Toggle>().isOn;

        // Toggle 481 is editable only when canSetArbeitszeit is set, and dropdowns 365 and 366 are
        // locked while closedRoom is set; when canSetArbeitszeit is false the dropdowns keep their
        // last interactable state.
        if (selected.canSetArbeitszeit == true)
        {
            guiObjects[481].GetComponent<Toggle>().interactable = true;

            if (selected.closedRoom == true)
            {
                guiObjects[365].GetComponent<Dropdown>().interactable = false;
                guiObjects[366].GetComponent<Dropdown>().interactable = false;
            }
            else
            {
                guiObjects[365].GetComponent<Dropdown>().interactable = true;
                guiObjects[366].GetComponent<Dropdown>().interactable = true;
            }
        }
        else guiObjects[481].GetComponent<Toggle>().interactable = false;

        // Objects 388 and 389 swap visibility once switchDataTimer passes 3 seconds, and the timer
        // resets to 0 so any excess is dropped; with a deltaTime of 0.5 the swap happens on the
        // seventh call, at 3.5.
        switchDataTimer += Time.deltaTime;

        if (switchDataTimer > 3f)
        {
            switchDataTimer = 0;
            if (guiObjects[388].activeSelf == false)
            {
                guiObjects[388].SetActive(true);
                guiObjects[389].SetActive(false);
            }
            else
            {
                guiObjects[388].SetActive(false);
                guiObjects[389].SetActive(true);
            }
        }

        // Positive consumption is shown as a negative number in white; zero or less shows a grey
        // "/".
        if (selected.stromVerbrauch > 0)
        {
            guiObjects[390].GetComponent<Text>().text = "-" + selected.stromVerbrauch.ToString();
            guiObjects[390].GetComponent<Text>().color = Color.white;
        }
        else
        {
            guiObjects[390].GetComponent<Text>().text = "/";
            guiObjects[390].GetComponent<Text>().color = Color.grey;
        }

        if (selected.wasserVerbrauch > 0)
        {
            guiObjects[391].GetComponent<Text>().text = "-" + selected.wasserVerbrauch.ToString();
            guiObjects[391].GetComponent<Text>().color = Color.white;
        }
        else
        {
            guiObjects[391].GetComponent<Text>().text = "/";
            guiObjects[391].GetComponent<Text>().color = Color.grey;
        }

        if (selected.multimediaVerbrauch > 0)
        {
            guiObjects[392].GetComponent<Text>().text = "-" + selected.multimediaVerbrauch.ToString();
            guiObjects[392].GetComponent<Text>().color = Color.white;
        }
        else
        {
            guiObjects[392].GetComponent<Text>().text = "/";
            guiObjects[392].GetComponent<Text>().color = Color.grey;
        }

        // Producer flags run after the consumption texts and replace them with fixed green
        // amounts; isAntenne is checked after isMultimedia, so it wins on object 392.
        if (selected.isSolar == true)
        {
            guiObjects[390].GetComponent<Text>().text = "+80";
            guiObjects[390].GetComponent<Text>().color = Color.green;
        }
        if (selected.isStrom == true)
        {
            guiObjects[390].GetComponent<Text>().text = "+80";
            guiObjects[390].GetComponent<Text>().color = Color.green;
        }
        if (selected.isWasser == true)
        {
            guiObjects[391].GetComponent<Text>().text = "+80";
            guiObjects[391].GetComponent<Text>().color = Color.green;
        }
        if (selected.isMultimedia == true)
        {
            guiObjects[392].GetComponent<Text>().text = "+80";
            guiObjects[392].GetComponent<Text>().color = Color.green;
        }
        if (selected.isAntenne == true)
        {
            guiObjects[392].GetComponent<Text>().text = "+3000";
            guiObjects[392].GetComponent<Text>().color = Color.green;
        }

        if (selected.InReichweiteVonFeuerwehr() == true) { if (guiObjects[421].activeSelf == false) guiObjects[421].SetActive(true); }
        else if (guiObjects[421].activeSelf == true) guiObjects[421].SetActive(false);

        if (selected.IsAttraktion() == true) { if (selected.GetY() < 10) { if (guiObjects[423].activeSelf == false) guiObjects[423].SetActive(true); } else if (guiObjects[423].activeSelf == true) guiObjects[423].SetActive(false); }
        else if (guiObjects[423].activeSelf == true) guiObjects[423].SetActive(false);

        // Each bar length is the absolute value capped at 1, so the sign is lost here; the colours
        // below, picked from the qualitaet, laerm, schmutz and sicherheit fields, show it. A
        // GetLaerm of -0.4 gives a bar of 0.4, coloured colors[5] when laerm is not positive.
        balken_qualitaet = Mathf.Abs(selected.GetQuality());
        if (balken_qualitaet < -1) balken_qualitaet = -1;
        if (balken_qualitaet > 1) balken_qualitaet = 1;

        balken_laerm = Mathf.Abs(selected.GetLaerm());
        if (balken_laerm < -1) balken_laerm = -1;
        if (balken_laerm > 1) balken_laerm = 1;

        balken_schmutz = Mathf.Abs(selected.GetSchmutz());
        if (balken_schmutz < -1) balken_schmutz = -1;
        if (balken_schmutz > 1) balken_schmutz = 1;

        balken_sicherheit = Mathf.Abs(selected.GetSicherheit());
        if (balken_sicherheit < -1) balken_sicherheit = -1;
        if (balken_sicherheit > 1) balken_sicherheit = 1;

        if (selected.qualitaet > 0) guiObjects[159].GetComponent<Image>().color = colors[4];
        else guiObjects[159].GetComponent<Image>().color = colors[5];
        if (selected.laerm > 0) guiObjects[160].GetComponent<Image>().color = colors[4];
        else guiObjects[160].GetComponent<Image>().color = colors[5];
        if (selected.schmutz > 0) guiObjects[162].GetComponent<Image>().color = colors[4];
        else guiObjects[162].GetComponent<Image>().color = colors[5];
        // Sicherheit colours object 161 and schmutz colours 162, so the object order here differs
        // from the field order above.
        if (selected.sicherheit > 0) guiObjects[161].GetComponent<Image>().color = colors[4];
        else guiObjects[161].GetComponent<Image>().color = colors[5];

        guiObjects[360].GetComponent<Text>().text = selected.prestige.ToString();

        guiObjects[76].GetComponent<Text>().text = "$" + mS_.GetMoney(selected.CalcUnterhaltungskosten());

        // Button 150 can be pressed only while isOnRenovierung is set.
        if (selected.isOnRenovierung == true) guiObjects[150].GetComponent<Button>().interactable = true;
        else guiObjects[150].GetComponent<Button>().interactable = false;

        // When forcedMieterGFX is not -1, one slot is taken off both counts and the used count is
        // kept at zero or more; maxSlots 4 and usedSlots 0 show "0 / 3".
        if (selected.IsAttraktion() == true || selected.isRestaurant == true)
        {
            int tempSlots = selected.maxSlots;
            int tempUsedSlots = selected.usedSlots;
            if (selected.forcedMieterGFX != -1)
            {
                tempSlots--;
                tempUsedSlots--;
            }
            if (tempUsedSlots < 0) tempUsedSlots = 0;

            guiObjects[475].SetActive(true);
            guiObjects[476].GetComponent<Text>().text = tempUsedSlots.ToString() + " / " + tempSlots.ToString();
        }
        else guiObjects[475].SetActive(false);

        if (!selected.isRoom || selected.keineRenovierungNoetig == true)
        {
            guiObjects[369].GetComponent<Dropdown>().interactable = false;
            guiObjects[370].GetComponent<Text>().text = "---";
        }
        else guiObjects[369].GetComponent<Dropdown>().interactable = true;

        // The status area follows a chain that is tried in order: construction, then renovation,
        // then an unreachable tile, then normal running. The first three show panel 74 with a
        // message, hide 119, and enable dropdown 153 only when zahlung is positive.
        if (selected.constructTimer > 0)
        {
            RenderGuiCharacter(0);

            if (guiObjects[74].activeSelf == false) guiObjects[74].SetActive(true);
            guiObjects[151].GetComponent<Text>().text = tS_.text[160];

            if (guiObjects[119].activeSelf == true) guiObjects[119].SetActive(false);
            if (selected.zahlung > 0) guiObjects[153].GetComponent<Dropdown>().interactable = true;
            else guiObjects[153].GetComponent<Dropdown>().interactable = false;

            if (guiObjects[484].activeSelf == false) guiObjects[484].SetActive(true);
            // Toggle 485 is read into bauPrioritaet only while constructTimer is positive; this
            // method only shows object 484 and never hides it.
            selected.bauPrioritaet = guiObjects[485].GetComponent<Toggle>().isOn;
        }
        else if (selected.isOnRenovierung == true)
        {
            RenderGuiCharacter(0);

            if (guiObjects[74].activeSelf == false) guiObjects[74].SetActive(true);
            // The renovation message carries the cost from CalcRenovierungskosten, formatted
            // through mS_.GetMoney.
            guiObjects[151].GetComponent<Text>().text = tS_.text[233] + "\n\n $" + mS_.GetMoney(selected.CalcRenovierungskosten());

            if (guiObjects[119].activeSelf == true) guiObjects[119].SetActive(false);
            if (selected.zahlung > 0) guiObjects[153].GetComponent<Dropdown>().interactable = true;
            else guiObjects[153].GetComponent<Dropdown>().interactable = false;
        }
        else if (mapScript_.mapErreichbarkeit[selected.GetX(), selected.GetY()] == false && selected.isSolar == false && selected.isAntenne == false)
        {
            // This branch is reached when mapErreichbarkeit is false at the object's X and Y cell
            // and the object is neither isSolar nor isAntenne, so those two never get the
            // unreachable message.
            RenderGuiCharacter(0);

            if (guiObjects[74].activeSelf == false) guiObjects[74].SetActive(true);
            guiObjects[151].GetComponent<Text>().text = tS_.text[332];

            if (guiObjects[119].activeSelf == true) guiObjects[119].SetActive(false);
            if (selected.zahlung > 0) guiObjects[153].GetComponent<Dropdown>().interactable = true;
            else guiObjects[153].GetComponent<Dropdown>().interactable = false;
        }
        else
        {
            if (guiObjects[74].activeSelf == true) guiObjects[74].SetActive(false);

            // Objects with a positive zahlung fill template text 234, replacing placeholders NUM1
            // to NUM4 with kunden, umsatz, kundenGestern and umsatzGestern, each formatted through
            // GetMoney.
            if (selected.zahlung > 0)
            {
                RenderGuiCharacter(1);

                guiObjects[153].GetComponent<Dropdown>().interactable = true;

                if (guiObjects[119].activeSelf == false) guiObjects[119].SetActive(true);

                string tempString = tS_.text[234];
                tempString = tempString.Replace("<NUM1>", mS_.GetMoney(selected.kunden));
                tempString = tempString.Replace("<NUM2>", mS_.GetMoney(selected.umsatz));
                tempString = tempString.Replace("<NUM3>", mS_.GetMoney(selected.kundenGestern));
                tempString = tempString.Replace("<NUM4>", mS_.GetMoney(selected.umsatzGestern));
                guiObjects[152].GetComponent<Text>().text = tempString;

                // The extra checks run in order: isWaschsalon rewrites the text with a note added,
                // isParking appends complaint text of kind 1, and isHotel throws all of that away
                // and builds from an empty string, so hotel text starts with a newline.
                if (selected.isWaschsalon == true)
                {
                    guiObjects[152].GetComponent<Text>().text = tempString + "\n\n" + tS_.text[471];
                }
                if (selected.isParking == true)
                {
                    guiObjects[152].GetComponent<Text>().text = guiObjects[152].GetComponent<Text>().text + "\n" + GetBeschwerdeText(selected, 1);
                }
                if (selected.isHotel == true)
                {
                    guiObjects[152].GetComponent<Text>().text = string.Empty;
                    if (selected.HasHotelreinigung() == false) guiObjects[152].GetComponent<Text>().text = guiObjects[152].GetComponent<Text>().text + "\n" + tS_.text[491];
                    // The second hotel line is text 376 when hotelSchmutzig is set; otherwise it
                    // is 322 or 321, chosen by whether myMieter is set. Complaint text of kind 2
                    // always follows.
                    if (selected.hotelSchmutzig == true) guiObjects[152].GetComponent<Text>().text = guiObjects[152].GetComponent<Text>().text + "\n" + tS_.text[376];
                    else if (selected.myMieter) guiObjects[152].GetComponent<Text>().text = guiObjects[152].GetComponent<Text>().text + "\n" + tS_.text[322];
                    else guiObjects[152].GetComponent<Text>().text = guiObjects[152].GetComponent<Text>().text + "\n" + tS_.text[321];
                    guiObjects[152].GetComponent<Text>().text = guiObjects[152].GetComponent<Text>().text + "\n" + GetBeschwerdeText(selected, 2);
                }

            }
            else
            {
                RenderGuiCharacter(1);

                guiObjects[153].GetComponent<Dropdown>().interactable = false;

                if (guiObjects[119].activeSelf == false) guiObjects[119].SetActive(true);

                // These four kinds share template 240 with two counts. Each flag's note is added
                // to tempString, not to the text already shown, so notes never stack, and if
                // several flags are set the last one checked, isKlo, wins.
                if (selected.isMedicalCenter == true || selected.isKlo == true || selected.isBank == true || selected.isKonferenzraum == true)
                {
                    string tempString = tS_.text[240];
                    tempString = tempString.Replace("<NUM1>", mS_.GetMoney(selected.kunden));
                    tempString = tempString.Replace("<NUM2>", mS_.GetMoney(selected.kundenGestern));
                    guiObjects[152].GetComponent<Text>().text = tempString;
                    if (selected.isBank == true)
                    {
                        guiObjects[152].GetComponent<Text>().text = tempString + "\n\n" + tS_.text[402];
                    }
                    if (selected.isKonferenzraum == true)
                    {
                        guiObjects[152].GetComponent<Text>().text = tempString + "\n\n" + tS_.text[403];
                    }
                    if (selected.isMedicalCenter == true)
                    {
                        guiObjects[152].GetComponent<Text>().text = tempString + "\n\n" + tS_.text[409];
                    }
                    if (selected.isKlo == true)
                    {
                        guiObjects[152].GetComponent<Text>().text = tempString + "\n\n" + tS_.text[470];
                    }
                }
                else
                {
                    // Each matching flag overwrites the text, so with several flags set the last
                    // one wins; if none matches, object 152 keeps the text it already had.
                    if (selected.isSecurity == true) guiObjects[152].GetComponent<Text>().text = tS_.text[241];
                    if (selected.isRecycling == true) guiObjects[152].GetComponent<Text>().text = tS_.text[242];
                    if (selected.isBrandschutz == true) guiObjects[152].GetComponent<Text>().text = tS_.text[274];
                    if (selected.isLaermschutz == true) guiObjects[152].GetComponent<Text>().text = tS_.text[275];
                    if (selected.isMiscQuality == true) guiObjects[152].GetComponent<Text>().text = tS_.text[276];
                    if (selected.isMiscClean == true) guiObjects[152].GetComponent<Text>().text = tS_.text[277];
                    if (selected.isMiscSecurity == true) guiObjects[152].GetComponent<Text>().text = tS_.text[278];
                    if (selected.isFeuerwehr == true) guiObjects[152].GetComponent<Text>().text = tS_.text[279];
                    if (selected.isInstandhaltung == true) guiObjects[152].GetComponent<Text>().text = tS_.text[280];
                    if (selected.isBunker == true) guiObjects[152].GetComponent<Text>().text = tS_.text[282];
                    if (selected.isHotelreinigung == true) guiObjects[152].GetComponent<Text>().text = tS_.text[373];
                    if (selected.isLagerraum == true) guiObjects[152].GetComponent<Text>().text = tS_.text[377];
                    if (selected.isServer == true) guiObjects[152].GetComponent<Text>().text = tS_.text[378];
                    if (selected.isUBahn == true) guiObjects[152].GetComponent<Text>().text = tS_.text[382];
                    if (selected.isStrom == true) guiObjects[152].GetComponent<Text>().text = tS_.text[388];
                    if (selected.isWasser == true) guiObjects[152].GetComponent<Text>().text = tS_.text[389];
                    if (selected.isMultimedia == true) guiObjects[152].GetComponent<Text>().text = tS_.text[390];
                    if (selected.isSolidWall == true) guiObjects[152].GetComponent<Text>().text = tS_.text[463];
                    if (selected.isEingang == true) guiObjects[152].GetComponent<Text>().text = tS_.text[467];
                    if (selected.isDeko == true) guiObjects[152].GetComponent<Text>().text = tS_.text[475];
                    if (selected.isRezeption == true) guiObjects[152].GetComponent<Text>().text = tS_.text[509];
                    if (selected.isBalkon == true) guiObjects[152].GetComponent<Text>().text = tS_.text[564];
                    if (selected.isSolar == true) guiObjects[152].GetComponent<Text>().text = tS_.text[572];
                    if (selected.isAntenne == true) guiObjects[152].GetComponent<Text>().text = tS_.text[574];
                    if (selected.isHubschrauber == true) guiObjects[152].GetComponent<Text>().text = tS_.text[583];
                }
            }
        }
    }

    /// <summary>
    /// Runs only while panel 33 is open and the selected room has a myMieterScript_. An occupant
    /// tagged CharOutside cannot be jumped to, so ShowPersonNichtInTower runs as a coroutine
    /// instead.
    /// </summary>
    public void BUTTON_RoomMiete_SelectMieter()
    {
        if (guiObjects[33].activeSelf == false) return;
        if (!selected_Update_Panel_RoomMiete) return;
        if (!selected_Update_Panel_RoomMiete.myMieterScript_) return;

        if (selected_Update_Panel_RoomMiete.myMieterScript_.CompareTag("CharOutside"))
        {
            StartCoroutine(ShowPersonNichtInTower());
        }
        else
        {
            cameraScript_.JumpToChar(selected_Update_Panel_RoomMiete.myMieterScript_);
            Select_Person(selected_Update_Panel_RoomMiete.myMieterScript_);
        }
    }

    /// <summary>
    /// Follows the same flow as BUTTON_RoomMiete_SelectMieter, but is guarded by panel 264 and
    /// reads selected_Update_Panel_RoomEigentumswohnung.
    /// </summary>
    public void BUTTON_RoomMiete_SelectEigentuemer()
    {
        if (guiObjects[264].activeSelf == false) return;
        if (!selected_Update_Panel_RoomEigentumswohnung) return;
        if (!selected_Update_Panel_RoomEigentumswohnung.myMieterScript_) return;

        if (selected_Update_Panel_RoomEigentumswohnung.myMieterScript_.CompareTag("CharOutside"))
        {
            StartCoroutine(ShowPersonNichtInTower());
        }
        else
        {
            cameraScript_.JumpToChar(selected_Update_Panel_RoomEigentumswohnung.myMieterScript_);
            Select_Person(selected_Update_Panel_RoomEigentumswohnung.myMieterScript_);
        }
    }
}
