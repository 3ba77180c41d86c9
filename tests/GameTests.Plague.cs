using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public partial class GameTests
{
    // The tower of BuildTower with its offices finished, at the first office's opening hour (a random target:
    // mapScript.arrayRoomsForRandom, which the event teams walk to with GO_Random), on day 2.
    mainScript TowerWithAnOpenOfficeOnDayTwo()
    {
        BuildTower();
        // Range(127, 5) is x 127 to 131: the three supplies and both offices must have a timer
        // below zero within 6000 frames.
        Assert.True(RunUntil(() => Enumerable.Range(127, 5).All(x => Room(x, 11).constructTimer < 0), 6000)); // the supplies (76-78) and the offices
        mainScript main = Game<mainScript>();
        // uhrzeit counts minutes of the day, so an opening hour of 8 gives 8 * 60 + 10 = 490, ten
        // minutes after opening.
        main.uhrzeit = Room(130, 11).betretenMin * 60f + 10f;
        main.day = 2;
        host.Run("frames 60");
        return main;
    }

    // Runs frames until done() holds (at most max) and gives each room where one of the team played its special
    // animation anim (charScript.RandomForceMovementAndSpecialAnim on arrival, then PlaySpecialAnimation...: back to -1).
    List<objectScript> RoomsWorkedIn(System.Func<charScript, bool> team, int anim, System.Func<bool> done, int max)
    {
        // Each character's room is the target it had when the animation began, because the target
        // can change before the animation ends.
        var at = new Dictionary<charScript, objectScript>();
        var rooms = new List<objectScript>();
        // done() is checked before each frame. After max frames, the rooms found so far are
        // returned without failing.
        for (int f = 0; f < max && !done(); f++)
        {
            host.Run("frames 1");
            foreach (charScript c in Object.FindObjectsOfType<charScript>().Where(team))
            {
                // A room counts only when the animation goes back to -1. A character that switches
                // to another animation, or is gone, adds nothing. A second visit adds the room
                // again.
                if (c.specialAnim == anim && !at.ContainsKey(c)) at[c] = c.targetObjectScript_;
                else if (c.specialAnim == -1 && at.ContainsKey(c)) { rooms.Add(at[c]); at.Remove(c); }
            }
        }
        return rooms;
    }

    [Fact]
    public void APlagueBringsItsTeamWhichDisinfectsRoomsLeavesAgainAndEndsIt()
    {
        mainScript main = TowerWithAnOpenOfficeOnDayTwo();
        // For example, 130 prestige gives 6, under 40 gives 1, and 500 or more gives 25.
        int team = Mathf.Clamp((int)(main.menuScript_.prestigeGesamt / 20f), 1, 25); // one for each 20 prestige, 1 to 25
        host.Run("click Event true 3");
        SwitchEventsOff(); // no other event starts in the hours it runs
        Assert.Equal(team, Object.FindObjectsOfType<charScript>().Count(c => c.seuchenschutz)); // prefabsChars[51]
        host.Run("click SetSpeedToggle 3");
        bool shown = false;
        List<objectScript> rooms = RoomsWorkedIn(c => c.seuchenschutz, mainScript.ANIM_SEUCHE, () =>
        {
            // Checked every frame, because the event may be over by the time the loop stops.
            shown |= main.event_seuche && main.menuScript_.guiObjects[258].activeSelf && main.menuScript_.guiObjects[258].GetComponent<UnityEngine.UI.Image>().sprite == main.menuScript_.eventTextures[3];
            return !Object.FindObjectsOfType<charScript>().Any(c => c.seuchenschutz); // each leaves at a spawn
        }, 6000);
        Assert.Contains(rooms, r => r.isRandomTarget && r.isOffice); // each disinfects a random room, then goes home or to the next
        Assert.DoesNotContain(Object.FindObjectsOfType<charScript>(), c => c.seuchenschutz);
        Assert.True(shown); // the flag stands while one of them is inside
        // Frames run first, because the end of the event is checked only some time after the last
        // member leaves.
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
        SwitchEventsOff(); // no other event starts in the hours it runs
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
