/*
 * Opens the rooms, transports and people lists and the statistics panels with clicks, waits frames
 * for their entries to be made, then compares those entries with the map's rooms, transports and
 * people and with mainScript's statistic arrays. Entries and Bars read a container's children in
 * sibling order. ClickEntry turns an entry into the host's path for clicking it.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public partial class GameTests
{
    // The entries of a list (the children of its scroll view's content) with their script.
    static T[] Entries<T>(int content) where T : Component
    {
        // GetComponent gives null for children without T, and Unity's bool conversion drops those,
        // so only real entries remain, in sibling order.
        return Game<menuScript>().guiObjects[content].transform.Cast<Transform>().Select(t => t.GetComponent<T>()).Where(e => e).ToArray();
    }

    // The player clicks an entry of a list: the host's click on it, named by its place in the list (guiObjects[N]/I/...).
    void ClickEntry(Component entry)
    {
        string path = "";
        Transform t = entry.transform;
        // Climbs from the entry, prepending at each level its index among its parent's children,
        // up to the first object named "guiObjects[...". Example: child 2 of guiObjects[326] gives
        // "guiObjects[326]/2". If no such ancestor exists, t.parent runs out and this throws.
        for (; !t.name.StartsWith("guiObjects["); t = t.parent) path = "/" + t.parent.Cast<Transform>().ToList().IndexOf(t) + path;
        host.Run("click " + t.name + path + ".BUTTON_Klick");
    }

    [Fact]
    public void TheListsHoldAnEntryForEachRoomTransportAndPersonAndAClickSelectsIt()
    {
        BuildLobbyFloorAndSupplies();
        mapScript map = Game<mapScript>();
        menuScript menu = Game<menuScript>();
        Build(menuScript.OFFICE_1, (130, 11), (131, 11));
        Build(menuScript.STAIR_1, (132, 10), (132, 11));
        Build(menuScript.LIFT_1, (133, 10), (133, 11));
        host.Run("click ButtonPick");
        host.Run("click SetSpeedToggle 3");
        host.Run("frames 900"); // the builders are done
        // Waits up to 9000 frames at the fastest speed for a regular person, not a special one, to
        // be in the tower.
        Assert.True(RunUntil(() => map.arrayCharsScripts.Any(c => c && c.keinSpecialChar), 9000)); // people keep out in the rain and at night
        // Speed 0 pauses the game, so the people snapshot taken later still matches the list.
        host.Run("click SetSpeedToggle 0");

        host.Run("click BUTTON_Open_Rooms");
        host.Run("frames 90");
        roomButtonEmptyScript[] rooms = Entries<roomButtonEmptyScript>(326);
        // Both sides are ordered by x, because the list's own order is not what is checked: the
        // rooms list holds just the five rooms on floor 11, x 127 to 131.
        Assert.Equal(new[] { 127, 128, 129, 130, 131 }.Select(x => map.mapObjectScript[x, 11]).OrderBy(o => o.GetX()), rooms.Select(e => e.objectScript_).OrderBy(o => o.GetX()));
        roomButtonEmptyScript office = rooms.Single(e => e.objectScript_ == map.mapObjectScript[130, 11]);
        Assert.Equal(Game<mainScript>().RoomName(menuScript.OFFICE_1, true), office.guiObjects[0].GetComponent<Text>().text);
        ClickEntry(office);
        // Clicking an entry closes the list panel, 315, and opens the rent panel, 33, with that
        // office selected.
        Assert.False(menu.guiObjects[315].activeSelf);
        Assert.True(menu.guiObjects[33].activeSelf);
        Assert.Equal(map.mapObjectScript[130, 11], menu.selected_Update_Panel_RoomMiete);

        host.Run("click BUTTON_Open_Transports");
        host.Run("frames 90");
        transportButtonEmptyScript[] transports = Entries<transportButtonEmptyScript>(436);
        Assert.Equal(3, transports.Length); // the stairs of both floors, the lift once
        transportButtonEmptyScript lift = transports.Single(e => e.objectScript_.isLift);
        Assert.Equal(133, lift.objectScript_.GetX());
        Assert.True(lift.GetComponentInChildren<transportButtonScript>()); // made when the entry came on screen
        ClickEntry(lift);
        // A lift entry opens the lift panel, 45, with that lift selected.
        Assert.True(menu.guiObjects[45].activeSelf);
        Assert.Equal(lift.objectScript_, menu.selected_Update_Panel_Lift);

        charScript[] inTower = map.arrayCharsScripts.Where(c => c).ToArray(); // as the list is opened
        Assert.NotEmpty(inTower);
        host.Run("click BUTTON_Open_Personen");
        host.Run("frames 90");
        personenButtonEmptyScript[] people = Entries<personenButtonEmptyScript>(226);
        // Equal sets plus equal lengths mean that each person has exactly one entry, with no
        // duplicates.
        Assert.Equal(inTower.ToHashSet(), people.Select(e => e.charScript_).ToHashSet());
        Assert.Equal(inTower.Length, people.Length);
        personenButtonScript person = people[0].GetComponentInChildren<personenButtonScript>();
        Assert.Equal(people[0].charScript_.myName, person.guiObjects[0].GetComponent<Text>().text);
        // The click goes to the person button, one level below the entry, so its path has two
        // indexes.
        ClickEntry(person);
        Assert.False(menu.guiObjects[225].activeSelf);
        Assert.True(menu.guiObjects[237].activeSelf);
        Assert.Equal(people[0].charScript_, menu.selectedPerson_);
        Assert.Empty(Engine.exceptions);
    }

    // The values of the bars in a statistics panel's bar container.
    static float[] Bars(int container)
    {
        // Only children named "Balken" count, in sibling order, so the order of the values must
        // match their statistic.
        return Game<menuScript>().guiObjects[container].transform.Cast<Transform>().Where(t => t.name == "Balken").Select(t => t.GetComponent<statisticBalkenScript>().value).ToArray();
    }

    [Fact]
    public void EachStatisticsPanelDrawsABarForEachValueOfItsStatistics()
    {
        NewGame();
        host.Run("click SetSpeedToggle 3");
        host.Run("frames 400"); // an hour passes
        mainScript main = Game<mainScript>();
        host.Run("click BUTTON_Open_Statistics");
        // Each row gives the button that shows a statistic, its bar container, and a getter that
        // reads the array when checked. Bilanz is opened twice: once for income, 125, and once for
        // spending, 126.
        foreach (var (open, bars, stats) in new (string, int, Func<int[]>)[] {
            ("BUTTON_Open_Statistics_Besucher", 107, () => main.stats_besucher_stunde),
            ("BUTTON_Tab_Statistics_Besucher_Tage", 107, () => main.stats_besucher_tage),
            ("BUTTON_Open_Statistics_Bilanz", 125, () => main.stats_bilanz_einnahmen),
            ("BUTTON_Open_Statistics_Bilanz", 126, () => main.stats_bilanz_ausgaben),
            ("BUTTON_Open_Statistics_Unterhaltungskosten", 111, () => main.stats_unterhaltungskosten),
            ("BUTTON_Open_Statistics_Miete", 113, () => main.stats_miete),
            ("BUTTON_Open_Statistics_Attraktion", 115, () => main.stats_attraktion_stunde),
            ("BUTTON_Tab_Statistics_Attraktion_Tage", 115, () => main.stats_attraktion_tage),
            ("BUTTON_Open_Statistics_Zufriedenheit", 129, () => main.stats_zufriedenheit_stunde),
            ("BUTTON_Tab_Statistics_Zufriedenheit_Tage", 129, () => main.stats_zufriedenheit_tage) })
        {
            host.Run("click " + open);
            host.Run("frames 40");
            // The values are compared element by element, as floats.
            Assert.Equal(stats().Select(v => (float)v), Bars(bars));
        }
        Assert.Empty(Engine.exceptions);
    }

    [Fact]
    public void TheDayBalanceAndTheShareShowTheirValuesUntilTheStatisticsClose()
    {
        NewGame();
        mainScript main = Game<mainScript>();
        host.Run("click BUTTON_Open_Statistics");
        host.Run("click BUTTON_Open_Statistics_TagesBilanz");
        Assert.Equal("$0", Shown("guiObjects[138]")); // a new game's day: the main menu's ground is not its spending (mapScript.CleanMap)
        host.Run("click BUTTON_Close_Statistics");
        BuildLobbyOfficeAndStairs();
        // The building cost is the starting 100000 minus the money left.
        long spent = 100000 - main.money;
        host.Run("click BUTTON_Open_Statistics");
        host.Run("click BUTTON_Open_Statistics_TagesBilanz");
        Assert.Equal("$" + main.GetMoney(spent), Shown("guiObjects[138]")); // today's expenses: the building
        host.Run("click BUTTON_Tab_Statistics_Tagesbilanz_Gestern");
        Assert.Equal("$" + main.GetMoney(main.stats_tagesbilanz_a_gestern.Sum()), Shown("guiObjects[138]"));
        host.Run("click BUTTON_Close_Statistics_TagesBilanz");
        host.Run("click BUTTON_Open_Statistics_Aufteilung");
        Assert.Equal("100%", Shown("guiObjects[220]")); // the offices' share, the first line
        host.Run("click BUTTON_Close_Statistics_Aufteilung");
        host.Run("click BUTTON_Close_Statistics");
        Assert.Null(Shown("guiObjects[138]"));
        Assert.Null(Shown("guiObjects[220]"));
        main.uhrzeit = 1439f; // the night passes: day 1's bar holds the player's own spending only
        // Waits up to 600 frames for the day to turn over.
        Assert.True(RunUntil(() => main.day == 2, 600));
        // Slot 29 of the daily spending holds the finished day's expenses, which equal the
        // building cost.
        Assert.Equal(spent, main.stats_bilanz_ausgaben[29]);
        Assert.Empty(Engine.exceptions);
    }

    [Fact]
    public void ALiftRenamedInItsPanelShowsItsNewNameInTheTransportList()
    {
        BuildLiftTower();
        host.Run("frames 60");
        // Clicking the lift's tile selects it and opens its panel, whose name field is
        // guiObjects[49].
        ClickTile(133, 11);
        host.Run("set guiObjects 49 Express");
        host.Run("click BUTTON_Open_Transports");
        host.Run("frames 90");
        transportButtonEmptyScript lift = Entries<transportButtonEmptyScript>(436).Single(e => e.objectScript_.isLift);
        Assert.Equal("Express", lift.GetComponentInChildren<transportButtonScript>().guiObjects[0].GetComponent<Text>().text);
        Assert.Empty(Engine.exceptions);
    }
}
