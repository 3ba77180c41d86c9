using System.Linq;
using UnityEngine;
using Xunit;

public partial class GameTests
{
    [Fact]
    public void NewGameOptionsGiveTheirPlotsDifficultyAndMoneyAndAPlotIsBought()
    {
        host.Run("frames 300");
        host.Run("click BUTTON_NewGame");
        host.Run("frames 10");
        foreach (string c in new[] { "set elementsOptions 18 2", "set elementsOptions 39 2", "set elementsOptions 35 true", "set elementsOptions 69 true" })
            host.Run(c);
        host.Run("click BUTTON_NewGame_Start");
        host.Run("frames 60");
        host.Run("click BUTTON_Close_WelcomeMessage");
        host.Run("frames 10");
        mainScript main = Game<mainScript>();
        Assert.True(MainMenu().spieleinstellungen[3]);
        Assert.True(MainMenu().realisticMode);
        Assert.Equal(40 * 3, main.starUnlockAmount[0]);
        Assert.Equal(new[] { false, false, true, true, true, true, false, false }, main.grundstuecke_gekauft);
        Assert.Equal(new[] { true, true, false, false, false, false, true, true }, main.grundstuecke.Select(g => (bool)g).ToArray());
        Assert.Equal("$ ---", Shown("guiObjects[14]"));
        Assert.Equal(1, main.day);

        host.Run("click BUTTON_Open_Grundstueck_Kaufen 6");
        Assert.Equal("$" + main.GetMoney(1000000), Shown("guiObjects[362]"));
        int spent = main.stats_tagesbilanz_a_heute[4];
        host.Run("click BUTTON_Ja_Grundstueck_Kaufen");
        host.Run("frames 2");
        Assert.True(main.grundstuecke_gekauft[6]);
        Assert.False(main.grundstuecke[6]);
        Assert.Equal(spent + 1000000, main.stats_tagesbilanz_a_heute[4]);
        Assert.Empty(Engine.exceptions);
    }

    [Fact]
    public void APlotDearerThanTheMoneyIsRefused()
    {
        NewGame();
        mainScript main = Game<mainScript>();
        Assert.Equal(new[] { false, false, false, true, true, false, false, false }, main.grundstuecke_gekauft);
        host.Run("click BUTTON_Open_Grundstueck_Kaufen 5");
        host.Run("click BUTTON_Ja_Grundstueck_Kaufen");
        host.Run("frames 2");
        Assert.False(main.grundstuecke_gekauft[5]);
        Assert.True(main.grundstuecke[5]);
        Assert.Equal("$100,000", Shown("guiObjects[14]"));
        Assert.Equal(Game<textScript>().text[116], Shown("guiObjects[289]"));
    }

    [Fact]
    public void TheRentComesAtSixOnTheNextDayAndTheStatisticsFill()
    {
        NewGame();
        ScrollToTheTower();
        mapScript map = Game<mapScript>();
        mainScript main = Game<mainScript>();
        map.objectPrefabs[menuScript.OFFICE_1].GetComponent<objectScript>().miete = 100; // test data: prices are not in the repository
        foreach (var (typ, tiles) in new[] { (menuScript.LOBBY, new[] { 127, 128, 129, 130, 131, 132 }), (menuScript.FLOOR, new[] { 127, 128, 129, 130, 131, 132 }) })
        {
            host.Run("click ButtonBuildTyp " + typ);
            foreach (int x in tiles) ClickTile(x, typ == menuScript.LOBBY ? 10 : 11);
        }
        foreach (var (typ, x) in new[] { (76, 127), (77, 128), (78, 129), (menuScript.OFFICE_1, 130), (menuScript.OFFICE_1, 131) })
        {
            host.Run("click ButtonBuildTyp " + typ);
            ClickTile(x, 11);
        }
        host.Run("click ButtonBuildTyp " + menuScript.STAIR_1);
        ClickTile(132, 10);
        ClickTile(132, 11);
        host.Run("click ButtonPick");
        host.Run("click SetSpeedToggle 3");
        while (main.day < 2 || main.uhrzeit < 350f) host.Run("frames 10");
        objectScript[] let = new[] { 130, 131 }.Select(x => map.mapObjectScript[x, 11]).Where(o => o.mieterID != -1).ToArray();
        int rent = let.Sum(o => o.miete); // the prefab's rent as the difficulty sets it at the purchase
        Assert.NotEqual(0, rent);
        Assert.Equal(0, main.stats_tagesbilanz_e_heute[0]);
        int[] visitors = main.stats_besucher_stunde.ToArray();
        host.Run("frames 120");
        Assert.Equal(rent, main.stats_miete[29]);
        Assert.Equal(let.Sum(o => Mathf.RoundToInt(o.miete * (1 + o.GetMietBonus()))), main.stats_tagesbilanz_e_heute[0]); // paid with each room's bonus
        Assert.Equal("$" + main.GetMoney(rent), Shown("Text_MieteMessage"));
        Assert.Equal(visitors[23], main.stats_besucher_stunde[22]); // the hours' visitors moved on by one at 06:00
        Assert.Empty(Engine.exceptions);
    }
}
