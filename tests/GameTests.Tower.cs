using System;
using UnityEngine;
using Xunit;

public partial class GameTests
{
    void Build(int typ, params (int x, int y)[] tiles)
    {
        host.Run("click ButtonBuildTyp " + typ);
        foreach (var t in tiles) ClickTile(t.x, t.y);
    }

    // A new game with a small tower on the free plot: lobby, floor, the three supplies, two offices and stairs,
    // then the game runs at full speed.
    void BuildTower()
    {
        NewGame();
        ScrollToTheTower();
        for (int x = 127; x <= 132; x++) Build(menuScript.LOBBY, (x, 10));
        for (int x = 127; x <= 132; x++) Build(menuScript.FLOOR, (x, 11));
        Build(76, (127, 11));
        Build(77, (128, 11));
        Build(78, (129, 11));
        Build(menuScript.OFFICE_1, (130, 11), (131, 11));
        Build(menuScript.STAIR_1, (132, 10), (132, 11));
        host.Run("click ButtonPick");
        host.Run("click SetSpeedToggle 3");
    }

    objectScript Room(int x, int y) { return Game<mapScript>().mapObjectScript[x, y]; }

    [Fact]
    public void BuiltRoomsGetFinishedByBuildersAndATenantMovesIntoAnOffice()
    {
        BuildTower();
        Assert.True(Room(130, 11).constructTimer > 0);
        Assert.True(RunUntil(() => Room(130, 11).mieterID != -1 || Room(131, 11).mieterID != -1, 6000));
        Assert.True(Room(130, 11).constructTimer < 0);
        Assert.Equal(80, Game<mainScript>().strom);
        Assert.Empty(Engine.exceptions);
    }

    [Fact]
    public void TheRentOfTheTenantsIsPaidAtSixWithItsMessage()
    {
        BuildTower();
        mainScript main = Game<mainScript>();
        Assert.True(RunUntil(() => Room(130, 11).mieterID != -1 || Room(131, 11).mieterID != -1, 6000));
        Room(130, 11).miete = Room(131, 11).miete = 500; // prices are not in the repository
        int rent = (Room(130, 11).mieterID != -1 ? 500 : 0) + (Room(131, 11).mieterID != -1 ? 500 : 0);
        main.uhrzeit = 1439f; // the night passes
        Assert.True(RunUntil(() => main.menuScript_.guiObjects[43].activeSelf, 3000));
        Assert.Equal("$" + main.GetMoney(rent), Shown("Text_MieteMessage"));
    }
}
