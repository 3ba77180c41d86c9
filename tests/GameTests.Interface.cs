/*
 * Each test starts from NewGame, drives the game only through host commands (keys, mouse, wheel,
 * clicks, hovers and frame runs), then reads camera positions, UI objects and script fields
 * directly. Frame counts assume the host's 60 frames a second: 300 frames is five seconds, 180 is
 * three. BuildAndPickAnOffice is shared by three tests and leaves the new office selected. Most
 * tests end by checking that no exception was logged.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The camera, the floor ruler, the tutorial, tooltips and warnings, leaving the game.
public partial class GameTests
{
    /// <summary>
    /// Reads the camera object afresh on each call and returns its position as a Vector3 value, so
    /// a result kept in a local stays as it was while later frames move the camera.
    /// </summary>
    static Vector3 CameraAt() { return GameObject.Find("Camera").transform.position; }

    [Fact]
    public void KeysScrollTheViewWithinItsBoundsAndTheFloorRulerFollowsIt()
    {
        NewGame();
        cameraScript cam = GameObject.Find("Camera").GetComponent<cameraScript>();
        Transform ruler = GameObject.Find("ETAGEN_INFO").transform;
        // A new game's view starts at x 50, which the next key press shows is also the left bound.
        Assert.Equal(50f, CameraAt().x);
        host.Run("key A 10");
        Assert.Equal(50f, CameraAt().x); // the left bound
        Assert.Equal(0f, cam.cameraRight);
        host.Run("key D 17");
        // Worked number: each of the 17 held frames adds -20 * scrollSpeed, the key-up adds
        // scrollSpeedStopping, and the sum is divided by 60. The comparison is to 3 decimals
        // because the value is a sum of float steps.
        Assert.Equal((-17 * 20 * cam.scrollSpeed + cam.scrollSpeedStopping) / 60f, cam.cameraRight, 3); // 17 frames held, one slowing as the key goes up
        Assert.True(CameraAt().x > 50f);
        // The screen's last pixel column, taken 8 units in front of the camera, is where the ruler
        // should stand: at the view's right edge.
        float edge = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width - 1, 0, 8)).x;
        Assert.Equal(edge, ruler.position.x, 3);
        Assert.Equal(Game<textScript>().floor[0], ruler.GetChild(0).Find("TextEtage").GetComponent<TextMesh>().text);
        Assert.Equal(4f, ruler.GetChild(0).position.y);
        // 300 frames are five seconds, past the four after which the ruler hides.
        host.Run("frames 300");
        Assert.Equal(-99999f, ruler.position.x); // hidden 4 s after the last scroll
        Assert.Empty(Engine.exceptions);
    }

    [Fact]
    public void TheScreenEdgeScrollsTheViewOnlyWithSideScrollingOn()
    {
        NewGame();
        host.Run("set elementsOptions 53 false");
        host.Run("click TOGGLE_SideScrolling");
        host.Run("mouse " + (Screen.width - 1) + " 540");
        // With side scrolling off, the pointer on the rightmost pixel for half a second leaves the
        // view at its starting x.
        host.Run("frames 30");
        Assert.Equal(50f, CameraAt().x);
        host.Run("set elementsOptions 53 true");
        host.Run("click TOGGLE_SideScrolling");
        // The toggle's click applies the option set just before it, so the same pointer now
        // scrolls the view.
        host.Run("frames 30");
        Assert.True(CameraAt().x > 50f);
    }

    [Fact]
    public void DraggingWithTheLeftButtonMovesTheViewAgainstTheMouse()
    {
        NewGame();
        Vector3 before = CameraAt();
        host.Run("mouse 960 540");
        host.Run("drag 900 500 10"); // 60 px left and 40 px down: twice that a second, for 10 frames
        // Worked number: the mouse went 60 px left and 40 px down, and the view moved the other
        // way, 2 units right and 4/3 units up, compared to 2 decimals.
        Assert.Equal(before.x + 2f, CameraAt().x, 2);
        Assert.Equal(before.y + 4f / 3f, CameraAt().y, 2);
        Assert.Empty(Engine.exceptions);
    }

    [Fact]
    public void TheWheelAndTheZoomKeysZoomAStepAFrameWithinTheBoundsAndNotOverTheUI()
    {
        NewGame();
        host.Run("wheel -1");
        Assert.Equal(-9f, CameraAt().z);
        // At z -9, every camera's orthographic size is 4.5.
        Assert.All(Camera.allCameras, c => Assert.Equal(4.5f, c.orthographicSize));
        // From -9 to -27 is 18 steps, and the key is held 30 frames, so stopping at -27 shows the
        // clamp.
        host.Run("key Q 30");
        Assert.Equal(-27f, CameraAt().z); // maxZoomOut
        host.Run("key E");
        Assert.Equal(-26f, CameraAt().z);
        // From -26 to -8 is again 18 steps in 30 frames, so -8 is the clamp on the other side.
        host.Run("key PageUp 30");
        Assert.Equal(-8f, CameraAt().z); // maxZoomIn
        host.Run("key PageDown");
        Assert.Equal(-9f, CameraAt().z);
        // Over the money display, which is UI, the wheel leaves the zoom at -9.
        host.Run("hover guiObjects[14]");
        host.Run("wheel -1");
        Assert.Equal(-9f, CameraAt().z);
    }

    [Fact]
    public void ARoomWithARangeZoomsOutToBuildAndShowsItsRangeWhileSelected()
    {
        NewGame();
        ScrollToTheTower();
        Build(menuScript.LOBBY, (130, 10));
        Build(menuScript.FLOOR, (130, 11));
        host.Run("click ButtonBuildTyp " + menuScript.OFFICE_1);
        host.Run("frames 30");
        Assert.Equal(-8f, CameraAt().z); // no DistanceQuad: no zoom
        host.Run("click ButtonBuildTyp " + menuScript.INSTANDHALTUNG);
        // Choosing a room with a range sets buildZoom. Once the view has zoomed out to -27, within
        // 30 frames, it is cleared again.
        Assert.True(GameObject.Find("Camera").GetComponent<cameraScript>().buildZoom);
        host.Run("frames 30");
        Assert.Equal(-27f, CameraAt().z);
        Assert.False(GameObject.Find("Camera").GetComponent<cameraScript>().buildZoom);
        ClickTile(130, 11);
        // The range object is kept so its visibility can be read after the panel closes.
        GameObject range = Game<mapScript>().mapObjectScript[130, 11].distanceQuad;
        host.Run("click ButtonPick");
        ClickTile(130, 11);
        // A room with a range opens the own-room panel, not the rent panel that an office opens.
        Assert.Same(Game<mapScript>().mapObjectScript[130, 11], Game<menuScript>().selected_Update_Panel_RoomEigener);
        Assert.True(range.activeSelf);
        host.Run("click BUTTON_Close_RoomEigener");
        host.Run("frames 2");
        // Two frames after the panel closes, the range is hidden again.
        Assert.False(range.activeSelf);
        Assert.Empty(Engine.exceptions);
    }

    // Builds a lobby, a floor and an office on it at x 130, and selects the office.
    objectScript BuildAndPickAnOffice()
    {
        ScrollToTheTower();
        Build(menuScript.LOBBY, (130, 10));
        Build(menuScript.FLOOR, (130, 11));
        Build(menuScript.OFFICE_1, (130, 11));
        // Picking, then clicking the office's tile, selects it, so callers get the same object the
        // panels hold.
        host.Run("click ButtonPick");
        ClickTile(130, 11);
        return Game<mapScript>().mapObjectScript[130, 11];
    }

    [Fact]
    public void JumpToRoomPutsTheViewOnTheSelectedRoom()
    {
        NewGame();
        objectScript office = BuildAndPickAnOffice();
        Assert.Same(office, Game<menuScript>().selected_Update_Panel_RoomMiete);
        host.Run("click BUTTON_JumpToRoom 0");
        // Worked number: the view centres on the room, so a room at x p with size s puts the
        // camera at p + s / 2, at the room's own y.
        Assert.Equal(office.transform.position.x + office.mySize * 0.5f, CameraAt().x);
        Assert.Equal(office.transform.position.y, CameraAt().y);
        Assert.Empty(Engine.exceptions);
    }

    [Fact]
    public void TheRoomNeedsTooltipShowsTheNeedsOfTheSelectedOffice()
    {
        NewGame();
        BuildAndPickAnOffice();
        menuScript menu = Game<menuScript>();
        // The tooltip handlers are invoked as clicks; one frame lets the panel update.
        host.Run("click MouseOver_RoomNeedsTooltip");
        host.Run("frames 1");
        Assert.True(menu.guiObjects[442].activeSelf);
        Assert.True(menu.guiObjects[444].activeSelf);  // offices, flats, hotels
        Assert.True(menu.guiObjects[448].activeSelf);  // offices, flats
        Assert.False(menu.guiObjects[450].activeSelf); // shops only
        host.Run("click MouseExit_RoomNeedsTooltip");
        host.Run("frames 1");
        Assert.False(menu.guiObjects[442].activeSelf);
    }

    [Fact]
    public void TheUnderConstructionButtonBlinksAndJumpsToEachRoomBeingBuiltInTurn()
    {
        NewGame();
        BuildAndPickAnOffice();
        menuScript menu = Game<menuScript>();
        // Just after it is built, the office is still under construction, so the button blinks.
        Assert.True(menu.guiObjects[291].GetComponent<Animation>().IsPlaying("iconKeinMieter"));
        var building = new System.Collections.Generic.List<int>();
        // Rooms still under construction (constructTimer 0 or more) that are not transports,
        // sorted by ID: the order in which the button should visit them.
        foreach (objectScript o in Game<mapScript>().arrayObjectScripts)
            if (o.constructTimer >= 0 && !o.IsTransport()) building.Add(o.ID);
        building.Sort();
        // Two clicks visit building[0] and then building[1], so the setup must leave at least two
        // such rooms, or the index throws.
        for (int i = 0; i < 2; i++)
        {
            host.Run("click BUTTON_KeinMieter 2");
            // Rooms are found by their object name, "O_" followed by their ID.
            Transform room = GameObject.Find("O_" + building[i]).transform;
            Assert.Equal(room.position.x + room.GetComponent<objectScript>().mySize * 0.5f, CameraAt().x);
            Assert.Equal(room.position.y, CameraAt().y);
        }
        Vector3 at = CameraAt();
        host.Run("click BUTTON_KeinMieter 0"); // no room that pays rent stands empty
        Assert.Equal(at, CameraAt());
        Assert.Empty(Engine.exceptions);
    }

    [Fact]
    public void TheTutorialOpensAfterTheWelcomeStepsWithNextAndBackAndLocksTheBuildMenus()
    {
        NewGame();
        string[] tutorial = Game<textScript>().tutorial;
        menuScript menu = Game<menuScript>();
        Assert.Equal(tutorial[0], Shown("guiObjects[0]"));
        Assert.Equal("1 / " + tutorial.Length, Shown("guiObjects[1]"));
        // Back on the first step stays on step 1.
        host.Run("click BUTTON_Back");
        Assert.Equal(tutorial[0], Shown("guiObjects[0]"));
        // Three Next clicks reach index 3, which the counter shows one-based as "4 / n".
        for (int i = 0; i < 3; i++) host.Run("click BUTTON_Next");
        Assert.Equal(tutorial[3], Shown("guiObjects[0]"));
        Assert.Equal("4 / " + tutorial.Length, Shown("guiObjects[1]"));
        host.Run("click EnableBuildMenu 3");
        Assert.False(menu.buildMenus[3].activeSelf); // step 3 keeps to build menu 0
        // Back to index 2 lifts the lock, so the lock belongs to the step, not to the tutorial as
        // a whole.
        host.Run("click BUTTON_Back");
        Assert.Equal(tutorial[2], Shown("guiObjects[0]"));
        host.Run("click EnableBuildMenu 3");
        Assert.True(menu.buildMenus[3].activeSelf);
        // From index 2, three Next clicks reach index 5, shown as 6.
        for (int i = 0; i < 3; i++) host.Run("click BUTTON_Next");
        Assert.Equal("6 / " + tutorial.Length, Shown("guiObjects[1]")); // TUT_.CLOSE_BUILD: the player closes the build mode
        host.Run("click ButtonBuildTyp " + menuScript.LOBBY);
        // Escape leaves build mode (modus 0), which completes the step and moves the counter to 7.
        host.Run("key Escape");
        Assert.Equal(0, menu.modus);
        Assert.Equal("7 / " + tutorial.Length, Shown("guiObjects[1]"));
        // Once the tutorial is closed, its text is gone, guiObjects[345] is hidden, and Escape
        // still leaves build mode.
        host.Run("click BUTTON_Close_Tutorial");
        Assert.Null(Shown("guiObjects[0]"));
        Assert.False(menu.guiObjects[345].activeSelf);
        host.Run("click ButtonBuildTyp " + menuScript.LOBBY);
        host.Run("key Escape");
        Assert.Equal(0, menu.modus);
    }

    [Fact]
    public void HoveringTheMoneyShowsItsTooltipAfterHalfASecondUntilThePointerLeaves()
    {
        NewGame();
        tooltipMainScript tooltip = Game<tooltipMainScript>();
        string[] text = Game<textScript>().text;
        Game<menuScript>().guiObjects[14].GetComponent<tooltipScript>().shortcut = 0; // test data: the key line set in the editor
        host.Run("hover guiObjects[14]");
        // After 20 frames, a third of a second, the tooltip is still hidden, but its key line
        // already holds keys[0].
        host.Run("frames 20");
        Assert.False(tooltip.tooltipMain.activeSelf);
        Assert.Equal(Game<textScript>().keys[0], tooltip.txtKey.GetComponent<Text>().text);
        // At 40 frames, two thirds of a second, the tooltip shows.
        host.Run("frames 20");
        Assert.True(tooltip.tooltipMain.activeSelf);
        // A new game's starting money, 100000, is shown in a size-12 line under text[1].
        Assert.Equal("\n " + text[1] + "\n\n<size=12>$100000</size> \n", tooltip.tooltipText.GetComponent<Text>().text);
        host.Run("hover guiObjects[56]"); // the stars
        host.Run("frames 40");
        Assert.StartsWith("\n " + text[145] + text[150] + "\n", tooltip.tooltipText.GetComponent<Text>().text);
        Assert.False(tooltip.picKey.activeSelf); // no shortcut
        // Over an object without a tooltip, the tooltip hides within one frame.
        host.Run("hover CreditsText");
        host.Run("frames 1");
        Assert.False(tooltip.tooltipMain.activeSelf);
        Assert.Empty(Engine.exceptions);
    }

    [Fact]
    public void PointingAtABuildButtonShowsTheRoomsBuildInfos()
    {
        NewGame();
        mainScript main = Game<mainScript>();
        objectScript office = Game<mapScript>().objectPrefabs[menuScript.OFFICE_1].GetComponent<objectScript>();
        host.Run("click MouseOverBuildButton_Office " + menuScript.OFFICE_1);
        host.Run("frames 1");
        Assert.True(Game<menuScript>().guiObjects[22].activeSelf);
        Assert.Equal(main.RoomName(menuScript.OFFICE_1, true), Shown("Text_Name"));
        // The price uses GetMoneyZ, and the size is shown as width "x" height.
        Assert.Equal(main.GetMoneyZ(office.preis), Shown("Text_Preis"));
        Assert.Equal(office.mySize + "x" + office.myHeight, Shown("Text_Size"));
        host.Run("click ButtonPick");
        host.Run("frames 1");
        // Picking closes the build info panel, guiObjects[22].
        Assert.False(Game<menuScript>().guiObjects[22].activeSelf);
        Assert.Empty(Engine.exceptions);
    }

    [Fact]
    public void NewContractsHideAfterThreeSecondsUnlessPinned()
    {
        NewGame();
        menuScript menu = Game<menuScript>();
        // A new game opens with contracts in both slots, where -1 would mean an empty slot.
        Assert.NotEqual(-1, Game<auftragsScript>().auftragID[0]);
        Assert.NotEqual(-1, Game<auftragsScript>().auftragID[1]);
        host.Run("set guiObjects 187 true"); // slot 0 pinned
        // 180 frames are three seconds: the pinned slot's panel, 181, does not play the hide
        // animation, but slot 1's panel, 182, does.
        host.Run("frames 180");
        Assert.False(menu.guiObjects[181].GetComponent<Animation>().IsPlaying("auftragHide"));
        Assert.True(menu.guiObjects[182].GetComponent<Animation>().IsPlaying("auftragHide"));
    }

    [Fact]
    public void TheWeatherIconShowsTheRainUntilItStopsThenTheSun()
    {
        NewGame();
        menuScript menu = Game<menuScript>();
        weatherScript weather = Game<weatherScript>();
        host.Run("frames 60");
        // One second into a new game it is raining, so icon 166 shows and 165 does not.
        Assert.True(weather.IsRain());
        Assert.True(menu.guiObjects[166].activeSelf);
        Assert.False(menu.guiObjects[165].activeSelf);
        host.Run("click SetSpeedToggle 3");
        // At the fastest speed, this checks once a second, for at most 20 seconds, until the rain
        // stops.
        for (int i = 0; i < 20 && weather.IsRain(); i++) host.Run("frames 60");
        Assert.False(weather.IsRain());
        // About a second later, the icon switches to 165, and 166 and 167 are hidden.
        host.Run("frames 61");
        Assert.True(menu.guiObjects[165].activeSelf);
        Assert.False(menu.guiObjects[166].activeSelf);
        Assert.False(menu.guiObjects[167].activeSelf);
    }

    [Fact]
    public void TheFpsOptionShowsTheFrameRate()
    {
        NewGame();
        Assert.Null(Shown("guiObjects[221]"));
        host.Run("set elementsOptions 41 true");
        host.Run("click TOGGLE_ShowFPS");
        host.Run("frames 31");
        // After 31 frames, the counter shows the host's fixed 60 frames a second.
        Assert.Equal("60 FPS", Shown("guiObjects[221]"));
    }

    [Fact]
    public void LeavingTheGameAsksThenGoesBackToTheMainMenu()
    {
        NewGame();
        mainMenuScript mm = GameObject.Find("UI_MAINMENU").GetComponent<mainMenuScript>();
        host.Run("click BUTTON_LeaveGame");
        // Leaving first asks in menus[2]. No closes the question and shows menus[6].
        Assert.True(mm.menus[2].activeSelf);
        host.Run("click BUTTON_LeaveGame_No");
        Assert.False(mm.menus[2].activeSelf);
        Assert.True(mm.menus[6].activeSelf);
        host.Run("click BUTTON_LeaveGame");
        host.Run("click BUTTON_LeaveGame_Yes");
        host.Run("frames 2");
        // Two frames after Yes, menus[14] shows.
        Assert.True(mm.menus[14].activeSelf);
        host.Run("frames 70"); // a second, then the scene reloads
        // Unity's == reports a destroyed object as null, which is how the old main menu's removal
        // by the scene reload is seen.
        Assert.True(mm == null);
        // The reloaded scene's main menu is looked up anew. It opens on menus[1], and the game is
        // back in demo mode.
        mm = GameObject.Find("UI_MAINMENU").GetComponent<mainMenuScript>();
        Assert.True(mm.menus[1].activeSelf);
        Assert.True(Game<mainScript>().DEMOMODE);
        Assert.Empty(Engine.exceptions);
    }

    [Fact]
    public void ExitToOsAsksThenEndsTheHost()
    {
        NewGame();
        host.Run("click BUTTON_ExitToOs");
        Assert.True(GameObject.Find("UI_MAINMENU").GetComponent<mainMenuScript>().menus[18].activeSelf);
        // host.Run returns false when the click ends the host, and the engine records the quit
        // request.
        Assert.False(host.Run("click BUTTON_ExitToOs_Yes"));
        Assert.True(Engine.quitRequested);
    }
}
