/*
 * Headless xUnit tests that run the game through a Host, which reads src/Data, saves into a
 * per-test temp folder and writes its text to a StringWriter. Each test sends text commands
 * (frames, click, key, mouse, show) and then inspects scene objects and component fields directly.
 * Helpers chain these commands: NewGame goes from the splash to a running game, ScrollToTheTower
 * moves the view, and Build uses ClickTile to place rooms. Test parallelization is off because
 * tests read global scene state through static calls such as GameObject.Find, PlayerPrefs and
 * Engine.exceptions.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public partial class GameTests : IDisposable
{
    /// <summary>
    /// xUnit creates a class instance per test, so each test gets its own folder, named by a Guid
    /// in "N" form.
    /// </summary>
    readonly string save = Path.Combine(Path.GetTempPath(), "tower-test-" + Guid.NewGuid().ToString("N"));
    readonly StringWriter output = new StringWriter();
    readonly Host host;

    public GameTests()
    {
        host = new Host(Path.Combine(Host.FindRoot(), "src", "Data"), save, output);
    }

    /// <summary>
    /// Runs after each test and removes the save folder recursively.
    /// </summary>
    public void Dispose() { Directory.Delete(save, true); }

    /// <summary>
    /// Every game component the tests read is looked up on the object named "Main".
    /// </summary>
    static T Game<T>() where T : Component { return GameObject.Find("Main").GetComponent<T>(); }

    [Fact]
    public void StartRunsTheSplashThenTheMainMenuInAttractMode()
    {
        // 300 frames are enough for the splash to end and the main menu to open.
        host.Run("frames 300");
        Assert.Null(GameObject.Find("Splash"));
        Assert.Equal(-1, PlayerPrefs.GetInt("LoadSavegame"));
        Assert.True(Game<mainScript>().DEMOMODE);
        Assert.True(GameObject.Find("UI_MAINMENU").GetComponent<mainMenuScript>().menus[1].activeSelf);
        Assert.NotEmpty(GameObject.FindGameObjectsWithTag("Object"));
        Assert.Empty(Engine.exceptions);
    }

    void NewGame()
    {
        // The frame runs between clicks let each screen open before its button is clicked.
        foreach (string c in new[] { "frames 300", "click BUTTON_NewGame", "frames 10", "click BUTTON_NewGame_Start", "frames 60", "click BUTTON_Close_WelcomeMessage", "frames 10" })
            host.Run(c);
    }

    string Shown(string name)
    {
        // Clearing first means only this show's output is searched.
        output.GetStringBuilder().Clear();
        host.Run("show");
        // Finds a line "name: value" and returns the value without a trailing \r; for example
        // "guiObjects[14]: $100,000" gives "$100,000", and a missing name gives null.
        foreach (string line in output.ToString().Split('\n'))
            if (line.StartsWith(name + ": ")) return line.Substring(name.Length + 2).TrimEnd('\r');
        return null;
    }

    [Fact]
    public void NewGameStartsAtSixWithTheMoneyAndTheClockRuns()
    {
        NewGame();
        Assert.StartsWith("06:0", Shown("guiObjects[3]"));
        Assert.Equal("$100,000", Shown("guiObjects[14]"));
        host.Run("click SetSpeedToggle 3");
        float before = Game<mainScript>().uhrzeit;
        host.Run("frames 600");
        // At speed 3, 600 frames move uhrzeit by about 100, which the shown clock reads as a move
        // from 06:0x into 07:.
        Assert.InRange(Game<mainScript>().uhrzeit - before, 99f, 101f);
        Assert.Equal(Game<mainScript>().GetTimeIn24(), Shown("guiObjects[3]"));
        Assert.StartsWith("07:", Shown("guiObjects[3]"));
        Assert.Empty(Engine.exceptions);
    }

    [Fact]
    public void TheNewMapsSandIsLaidWithItsTileAndTheUnusedTilesRemoved()
    {
        NewGame();
        mapScript map = Game<mapScript>();
        Assert.NotNull(map.objectPrefabs[0].GetComponent<objectScript>().tiles[0]);
        // Both objects are in column 130, one at row 9 and one deeper at row 5.
        objectScript surface = map.mapObjectScript[130, 9], deep = map.mapObjectScript[130, 5];
        Assert.Equal(0, surface.gfxIndex); // objectScript.SetGFX: the surface row
        Assert.InRange(deep.gfxIndex, 1, 50);
        // Where(t => t) uses Unity's bool conversion, which drops null and destroyed tiles, so
        // exactly one tile must remain: the one at gfxIndex.
        Assert.Equal(new[] { deep.tiles[deep.gfxIndex] }, deep.tiles.Where(t => t)); // RemoveUnusedTiles took the prefab's tile 0
        Assert.False(Game<menuScript>().guiObjects[120].activeSelf);
        Assert.Empty(Engine.exceptions);
    }

    [Fact]
    public void ADayPassingShowsTheNewDayMessageWithItsWeekday()
    {
        NewGame();
        mainScript main = Game<mainScript>();
        Assert.False(main.menuScript_.guiObjects[285].activeSelf);
        host.Run("click SetSpeedToggle 3");
        // Allows up to 6600 frames for the day to pass at speed 3.
        Assert.True(RunUntil(() => main.menuScript_.guiObjects[285].activeSelf, 6600));
        Assert.Equal(main.GetWochentag(false), Shown("guiObjects[286]"));
        host.Run("frames 120");
        Assert.False(main.menuScript_.guiObjects[285].activeSelf); // gone two seconds later
    }

    [Fact]
    public void CreditsScrollUpFromWhereTheButtonPutsThem()
    {
        host.Run("frames 300");
        host.Run("click BUTTON_Credits");
        // -26 + 30 / 60 = -25.5.
        Assert.Equal(-26f + 30f / 60f, GameObject.Find("CreditsText").GetComponent<creditsScroll>().yPos); // and up a frame's step in the click's frame
        host.Run("frames 60");
        Assert.True(GameObject.Find("CreditsText").transform.localPosition.y > -26f);
        Assert.Equal("Credits 0", Shown("CreditsText"));
    }

    // Scrolls the view to the plot bought at a new game (x 121-160), above the ground floor.
    void ScrollToTheTower()
    {
        foreach (string c in new[] { "key D 17", "key W 8", "frames 400" }) host.Run(c);
    }

    // Chooses a type with its build button and clicks each tile.
    void Build(int typ, params (int x, int y)[] tiles)
    {
        host.Run("click ButtonBuildTyp " + typ);
        foreach (var t in tiles) ClickTile(t.x, t.y);
    }

    // The view scrolled to a small tower: lobby (129-131, 10), floor (130-131, 11), office (130, 11), stairs (131, 10-11).
    void BuildLobbyOfficeAndStairs()
    {
        ScrollToTheTower();
        Build(menuScript.LOBBY, (129, 10), (130, 10), (131, 10));
        Build(menuScript.FLOOR, (130, 11), (131, 11));
        Build(menuScript.OFFICE_1, (130, 11));
        Build(menuScript.STAIR_1, (131, 10), (131, 11));
        host.Run("click ButtonPick");
    }

    // Moves the mouse over tile (x, y) and clicks it.
    void ClickTile(int x, int y)
    {
        // Tile y maps to world y * 2 + 0.5, so tile (130, 10) is aimed at (130, 20.5, -0.5).
        Vector3 p = Camera.main.WorldToScreenPoint(new Vector3(x, y * 2f + 0.5f, -0.5f));
        host.Run("mouse " + p.x + " " + p.y);
        host.Run("mouse " + p.x + " " + p.y + " 0");
        // Two frames let the click be handled before the next command.
        host.Run("frames 2");
    }

    [Fact]
    public void BuildingALobbyOnAFreeTilePlacesItAndChargesItsPrice()
    {
        NewGame();
        ScrollToTheTower();
        mapScript map = Game<mapScript>();
        host.Run("click ButtonBuildTyp " + menuScript.LOBBY);
        ClickTile(130, 10);
        // The game starts with 100000, so the lobby prefab's preis must be the only charge.
        Assert.Equal(100000 - map.objectPrefabs[menuScript.LOBBY].GetComponent<objectScript>().preis, Game<mainScript>().money);
        Assert.Equal(menuScript.LOBBY, map.mapTyp[130, 10]);
        Assert.True(map.mapObjectScript[130, 10].isLobby);
        Assert.Empty(Engine.exceptions);
    }
}
