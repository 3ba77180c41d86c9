/*
 * Tests saving, loading and settings across restarts of the host. Each Restart builds a new Host
 * on the same save folder, so the files written before it (savegameN.txt, settings.txt) are what
 * the next run reads. Slot and MainMenu find the menu's slot buttons by name, and SaveInSlot and
 * AcceptOptions replay the player's clicks through the menus. Tests that restart capture the
 * values they need before Restart, because objects found earlier belong to the engine that was
 * replaced.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public partial class GameTests
{
    // The host started again on the same save folder: the engine starts anew with the splash.
    void Restart()
    {
        // The save path is passed again, so this run reads the saves and settings the previous run
        // wrote.
        new Host(Path.Combine(Host.FindRoot(), "src", "Data"), save, output);
    }

    /// <summary>
    /// GameObject.Find only finds active objects, so this returns null unless the main-menu root is
    /// active.
    /// </summary>
    static mainMenuScript MainMenu() { return GameObject.Find("UI_MAINMENU").GetComponent<mainMenuScript>(); }

    // The button of a slot in the save (54) or load (56) list.
    static GameObject Slot(int list, int i, string suffix = "")
    {
        Transform slot = MainMenu().elementsOptions[list].transform.Find("Button_Slot" + i);
        // With a suffix the button is the slot's child, for example "Button_Slot3" then
        // "Button_Slot3Delete". A missing name makes Find return null and .gameObject throw.
        return suffix == "" ? slot.gameObject : slot.Find("Button_Slot" + i + suffix).gameObject;
    }

    // The people outside the tower, each by ID and name.
    static string[] People()
    {
        // People are kept as "ID name" strings so they can be compared after a load, when the
        // charScript objects are new.
        return GameObject.FindGameObjectsWithTag("CharOutside").Select(g => g.GetComponent<charScript>()).Select(c => c.ID + " " + c.myName).ToArray();
    }

    void SaveInSlot(int i)
    {
        // The two frames let the save list appear before the slot is clicked. On a filled slot
        // this stops at the overwrite question rather than saving.
        foreach (string c in new[] { "click BUTTON_InGame_Optionen", "click BUTTON_InGame_Save", "frames 2", "click BUTTON_SaveGame " + i })
            host.Run(c);
    }

    [Fact]
    public void ATowerSavedInASlotLoadsBackAfterARestart()
    {
        NewGame();
        BuildLobbyOfficeAndStairs();
        host.Run("click SetSpeedToggle 3");
        // Running at speed 3 for 300 frames moves the clock, money and people away from their
        // start values, so the load check means something.
        host.Run("frames 300");
        SaveInSlot(1);
        mainScript main = Game<mainScript>();
        var (day, time, money, stars, name) = (main.day, main.uhrzeit, main.money, main.stars, main.towerName);
        int[] contracts = Game<auftragsScript>().auftragID.ToArray();
        int objects = GameObject.FindGameObjectsWithTag("Object").Length;
        string[] people = People();
        Assert.NotEmpty(people);
        string saveName = Game<settingsScript>().saveNames[1];
        // A save's name begins with the tower name and a newline.
        Assert.StartsWith(name + "\n", saveName);

        Restart();
        host.Run("frames 300");
        host.Run("click BUTTON_InGame_Load");
        Assert.Equal(saveName, Slot(56, 1).transform.Find("Text").GetComponent<Text>().text);
        Assert.True(Slot(56, 1).GetComponent<Button>().interactable);
        // Slot 2 was never written, so its load button stays disabled.
        Assert.False(Slot(56, 2).GetComponent<Button>().interactable); // an empty slot
        host.Run("click BUTTON_LoadGame 1");
        host.Run("frames 200");

        main = Game<mainScript>();
        mapScript map = Game<mapScript>();
        Assert.False(main.DEMOMODE);
        Assert.Equal((day, money, stars, name), (main.day, main.money, main.stars, main.towerName));
        // The clock runs during the 200 frames after loading, so up to 30 minutes later than the
        // saved time is accepted.
        Assert.InRange(main.uhrzeit, time, time + 30f);
        Assert.Equal(contracts, Game<auftragsScript>().auftragID);
        Assert.Equal(objects, GameObject.FindGameObjectsWithTag("Object").Length);
        // At least half of the saved people must be present again. For example, with 10 saved, 5
        // must match by ID and name.
        Assert.True(People().Intersect(people).Count() * 2 >= people.Length); // the saved people are back (some have left since)
        Assert.Equal(menuScript.LOBBY, map.mapTyp[130, 10]);
        Assert.Equal(menuScript.OFFICE_1, map.mapTyp[130, 11]);
        Assert.Equal(menuScript.FLOOR, map.mapTyp[131, 11]);
        Assert.Equal(menuScript.STAIR_1, map.mapTypTransport[131, 10]);
        // N0 with the invariant culture gives thousands commas: 1234567 shows as "$1,234,567".
        Assert.Equal("$" + money.ToString("N0", System.Globalization.CultureInfo.InvariantCulture), Shown("guiObjects[14]"));
        Assert.Empty(Engine.exceptions);
    }

    [Fact]
    public void TheNewDayIsSavedInSlotZeroAndLoadsFromTheLoadList()
    {
        NewGame();
        host.Run("click SetSpeedToggle 3");
        // uhrzeit counts minutes: 1430 is 10 minutes before the 1440 that ends the day. The new
        // day writes savegame0.txt.
        Game<mainScript>().uhrzeit = 1430f; // the clock has run on to just before midnight
        host.Run("frames 120");
        Assert.Equal(2, Game<mainScript>().day);
        Assert.True(File.Exists(Path.Combine(save, "savegame0.txt")));
        long money = Game<mainScript>().money;

        Restart();
        host.Run("frames 300");
        host.Run("click BUTTON_InGame_Load");
        Assert.True(Slot(56, 0).GetComponent<Button>().interactable);
        host.Run("click BUTTON_LoadGame 0");
        host.Run("frames 200");
        Assert.Equal(2, Game<mainScript>().day);
        Assert.Equal(money, Game<mainScript>().money);
        Assert.Empty(Engine.exceptions);
    }

    [Fact]
    public void SavingOnAFilledSlotAsksBeforeItOverwrites()
    {
        NewGame();
        // An empty slot saves at once: neither the overwrite question (menus[12]) nor the save
        // menu (menus[7]) is left open.
        SaveInSlot(2); // an empty slot: saved at once
        Assert.False(MainMenu().menus[12].activeSelf);
        Assert.False(MainMenu().menus[7].activeSelf);
        string first = File.ReadAllText(Path.Combine(save, "savegame2.txt"));
        host.Run("click SetSpeedToggle 3");
        // The clock moves on, so a second save to the slot would write different text.
        host.Run("frames 60");

        SaveInSlot(2);
        Assert.True(MainMenu().menus[12].activeSelf);
        // The overwrite question names the slot's current save.
        Assert.Equal(Game<settingsScript>().saveNames[2], MainMenu().elementsOptions[24].GetComponent<Text>().text);
        host.Run("click BUTTON_Ueberschreiben_No");
        // No returns to the save menu and leaves the file exactly as it was.
        Assert.True(MainMenu().menus[7].activeSelf);
        Assert.Equal(first, File.ReadAllText(Path.Combine(save, "savegame2.txt")));

        host.Run("click BUTTON_SaveGame 2");
        host.Run("click BUTTON_Ueberschreiben_Yes");
        host.Run("frames 2");
        // Yes rewrites the file and closes the menu.
        Assert.NotEqual(first, File.ReadAllText(Path.Combine(save, "savegame2.txt")));
        Assert.False(MainMenu().IsMainMenuActiv());
        Assert.Empty(Engine.exceptions);
    }

    [Fact]
    public void ASlotIsDeletedOnlyOnYes()
    {
        NewGame();
        SaveInSlot(3);
        SaveInSlot(4);
        host.Run("click BUTTON_InGame_Optionen");
        host.Run("click BUTTON_InGame_Save");
        // A delete button is enabled only on a filled slot: 3 was saved, 5 was not.
        Assert.True(Slot(54, 3, "Delete").GetComponent<Button>().interactable);
        Assert.False(Slot(54, 5, "Delete").GetComponent<Button>().interactable);
        host.Run("click BUTTON_Save_Delete 3");
        // The delete question (menus[9]) names the save, and No keeps the file.
        Assert.True(MainMenu().menus[9].activeSelf);
        Assert.Equal(Game<settingsScript>().saveNames[3], MainMenu().elementsOptions[22].GetComponent<Text>().text);
        host.Run("click BUTTON_Save_Delete_No");
        Assert.True(File.Exists(Path.Combine(save, "savegame3.txt")));
        host.Run("click BUTTON_Save_Delete 3");
        host.Run("click BUTTON_Save_Delete_Yes");
        Assert.True(MainMenu().menus[7].activeSelf);
        Assert.False(File.Exists(Path.Combine(save, "savegame3.txt")));
        // Deleting removes the file, empties the slot's name and disables its delete button.
        Assert.Equal("", Game<settingsScript>().saveNames[3]);
        Assert.False(Slot(54, 3, "Delete").GetComponent<Button>().interactable);

        host.Run("click BUTTON_Save_Abbrechen");
        host.Run("click BUTTON_InGame_Load");
        // The load list has its own delete flow, with question menus[10] and return to the load
        // menu menus[8].
        host.Run("click BUTTON_Load_Delete 4");
        Assert.True(MainMenu().menus[10].activeSelf);
        host.Run("click BUTTON_Load_Delete_Yes");
        Assert.True(MainMenu().menus[8].activeSelf);
        Assert.False(File.Exists(Path.Combine(save, "savegame4.txt")));
        Assert.False(Slot(56, 4).GetComponent<Button>().interactable);
        Assert.Empty(Engine.exceptions);
    }

    void AcceptOptions(params string[] sets)
    {
        host.Run("click BUTTON_Options");
        foreach (string set in sets) host.Run("set elementsOptions " + set);
        host.Run("click BUTTON_Options_Yes");
        // Both clicks are needed: Options_Yes starts the countdown prompt, and only
        // Uebernehmen_Yes keeps the settings (see the test where they go back).
        host.Run("click BUTTON_Optionen_Uebernehmen_Yes");
    }

    [Fact]
    public void AnAcceptedSettingIsKeptForTheNextStart()
    {
        host.Run("frames 300");
        host.Run("click BUTTON_Options");
        Assert.True(MainMenu().elementsOptions[5].GetComponent<Toggle>().isOn);
        host.Run("set elementsOptions 5 false");
        host.Run("set elementsOptions 42 3");
        // The toggle takes effect at once, before it is accepted.
        Assert.False(Game<settingsScript>().blur);
        host.Run("click BUTTON_Options_Yes");
        Assert.True(MainMenu().menus[17].activeSelf);
        host.Run("frames 60");
        // The prompt's countdown, started by Options_Yes, reads 14 after 60 frames.
        Assert.Equal("14", Shown("elementsOptions[59]"));
        host.Run("click BUTTON_Optionen_Uebernehmen_Yes");
        Assert.True(MainMenu().menus[1].activeSelf);

        Restart();
        host.Run("frames 300");
        Assert.False(Game<settingsScript>().blur);
        // Dropdown value 3 comes back as cpuSpeed 3, together with tickTimerCharsVisible 0.04.
        Assert.Equal(3, Game<settingsScript>().cpuSpeed);
        Assert.Equal(0.04f, Game<mainScript>().tickTimerCharsVisible);
        host.Run("click BUTTON_Options");
        Assert.False(MainMenu().elementsOptions[5].GetComponent<Toggle>().isOn);
        Assert.Equal(3, MainMenu().elementsOptions[42].GetComponent<Dropdown>().value);
        Assert.Empty(Engine.exceptions);
    }

    [Fact]
    public void WithoutAcceptWithinFifteenSecondsTheSettingsGoBack()
    {
        host.Run("frames 300");
        // Blur off is accepted first, so it is the value saved in settings.txt.
        AcceptOptions("5 false");
        host.Run("click BUTTON_Options");
        host.Run("set elementsOptions 5 true");
        host.Run("click BUTTON_Options_Yes");
        // Blur is turned on again but not accepted. After 910 frames the prompt has closed and
        // blur is back to the accepted false.
        host.Run("frames 910");
        Assert.False(MainMenu().menus[17].activeSelf);
        Assert.True(MainMenu().menus[1].activeSelf);
        Assert.False(Game<settingsScript>().blur);
        Assert.Empty(Engine.exceptions);
    }

    [Fact]
    public void F12OnTheSplashDeletesTheSettings()
    {
        host.Run("frames 300");
        AcceptOptions("5 false");
        Assert.True(File.Exists(Path.Combine(save, "settings.txt")));
        Restart();
        // F12 is pressed straight after the restart, while the splash runs. settings.txt is gone
        // and blur is back on, as at a first start.
        host.Run("key F12");
        host.Run("frames 300");
        Assert.False(File.Exists(Path.Combine(save, "settings.txt")));
        Assert.True(Game<settingsScript>().blur);
        Assert.Empty(Engine.exceptions);
    }

    [Fact]
    public void AnAcceptedLanguageLoadsItsTexts()
    {
        host.Run("frames 300");
        // Entry 87 reads "Text_EN 87" at the start. Language option 1 loads "Text_GE" entries for
        // the texts and the room names, and the choice survives a restart.
        Assert.Equal("Text_EN 87", Game<textScript>().text[87]);
        AcceptOptions("26 1");
        Assert.Equal("Text_GE 87", Game<textScript>().text[87]);
        Assert.Equal("Rooms_GE 3", Game<textScript>().rooms[3]);
        Restart();
        host.Run("frames 300");
        Assert.Equal("Text_GE 87", Game<textScript>().text[87]);
        Assert.Empty(Engine.exceptions);
    }
}
