/*
 * Drives the menu's button callbacks and the statistics map overlay, all working through the
 * shared guiObjects array, where each panel, toggle, dropdown or text is reached by a fixed index.
 * Action buttons read values from those widgets and push them into the map (mapScript_), the money
 * and game state (mS_), lift components or the currently selected room objects. The
 * selected_Update_Panel_* fields are shared state: close buttons set them to null, and action
 * buttons return early when the one they need is missing. Risky actions use a two-step pattern:
 * one button opens a confirm panel, and matching Ja/Nein (yes/no) handlers either do the work and
 * close it, or just close it.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

using UnityEngine.Audio;
using System;

public partial class menuScript : MonoBehaviour {

    /// <summary>
    /// Rebuilds the overlay flags from their toggles on every call, then shows or hides the overlay
    /// and redraws it. The first call only looks up the "ShowStatsView" object and does nothing
    /// else, so the overlay starts working one call later. Because it adds Time.deltaTime to a
    /// timer, it is meant to be called every frame; the texture is redrawn about once per second,
    /// not every call.
    /// </summary>
    public virtual void ShowStatsView()
    {
        // Always true, so each "== ok" below is the same as testing the bool itself.
        bool ok = true;
        if (!statsViewGameObject)
            statsViewGameObject = GameObject.Find("ShowStatsView");

        else
        {
            // These fields are overwritten from the toggles on every call, so any change made by
            // the auto filter below lasts only until the next call and never changes the toggles
            // the player sees.
            showLaerm = ((Toggle)guiObjects[16].GetComponent(typeof(Toggle))).isOn;
            showPersonenaufkommen = ((Toggle)guiObjects[17].GetComponent(typeof(Toggle))).isOn;
            showZufriedenheit = ((Toggle)guiObjects[18].GetComponent(typeof(Toggle))).isOn;
            showQuality = ((Toggle)guiObjects[32].GetComponent(typeof(Toggle))).isOn;
            showSicherheit = ((Toggle)guiObjects[31].GetComponent(typeof(Toggle))).isOn;
            showSchmutz = ((Toggle)guiObjects[30].GetComponent(typeof(Toggle))).isOn;
            showMietUebersicht = ((Toggle)guiObjects[70].GetComponent(typeof(Toggle))).isOn;
            showZustand = ((Toggle)guiObjects[146].GetComponent(typeof(Toggle))).isOn;
            showInstandhaltung = ((Toggle)guiObjects[236].GetComponent(typeof(Toggle))).isOn;
            showEssen = ((Toggle)guiObjects[256].GetComponent(typeof(Toggle))).isOn;
            showFeuerwehr = ((Toggle)guiObjects[259].GetComponent(typeof(Toggle))).isOn;
            showHotelreinigung = ((Toggle)guiObjects[300].GetComponent(typeof(Toggle))).isOn;
            showLagerraum = ((Toggle)guiObjects[371].GetComponent(typeof(Toggle))).isOn;
            showBank = ((Toggle)guiObjects[372].GetComponent(typeof(Toggle))).isOn;
            showServerraum = ((Toggle)guiObjects[373].GetComponent(typeof(Toggle))).isOn;
            showKonferenzraum = ((Toggle)guiObjects[374].GetComponent(typeof(Toggle))).isOn;
            showMedicalCenter = ((Toggle)guiObjects[375].GetComponent(typeof(Toggle))).isOn;
            showBunker = ((Toggle)guiObjects[376].GetComponent(typeof(Toggle))).isOn;
            showKlo = ((Toggle)guiObjects[377].GetComponent(typeof(Toggle))).isOn;
            showWaschsalon = ((Toggle)guiObjects[378].GetComponent(typeof(Toggle))).isOn;
            showRezeption = ((Toggle)guiObjects[424].GetComponent(typeof(Toggle))).isOn;
            showMietBonus = ((Toggle)guiObjects[464].GetComponent(typeof(Toggle))).isOn;

            // Auto filter, active only when the setting is on and modus is 1. For the listed room
            // types it clears the other overlays and forces the one that matches the room type.
            // Example: buildTyp == BANK with the Laerm toggle ticked clears showLaerm, sets
            // showBank, and the redraw below draws texture 13.
            if (settings_.autoFilter == ok && modus == 1)
            {
                if (buildTyp == WC || buildTyp == WASCHSALON_1 || buildTyp == BUNKER || buildTyp == MEDICALCENTER
                    || buildTyp == KONFERENZRAUM || buildTyp == SERVERRAUM || buildTyp == BANK || buildTyp == LAGERRAUM
                    || buildTyp == HOTELREINIGUNG || buildTyp == FEUERWEHR || buildTyp == RESTAURANT_1 || buildTyp == RESTAURANT_2
                    || buildTyp == RESTAURANT_3 || buildTyp == RESTAURANT_4 || buildTyp == RESTAURANT_5 || buildTyp == RESTAURANT_6
                    || buildTyp == RESTAURANT_7 || buildTyp == RESTAURANT_8 || buildTyp == INSTANDHALTUNG || buildTyp == REZEPTION)
                {
                    // showRezeption and showMietBonus are not in this reset list, so their toggle
                    // state survives the filter.
                    showLaerm = false;
                    showPersonenaufkommen = false;
                    showZufriedenheit = false;
                    showQuality = false;
                    showSicherheit = false;
                    showSchmutz = false;
                    showMietUebersicht = false;
                    showZustand = false;
                    showInstandhaltung = false;
                    showEssen = false;
                    showFeuerwehr = false;
                    showHotelreinigung = false;
                    showLagerraum = false;
                    showBank = false;
                    showServerraum = false;
                    showKonferenzraum = false;
                    showMedicalCenter = false;
                    showBunker = false;
                    showKlo = false;
                    showWaschsalon = false;
                }
                if (buildTyp == WASCHSALON_1)
                    showWaschsalon = true;
                if (buildTyp == WC)
                    showKlo = true;
                if (buildTyp == BUNKER)
                    showBunker = true;
                if (buildTyp == MEDICALCENTER)
                    showMedicalCenter = true;
                if (buildTyp == KONFERENZRAUM)
                    showKonferenzraum = true;
                if (buildTyp == SERVERRAUM)
                    showServerraum = true;
                if (buildTyp == BANK)
                    showBank = true;
                if (buildTyp == LAGERRAUM)
                    showLagerraum = true;
                if (buildTyp == HOTELREINIGUNG)
                    showHotelreinigung = true;
                if (buildTyp == FEUERWEHR)
                    showFeuerwehr = true;
                if (buildTyp == RESTAURANT_1 || buildTyp == RESTAURANT_2
                    || buildTyp == RESTAURANT_3 || buildTyp == RESTAURANT_4 || buildTyp == RESTAURANT_5 || buildTyp == RESTAURANT_6
                    || buildTyp == RESTAURANT_7 || buildTyp == RESTAURANT_8)
                    showEssen = true;
                if (buildTyp == INSTANDHALTUNG)
                    showInstandhaltung = true;
                if (buildTyp == REZEPTION)
                    showRezeption = true;      
            }

            // The overlay object is visible while at least one flag is true. SetActive and the
            // indicator colour on guiObjects[196] (red when shown, black when hidden) change only
            // on a state change, not on every call.
            if (showLaerm == ok
            || showPersonenaufkommen == ok
            || showZufriedenheit == ok
            || showQuality == ok
            || showSicherheit == ok
            || showSchmutz == ok
            || showMietUebersicht == ok
            || showZustand == ok
            || showInstandhaltung == ok
            || showEssen == ok
            || showFeuerwehr == ok || showHotelreinigung == ok
            || showLagerraum == ok || showBank == ok || showServerraum == ok || showKonferenzraum == ok
            || showMedicalCenter == ok || showBunker == ok || showKlo == ok
            || showWaschsalon == ok
            || showRezeption == ok
            || showMietBonus == ok
            )
            {
                if (!statsViewGameObject.activeSelf)
                {
                    statsViewGameObject.SetActive(true);
                    ((Image)guiObjects[196].GetComponent(typeof(Image))).color = Color.red;
                }

            }
            else
            {
                if (statsViewGameObject.activeSelf == ok)
                {
                    statsViewGameObject.SetActive(false);
                    ((Image)guiObjects[196].GetComponent(typeof(Image))).color = Color.black;
                }
            }

            // The timer is set back to 0 rather than reduced by 1, so any time over one second is
            // dropped. With 60 frames per second, a redraw happens after about 60 calls.
            viewUpdateTimer += Time.deltaTime;
            if (viewUpdateTimer >= 1.0f)
            {
                viewUpdateTimer = 0;

                // Only one texture is drawn, chosen by the first true flag in this fixed order.
                // Example: if Laerm and Bank are both on, index 0 is drawn and Bank is ignored.
                // Quality (5) is checked before Schmutz (3) and Sicherheit (4), so the checking
                // order does not follow the index numbers.
                if (showLaerm == ok) mapScript_.DrawStatsViewTexture(0);
                else if (showPersonenaufkommen == ok) mapScript_.DrawStatsViewTexture(1);
                else if (showZufriedenheit == ok) mapScript_.DrawStatsViewTexture(2);
                else if (showQuality == ok) mapScript_.DrawStatsViewTexture(5);
                else if (showSchmutz == ok) mapScript_.DrawStatsViewTexture(3);
                else if (showSicherheit == ok) mapScript_.DrawStatsViewTexture(4);
                else if (showMietUebersicht == ok) mapScript_.DrawStatsViewTexture(6);
                else if (showZustand == ok) mapScript_.DrawStatsViewTexture(7);
                else if (showInstandhaltung == ok) mapScript_.DrawStatsViewTexture(8);
                else if (showEssen == ok) mapScript_.DrawStatsViewTexture(9);
                else if (showFeuerwehr == ok) mapScript_.DrawStatsViewTexture(10);
                else if (showHotelreinigung == ok) mapScript_.DrawStatsViewTexture(11);
                else if (showLagerraum == ok) mapScript_.DrawStatsViewTexture(12);
                else if (showBank == ok) mapScript_.DrawStatsViewTexture(13);
                else if (showServerraum == ok) mapScript_.DrawStatsViewTexture(14);
                else if (showKonferenzraum == ok) mapScript_.DrawStatsViewTexture(15);
                else if (showMedicalCenter == ok) mapScript_.DrawStatsViewTexture(16);
                else if (showBunker == ok) mapScript_.DrawStatsViewTexture(17);
                else if (showKlo == ok) mapScript_.DrawStatsViewTexture(18);
                else if (showWaschsalon == ok) mapScript_.DrawStatsViewTexture(19);
                else if (showRezeption == ok) mapScript_.DrawStatsViewTexture(20);
                else if (showMietBonus == ok) mapScript_.DrawStatsViewTexture(21);
            }
        }
    }

    /// <summary>
    /// Closes the confirm panel opened by BUTTON_Mieter_Kuendigen and changes nothing else.
    /// </summary>
    public virtual void BUTTON_MieterKuendigen_Nein()
    {
        guiObjects[257].SetActive(false);
    }

    /// <summary>
    /// Confirm handler for removing a tenant: it removes the tenant from the selected rented room,
    /// then closes both the room panel (33) and the confirm panel (257).
    /// selected_Update_Panel_RoomMiete keeps its value here, unlike in BUTTON_Close_RoomMiete.
    /// </summary>
    public virtual void BUTTON_MieterKuendigen_Ja()
    {
        if (!selected_Update_Panel_RoomMiete)
            return;
        selected_Update_Panel_RoomMiete.RemoveMieter();
        guiObjects[33].SetActive(false);
        guiObjects[257].SetActive(false);
    }

    public virtual void BUTTON_EigentumswohnungKaufen_Nein()
    {
        guiObjects[283].SetActive(false);
    }

    /// <summary>
    /// Confirm handler for buying the apartment opened by BUTTON_Eigentumswohnung_Kaufen. It checks
    /// the money again, because the balance can change between opening the dialog and confirming
    /// it.
    /// </summary>
    public virtual void BUTTON_EigentumswohnungKaufen_Ja()
    {
        if (!selected_Update_Panel_RoomEigentumswohnung)
            return;

        // The price is 125% of verkauf, truncated to int. Example: verkauf 100000 gives 125000,
        // and verkauf 1001 gives 1251 (from 1251.25). This matches the (long) truncation used for
        // the displayed amount.
        int needMoney = (int)(selected_Update_Panel_RoomEigentumswohnung.verkauf * 1.25f);
        if (needMoney > mS_.money)
        {
            StartCoroutine(ShowBuildErrorText(mS_.tS_.text[116]));
            PlaySound(18, true);
        }
        else
        {
            // Takes the money with booking category 9, then removes the tenant, plays the effect
            // and sets keinenNeuenMieterErlauben on the room, before closing the room panel (264)
            // and the confirm panel (283).
            mS_.AddMoney(-needMoney, 9);
            PlaySound(29, true);
            selected_Update_Panel_RoomEigentumswohnung.RemoveMieter();
            selected_Update_Panel_RoomEigentumswohnung.CreateKaufeEigentumswohnungPartikel();
            selected_Update_Panel_RoomEigentumswohnung.keinenNeuenMieterErlauben = true;
            guiObjects[264].SetActive(false);
            guiObjects[283].SetActive(false);
        }
    }


    /// <summary>
    /// i picks which selection the camera jumps to: 0 is the rented room, 1 is the own room, 2 is
    /// the staircase. Any other value, or a null selection, only plays the click sound.
    /// </summary>
    public virtual void BUTTON_JumpToRoom(int i)
    {
        PlaySound(11, true);
        switch (i)
        {
               
            case 0:
                if (selected_Update_Panel_RoomMiete)
                    cameraScript_.JumpToRoom(selected_Update_Panel_RoomMiete);
                break;

            case 1:
                if (selected_Update_Panel_RoomEigener)
                    cameraScript_.JumpToRoom(selected_Update_Panel_RoomEigener);
                break;
            case 2:
                if (selected_Update_Panel_Treppe)
                    cameraScript_.JumpToRoom(selected_Update_Panel_Treppe);
                break;
        }
    }

    public virtual void BUTTON_Close_Statistics()
    {
        PlaySound(11, true);
        guiObjects[104].SetActive(false);
        mouseOverGUI = false;
    }

    /// <summary>
    /// ResetLayer is called on the person before the reference is cleared; after the reference
    /// becomes null, that person can no longer be reached from here.
    /// </summary>
    public virtual void BUTTON_Close_Person()
    {
        CloseAllDropdowns();
        DisableGuiCharacters();
        if (selectedPerson_)
            selectedPerson_.ResetLayer();
        selectedPerson_ = null;
        PlaySound(11, true);
        guiObjects[237].SetActive(false);
        mouseOverGUI = false;
    }
    /// <summary>
    /// Each room close handler sets its selection to null, so action buttons for that room type
    /// return early until another room is selected.
    /// </summary>
    public virtual void BUTTON_Close_RoomMiete()
    {
        CloseAllDropdowns();
        DisableGuiCharacters();
        selected_Update_Panel_RoomMiete = null;
        PlaySound(11, true);
        guiObjects[33].SetActive(false);
        mouseOverGUI = false;
    }

    public virtual void BUTTON_Close_RoomEigentumswohnung()
    {
        CloseAllDropdowns();
        DisableGuiCharacters();
        selected_Update_Panel_RoomEigentumswohnung = null;
        PlaySound(11, true);
        guiObjects[264].SetActive(false);
        mouseOverGUI = false;
    }

    public virtual void BUTTON_Close_RoomEigener()
    {
        CloseAllDropdowns();
        DisableGuiCharacters();
        selected_Update_Panel_RoomEigener = null;
        PlaySound(11, true);
        guiObjects[72].SetActive(false);
        mouseOverGUI = false;
    }
    /// <summary>
    /// Unlike the room close handlers, this one and BUTTON_Close_Treppe leave their selection
    /// fields set.
    /// </summary>
    public virtual void BUTTON_Close_Lift()
    {
        CloseAllDropdowns();
        DisableGuiCharacters();
        PlaySound(11, true);
        guiObjects[45].SetActive(false);
        mouseOverGUI = false;
    }
    public virtual void BUTTON_Close_Treppe()
    {
        CloseAllDropdowns();
        DisableGuiCharacters();
        PlaySound(11, true);
        guiObjects[295].SetActive(false);
        mouseOverGUI = false;
    }

    /// <summary>
    /// Closing the welcome message also ticks toggle 7. If the options toggle at
    /// mmS_.elementsOptions[50] is off, it fills in the tutorial text and shows the tutorial panel
    /// (345).
    /// </summary>
    public virtual void BUTTON_Close_WelcomeMessage()
    {
        PlaySound(11, true);
        guiObjects[34].SetActive(false);
        ((Toggle)guiObjects[7].GetComponent(typeof(Toggle))).isOn = true;
        mouseOverGUI = false;

        if (!((Toggle)mmS_.elementsOptions[50].GetComponent(typeof(Toggle))).isOn)
        {
            mS_.tutS_.SetTutorialText();
            guiObjects[345].SetActive(true);
        }
    }

    public virtual void BUTTON_Close_Message_NichtGenugSkillpunkte()
    {
        PlaySound(11, true);
        guiObjects[101].SetActive(false);
        mouseOverGUI = false;
    }
    /// <summary>
    /// Only opens the confirm panel; the tenant is removed in BUTTON_MieterKuendigen_Ja.
    /// </summary>
    public virtual void BUTTON_Mieter_Kuendigen()
    {
        guiObjects[257].SetActive(true);
    }

    /// <summary>
    /// The new state is the opposite of the first floor toggle, and every child of guiObjects[46]
    /// is set to it. Example: if the first is on, all turn off; if it is off, all turn on, whatever
    /// the others were. This assumes guiObjects[46] has at least one child.
    /// </summary>
    public virtual void BUTTON_SelectDeselectAllLiftToogles()
    {
        status_SelectDeselectAllLiftToogles = !((Toggle)guiObjects[46].transform.GetChild(0).GetComponent(typeof(Toggle))).isOn;

        foreach (Transform obj_ in guiObjects[46].transform)
        {

            GameObject toogleEtage_ = obj_.gameObject;
            if (toogleEtage_)
            {
                ((Toggle)toogleEtage_.GetComponent(typeof(Toggle))).isOn = status_SelectDeselectAllLiftToogles;
            }
        }
    }

    public virtual void BUTTON_Settings_All_Lift()
    {
        guiObjects[28].SetActive(true);
    }

    public virtual void BUTTON_Settings_All_Lift_No()
    {
        guiObjects[28].SetActive(false);
    }
    /// <summary>
    /// Copies the current lift panel settings to all time windows and to every lift returned by
    /// GetMyLift. The confirm panel closes first, so it closes even when no lift is selected.
    /// </summary>
    public virtual void BUTTON_Settings_All_Lift_Yes()
    {
        guiObjects[28].SetActive(false);

        if (!selected_Update_Panel_Lift)
            return;

        //Clear bisherige wartezeiten
        selected_Update_Panel_Lift.ClearWarteEtage(0);
        // Waiting floors are cleared for all four slots (0 to 3) before one new waiting floor is
        // set, so at most one waiting floor stays marked in each time window.
        selected_Update_Panel_Lift.ClearWarteEtage(1);
        selected_Update_Panel_Lift.ClearWarteEtage(2);
        selected_Update_Panel_Lift.ClearWarteEtage(3);

        //Wartezeiten neu belegen
        int x = selected_Update_Panel_Lift.GetX();
        // Dropdown value 0 means no waiting floor. A value n marks the floor at min floor + n - 1.
        // Example: min floor 4 and value 3 mark row 6. Only column x (the lift's GetX) is marked,
        // in all four time windows.
        int neu = ((Dropdown)(guiObjects[363].GetComponent(typeof(Dropdown)))).value;
        if (neu > 0)
        {
            mapScript_.mapLiftWarteetage_0bis6[x, selected_Update_Panel_Lift.ErmittleLiftMinEtage() + neu - 1] = true;
            mapScript_.mapLiftWarteetage_6bis12[x, selected_Update_Panel_Lift.ErmittleLiftMinEtage() + neu - 1] = true;
            mapScript_.mapLiftWarteetage_12bis18[x, selected_Update_Panel_Lift.ErmittleLiftMinEtage() + neu - 1] = true;
            mapScript_.mapLiftWarteetage_18bis24[x, selected_Update_Panel_Lift.ErmittleLiftMinEtage() + neu - 1] = true;
        }


        // Sets the waiting time for each of the lift's up to four lifts (GetMyLift 0 to 3, with
        // null skipped) to the same value in all time windows. The dropdown index is shifted by 1,
        // so index 0 stores 1.
        for (int i = 0; i < 4; ++i)
        {
            GameObject lift = selected_Update_Panel_Lift.GetMyLift(i);
            if (lift)
            {
                liftScript ls = (liftScript)lift.GetComponent(typeof(liftScript));
                ls.wait_0bis6 = ((Dropdown)(guiObjects[48].GetComponent(typeof(Dropdown)))).value + 1;
                ls.wait_6bis12 = ((Dropdown)(guiObjects[48].GetComponent(typeof(Dropdown)))).value + 1;
                ls.wait_12bis18 = ((Dropdown)(guiObjects[48].GetComponent(typeof(Dropdown)))).value + 1;
                ls.wait_18bis24 = ((Dropdown)(guiObjects[48].GetComponent(typeof(Dropdown)))).value + 1;
            }
        }

        // The behaviour dropdown index is stored as is, in all four time windows of each lift.
        for (int i = 0; i < 4; ++i)
        {
            GameObject lift = selected_Update_Panel_Lift.GetMyLift(i);
            if (lift)
            {
                liftScript ls = (liftScript)lift.GetComponent(typeof(liftScript));
                ls.verhalten_0bis6 = ((Dropdown)(guiObjects[364].GetComponent(typeof(Dropdown)))).value;
                ls.verhalten_6bis12 = ((Dropdown)(guiObjects[364].GetComponent(typeof(Dropdown)))).value;
                ls.verhalten_12bis18 = ((Dropdown)(guiObjects[364].GetComponent(typeof(Dropdown)))).value;
                ls.verhalten_18bis24 = ((Dropdown)(guiObjects[364].GetComponent(typeof(Dropdown)))).value;
            }
        }


        // Copies the closed-floor flags from the time window shown in the lift menu tab
        // (liftMenu_TAB 0 to 3) into the other three windows. This covers every column the lift
        // spans (mySize, starting at GetX) and every floor from min to max inclusive. Example: tab
        // 1 copies the 6bis12 map into the 0bis6, 12bis18 and 18bis24 maps. A tab value outside 0
        // to 3 copies nothing.
        int etageMin = selected_Update_Panel_Lift.ErmittleLiftMinEtage();
        int etageMax = selected_Update_Panel_Lift.ErmittleLiftMaxEtage();
        int xxx = selected_Update_Panel_Lift.GetX();

        for (int x2 = 0; x2 < selected_Update_Panel_Lift.mySize; ++x2)
        {
            for (int y2 = etageMin; y2 <= etageMax; ++y2)
            {
                int qqq = liftMenu_TAB;
                if (qqq == 0)
                {
                    mapScript_.mapLiftClose_6bis12[xxx + x2, y2] = mapScript_.mapLiftClose_0bis6[xxx + x2, y2];
                    mapScript_.mapLiftClose_12bis18[xxx + x2, y2] = mapScript_.mapLiftClose_0bis6[xxx + x2, y2];
                    mapScript_.mapLiftClose_18bis24[xxx + x2, y2] = mapScript_.mapLiftClose_0bis6[xxx + x2, y2];
                }
                else
                    if (qqq == 1)
                    {
                        mapScript_.mapLiftClose_0bis6[xxx + x2, y2] = mapScript_.mapLiftClose_6bis12[xxx + x2, y2];
                        mapScript_.mapLiftClose_12bis18[xxx + x2, y2] = mapScript_.mapLiftClose_6bis12[xxx + x2, y2];
                        mapScript_.mapLiftClose_18bis24[xxx + x2, y2] = mapScript_.mapLiftClose_6bis12[xxx + x2, y2];
                    }
                    else
                        if (qqq == 2)
                        {
                            mapScript_.mapLiftClose_0bis6[xxx + x2, y2] = mapScript_.mapLiftClose_12bis18[xxx + x2, y2];
                            mapScript_.mapLiftClose_6bis12[xxx + x2, y2] = mapScript_.mapLiftClose_12bis18[xxx + x2, y2];
                            mapScript_.mapLiftClose_18bis24[xxx + x2, y2] = mapScript_.mapLiftClose_12bis18[xxx + x2, y2];
                        }
                        else
                            if (qqq == 3)
                            {
                                mapScript_.mapLiftClose_0bis6[xxx + x2, y2] = mapScript_.mapLiftClose_18bis24[xxx + x2, y2];
                                mapScript_.mapLiftClose_6bis12[xxx + x2, y2] = mapScript_.mapLiftClose_18bis24[xxx + x2, y2];
                                mapScript_.mapLiftClose_12bis18[xxx + x2, y2] = mapScript_.mapLiftClose_18bis24[xxx + x2, y2];
                            }
            }
        }
    }


    /// <summary>
    /// Opens the confirm panel for BUTTON_Settings_All_Rooms_Yes.
    /// </summary>
    public virtual void BUTTON_Settings_All_Rooms()
    {
        guiObjects[358].SetActive(true);
    }

    public virtual void BUTTON_Settings_All_Rooms_No()
    {
        guiObjects[358].SetActive(false);
    }

    /// <summary>
    /// Uses the selected room as a template and copies its miete, zahlung, verkauf,
    /// renovierungsPrioritaet and betretenMin/Max to every map object of the same typ, the template
    /// included.
    /// </summary>
    public virtual void BUTTON_Settings_All_Rooms_Yes()
    {
       
        // If more than one selection is set, the last matching one wins: Eigentumswohnung over
        // Eigener over Miete. At least one must be set, because campare_.typ is read without a
        // null check.
        objectScript campare_ = null;
        if (selected_Update_Panel_RoomMiete)
            campare_ = selected_Update_Panel_RoomMiete;
        if (selected_Update_Panel_RoomEigener)
            campare_ = selected_Update_Panel_RoomEigener;
        if (selected_Update_Panel_RoomEigentumswohnung)
            campare_ = selected_Update_Panel_RoomEigentumswohnung;

        for (int i = 0; i < mapScript_.arrayObjectScripts.Length; ++i)
        {
            if (mapScript_.arrayObjectScripts[i] && mapScript_.arrayObjectScripts[i].typ == campare_.typ)
            {
                mapScript_.arrayObjectScripts[i].miete = campare_.miete;
                mapScript_.arrayObjectScripts[i].zahlung = campare_.zahlung;
                mapScript_.arrayObjectScripts[i].verkauf = campare_.verkauf;
                mapScript_.arrayObjectScripts[i].renovierungsPrioritaet = campare_.renovierungsPrioritaet;
                mapScript_.arrayObjectScripts[i].betretenMin = campare_.betretenMin;
                mapScript_.arrayObjectScripts[i].betretenMax = campare_.betretenMax;
            }
        }
        guiObjects[358].SetActive(false);
    }
    /// <summary>
    /// Opens the purchase confirm panel showing the price, but only if the player can pay 125% of
    /// verkauf at this moment. Otherwise it shows error text 116 and plays sound 18 after the click
    /// sound.
    /// </summary>
    public virtual void BUTTON_Eigentumswohnung_Kaufen()
    {
        if (!selected_Update_Panel_RoomEigentumswohnung)
            return;

        float price = selected_Update_Panel_RoomEigentumswohnung.verkauf * 1.25f;
        PlaySound(11, true);
        if (price > mS_.money)
        {
            StartCoroutine(ShowBuildErrorText(mS_.tS_.text[116]));
            PlaySound(18, true);
        }
        else
        {
            guiObjects[283].SetActive(true);
            string s = (string)tS_.text[350];
            // Text 350 holds a <NUM> placeholder that is replaced with the formatted price.
            s = s.Replace("<NUM>", mS_.GetMoney((long)price));
            ((Text)guiObjects[284].GetComponent(typeof(Text))).text = s;
        }
    }

    /// <summary>
    /// Starts the renovation of the selected rented room with both flags false.
    /// BUTTON_Renovieren_Eigener does the same for the own room.
    /// </summary>
    public virtual void BUTTON_Renovieren_Miete()
    {
        if (!selected_Update_Panel_RoomMiete)
            return;

        selected_Update_Panel_RoomMiete.Renoviere(false, false);
    }

    public virtual void BUTTON_Renovieren_Eigener()
    {
        if (!selected_Update_Panel_RoomEigener)
            return;

        selected_Update_Panel_RoomEigener.Renoviere(false, false);
    }

    /// <summary>
    /// The two visitor tabs switch between panels 108 and 109, so exactly one is active. Each
    /// switch restarts the bar-chart coroutine that fills its panel.
    /// </summary>
    public virtual void BUTTON_Tab_Statistics_Besucher_Stunde()
    {
        StartCoroutine(CreateBalken_Statistics_Besucher_Stunde());
        guiObjects[108].SetActive(true);
        guiObjects[109].SetActive(false);
    }

    public virtual void BUTTON_Tab_Statistics_Besucher_Tage()
    {
        StartCoroutine(CreateBalken_Statistics_Besucher_Tage());
        guiObjects[108].SetActive(false);
        guiObjects[109].SetActive(true);
    }

    /// <summary>
    /// Each statistics opener hides the overview panel (104), shows its own panel and fills it,
    /// either by calling the default tab handler or by starting a chart coroutine directly.
    /// </summary>
    public virtual void BUTTON_Open_Statistics_TagesBilanz()
    {
        PlaySound(11, true);
        guiObjects[123].SetActive(true);
        guiObjects[104].SetActive(false);

        BUTTON_Tab_Statistics_Tagesbilanz_Heute();
    }

    public virtual void BUTTON_Open_Statistics_Bilanz()
    {
        PlaySound(11, true);
        guiObjects[124].SetActive(true);
        guiObjects[104].SetActive(false);

        StartCoroutine(CreateBalken_Statistics_Bilanz());
    }

    public virtual void BUTTON_Open_Statistics_Besucher()
    {
        PlaySound(11, true);
        guiObjects[106].SetActive(true);
        guiObjects[104].SetActive(false);

        BUTTON_Tab_Statistics_Besucher_Stunde();
    }

    public virtual void BUTTON_Open_Statistics_Unterhaltungskosten()
    {
        PlaySound(11, true);
        guiObjects[110].SetActive(true);
        guiObjects[104].SetActive(false);


        StartCoroutine(CreateBalken_Statistics_Unterhaltungskosten());
    }

    public virtual void BUTTON_Open_Statistics_Zufriedenheit()
    {
        PlaySound(11, true);
        guiObjects[128].SetActive(true);
        guiObjects[104].SetActive(false);

        BUTTON_Tab_Statistics_Zufriedenheit_Stunde();
    }

    public virtual void BUTTON_Open_Statistics_Miete()
    {
        PlaySound(11, true);
        guiObjects[112].SetActive(true);
        guiObjects[104].SetActive(false);


        StartCoroutine(CreateBalken_Statistics_Miete());
    }

    public virtual void BUTTON_Open_Statistics_Attraktion()
    {
        PlaySound(11, true);
        guiObjects[114].SetActive(true);
        guiObjects[104].SetActive(false);


        BUTTON_Tab_Statistics_Attraktion_Stunde();
    }

    public virtual void BUTTON_Open_Statistics_Aufteilung()
    {
        PlaySound(11, true);
        guiObjects[212].SetActive(true);
        guiObjects[104].SetActive(false);

        CreateDiagramm_Aufteilung();
    }


    /// <summary>
    /// The index is stored in grundstueckBuffer for BUTTON_Ja_Grundstueck_Kaufen. The displayed
    /// price is symmetric: 1 and 6 show 1,000,000, 2 and 5 show 500,000, and 3 and 4 show 250,000.
    /// Any other index opens the panel with the old text still in place.
    /// </summary>
    public virtual void BUTTON_Open_Grundstueck_Kaufen(int i)
    {
        grundstueckBuffer = i;
        PlaySound(11, true);
        guiObjects[171].SetActive(true);

        switch (i)
        {
            case 1:
                ((Text)guiObjects[362].GetComponent(typeof(Text))).text = "$" + mS_.GetMoney(1000000);
                break;
            case 2:
                ((Text)guiObjects[362].GetComponent(typeof(Text))).text = "$" + mS_.GetMoney(500000);
                break;
            case 3:
                ((Text)guiObjects[362].GetComponent(typeof(Text))).text = "$" + mS_.GetMoney(250000);
                break;
            case 4:
                ((Text)guiObjects[362].GetComponent(typeof(Text))).text = "$" + mS_.GetMoney(250000);
                break;
            case 5:
                ((Text)guiObjects[362].GetComponent(typeof(Text))).text = "$" + mS_.GetMoney(500000);
                break;
            case 6:
                ((Text)guiObjects[362].GetComponent(typeof(Text))).text = "$" + mS_.GetMoney(1000000);
                break;
        }
    }

    public virtual void BUTTON_Close_Grundstueck_Kaufen()
    {
        PlaySound(11, true);
        guiObjects[171].SetActive(false);
    }

    /// <summary>
    /// The purchase itself runs as mS_.KaufeGrundstueck with only the stored index and false, so
    /// the price text above is display only.
    /// </summary>
    public virtual void BUTTON_Ja_Grundstueck_Kaufen()
    {
        StartCoroutine(mS_.KaufeGrundstueck(grundstueckBuffer, false));
        PlaySound(11, true);
        guiObjects[171].SetActive(false);
    }

    /// <summary>
    /// The scroll view is filled only after the menu animation ends (WaitScrollView function 2).
    /// Buttons 432, 433 and 437 start out non-interactable each time the panel opens.
    /// </summary>
    public virtual void BUTTON_Open_Transports()
    {
        PlaySound(11, true);
        guiObjects[29].SetActive(true);
        StartCoroutine(WaitScrollView(guiObjects[434], guiObjects[435], 2));
        Clear_ScrollViewContent(true, guiObjects[436]);
        TAB_Transports(0);
        ((Button)guiObjects[432].GetComponent(typeof(Button))).interactable = false;
        ((Button)guiObjects[433].GetComponent(typeof(Button))).interactable = false;
        ((Button)guiObjects[437].GetComponent(typeof(Button))).interactable = false;
    }

    /// <summary>
    /// Same pattern as the transports panel, using builder function 1 and its own set of buttons
    /// that start out non-interactable.
    /// </summary>
    public virtual void BUTTON_Open_Rooms()
    {
        PlaySound(11, true);
        guiObjects[315].SetActive(true);
        StartCoroutine(WaitScrollView(guiObjects[324], guiObjects[325], 1));
        Clear_ScrollViewContent(true, guiObjects[326]);
        TAB_Rooms(0);

        ((Button)guiObjects[320].GetComponent(typeof(Button))).interactable = false;
        ((Button)guiObjects[321].GetComponent(typeof(Button))).interactable = false;
        ((Button)guiObjects[322].GetComponent(typeof(Button))).interactable = false;
        ((Button)guiObjects[323].GetComponent(typeof(Button))).interactable = false;
        ((Button)guiObjects[332].GetComponent(typeof(Button))).interactable = false;
        ((Button)guiObjects[333].GetComponent(typeof(Button))).interactable = false;
        ((Button)guiObjects[334].GetComponent(typeof(Button))).interactable = false;
        ((Button)guiObjects[335].GetComponent(typeof(Button))).interactable = false;
        ((Button)guiObjects[468].GetComponent(typeof(Button))).interactable = false;
    }
    
    /// <summary>
    /// Closing calls Clear_ScrollViewContent with false, while opening uses true.
    /// </summary>
    public virtual void BUTTON_Close_Transports()
    {
        PlaySound(11, true);
        guiObjects[29].SetActive(false);
        Clear_ScrollViewContent(false, guiObjects[436]);
        mouseOverGUI = false;
    }

    public virtual void BUTTON_Close_Rooms()
    {
        PlaySound(11, true);
        guiObjects[315].SetActive(false);
        Clear_ScrollViewContent(false, guiObjects[326]);
        mouseOverGUI = false;
    }


    /// <summary>
    /// Hides the scroll view while b_menu_'s Animation plays, checking once per frame, then shows
    /// it again and starts the builder chosen by function_: 0 for people, 1 for rooms, 2 for
    /// transports. Any other value just shows the view. b_menu_ must carry an Animation component,
    /// since its isPlaying is read without a null check.
    /// </summary>
    public virtual IEnumerator WaitScrollView(GameObject b_scrollView_, GameObject b_menu_, int function_)
    {
        b_scrollView_.SetActive(false);
        while (((Animation)b_menu_.GetComponent(typeof(Animation))).isPlaying)
            yield return null;

        b_scrollView_.SetActive(true);

        switch (function_)
        {
            case 0:
                StartCoroutine(Create_PersonenButton());
                break;
            case 1:
                StartCoroutine(Create_RoomButton());
                break;
            case 2:
                StartCoroutine(Create_TransportButton());
                break;
        }
    }
}
