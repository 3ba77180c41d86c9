/*
 * Writes the running tower game into one file per save slot through the ES2 save library, and
 * rebuilds the scene from such a file. Saving gathers the globals first, then every GameObject
 * tagged Object, Lift, Char, CharOutside, UFO and FIRE, and packs each kind into flat arrays with
 * a fixed stride under its own tags. LoadGame is a coroutine that clears the scene and then
 * restores in a fixed order: globals, tower objects, lifts, both char groups, UFOs and fires,
 * updating a progress bar and status text between phases. Chars and fires find the objects they
 * belong to by GameObject name, so those objects must already exist when they load. The long
 * phases run as their own coroutines and report that they are done through the shared towerDone,
 * charsDone and charsOutsideDone flags.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class saveScript : MonoBehaviour {

    /// <summary>
    /// Component references cached once in Start; every save and load method below dereferences
    /// them, so Start must have run before SaveGame or LoadGame is called.
    /// </summary>
    mainScript mS_;
    mapScript mapScript_;
    mainMenuScript mmS_;
    menuScript menuS_;
    settingsScript settings_;
    textScript tS_;
    GameObject main_;
    initScript initS_;
    auftragsScript auftragsS_;
    GameObject camera_;
    cameraScript cameraScript_;
    dayNightScript dayNightS_;
    charUpdateScript cuS_;

    /// <summary>
    /// Writer and reader are kept as fields, but SaveGame and LoadGame also pass them into each
    /// helper, whose parameters of the same name hide these fields inside those helpers.
    /// </summary>
    ES2Writer writer;
    /// <summary>
    /// Completion flags: LoadGame clears one, starts the matching coroutine, then yields every
    /// frame until that coroutine sets it true, so the tower and char phases run strictly one after
    /// another.
    /// </summary>
    bool towerDone;
    bool charsDone;
    bool charsOutsideDone;
    ES2Reader reader;

    /// <summary>
    /// Looks up scene objects by the exact names "Main", "Camera" and "UI_MAINMENU", plus the
    /// mapScript and textScript on this same GameObject; if a named object is missing, Find returns
    /// null and the chained GetComponent call throws.
    /// </summary>
    void Start() {
        main_ = GameObject.Find("Main");
        camera_ = GameObject.Find("Camera");
        cameraScript_ = camera_.GetComponent<cameraScript>();
        mapScript_ = this.GetComponent<mapScript>();
        tS_ = this.GetComponent<textScript>();
        mmS_ = GameObject.Find("UI_MAINMENU").GetComponent<mainMenuScript>();
        menuS_ = main_.GetComponent<menuScript>();
        mS_ = main_.GetComponent<mainScript>();
        settings_ = main_.GetComponent<settingsScript>();
        initS_ = main_.GetComponent<initScript>();
        auftragsS_ = main_.GetComponent<auftragsScript>();
        dayNightS_ = main_.GetComponent<dayNightScript>();
        cuS_ = main_.GetComponent<charUpdateScript>();
    }

    /// <summary>
    /// Resets the map and statistics data, then destroys every GameObject under eight tags,
    /// including background cars and background chars that are never saved. Unity's Destroy only
    /// removes objects at the end of the frame, so a caller must yield a frame before relying on
    /// them being gone; LoadGame yields before it creates or finds anything.
    /// </summary>
    void ClearGame() {
        // Map and statistics arrays are rebuilt first; the Object-tagged GameObjects found below
        // still exist at this point and only go away once their Destroy takes effect.
        mapScript_.arrTypColorScript = new UnityScript.Lang.Array();
        mS_.InitStatistikArrays();
        mapScript_.CreateMapArrays();
        mapScript_.InitNewMap(false);
        GameObject[] arrayObject;
        // OBJECTS
        arrayObject = GameObject.FindGameObjectsWithTag("Object");
        for (int i = 0; i < arrayObject.Length; i++) Destroy(arrayObject[i]);
        // LIFTS
        arrayObject = GameObject.FindGameObjectsWithTag("Lift");
        for (int i = 0; i < arrayObject.Length; i++) Destroy(arrayObject[i]);
        // CHARS
        arrayObject = GameObject.FindGameObjectsWithTag("Char");
        for (int i = 0; i < arrayObject.Length; i++) Destroy(arrayObject[i]);
        // CHARS
        arrayObject = GameObject.FindGameObjectsWithTag("CharOutside");
        for (int i = 0; i < arrayObject.Length; i++) Destroy(arrayObject[i]);
        // UFO
        arrayObject = GameObject.FindGameObjectsWithTag("UFO");
        for (int i = 0; i < arrayObject.Length; i++) Destroy(arrayObject[i]);
        // FIRE
        arrayObject = GameObject.FindGameObjectsWithTag("FIRE");
        for (int i = 0; i < arrayObject.Length; i++) Destroy(arrayObject[i]);
        // BGCARS
        arrayObject = GameObject.FindGameObjectsWithTag("Background_Car");
        for (int i = 0; i < arrayObject.Length; i++) Destroy(arrayObject[i]);
        // BGCHARS
        arrayObject = GameObject.FindGameObjectsWithTag("BG_Char");
        for (int i = 0; i < arrayObject.Length; i++) Destroy(arrayObject[i]);
    }

    /// <summary>
    /// Autosave always writes slot 0, so it replaces whatever save is held in "savegame0.txt".
    /// </summary>
    public void Autosave() {
        SaveGame(0);
    }

    /// <summary>
    /// Sets the fill of the Image on GUI element 122 of menuScript; fillAmount runs from 0 to 1, so
    /// 0.5f shows half full. The per-item phases reset it to 0 and fill it again as records load.
    /// </summary>
    void SetLoadBalken(float i) {
        menuS_.guiObjects[122].GetComponent<UnityEngine.UI.Image>().fillAmount = i;
    }

    /// <summary>
    /// Slot number i becomes the file name, so slot 3 writes "savegame3.txt". The old file is
    /// deleted first, so the new file holds only the tags written below; LoadGlobals and the other
    /// loaders check several tags for existence, so leftover tags would change what they load.
    /// </summary>
    public void SaveGame(int i) {
        string filename = "savegame" + i + ".txt";
        ES2.Delete(filename);
        writer = ES2Writer.Create(filename);
        SaveGlobals(writer);
        SaveTower(writer);
        SaveLifts(writer);
        SaveChars(writer, "Char");
        SaveChars(writer, "CharOutside");
        SaveUFOs(writer);
        SaveFire(writer);
        // Save writes the collected data and Dispose releases the writer; the slot names are
        // reloaded only after that, so the list reflects the file just written.
        writer.Save();
        writer.Dispose();
        settings_.LoadSaveGameNames();
        StartCoroutine(menuS_.ShowSaveText());
        Debug.Log("Save Complete: " + i);
    }

    /// <summary>
    /// Runs over many frames and must be started with StartCoroutine; calling the iterator directly
    /// runs none of its body. Each yield return null after a status change lets the UI draw before
    /// the next heavy step. Order matters: ClearGame comes before any reading, lifts come before
    /// chars because chars look up "LIFT_" names, and tower objects come before chars and fires
    /// because those look up objects named "O_" plus an ID.
    /// </summary>
    public IEnumerator LoadGame(int i) {
        // Menu sounds stay muted for the whole load and are switched back on only as the very last
        // step.
        menuS_.noSound = true;
        // Element 51 gets text 87, a blank line and the slot's stored name, so settings_.saveNames
        // must have an entry at index i.
        mmS_.elementsOptions[51].GetComponent<UnityEngine.UI.Text>().text = tS_.text[87] + "\n\n" + settings_.saveNames[i];
        mmS_.elementsOptions[44].GetComponent<UnityEngine.UI.Text>().text = tS_.text[212];
        SetLoadBalken(0);
        yield return null;
        // The one-second wait happens before anything is cleared, so the old scene stays in place
        // while the loading text is shown.
        yield return new WaitForSeconds(1);

        // loadSavegame stays true for the whole rebuild and is set back to false only after the
        // build UI and background are set up.
        mS_.loadSavegame = true;
        // The Destroy calls inside ClearGame take effect at the end of this frame; the yield after
        // the next status update comes before any object is created or found by name, so later
        // GameObject.Find calls do not hit the old objects.
        ClearGame();
        string filename = "savegame" + i + ".txt";
        reader = ES2Reader.Create(filename);
        float fTime = Time.realtimeSinceStartup;
        mmS_.elementsOptions[44].GetComponent<UnityEngine.UI.Text>().text = tS_.text[213];
        SetLoadBalken(0.5f);
        yield return null;
        // LoadGlobals runs within this frame; it also reads object_anzahl, which SaveTower writes,
        // because tags can be read in any order.
        LoadGlobals(reader, filename);        
        towerDone = false;
        // LoadTower sets towerDone on both of its exit paths; the loop that follows waits for it.
        StartCoroutine(LoadTower(reader, filename));
        while (!towerDone) yield return null;
        mmS_.elementsOptions[44].GetComponent<UnityEngine.UI.Text>().text = tS_.text[215];
        SetLoadBalken(0.6f);
        yield return null;
        // Lifts load after the tower and before the chars, since LoadChars finds a char's lift by
        // the "LIFT_" + ID name that LoadLifts gives it.
        LoadLifts(reader, filename);
        mmS_.elementsOptions[44].GetComponent<UnityEngine.UI.Text>().text = tS_.text[216];
        SetLoadBalken(0);
        yield return null;
        // CHAR
        charsDone = false;
        // Char and CharOutside go through the same routine and record layout; only the tag and the
        // flag that gets set differ.
        StartCoroutine(LoadChars(reader, filename, "Char"));
        while (!charsDone) yield return null;
        mmS_.elementsOptions[44].GetComponent<UnityEngine.UI.Text>().text = tS_.text[217];
        SetLoadBalken(0);
        yield return null;
        // CHAR OUTSIDE
        charsOutsideDone = false;
        StartCoroutine(LoadChars(reader, filename, "CharOutside"));
        while (!charsOutsideDone) yield return null;
        mmS_.elementsOptions[44].GetComponent<UnityEngine.UI.Text>().text = tS_.text[218];
        SetLoadBalken(0.9f);
        yield return null;
        // UFO
        LoadUFOs(reader, filename);
        // FIRE
        LoadFire(reader, filename);

        mS_.timerCheckEvent = 999;
        mS_.CheckActivEvent();
       
        fTime -= Time.realtimeSinceStartup;
        // The reader is disposed only after the last read, which LoadFire makes.
        reader.Dispose();
        SetLoadBalken(1.0f);
        mS_.InitPixelated();
        dayNightS_.SetDayNight(true);

        yield return null;
        // BUILD-UI
        mmS_.DisableAllMenues();
        mmS_.menus[13].SetActive(true);
        yield return new WaitForSeconds(0.5f);
        menuS_.ButtonPick();
        menuS_.EnableBuildMenu(1);
        menuS_.SetSpeedToggle(1);
        mS_.DEMOMODE = false;
        mmS_.BUTTON_InGame_Abbrechen();
        // InitGameData depends on grundstuecke_gekauft, which LoadGlobals has just restored.
        InitGameData();
        // The background index passed on is one less than the stored backgroundID.
        StartCoroutine(mS_.InitBackground(mS_.backgroundID - 1));
        settings_.background = true;
        settings_.SaveSettings();
        // loadSavegame turns false before the camera, lift and order updates below run.
        mS_.loadSavegame = false;
        yield return null;
        // SetCameraPosition waits one frame itself before it searches the map.
        StartCoroutine(SetCameraPosition());        
        mapScript_.UpdateMapLiftClose();
        // All three order slots, 0 to 2, are hidden.
        StartCoroutine(auftragsS_.HideAuftrag(0));
        StartCoroutine(auftragsS_.HideAuftrag(1));
        StartCoroutine(auftragsS_.HideAuftrag(2));
        menuS_.noSound = false;
    }

    /// <summary>
    /// Rebuilds the plots, then replays the purchase for each plot from 1 to 6 that the loaded
    /// grundstuecke_gekauft marks as bought, passing true each time; index 0 is never checked, and
    /// the array needs at least seven entries.
    /// </summary>
    void InitGameData () {
        bool temp = true;
        int i = 0;        
        mS_.CreateGrundstuecke();
        for (i = 1; i < 7; i++) {
            if (mS_.grundstuecke_gekauft[i] == temp) StartCoroutine(mS_.KaufeGrundstueck(i, true));
        }       
        menuS_.EntsperreAuftragsSlots();
        mS_.SetBackgroundLight(mS_.IsNight());
    }

    /// <summary>
    /// Scans rows from the top (mapY - 1) down to row 1, and each row from left to right, so the
    /// first cell with a mapID other than -1 is the highest, leftmost occupied one; row 0 is never
    /// examined. With mapY 40, row 39 is scanned first. If no cell is occupied, the camera is left
    /// where it was.
    /// </summary>
    IEnumerator SetCameraPosition() {
        yield return null;
        for (int y = mapScript_.mapY - 1; y > 0; y--) {
            for (int x = 0; x < mapScript_.mapX; x++) {
                if (mapScript_.mapID[x, y] != -1) {
                    // The camera jumps to that object's x and y at depth -18, then moveTo aims at
                    // the same x with y fixed at 24, so it moves vertically from the object's
                    // height to 24.
                    cameraScript_.gameObject.transform.position = new Vector3(mapScript_.mapObjectScript[x, y].gameObject.transform.position.x, mapScript_.mapObjectScript[x, y].gameObject.transform.position.y, -18);
                    cameraScript_.moveToBool = true;
                    cameraScript_.moveTo = new Vector3(mapScript_.mapObjectScript[x, y].gameObject.transform.position.x, 24, -18);
                    yield break;
                }
            }
        }
    }

    /// <summary>
    /// Scalar globals are packed into five fixed 100-slot arrays, one per type, at fixed indices
    /// that LoadGlobals reads back; adding a value needs a free index used the same way on both
    /// sides. Larger arrays are written whole under their own tags.
    /// </summary>
    void SaveGlobals(ES2Writer writer) {
        // SAVE ALL THE STRINGARRAY STUFF BULLSHIT
        long[] tempL = new long[100];
        int[] tempI = new int[100];
        float[] tempF = new float[100];
        string[] tempS = new string[100];
        bool[] tempB = new bool[100];
        // Minute gets a leading zero, so 5 becomes "05"; the hour is not padded.
        string minute = System.DateTime.Now.Minute.ToString();
        if (minute.Length <= 1) minute = "0" + minute;
        // String slots start empty, so the unused ones are written as empty strings rather than
        // null.
        for (int i = 0; i < tempS.Length; i++) tempS[i] = string.Empty;
        tempF[0] = mS_.uhrzeit;
        tempF[1] = mS_.erdbeben_timer;
        tempI[0] = mS_.day;
        tempI[1] = mS_.stars;
        tempI[2] = mmS_.schwierigkeit;
        tempI[3] = mS_.backgroundID;
        tempI[7] = mS_.level;
        tempI[8] = mS_.skillpoints;
        tempI[9] = mS_.xp;
        tempI[10] = mS_.besucher;
        tempI[11] = mS_.kunden;
        tempI[12] = mS_.kuendigungen;
        tempI[13] = mS_.stats_besucher_tage_buffer;
        tempI[14] = mS_.stats_attraktion_stunde_buffer;
        tempI[15] = mS_.stats_bilanz_einnahmen_buffer;
        tempI[16] = mS_.stats_bilanz_ausgaben_buffer;
        tempI[17] = mS_.wochentag;
        tempI[18] = mS_.fire_StundenAmBrennen;
        tempI[19] = mmS_.background;
        tempI[20] = mS_.tagesUmsatzHotel;
        tempI[21] = mS_.markt_office_k;
        tempI[22] = mS_.markt_office_m;
        tempI[23] = mS_.markt_office_g;
        tempI[24] = mS_.markt_shop_k;
        tempI[25] = mS_.markt_shop_m;
        tempI[26] = mS_.markt_shop_g;
        tempI[27] = mS_.markt_wohnung_k;
        tempI[28] = mS_.markt_wohnung_m;
        tempI[29] = mS_.markt_wohnung_g;        
        tempB[0] = mS_.event_stromausfall;
        tempB[1] = mS_.event_wasserausfall;
        tempB[2] = mmS_.realisticMode;
        tempL[0] = mS_.money;
        tempL[1] = mS_.coins;
        // Slot 0 holds a display label: the tower name, a line break, then the day, short month
        // name and year, " / ", and hour:minute. LoadGlobals restores only slot 1, the plain name.
        tempS[0] = mS_.towerName + "\n" + System.DateTime.Now.ToString("d MMM yyyy") + " / " + System.DateTime.Now.Hour.ToString() + ":" + minute;
        tempS[1] = mS_.towerName;
        // SAVE EACH TYPE
        writer.Write(tempL, "global_L");
        writer.Write(tempI, "global_I");
        writer.Write(tempF, "global_F");
        writer.Write(tempS, "global_S");
        writer.Write(tempB, "global_B");
        // SAVE NON-ARRAY-STUFF        
        writer.Write(mS_.uhrzeitTrigger, "global_uhrzeitTrigger");
        writer.Write(mS_.unlock, "global_unlocks");
        writer.Write(mapScript_.mapLiftClose, "global_mapLiftClose");
        writer.Write(mapScript_.mapLiftClose_0bis6, "global_mapLiftClose_0bis6");
        writer.Write(mapScript_.mapLiftClose_6bis12, "global_mapLiftClose_6bis12");
        writer.Write(mapScript_.mapLiftClose_12bis18, "global_mapLiftClose_12bis18");
        writer.Write(mapScript_.mapLiftClose_18bis24, "global_mapLiftClose_18bis24");
        writer.Write(mapScript_.mapLiftWarteetage_0bis6, "global_mapLiftWarteetage_0bis6");
        writer.Write(mapScript_.mapLiftWarteetage_6bis12, "global_mapLiftWarteetage_6bis12");
        writer.Write(mapScript_.mapLiftWarteetage_12bis18, "global_mapLiftWarteetage_12bis18");
        writer.Write(mapScript_.mapLiftWarteetage_18bis24, "global_mapLiftWarteetage_18bis24");
        writer.Write(mmS_.spieleinstellungen, "global_spieleinstellungen");
        writer.Write(mS_.skills, "global_skills");
        writer.Write(mS_.stats_besucher_stunde, "global_stats_besucher_stunde");
        writer.Write(mS_.stats_besucher_tage, "global_stats_besucher_tage");
        writer.Write(mS_.stats_unterhaltungskosten, "global_stats_unterhaltungskosten");
        writer.Write(mS_.stats_miete, "global_stats_miete");
        writer.Write(mS_.stats_attraktion_stunde, "global_stats_attraktion_stunde");
        writer.Write(mS_.stats_attraktion_tage, "global_stats_attraktion_tage");
        writer.Write(mS_.stats_bilanz_einnahmen, "global_stats_bilanz_einnahmen");
        writer.Write(mS_.stats_bilanz_ausgaben, "global_stats_bilanz_ausgaben");
        writer.Write(mS_.stats_zufriedenheit_stunde, "global_stats_zufriedenheit_stunde");
        writer.Write(mS_.stats_zufriedenheit_tage, "global_stats_zufriedenheit_tage");
        writer.Write(mS_.stats_tagesbilanz_e_heute, "global_stats_tagesbilanz_e_heute");
        writer.Write(mS_.stats_tagesbilanz_e_gestern, "global_stats_tagesbilanz_e_gestern");
        writer.Write(mS_.stats_tagesbilanz_a_heute, "global_stats_tagesbilanz_a_heute");
        writer.Write(mS_.stats_tagesbilanz_a_gestern, "global_stats_tagesbilanz_a_gestern");
        writer.Write(mapScript_.mapPersonenaufkommen, "global_mapPersonenaufkommen");
        writer.Write(mapScript_.mapPersonenaufkommenTag, "global_mapPersonenaufkommenTag");
        writer.Write(mapScript_.mapZufriedenheit, "global_mapZufriedenheit");
        writer.Write(mapScript_.maxObjects, "global_maxObjects");
        writer.Write(mapScript_.buildLastDayObjects, "global_buildLastDayObjects");
        writer.Write(mS_.grundstuecke_gekauft, "global_grundstuecke_gekauft");
        writer.Write(auftragsS_.auftragID, "global_auftragID");
        writer.Write(auftragsS_.auftragSoll, "global_auftragSoll");
        writer.Write(auftragsS_.auftragIst, "global_auftragIst");
        writer.Write(auftragsS_.auftragXP, "global_auftragXP");
    }

    /// <summary>
    /// Reads back what SaveGlobals wrote. Tags that only some files carry are read only when
    /// ES2.Exists finds them, so a file without them leaves the values that ClearGame or the scene
    /// had already set. Scalar fields come from the five typed arrays at the same indices used when
    /// saving.
    /// </summary>
    void LoadGlobals(ES2Reader reader, string filename) {
        int i = 0;
        int j = 0;
        // anzahl sizes the allocations below, but each array is then replaced by the one ReadArray
        // returns, so the loaded length is whatever the file holds.
        int anzahl = reader.Read<int>("object_anzahl");
        long[] tempL = new long[100 * anzahl];
        int[] tempI = new int[100 * anzahl];
        float[] tempF = new float[100 * anzahl];
        string[] tempS = new string[100 * anzahl];
        bool[] tempB = new bool[100 * anzahl];

        tempL = reader.ReadArray<long>("global_L");
        tempI = reader.ReadArray<int>("global_I");
        tempF = reader.ReadArray<float>("global_F");
        tempS = reader.ReadArray<string>("global_S");
        tempB = reader.ReadArray<bool>("global_B");
        mS_.uhrzeitTrigger = reader.ReadArray<bool>("global_uhrzeitTrigger");
        bool[] tempBool = reader.ReadArray<bool>("global_unlocks");
        // Unlocks are copied element by element into the existing array instead of replacing it,
        // so mS_.unlock keeps its length; the saved array may be shorter than it but not longer.
        for (int k = 0; k < tempBool.Length; k++) mS_.unlock[k] = tempBool[k];
        mapScript_.mapLiftClose = reader.Read2DArray<bool>("global_mapLiftClose");
        // The query form filename?tag=name asks ES2 whether that tag is present in the file.
        if (ES2.Exists(filename + "?tag=global_mapLiftClose_0bis6")) mapScript_.mapLiftClose_0bis6 = reader.Read2DArray<bool>("global_mapLiftClose_0bis6");
        if (ES2.Exists(filename + "?tag=global_mapLiftClose_6bis12")) mapScript_.mapLiftClose_6bis12 = reader.Read2DArray<bool>("global_mapLiftClose_6bis12");
        if (ES2.Exists(filename + "?tag=global_mapLiftClose_12bis18")) mapScript_.mapLiftClose_12bis18 = reader.Read2DArray<bool>("global_mapLiftClose_12bis18");
        if (ES2.Exists(filename + "?tag=global_mapLiftClose_18bis24")) mapScript_.mapLiftClose_18bis24 = reader.Read2DArray<bool>("global_mapLiftClose_18bis24");
        if (ES2.Exists(filename + "?tag=global_mapLiftWarteetage_0bis6")) mapScript_.mapLiftWarteetage_0bis6 = reader.Read2DArray<bool>("global_mapLiftWarteetage_0bis6");
        if (ES2.Exists(filename + "?tag=global_mapLiftWarteetage_6bis12")) mapScript_.mapLiftWarteetage_6bis12 = reader.Read2DArray<bool>("global_mapLiftWarteetage_6bis12");
        if (ES2.Exists(filename + "?tag=global_mapLiftWarteetage_12bis18")) mapScript_.mapLiftWarteetage_12bis18 = reader.Read2DArray<bool>("global_mapLiftWarteetage_12bis18");
        if (ES2.Exists(filename + "?tag=global_mapLiftWarteetage_18bis24")) mapScript_.mapLiftWarteetage_18bis24 = reader.Read2DArray<bool>("global_mapLiftWarteetage_18bis24");
        mmS_.spieleinstellungen = reader.ReadArray<bool>("global_spieleinstellungen");
        mS_.skills = reader.ReadArray<bool>("global_skills");
        mS_.stats_besucher_stunde = reader.ReadArray<int>("global_stats_besucher_stunde");
        mS_.stats_besucher_tage = reader.ReadArray<int>("global_stats_besucher_tage");
        mS_.stats_unterhaltungskosten = reader.ReadArray<int>("global_stats_unterhaltungskosten");
        mS_.stats_miete = reader.ReadArray<int>("global_stats_miete");
        mS_.stats_attraktion_stunde = reader.ReadArray<int>("global_stats_attraktion_stunde");
        mS_.stats_attraktion_tage = reader.ReadArray<int>("global_stats_attraktion_tage");
        mS_.stats_bilanz_einnahmen = reader.ReadArray<int>("global_stats_bilanz_einnahmen");
        mS_.stats_bilanz_ausgaben = reader.ReadArray<int>("global_stats_bilanz_ausgaben");
        mS_.stats_zufriedenheit_stunde = reader.ReadArray<int>("global_stats_zufriedenheit_stunde");
        mS_.stats_zufriedenheit_tage = reader.ReadArray<int>("global_stats_zufriedenheit_tage");
        mS_.stats_tagesbilanz_e_heute = reader.ReadArray<int>("global_stats_tagesbilanz_e_heute");
        mS_.stats_tagesbilanz_e_gestern = reader.ReadArray<int>("global_stats_tagesbilanz_e_gestern");
        mS_.stats_tagesbilanz_a_heute = reader.ReadArray<int>("global_stats_tagesbilanz_a_heute");
        mS_.stats_tagesbilanz_a_gestern = reader.ReadArray<int>("global_stats_tagesbilanz_a_gestern");
        if (ES2.Exists(filename + "?tag=global_mapPersonenaufkommen")) mapScript_.mapPersonenaufkommen = reader.Read2DArray<float>("global_mapPersonenaufkommen");
        if (ES2.Exists(filename + "?tag=global_mapPersonenaufkommenTag")) mapScript_.mapPersonenaufkommenTag = reader.Read2DArray<float>("global_mapPersonenaufkommenTag");
        if (ES2.Exists(filename + "?tag=global_mapZufriedenheit")) mapScript_.mapZufriedenheit = reader.Read2DArray<float>("global_mapZufriedenheit");
        if (ES2.Exists(filename + "?tag=global_maxObjects")) mapScript_.maxObjects = reader.ReadArray<int>("global_maxObjects");
        if (ES2.Exists(filename + "?tag=global_buildLastDayObjects")) mapScript_.buildLastDayObjects = reader.ReadArray<int>("global_buildLastDayObjects");
        if (ES2.Exists(filename + "?tag=global_grundstuecke_gekauft")) mS_.grundstuecke_gekauft = reader.ReadArray<bool>("global_grundstuecke_gekauft");
        if (ES2.Exists(filename + "?tag=global_auftragID")) auftragsS_.auftragID = reader.ReadArray<int>("global_auftragID");
        if (ES2.Exists(filename + "?tag=global_auftragSoll")) auftragsS_.auftragSoll = reader.ReadArray<int>("global_auftragSoll");
        if (ES2.Exists(filename + "?tag=global_auftragIst")) auftragsS_.auftragIst = reader.ReadArray<int>("global_auftragIst");
        if (ES2.Exists(filename + "?tag=global_auftragXP")) auftragsS_.auftragXP = reader.ReadArray<int>("global_auftragXP");
        // DATA FROM SAVE-ARRAYS
        mS_.uhrzeit = tempF[0];
        mS_.erdbeben_timer = tempF[1];            
        mS_.day = tempI[0];
        mS_.stars = tempI[1];
        mmS_.schwierigkeit = tempI[2];
        mS_.backgroundID = tempI[3];
        mS_.level = tempI[7];
        mS_.skillpoints = tempI[8];
        mS_.xp = tempI[9];
        mS_.besucher = tempI[10];
        mS_.kunden = tempI[11];
        mS_.kuendigungen = tempI[12];
        mS_.stats_besucher_tage_buffer = tempI[13];
        mS_.stats_attraktion_stunde_buffer = tempI[14];
        mS_.stats_bilanz_einnahmen_buffer = tempI[15];
        mS_.stats_bilanz_ausgaben_buffer = tempI[16];
        mS_.wochentag = tempI[17];
        mS_.fire_StundenAmBrennen = tempI[18];
        mmS_.background = tempI[19];
        mS_.tagesUmsatzHotel = tempI[20];
        mS_.markt_office_k = tempI[21];
        mS_.markt_office_m = tempI[22];
        mS_.markt_office_g = tempI[23];
        mS_.markt_shop_k = tempI[24];
        mS_.markt_shop_m = tempI[25];
        mS_.markt_shop_g = tempI[26];
        mS_.markt_wohnung_k = tempI[27];
        mS_.markt_wohnung_m = tempI[28];
        mS_.markt_wohnung_g = tempI[29];
        mS_.event_stromausfall = tempB[0];
        mS_.event_wasserausfall = tempB[1];
        mmS_.realisticMode = tempB[2];
        mS_.money = tempL[0];
        mS_.coins = tempL[1];
        // Only slot 1, the plain tower name, is restored; the label in slot 0 is not used here.
        mS_.towerName = tempS[1];
        // FIXING OLD SAVES
        if (mapScript_.maxObjects.Length != mapScript_.objectPrefabs.Length) {
            int[] tempInt = null;
            mapScript_.maxObjects = new int[mapScript_.objectPrefabs.Length];
            mapScript_.buildLastDayObjects = new int[mapScript_.objectPrefabs.Length];
            if (ES2.Exists(filename + "?tag=global_maxObjects")) tempInt = reader.ReadArray<int>("global_maxObjects");
            if (tempInt.Length > 0) {
                for (i = 0; i < mapScript_.maxObjects.Length; i++) mapScript_.maxObjects[i] = -1;
                for (i = 0; i < tempInt.Length; i++) mapScript_.maxObjects[i] = tempInt[i];
            }
        }



        // These follow the restored globals: the star unlock amount, and the current hour and
        // evacuation state copied into charUpdateScript, are derived from the values just set.
        mmS_.SetStarsUnlockAmount();
        cuS_.aktStunde = mS_.GetTimeStundeInt();
        cuS_.isEvakuierung = mS_.IsEvakuierung();

    }

    /// <summary>
    /// Each Object-tagged GameObject gets a record at index i in five parallel arrays, with strides
    /// of 20 ints, 10 floats, 1 string, 20 bools and 20 more bools. For example, the fourth object
    /// (i = 3) uses ints 60 to 79, with its x at 66 and y at 67, and floats 30 to 39. The count
    /// goes under object_anzahl so LoadTower can size and bound its loop; the order of
    /// FindGameObjectsWithTag decides the record order.
    /// </summary>
    void SaveTower(ES2Writer writer) {
        int i = 0;
        int j = 0;
        // SORTING
        GameObject[] arrayObject = GameObject.FindGameObjectsWithTag("Object");
        writer.Write(arrayObject.Length, "object_anzahl");
        int arrayLength = arrayObject.Length;

        int[] tempI = new int[20 * arrayLength];
        float[] tempF = new float[10 * arrayLength];
        string[] tempS = new string[1 * arrayLength];
        bool[] tempB = new bool[20 * arrayLength];
        bool[] tempB2 = new bool[20 * arrayLength];
        foreach (GameObject go_ in arrayObject) {
            objectScript script_ = go_.GetComponent<objectScript>();
            int numINT = i * 20;
            tempI[0 + numINT] = script_.ID;
            tempI[1 + numINT] = script_.typ;
            tempI[2 + numINT] = script_.miete;
            tempI[3 + numINT] = script_.zahlung;
            tempI[4 + numINT] = script_.verkauf;
            tempI[5 + numINT] = script_.mieterID;
            // Position is stored as int, truncated toward zero: 12.7 becomes 12 and -3.5 becomes
            // -3. LoadTower passes these ints to CreateObjectFromSavegame.
            tempI[6 + numINT] = (int)go_.transform.position.x;
            tempI[7 + numINT] = (int)go_.transform.position.y;
            tempI[8 + numINT] = script_.gfxIndex;
            tempI[9 + numINT] = script_.kunden;
            tempI[10 + numINT] = script_.kundenGestern;
            tempI[11 + numINT] = script_.umsatz;
            tempI[12 + numINT] = script_.umsatzGestern;
            tempI[13 + numINT] = script_.amountBeschwerden;
            tempI[14 + numINT] = script_.personenHeute;
            tempI[15 + numINT] = script_.personenGestern;
            tempI[16 + numINT] = script_.standardMiete;
            tempI[17 + numINT] = script_.standardPreis;
            tempI[18 + numINT] = script_.standardVerkaufspreis;
            tempI[19 + numINT] = script_.auszugsgrundTextzeile;
            int numFLOAT = i * 10;
            tempF[0 + numFLOAT] = script_.zustand;
            // renovierungsPrioritaet, tageMieter and createdAttractionBesucher are kept in the
            // float array and cast back to int on load.
            tempF[1 + numFLOAT] = script_.renovierungsPrioritaet;
            tempF[2 + numFLOAT] = script_.tageMieter;
            tempF[3 + numFLOAT] = script_.constructTimer;
            tempF[4 + numFLOAT] = script_.betretenMin;
            tempF[5 + numFLOAT] = script_.betretenMax;
            tempF[6 + numFLOAT] = script_.createdAttractionBesucher;
            int numSTRING = i * 1;
            tempS[0 + numSTRING] = script_.myName;
            int numBOOLEAN = i * 20;
            tempB[0 + numBOOLEAN] = script_.open;
            tempB[1 + numBOOLEAN] = script_.isOnRenovierung;
            tempB[2 + numBOOLEAN] = script_.beschwerde_schmutz;
            tempB[3 + numBOOLEAN] = script_.beschwerde_sicherheit;
            tempB[4 + numBOOLEAN] = script_.beschwerde_wohnqualitaet;
            tempB[5 + numBOOLEAN] = script_.beschwerde_wenigGaeste;
            tempB[6 + numBOOLEAN] = script_.beschwerde_zuVielPersonenaufkommen;
            tempB[7 + numBOOLEAN] = script_.beschwerde_laerm;
            tempB[8 + numBOOLEAN] = script_.beschwerde_mietpreis;
            tempB[9 + numBOOLEAN] = script_.beschwerde_wc;
            tempB[10 + numBOOLEAN] = script_.beschwerde_medical;
            tempB[11 + numBOOLEAN] = script_.beschwerde_restaurant;
            tempB[12 + numBOOLEAN] = script_.beschwerde_waschsalon;
            tempB[13 + numBOOLEAN] = script_.keinenNeuenMieterErlauben;
            tempB[14 + numBOOLEAN] = script_.hotelSchmutzig;
            tempB[15 + numBOOLEAN] = script_.beschwerde_lagerraum;
            tempB[16 + numBOOLEAN] = script_.beschwerde_serverraum;
            tempB[17 + numBOOLEAN] = script_.beschwerde_konferenzraum;
            tempB[18 + numBOOLEAN] = script_.beschwerde_bank;
            tempB[19 + numBOOLEAN] = script_.beschwerde_bunker;
            // The second bool block uses only slots 0 to 3 of its 20.
            int numBOOLEAN2 = i * 20;
            tempB2[0 + numBOOLEAN2] = script_.evacTreppe;
            tempB2[1 + numBOOLEAN2] = script_.favorite;
            tempB2[2 + numBOOLEAN2] = script_.closedRoom;
            tempB2[3 + numBOOLEAN2] = script_.bauPrioritaet;
            i++;
        }
        writer.Write(tempI, "obj_I");
        writer.Write(tempF, "obj_F");
        writer.Write(tempS, "obj_S");
        writer.Write(tempB, "obj_B");
        writer.Write(tempB2, "obj_B2");
    }

    /// <summary>
    /// Recreates each tower object with mapScript_.CreateObjectFromSavegame from its ID, typ and
    /// stored integer x and y, then wires the new objectScript to the shared components and copies
    /// the saved fields back. It yields a frame every 51 objects so the status text and bar update.
    /// It sets towerDone when finished, and the early exit for a count of zero or less sets it too,
    /// since LoadGame waits on it.
    /// </summary>
    IEnumerator LoadTower(ES2Reader reader, string filename) {
        bool canSetArbeitszeit = true;
        int i = 0;
        int j = 0;
        int object_anzahl = reader.Read<int>("object_anzahl");
        if (object_anzahl <= 0) { towerDone = true; yield break; }
        int[] data_int = new int[20 * object_anzahl];
        float[] data_float = new float[10 * object_anzahl];
        string[] data_string = new string[1 * object_anzahl];
        bool[] data_boolean = new bool[20 * object_anzahl];
        bool[] data_boolean2 = new bool[20 * object_anzahl];
        data_int = reader.ReadArray<int>("obj_I");
        data_float = reader.ReadArray<float>("obj_F");
        data_string = reader.ReadArray<string>("obj_S");
        data_boolean = reader.ReadArray<bool>("obj_B");
        // obj_B2 is optional; without it the second bool block stays the freshly allocated
        // all-false array sized for object_anzahl records.
        if (ES2.Exists(filename + "?tag=obj_B2")) data_boolean2 = reader.ReadArray<bool>("obj_B2");

        // Progress per object: with 200 objects each one adds 0.005, so at i = 50 the bar shows
        // 0.25.
        float oneMapObjectMake = (float)object_anzahl;
        oneMapObjectMake = 1.0f / oneMapObjectMake;
        int nr = 0;
        // MAP-OBJECTS
        for (i = 0; i < object_anzahl; i++) {
            nr++;
            // nr is raised before the test, so it first exceeds 50 at i = 50 and next at i = 101;
            // each pause covers 51 objects.
            if (nr > 50) {
                mmS_.elementsOptions[44].GetComponent<UnityEngine.UI.Text>().text = tS_.text[214] + " " + i + " / " + object_anzahl;
                SetLoadBalken(oneMapObjectMake * i);
                yield return null;
                nr = 0;
            }
            GameObject go = mapScript_.CreateObjectFromSavegame(data_int[0 + i * 20], data_int[1 + i * 20], data_int[6 + i * 20], data_int[7 + i * 20]);
            objectScript script_ = go.GetComponent<objectScript>();
            script_.mapScript_ = mapScript_;
            script_.mS_ = mS_;
            script_.init_ = initS_;
            script_.menuScript_ = menuS_;
            script_.main_ = main_;
            script_.auftragsS_ = auftragsS_;
            int numINT = i * 20;
            script_.ID = data_int[0 + numINT];
            script_.typ = data_int[1 + numINT];
            script_.miete = data_int[2 + numINT];
            script_.zahlung = data_int[3 + numINT];
            script_.verkauf = data_int[4 + numINT];
            script_.mieterID = data_int[5 + numINT];
            script_.gfxIndex = data_int[8 + numINT];
            script_.kunden = data_int[9 + numINT];
            script_.kundenGestern = data_int[10 + numINT];
            script_.umsatz = data_int[11 + numINT];
            script_.umsatzGestern = data_int[12 + numINT];
            script_.amountBeschwerden = data_int[13 + numINT];
            script_.personenHeute = data_int[14 + numINT];
            script_.personenGestern = data_int[15 + numINT];
            script_.standardMiete = data_int[16 + numINT];
            script_.standardPreis = data_int[17 + numINT];
            script_.standardVerkaufspreis = data_int[18 + numINT];
            // A stored zero does not overwrite auszugsgrundTextzeile, so the value the new object
            // already has is kept.
            if (data_int[19 + numINT] != 0) script_.auszugsgrundTextzeile = data_int[19 + numINT];
            int numBOOLEAN = i * 20;
            script_.open = data_boolean[0 + numBOOLEAN];
            script_.isOnRenovierung = data_boolean[1 + numBOOLEAN];
            script_.beschwerde_schmutz = data_boolean[2 + numBOOLEAN];
            script_.beschwerde_sicherheit = data_boolean[3 + numBOOLEAN];
            script_.beschwerde_wohnqualitaet = data_boolean[4 + numBOOLEAN];
            script_.beschwerde_wenigGaeste = data_boolean[5 + numBOOLEAN];
            script_.beschwerde_zuVielPersonenaufkommen = data_boolean[6 + numBOOLEAN];
            script_.beschwerde_laerm = data_boolean[7 + numBOOLEAN];
            script_.beschwerde_mietpreis = data_boolean[8 + numBOOLEAN];
            script_.beschwerde_wc = data_boolean[9 + numBOOLEAN];
            script_.beschwerde_medical = data_boolean[10 + numBOOLEAN];
            script_.beschwerde_restaurant = data_boolean[11 + numBOOLEAN];
            script_.beschwerde_waschsalon = data_boolean[12 + numBOOLEAN];
            script_.keinenNeuenMieterErlauben = data_boolean[13 + numBOOLEAN];
            script_.hotelSchmutzig = data_boolean[14 + numBOOLEAN];
            script_.beschwerde_lagerraum = data_boolean[15 + numBOOLEAN];
            script_.beschwerde_serverraum = data_boolean[16 + numBOOLEAN];
            script_.beschwerde_konferenzraum = data_boolean[17 + numBOOLEAN];
            script_.beschwerde_bank = data_boolean[18 + numBOOLEAN];
            script_.beschwerde_bunker = data_boolean[19 + numBOOLEAN];
            int numBOOLEAN2 = i * 20;
            script_.evacTreppe = data_boolean2[0 + numBOOLEAN2];
            script_.favorite = data_boolean2[1 + numBOOLEAN2];
            script_.closedRoom = data_boolean2[2 + numBOOLEAN2];
            script_.bauPrioritaet = data_boolean2[3 + numBOOLEAN2];
            int numSTRING = i * 1;
            script_.myName = data_string[0 + numSTRING];
            int numFLOAT = i * 10;
            script_.zustand = data_float[0 + numFLOAT];
            script_.renovierungsPrioritaet = (int)data_float[1 + numFLOAT];
            script_.tageMieter = (int)data_float[2 + numFLOAT];
            script_.constructTimer = data_float[3 + numFLOAT];
            // For objects whose canSetArbeitszeit is true, the object's current betretenMin and
            // betretenMax are first kept as the standard values, then replaced with the saved
            // ones; swapping these two steps would store the saved hours as the standard. Other
            // objects keep their own hours and ignore float slots 4 and 5.
            if (script_.canSetArbeitszeit == canSetArbeitszeit) {                
                script_.betretenMinStandard = script_.betretenMin;
                script_.betretenMaxStandard = script_.betretenMax;
                script_.betretenMin = data_float[4 + numFLOAT];
                script_.betretenMax = data_float[5 + numFLOAT];
            }
            script_.createdAttractionBesucher = (int)data_float[6 + numFLOAT];
            // SetGFXSpecific runs when constructTimer is negative, and also when it is NaN,
            // because the negated >= test is true for NaN.
            if (!(script_.constructTimer >= 0)) script_.SetGFXSpecific(script_.gfxIndex);
        }

        towerDone = true;
    }

    /// <summary>
    /// Each Lift record uses 10 ints, 10 more ints for the per-time-band wait and behaviour values,
    /// 5 floats and 1 string. Unlike tower objects, lift positions are stored as full floats,
    /// including z.
    /// </summary>
    void SaveLifts(ES2Writer writer) {
        int i = 0;
        int j = 0;
        // SORTING
        GameObject[] arrayObject = GameObject.FindGameObjectsWithTag("Lift");
        writer.Write(arrayObject.Length, "lift_anzahl");
        int arrayLength = arrayObject.Length;

        int[] tempI = new int[10 * arrayLength];
        int[] tempI2 = new int[10 * arrayLength];
        float[] tempF = new float[5 * arrayLength];
        string[] tempS = new string[1 * arrayLength];
        foreach (GameObject go_ in arrayObject) {
            liftScript script_ = go_.GetComponent<liftScript>();            
            int numINT = i * 10;
            tempI[1 + numINT] = script_.personen;
            tempI[2 + numINT] = script_.minY;
            tempI[3 + numINT] = script_.maxY;
            tempI[4 + numINT] = script_.goY;
            tempI[5 + numINT] = script_.ID;
            tempI[6 + numINT] = script_.personenHeute;
            tempI[7 + numINT] = script_.personenGestern;
            tempI[8 + numINT] = script_.liftTyp;
            int numINT2 = i * 10;
            tempI2[0 + numINT2] = script_.wait_0bis6;
            tempI2[1 + numINT2] = script_.wait_6bis12;
            tempI2[2 + numINT2] = script_.wait_12bis18;
            tempI2[3 + numINT2] = script_.wait_18bis24;
            tempI2[4 + numINT2] = script_.verhalten_0bis6;
            tempI2[5 + numINT2] = script_.verhalten_6bis12;
            tempI2[6 + numINT2] = script_.verhalten_12bis18;
            tempI2[7 + numINT2] = script_.verhalten_18bis24;
            int numFLOAT = i * 5;
            tempF[0 + numFLOAT] = script_.waitTimer;
            tempF[1 + numFLOAT] = go_.transform.position.x;
            tempF[2 + numFLOAT] = go_.transform.position.y;
            tempF[3 + numFLOAT] = go_.transform.position.z;
            // originalX goes into the float array and is truncated back to int on load.
            tempF[4 + numFLOAT] = script_.originalX;
            int numSTRING = i * 1;
            tempS[0 + numSTRING] = script_.myName;
            i++;
        }
        writer.Write(tempI, "lift_I");
        writer.Write(tempI2, "lift_I2");
        writer.Write(tempF, "lift_F");
        writer.Write(tempS, "lift_S");
    }

    /// <summary>
    /// Instantiates the prefab at index liftTyp (int slot 8) of mapScript_.liftPrefabs at the saved
    /// position with no rotation, then copies the fields back; liftTyp must be a valid prefab
    /// index. Each lift is renamed "LIFT_" + ID, which LoadChars uses to find a char's lift; if two
    /// lifts share an ID, Find returns only one of them.
    /// </summary>
    void LoadLifts(ES2Reader reader, string filename) {
        int i = 0;
        int j = 0;
        int anzahl = reader.Read<int>("lift_anzahl");
        if (anzahl <= 0) return;
        int[] data_int = new int[10 * anzahl];
        int[] data_int2 = new int[10 * anzahl];
        float[] data_float = new float[5 * anzahl];
        string[] data_string = new string[1 * anzahl];
        data_int = reader.ReadArray<int>("lift_I");
        // lift_I2 is optional; without it the wait and behaviour values of every lift load as zero
        // from the fresh array.
        if (ES2.Exists(filename + "?tag=lift_I2")) data_int2 = reader.ReadArray<int>("lift_I2");
        data_float = reader.ReadArray<float>("lift_F");
        data_string = reader.ReadArray<string>("lift_S");

        for (i = 0; i < anzahl; i++) {
            GameObject go = Instantiate(mapScript_.liftPrefabs[data_int[8 + i * 10]], new Vector3(data_float[1 + i * 5], data_float[2 + i * 5], data_float[3 + i * 5]), Quaternion.identity);
            liftScript script_ = go.GetComponent<liftScript>();
            script_.mapScript_ = mapScript_;
            script_.menuScript_ = menuS_;
            script_.mS_ = mS_;
            script_.settings_ = settings_;
            script_.main_ = main_;
            script_.init_ = initS_;
            int numINT = i * 10;
            script_.personen = data_int[1 + numINT];
            script_.minY = data_int[2 + numINT];
            script_.maxY = data_int[3 + numINT];
            script_.goY = data_int[4 + numINT];
            script_.ID = data_int[5 + numINT];
            script_.personenHeute = data_int[6 + numINT];
            script_.personenGestern = data_int[7 + numINT];
            script_.liftTyp = data_int[8 + numINT];
            int numINT2 = i * 10;
            script_.wait_0bis6 = data_int2[0 + numINT2];
            script_.wait_6bis12 = data_int2[1 + numINT2];
            script_.wait_12bis18 = data_int2[2 + numINT2];
            script_.wait_18bis24 = data_int2[3 + numINT2];
            script_.verhalten_0bis6 = data_int2[4 + numINT2];
            script_.verhalten_6bis12 = data_int2[5 + numINT2];
            script_.verhalten_12bis18 = data_int2[6 + numINT2];
            script_.verhalten_18bis24 = data_int2[7 + numINT2];
            int numSTRING = i * 1;
            script_.myName = data_string[0 + numSTRING];
            int numFLOAT = i * 5;
            script_.waitTimer = data_float[0 + numFLOAT];
            script_.originalX = (int)data_float[4 + numFLOAT];
            // A saved originalX of zero or less falls back to the truncated x position, so an x of
            // 14.6 gives 14.
            if (script_.originalX <= 0) script_.originalX = (int)go.transform.position.x;
            go.name = "LIFT_" + script_.ID;
        }
    }

    /// <summary>
    /// Shared by the Char and CharOutside groups; the tag name prefixes every key, as in
    /// "Char_anzahl" and "CharOutside_I". Each char takes 20 ints (0 to 13 used), 35 floats (0 to
    /// 29 used), 1 string and 5 bools (0 and 1 used). References to other objects are stored as
    /// their IDs, with -1 for none.
    /// </summary>
    void SaveChars(ES2Writer writer, string myTag) {
        bool canSetArbeitszeit = true;
        int i = 0;
        int j = 0;
        // SORTING
        GameObject[] arrayObject = GameObject.FindGameObjectsWithTag(myTag);
        writer.Write(arrayObject.Length, myTag + "_anzahl");
        int arrayLength = arrayObject.Length;

        int[] tempI = new int[20 * arrayLength];
        float[] tempF = new float[35 * arrayLength];
        string[] tempS = new string[1 * arrayLength];
        bool[] tempB = new bool[5 * arrayLength];
        foreach (GameObject go_ in arrayObject) {
            charScript script_ = go_.GetComponent<charScript>();
            int numINT = i * 20;
            tempI[0 + numINT] = script_.ID;
            tempI[1 + numINT] = script_.roomID;
            tempI[2 + numINT] = script_.slotID;
            tempI[3 + numINT] = script_.inRoomID;
            tempI[4 + numINT] = script_.wantLiftY;
            tempI[5 + numINT] = script_.gfx_slot;
            // Unity's bool conversion of a component is false for a missing or destroyed one, so
            // both cases store -1.
            if (script_.targetObjectScript_) tempI[6 + numINT] = script_.targetObjectScript_.ID;
            else tempI[6 + numINT] = -1;
            if (script_.nextObjectScript_) tempI[7 + numINT] = script_.nextObjectScript_.ID;
            else tempI[7 + numINT] = -1;
            if (script_.myRoomScript_) tempI[8 + numINT] = script_.myRoomScript_.ID;
            else tempI[8 + numINT] = -1;
            if (script_.inRoomScript_) tempI[9 + numINT] = script_.inRoomScript_.ID;
            else tempI[9 + numINT] = -1;
            // A lift ID is stored only when IsInLift(null) returns true and the char has a parent,
            // and it is taken from the parent's liftScript; otherwise -1 is stored.
            // canSetArbeitszeit here is just the constant true.
            if (script_.IsInLift(null) == canSetArbeitszeit) {
                if (go_.transform.parent) {
                    liftScript liftScript_ = go_.transform.parent.GetComponent<liftScript>();
                    tempI[10 + numINT] = liftScript_.ID;
                }
                else tempI[10 + numINT] = -1;
            }
            else tempI[10 + numINT] = -1;
            tempI[11 + numINT] = script_.stundenInTower;
            tempI[12 + numINT] = script_.specialAnim;
            tempI[13 + numINT] = script_.attractionBesucherID;
            int numFLOAT = i * 35;
            tempF[0 + numFLOAT] = script_.warten;
            tempF[1 + numFLOAT] = script_.outsideTimer;
            tempF[2 + numFLOAT] = script_.unzufriedenheitDurchWeg;
            tempF[3 + numFLOAT] = go_.transform.position.x;
            tempF[4 + numFLOAT] = go_.transform.position.y;
            tempF[5 + numFLOAT] = go_.transform.position.z;
            tempF[6 + numFLOAT] = go_.transform.eulerAngles.x;
            tempF[7 + numFLOAT] = go_.transform.eulerAngles.y;
            tempF[8 + numFLOAT] = go_.transform.eulerAngles.z;
            tempF[9 + numFLOAT] = script_.lastWaypointPos.x;
            tempF[10 + numFLOAT] = script_.lastWaypointPos.y;
            tempF[11 + numFLOAT] = script_.lastWaypointPos.z;                        
            // Up to four wayPoints and two wayPointsForce entries are kept; later entries are not
            // stored, and missing ones leave their float slots at zero.
            if (script_.wayPoints.length > 0) {
                Vector3 wayPointPos_ = (Vector3)script_.wayPoints[0];
                tempF[12 + numFLOAT] = wayPointPos_.x;
                tempF[13 + numFLOAT] = wayPointPos_.y;
                tempF[14 + numFLOAT] = wayPointPos_.z;            
            }
            if (script_.wayPoints.length > 1) {
                Vector3 wayPointPos_ = (Vector3)script_.wayPoints[1];
                tempF[15 + numFLOAT] = wayPointPos_.x;
                tempF[16 + numFLOAT] = wayPointPos_.y;
                tempF[17 + numFLOAT] = wayPointPos_.z;            
            }
            if (script_.wayPoints.length > 2) {
                Vector3 wayPointPos_ = (Vector3)script_.wayPoints[2];
                tempF[18 + numFLOAT] = wayPointPos_.x;
                tempF[19 + numFLOAT] = wayPointPos_.y;
                tempF[20 + numFLOAT] = wayPointPos_.z;            
            }
            if (script_.wayPoints.length > 3) {
                Vector3 wayPointPos_ = (Vector3)script_.wayPoints[3];
                tempF[21 + numFLOAT] = wayPointPos_.x;
                tempF[22 + numFLOAT] = wayPointPos_.y;
                tempF[23 + numFLOAT] = wayPointPos_.z;            
            }
            if (script_.wayPointsForce.length > 0) {
                Vector3 wayPointPos_ = (Vector3)script_.wayPointsForce[0];
                tempF[24 + numFLOAT] = wayPointPos_.x;
                tempF[25 + numFLOAT] = wayPointPos_.y;
                tempF[26 + numFLOAT] = wayPointPos_.z;            
            }
            if (script_.wayPointsForce.length > 1) {
                Vector3 wayPointPos_ = (Vector3)script_.wayPointsForce[1];
                tempF[27 + numFLOAT] = wayPointPos_.x;
                tempF[28 + numFLOAT] = wayPointPos_.y;
                tempF[29 + numFLOAT] = wayPointPos_.z;            
            }
            int numSTRING = i * 1;
            tempS[0 + numSTRING] = script_.myName;
            int numBOOLEAN = i * 5;
            tempB[0 + numBOOLEAN] = script_.outside;
            tempB[1 + numBOOLEAN] = script_.favorite;
            i++;
        }
        writer.Write(tempI, myTag + "_I");
        writer.Write(tempF, myTag + "_F");
        writer.Write(tempS, myTag + "_S");
        writer.Write(tempB, myTag + "_B");
    }

    /// <summary>
    /// Restores one char group. Every exit path sets the group's flag (charsDone for "Char",
    /// charsOutsideDone otherwise), which LoadGame waits on, and a file without the count tag
    /// counts as an empty group. Chars are created by mS_.CreateChar from gfx_slot and ID, retagged
    /// to the group, and their object and lift references are found by name from the IDs saved by
    /// SaveChars.
    /// </summary>
    IEnumerator LoadChars(ES2Reader reader, string filename, string myTag) {
        if (ES2.Exists(filename + "?tag=" + myTag + "_anzahl")) {
            int i = 0;
            int j = 0;
            int anzahl = reader.Read<int>(myTag + "_anzahl");
            if (anzahl <= 0) {
                if (myTag == "Char") charsDone = true;
                else charsOutsideDone = true;
                yield break;
            }
            int[] data_int = new int[20 * anzahl];
            float[] data_float = new float[35 * anzahl];
            string[] data_string = new string[1 * anzahl];
            // Names start empty, so a file without the _S tag still gives empty names; when the
            // tag exists, the read array replaces them.
            for (j = 0; j < data_string.Length; j++) data_string[j] = string.Empty;
            bool[] data_boolean = new bool[5 * anzahl];
            data_int = reader.ReadArray<int>(myTag + "_I");
            data_float = reader.ReadArray<float>(myTag + "_F");
            if (ES2.Exists(filename + "?tag=" + myTag + "_S")) data_string = reader.ReadArray<string>(myTag + "_S");
            data_boolean = reader.ReadArray<bool>(myTag + "_B");

            float oneMapObjectMake = (float)anzahl;
            oneMapObjectMake = 1.0f / oneMapObjectMake;
            int nr = 0;
            // The status shows "0 / anzahl" and the bar starts at 0 before the first record, since
            // i is still 0.
            if (myTag == "Char") mmS_.elementsOptions[44].GetComponent<UnityEngine.UI.Text>().text = tS_.text[216] + " " + i + " / " + anzahl;
            else mmS_.elementsOptions[44].GetComponent<UnityEngine.UI.Text>().text = tS_.text[217] + " " + i + " / " + anzahl;
            SetLoadBalken(oneMapObjectMake * i);
            yield return null;
            // MAP-OBJECTS
            for (i = 0; i < anzahl; i++) {
                nr++;
                if (nr > 50) {
                    if (myTag == "Char") mmS_.elementsOptions[44].GetComponent<UnityEngine.UI.Text>().text = tS_.text[216] + " " + i + " / " + anzahl;
                    else mmS_.elementsOptions[44].GetComponent<UnityEngine.UI.Text>().text = tS_.text[217] + " " + i + " / " + anzahl;
                    SetLoadBalken(oneMapObjectMake * i);
                    yield return null;
                    nr = 0;
                }
                GameObject go = mS_.CreateChar(data_int[5 + i * 20], data_int[0 + i * 20]);
                charScript script_ = go.GetComponent<charScript>();
                // Retagging puts the char back in its group, so the next save files it under the
                // same tag.
                go.tag = myTag;
                script_.loadedFromSavegame = true;
                int numINT = i * 20;
                script_.ID = data_int[0 + numINT];
                script_.roomID = data_int[1 + numINT];
                script_.slotID = data_int[2 + numINT];
                script_.inRoomID = data_int[3 + numINT];
                script_.wantLiftY = data_int[4 + numINT];
                script_.gfx_slot = data_int[5 + numINT];
                // IDs are resolved through GameObject.Find on "O_" + ID; a -1 or a name that is
                // not found leaves the reference unset, and the script field is filled only when
                // the object was found.
                if (data_int[6 + numINT] != -1) script_.targetObject_ = GameObject.Find("O_" + data_int[6 + numINT]);
                if (script_.targetObject_) script_.targetObjectScript_ = script_.targetObject_.GetComponent<objectScript>();
                if (data_int[7 + numINT] != -1) script_.nextObject_ = GameObject.Find("O_" + data_int[7 + numINT]);
                if (script_.nextObject_) script_.nextObjectScript_ = script_.nextObject_.GetComponent<objectScript>();
                if (data_int[8 + numINT] != -1) script_.myRoom_ = GameObject.Find("O_" + data_int[8 + numINT]);
                if (script_.myRoom_) script_.myRoomScript_ = script_.myRoom_.GetComponent<objectScript>();
                GameObject liftObject_ = null;
                // The in-room object is also kept in liftObject_, which is passed to SetToFreeSlot
                // below.
                if (data_int[9 + numINT] != -1) liftObject_ = GameObject.Find("O_" + data_int[9 + numINT]);
                if (liftObject_) script_.inRoomScript_ = liftObject_.GetComponent<objectScript>();
                GameObject liftGO_ = null;
                // The lift is found by the "LIFT_" name that LoadLifts gave it.
                if (data_int[10 + numINT] != -1) liftGO_ = GameObject.Find("LIFT_" + data_int[10 + numINT]);
                script_.stundenInTower = data_int[11 + numINT];
                script_.specialAnim = data_int[12 + numINT];
                script_.attractionBesucherID = data_int[13 + numINT];
                int numBOOLEAN = i * 5;
                script_.outside = data_boolean[0 + numBOOLEAN];
                script_.favorite = data_boolean[1 + numBOOLEAN];
                int numSTRING = i * 1;
                script_.myName = data_string[0 + numSTRING];
                int numFLOAT = i * 35;
                script_.warten = data_float[0 + numFLOAT];
                script_.outsideTimer = data_float[1 + numFLOAT];
                script_.unzufriedenheitDurchWeg = data_float[2 + numFLOAT];
                go.transform.position = new Vector3(data_float[3 + numFLOAT], data_float[4 + numFLOAT], data_float[5 + numFLOAT]);
                go.transform.eulerAngles = new Vector3(data_float[6 + numFLOAT], data_float[7 + numFLOAT], data_float[8 + numFLOAT]);
                // A waypoint slot counts as present only when its x is nonzero; slots left
                // unfilled at save time are zero and add nothing. Points are appended in their
                // saved order.
                if (data_float[12 + numFLOAT] != 0) script_.wayPoints.Add(new Vector3(data_float[12 + numFLOAT], data_float[13 + numFLOAT], data_float[14 + numFLOAT]));
                if (data_float[15 + numFLOAT] != 0) script_.wayPoints.Add(new Vector3(data_float[15 + numFLOAT], data_float[16 + numFLOAT], data_float[17 + numFLOAT]));
                if (data_float[18 + numFLOAT] != 0) script_.wayPoints.Add(new Vector3(data_float[18 + numFLOAT], data_float[19 + numFLOAT], data_float[20 + numFLOAT]));
                if (data_float[21 + numFLOAT] != 0) script_.wayPoints.Add(new Vector3(data_float[21 + numFLOAT], data_float[22 + numFLOAT], data_float[23 + numFLOAT]));
                if (data_float[24 + numFLOAT] != 0) script_.wayPointsForce.Add(new Vector3(data_float[24 + numFLOAT], data_float[25 + numFLOAT], data_float[26 + numFLOAT]));
                if (data_float[27 + numFLOAT] != 0) script_.wayPointsForce.Add(new Vector3(data_float[27 + numFLOAT], data_float[28 + numFLOAT], data_float[29 + numFLOAT]));
                // Only chars with a slot are placed through SetToFreeSlot; lastWaypointPos is
                // restored after that call, so the saved value is the one the char keeps.
                if (script_.slotID != -1) {
                    script_.SetToFreeSlot(liftObject_, script_.inRoomScript_);
                    script_.lastWaypointPos = new Vector3(data_float[9 + numFLOAT], data_float[10 + numFLOAT], data_float[11 + numFLOAT]);
                }
                // Assigning transform.parent keeps the world position just set, and from then on
                // the char moves with the lift.
                if (liftGO_) go.transform.parent = liftGO_.transform;
                // Chars flagged bauarbeiter or feuerwehr have warten set to 0, and GO_Bauen or
                // GO_Fire is called on them straight away.
                if (script_.bauarbeiter == true) { script_.warten = 0; script_.GO_Bauen(); }
                if (script_.feuerwehr == true) { script_.warten = 0; script_.GO_Fire(); }


            }
            if (myTag == "Char") charsDone = true;
            else charsOutsideDone = true;
        }
        else {
            if (myTag == "Char") charsDone = true;
            else charsOutsideDone = true;
        }
    }

    /// <summary>
    /// Each UFO takes 5 floats: position x, y and z, then aliveTimer; slot 4 is not written.
    /// </summary>
    void SaveUFOs(ES2Writer writer) {
        int i = 0;
        int j = 0;
        // SORTING
        GameObject[] arrayObject = GameObject.FindGameObjectsWithTag("UFO");
        writer.Write(arrayObject.Length, "ufo_anzahl");
        int arrayLength = arrayObject.Length;

        float[] tempF = new float[5 * arrayLength];
        foreach (GameObject go_ in arrayObject) {
            ufoScript script_ = go_.GetComponent<ufoScript>();
            int numFLOAT = i * 5;
            tempF[0 + numFLOAT] = go_.transform.position.x;
            tempF[1 + numFLOAT] = go_.transform.position.y;
            tempF[2 + numFLOAT] = go_.transform.position.z;
            tempF[3 + numFLOAT] = script_.aliveTimer;
            i++;
        }
        writer.Write(tempF, "ufo_F");
    }

    /// <summary>
    /// Files without ufo_anzahl create no UFOs. Each UFO is instantiated from mS_.prefabMisc[0] at
    /// its saved position with no rotation and gets its aliveTimer back.
    /// </summary>
    void LoadUFOs(ES2Reader reader, string filename) {
        int i = 0;
        int j = 0;
        if (!ES2.Exists(filename + "?tag=ufo_anzahl")) return;
        int anzahl = reader.Read<int>("ufo_anzahl");
        if (anzahl <= 0) return;
        float[] data_float = new float[5 * anzahl];
        data_float = reader.ReadArray<float>("ufo_F");
        for (i = 0; i < anzahl; i++) {
            GameObject go = Instantiate(mS_.prefabMisc[0], new Vector3(data_float[0 + i * 5], data_float[1 + i * 5], data_float[2 + i * 5]), Quaternion.identity);
            ufoScript script_ = go.GetComponent<ufoScript>();
            int numFLOAT = i * 5;
            script_.aliveTimer = data_float[3 + numFLOAT];
        }
    }

    /// <summary>
    /// A fire is saved only as the ID of the objectScript on its parent, one int each, so every
    /// FIRE-tagged object needs such a parent.
    /// </summary>
    void SaveFire(ES2Writer writer) {
        int i = 0;
        int j = 0;
        // SORTING
        GameObject[] arrayObject = GameObject.FindGameObjectsWithTag("FIRE");
        writer.Write(arrayObject.Length, "fire_anzahl");
        int arrayLength = arrayObject.Length;

        int[] tempI = new int[1 * arrayLength];
        foreach (GameObject go_ in arrayObject) {
            fireScript script_ = go_.GetComponent<fireScript>();
            int numINT = i * 1;
            tempI[0 + numINT] = go_.transform.parent.GetComponent<objectScript>().ID;
            i++;
        }
        writer.Write(tempI, "fire_I");
    }

    /// <summary>
    /// Fires are not instantiated here: for each saved parent ID, the object "O_" + ID is looked up
    /// and EVENT_CreateFire is called on it with false. IDs whose object is not found are skipped,
    /// and two fires saved for the same object give two calls for it.
    /// </summary>
    void LoadFire(ES2Reader reader, string filename) {
        int i = 0;
        int j = 0;
        if (!ES2.Exists(filename + "?tag=fire_anzahl")) return;
        int anzahl = reader.Read<int>("fire_anzahl");
        if (anzahl <= 0) return;
        int[] data_int = new int[1 * anzahl];
        data_int = reader.ReadArray<int>("fire_I");
        for (i = 0; i < anzahl; i++) {
            int numINT = i * 1;
            int parentID = data_int[0 + numINT];
            GameObject objectGO_ = GameObject.Find("O_" + parentID);
            if (objectGO_) mS_.EVENT_CreateFire(objectGO_.GetComponent<objectScript>(), false);
        }
    }

    void Main() {

    }
}
