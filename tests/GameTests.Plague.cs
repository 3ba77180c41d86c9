using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public partial class GameTests
{
    [Fact]
    public void APlagueBringsItsTeamWhichLeavesAgainAndEndsIt()
    {
        mainScript main = SmallTowerOnDayTwo();
        int team = Mathf.Clamp((int)(main.menuScript_.prestigeGesamt / 20f), 1, 25); // one for each 20 prestige, 1 to 25
        host.Run("click Event true 3");
        host.Run("set elementsOptions 33 true"); // no other event starts in the hours it runs
        host.Run("click TOGGLE_Spieleinstellungen 1");
        Assert.True(main.event_seuche);
        Assert.Equal(team, Object.FindObjectsOfType<charScript>().Count(c => c.seuchenschutz)); // prefabsChars[51]
        host.Run("click SetSpeedToggle 3");
        Assert.True(RunUntil(() => main.event_seuche && main.menuScript_.guiObjects[258].activeSelf, 600)); // the flag stands while one of them is inside
        Assert.Equal(main.menuScript_.eventTextures[3], main.menuScript_.guiObjects[258].GetComponent<UnityEngine.UI.Image>().sprite);
        Assert.True(RunUntil(() => !Object.FindObjectsOfType<charScript>().Any(c => c.seuchenschutz), 3000)); // each leaves at a spawn
        host.Run("frames 70");
        Assert.False(main.event_seuche);
        Assert.False(main.menuScript_.guiObjects[258].activeSelf);
        Assert.Empty(Engine.exceptions);
    }

    [Fact]
    public void ZombiesComeInFoursMakeForTheLobbyAndTheEventEndsWithTheLast()
    {
        mainScript main = SmallTowerOnDayTwo();
        int rounds = Mathf.Clamp((int)(main.menuScript_.prestigeGesamt / 20f), 1, 15); // one for each 20 prestige, 1 to 15
        host.Run("click Event true 4");
        host.Run("set elementsOptions 33 true"); // no other event starts in the hours it runs
        host.Run("click TOGGLE_Spieleinstellungen 1");
        Assert.True(main.event_zombie);
        host.Run("click SetSpeedToggle 3");
        var seen = new Dictionary<string, int>(); // each zombie's prefab
        bool lobby = true, shown = false;
        for (int f = 0; f < 9000; f += 10)
        {
            charScript[] zombies = Object.FindObjectsOfType<charScript>().Where(c => c.zombie).ToArray();
            if (seen.Count == 4 * rounds && zombies.Length == 0) break;
            foreach (charScript z in zombies)
            {
                seen[z.name] = z.gfx_slot;
                if (!z.outside && z.targetObjectScript_) lobby &= z.targetObjectScript_.isLobby; // GO_Lobby
            }
            shown |= main.event_zombie && main.menuScript_.guiObjects[258].activeSelf && main.menuScript_.guiObjects[258].GetComponent<UnityEngine.UI.Image>().sprite == main.menuScript_.eventTextures[4];
            host.Run("frames 10");
        }
        Assert.Equal(4 * rounds, seen.Count); // a round is one each of prefabsChars[52-55], 1 to 2 seconds apart
        for (int g = 52; g <= 55; g++) Assert.Equal(rounds, seen.Values.Count(v => v == g));
        Assert.True(lobby);
        Assert.True(shown);
        host.Run("frames 70");
        Assert.False(main.event_zombie);
        Assert.False(main.menuScript_.guiObjects[258].activeSelf);
        Assert.Empty(Engine.exceptions);
    }
}
