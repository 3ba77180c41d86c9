using System;
using System.Linq;
using UnityEngine;
using Xunit;

public partial class GameTests
{
    // A new game, the view on the free plot: lobby and floor 11 from x 127 to 133, the three supplies at 127-129 on floor 11.
    void BuildLobbyFloorAndSupplies()
    {
        NewGame();
        ScrollToTheTower();
        for (int x = 127; x <= 133; x++) Build(menuScript.LOBBY, (x, 10));
        for (int x = 127; x <= 133; x++) Build(menuScript.FLOOR, (x, 11));
        Build(76, (127, 11));
        Build(77, (128, 11));
        Build(78, (129, 11));
    }

    // A new game with a small tower on the free plot: lobby, floor, the three supplies, two offices, stairs and a condo,
    // then the game runs at full speed.
    void BuildTower()
    {
        BuildLobbyFloorAndSupplies();
        Build(menuScript.OFFICE_1, (130, 11), (131, 11));
        Build(menuScript.STAIR_1, (132, 10), (132, 11));
        Build(64, (133, 11)); // a condo
        host.Run("click ButtonPick");
        host.Run("click SetSpeedToggle 3");
    }

    objectScript Room(int x, int y) { return Game<mapScript>().mapObjectScript[x, y]; }

    // Clicks the room at tile (x, y) with Ctrl held, as the player picks a room behind the people in it.
    void PickRoom(int x, int y)
    {
        Vector3 p = Camera.main.WorldToScreenPoint(new Vector3(x, y * 2f + 0.5f, -0.5f));
        host.Run("mouse " + p.x + " " + p.y);
        Input.Press(KeyCode.LeftControl);
        host.Run("mouse " + p.x + " " + p.y + " 0");
    }

    [Fact]
    public void BuildersFinishTheRoomsATenantMovesInAndTheRoomsLightFollowsItsHours()
    {
        BuildTower();
        Assert.True(Room(130, 11).constructTimer > 0);
        SwitchEventsOff(); // an event keeps new tenants away
        Assert.True(RunUntil(() => Room(130, 11).mieterID != -1 || Room(131, 11).mieterID != -1, 9000));
        Assert.True(Room(130, 11).constructTimer < 0);
        Assert.Equal(80, Game<mainScript>().strom);
        objectScript office = Room(130, 11);
        Renderer light = office.transform.Find("Light").GetComponent<Renderer>(); // lit in the room's opening hours
        Game<mainScript>().uhrzeit = office.betretenMax * 60f + 10f;
        Assert.True(RunUntil(() => !light.enabled, 600));
        Game<mainScript>().uhrzeit = office.betretenMin * 60f + 10f;
        Assert.True(RunUntil(() => light.enabled, 600));
        Assert.Empty(Engine.exceptions);
    }

    [Fact]
    public void AMaintenanceRoomsWorkerComesInItsHoursAndIsListedAsStaff()
    {
        BuildLobbyFloorAndSupplies();
        host.Run("click ButtonBuildTyp " + menuScript.INSTANDHALTUNG);
        host.Run("frames 30"); // the build zoom of a room with a range
        ClickTile(130, 11);
        Build(menuScript.STAIR_1, (132, 10), (132, 11));
        host.Run("click ButtonPick");
        host.Run("click SetSpeedToggle 3");
        host.Run("frames 600"); // the builders are done
        objectScript room = Room(130, 11);
        Game<mainScript>().uhrzeit = room.betretenMin * 60f; // its hours (objectScript's 21 to 23)
        Assert.True(RunUntil(() => room.myMieterScript_.inRoomID == room.ID, 1200)); // at work in the room
        Assert.True(room.myMieterScript_.instandhaltung);
        host.Run("click BUTTON_Open_Personen");
        host.Run("frames 90");
        host.Run("click TAB_Person_Mitarbeiter");
        Assert.Equal(new[] { room.myMieterScript_ }, Entries<personenButtonEmptyScript>(226).Where(e => e.gameObject.activeSelf).Select(e => e.charScript_));
        Assert.Empty(Engine.exceptions);
    }

    [Fact]
    public void ARentChosenInTheRoomPanelIsWhatTheTenantPaysAtSix()
    {
        BuildTower();
        SwitchEventsOff(); // an event keeps new tenants away
        Room(131, 11).keinMieter = true; // one tenant to follow
        mainScript main = Game<mainScript>();
        Assert.True(RunUntil(() => Room(130, 11).mieterID != -1, 24000)); // a tenant comes in a few of the hours 6-20 (FindNewMieter): up to three days
        PickRoom(130, 11);
        Assert.True(main.menuScript_.guiObjects[33].activeSelf);
        Assert.Same(Room(130, 11), main.menuScript_.selected_Update_Panel_RoomMiete);
        host.Run("set guiObjects 63 2");
        int rent = Room(130, 11).miete; // the scene's rent, a quarter more
        Assert.Equal((int)(Room(131, 11).miete * 1.25f), rent);
        Room(131, 11).Demolish(); // the office beside burns out as a two-tile room does (fireScript, CreateAbgebrannt)
        Game<mapScript>().CreateObject(39, 131, 11, false);
        int day = main.day;
        main.uhrzeit = 1439f; // the night passes
        Assert.True(RunUntil(() => main.day == day + 1 && main.uhrzeit >= 330f, 3000));
        Assert.Equal(0, main.stats_tagesbilanz_e_heute[0]);
        int paid = Mathf.RoundToInt(rent * (1 + Room(130, 11).GetMietBonus())); // with the room's bonus
        int[] visitors = main.stats_besucher_stunde.ToArray();
        Assert.True(RunUntil(() => main.menuScript_.guiObjects[43].activeSelf, 600));
        Assert.Equal("$" + main.GetMoney(rent), Shown("Text_MieteMessage"));
        Assert.Equal(rent, main.stats_miete[29]);
        Assert.Equal(paid, main.stats_tagesbilanz_e_heute[0]);
        Assert.Equal(visitors[23], main.stats_besucher_stunde[22]); // the hours' visitors moved on by one at 06:00
        Assert.Equal(-1, Room(130, 11).mieterID); // the tenant pays and moves out for the burnt room beside (IsNachbarAbgebrannt)
        Assert.Equal(424, Room(130, 11).auszugsgrundTextzeile);
    }

    [Fact]
    public void BuildingIsRefusedOnAnOccupiedTileAndWithoutTheMoney()
    {
        NewGame();
        ScrollToTheTower();
        mainScript main = Game<mainScript>();
        Build(menuScript.LOBBY, (130, 10));
        long money = main.money;
        Build(menuScript.LOBBY, (130, 10));
        Assert.Equal("Text_EN 26", Shown("guiObjects[289]"));
        Assert.Equal(money, main.money);
        main.money = 500;
        Build(menuScript.LOBBY, (131, 10));
        Assert.Equal("Text_EN 116", Shown("guiObjects[289]"));
        Assert.Equal(menuScript.LEER, Game<mapScript>().mapTyp[131, 10]);
    }

    [Fact]
    public void DemolishingARoomStillUnderConstructionRefundsItsPriceAndLaysAFloor()
    {
        NewGame();
        ScrollToTheTower();
        mainScript main = Game<mainScript>();
        Build(menuScript.LOBBY, (130, 10));
        Build(menuScript.FLOOR, (130, 11));
        Build(menuScript.OFFICE_1, (130, 11));
        long money = main.money;
        host.Run("click ButtonDemolish");
        ClickTile(130, 11);
        host.Run("frames 5");
        mapScript map = Game<mapScript>();
        int officePrice = map.objectPrefabs[menuScript.OFFICE_1].GetComponent<objectScript>().preis;
        int floorPrice = map.objectPrefabs[menuScript.FLOOR].GetComponent<objectScript>().preis;
        Assert.Equal(money + officePrice - floorPrice, main.money); // the whole price back, and a new floor laid at its price
        Assert.Equal(menuScript.FLOOR, map.mapTyp[130, 11]);
    }

    // A tower of three floors with the supplies, an office on each upper floor and a lift at x 133.
    void BuildLiftTower()
    {
        BuildLobbyFloorAndSupplies();
        for (int x = 130; x <= 133; x++) Build(menuScript.FLOOR, (x, 12));
        Build(menuScript.OFFICE_1, (130, 11), (130, 12));
        Build(menuScript.LIFT_1, (133, 10), (133, 11), (133, 12));
        host.Run("click ButtonPick");
    }

    [Fact]
    public void ALiftCarRunsBetweenItsFloorsAndCarriesAPerson()
    {
        BuildLiftTower();
        host.Run("click SetSpeedToggle 3");
        liftScript car = GameObject.FindGameObjectsWithTag("Lift")[0].GetComponent<liftScript>();
        charScript rider = null;
        float from = 0f;
        Assert.True(RunUntil(() =>
        {
            if (rider && rider.transform.parent == null && rider.transform.position.y != from) return true; // out on another floor
            if (!rider || rider.transform.parent != car.transform) // none yet, or one that left where it got in (a new target)
            {
                rider = Array.Find(Game<mapScript>().arrayCharsScripts, c => c && c.transform.parent == car.transform);
                if (rider) from = rider.transform.position.y;
            }
            return false;
        }, 12000));
        Assert.Empty(Engine.exceptions);
    }

    [Fact]
    public void FromItsPanelTheCameraFollowsALiftAndAnUpgradeRebuildsIt()
    {
        BuildLiftTower();
        host.Run("frames 60");
        Game<mainScript>().unlock[113] = true; // the upgrade comes unlocked later (unlockScript)
        mapScript map = Game<mapScript>();
        long money = Game<mainScript>().money;
        ClickTile(133, 11);
        Assert.True(Game<menuScript>().guiObjects[45].activeSelf);
        host.Run("set guiObjects 50 true"); // the camera follows the lift
        host.Run("frames 60");
        Transform car = GameObject.FindGameObjectsWithTag("Lift")[0].transform;
        Assert.InRange(Camera.main.transform.position.x, car.position.x - 0.5f, car.position.x + 0.5f);
        host.Run("set guiObjects 50 false");
        host.Run("click BUTTON_UpdateLift");
        host.Run("hover guiObjects[14]"); // the pointer stays over the interface while the lift is rebuilt (guiObjects[477])
        host.Run("click BUTTON_UpdateLift_Ja");
        host.Run("frames 10");
        Assert.Equal(new[] { 113, 113, 113 }, new[] { map.mapTypTransport[133, 10], map.mapTypTransport[133, 11], map.mapTypTransport[133, 12] });
        int oldPrice = map.objectPrefabs[menuScript.LIFT_1].GetComponent<objectScript>().preis, newPrice = map.objectPrefabs[113].GetComponent<objectScript>().preis;
        Assert.Equal(money - 3 * newPrice + Mathf.RoundToInt(3 * oldPrice * 0.25f), Game<mainScript>().money); // a quarter of the old segments back (DemolishLift)
        Assert.Empty(Engine.exceptions);
    }

    [Fact]
    public void ACondoWithItsOwnerIsNotDemolished()
    {
        BuildTower();
        Assert.True(RunUntil(() => Room(133, 11).mieterID != -1, 24000));
        long money = Game<mainScript>().money;
        host.Run("click SetSpeedToggle 0");
        host.Run("click ButtonDemolish");
        ClickTile(133, 11);
        Assert.True(Game<menuScript>().guiObjects[(int)menuScript.GUI.POPUP_CLOSE].activeSelf);
        Assert.Equal(64, Game<mapScript>().mapTyp[133, 11]);
        Assert.Equal(money, Game<mainScript>().money);
    }

    [Fact]
    public void ARoomOnEmptyGroundCostsFiftyMoreAndAutoFloorClosesTheGapBesideIt()
    {
        NewGame();
        ScrollToTheTower();
        for (int x = 126; x <= 130; x++) Build(menuScript.LOBBY, (x, 10));
        Build(menuScript.FLOOR, (126, 11));
        Assert.True(Game<settingsScript>().autoFloor); // on by default
        mapScript map = Game<mapScript>();
        long money = Game<mainScript>().money;
        Build(menuScript.OFFICE_1, (129, 11));
        int office = map.objectPrefabs[menuScript.OFFICE_1].GetComponent<objectScript>().preis;
        int floor = map.objectPrefabs[menuScript.FLOOR].GetComponent<objectScript>().preis;
        Assert.Equal(new[] { menuScript.FLOOR, menuScript.FLOOR, menuScript.OFFICE_1 }, new[] { map.mapTyp[127, 11], map.mapTyp[128, 11], map.mapTyp[129, 11] });
        Assert.Equal(money - office - 50 - 2 * floor, Game<mainScript>().money);
    }

    [Fact]
    public void TheRainAtTheLobbyDoorsFollowsTheLobbysSpawnPoints()
    {
        NewGame();
        ScrollToTheTower();
        Build(menuScript.LOBBY, (130, 10));
        host.Run("click ButtonPick");
        host.Run("frames 30");
        mapScript map = Game<mapScript>();
        Assert.Equal(map.mapObjectScript[130, 10].transform.Find("CharSpawnLeft").position, map.raindropsLeft.transform.position);
        Assert.Equal(map.mapObjectScript[130, 10].transform.Find("CharSpawnRight").position, map.raindropsRight.transform.position);
    }

    [Fact]
    public void TheAmbienceChosenInTheOptionsColoursTheCamera()
    {
        host.Run("frames 300");
        host.Run("click BUTTON_Options");
        host.Run("set elementsOptions 40 1");
        Assert.Same(Game<mainScript>().LUT[1], GameObject.Find("Camera").GetComponent<UnityStandardAssets.ImageEffects.ColorCorrectionLookup>().converted);
        host.Run("set elementsOptions 40 0");
        Assert.Same(Game<mainScript>().LUT[0], GameObject.Find("Camera").GetComponent<UnityStandardAssets.ImageEffects.ColorCorrectionLookup>().converted);
    }

    [Fact]
    public void AClickOnAPersonInTheTowerOpensTheirPanelAndTheCameraCanFollowThem()
    {
        BuildTower();
        mapScript map = Game<mapScript>();
        charScript person = null;
        Assert.True(RunUntil(() => (person = Array.Find(map.arrayCharsScripts, c => c && !c.outside && c.GetY() >= 10)) != null, 6000));
        host.Run("click SetSpeedToggle 0");
        Vector3 p = Camera.main.WorldToScreenPoint(person.transform.position);
        Vector3 at = person.transform.position;
        host.Run("mouse " + p.x + " " + p.y);
        person = Game<menuScript>().pickCharacter; // the one under the mouse: this one, or another who stands in front
        Assert.NotNull(person);
        Assert.InRange(person.transform.position.x, at.x - 1f, at.x + 1f);
        host.Run("mouse " + p.x + " " + p.y + " 0");
        Assert.True(Game<menuScript>().guiObjects[237].activeSelf);
        Assert.Same(person, Game<menuScript>().selectedPerson_);
        host.Run("set guiObjects 253 true"); // the camera follows the person
        host.Run("frames 120");
        Assert.InRange(Camera.main.transform.position.x, person.transform.position.x - 0.5f, person.transform.position.x + 0.5f);
    }

    [Fact]
    public void EnoughPeopleInTheTowerGiveAStarAndItsUnlocks()
    {
        BuildTower();
        mainScript main = Game<mainScript>();
        Assert.False(main.unlock[131]);
        main.starUnlockAmount[0] = main.starUnlockAmountPrestige[0] = 5; // the small tower's people and prestige (the ground adds none)
        Assert.True(RunUntil(() => main.stars >= 1, 9000)); // people come in bursts (not in the rain): stars may follow within a step
        Assert.True(main.menuScript_.guiObjects[62].activeSelf); // the new star's message
        host.Run("frames 70");
        Assert.True(main.unlock[131]); // unlocked by the first star (unlockScript)
    }
}
