/*
 * Starts new games through host commands the way a player clicks through the menu, then checks the
 * game state that results. The first test sets four options before starting, checks what they give
 * (plots, star threshold, money readout) and then buys plot 6. The second test uses the plain
 * NewGame start and shows that a plot costing more than the money is refused.
 */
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
        // The two plot arrays are exact opposites here: plots 2 to 5 are owned and 0, 1, 6 and 7
        // are still for sale.
        Assert.Equal(new[] { false, false, true, true, true, true, false, false }, main.grundstuecke_gekauft);
        Assert.Equal(new[] { true, true, false, false, false, false, true, true }, main.grundstuecke.Select(g => (bool)g).ToArray());
        // With these options the money readout, which shows "$" and the amount in the other tests,
        // shows dashes instead.
        Assert.Equal("$ ---", Shown("guiObjects[14]"));
        Assert.Equal(1, main.day);

        host.Run("click BUTTON_Open_Grundstueck_Kaufen 6");
        Assert.Equal("$" + main.GetMoney(1000000), Shown("guiObjects[362]"));
        // Read before the purchase, so the check below proves this total grows by exactly the
        // plot's price.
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
        // The plain start owns only plots 3 and 4, so plot 5 is the next one for sale.
        Assert.Equal(new[] { false, false, false, true, true, false, false, false }, main.grundstuecke_gekauft);
        host.Run("click BUTTON_Open_Grundstueck_Kaufen 5");
        host.Run("click BUTTON_Ja_Grundstueck_Kaufen");
        host.Run("frames 2");
        Assert.False(main.grundstuecke_gekauft[5]);
        Assert.True(main.grundstuecke[5]);
        // The money is unchanged, and the refusal shows the same text 116 that a build without the
        // money shows.
        Assert.Equal("$100,000", Shown("guiObjects[14]"));
        Assert.Equal(Game<textScript>().text[116], Shown("guiObjects[289]"));
    }
}
