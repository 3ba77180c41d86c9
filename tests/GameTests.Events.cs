using System;
using System.Linq;
using UnityEngine;
using Xunit;

public partial class GameTests
{
    // A lobby, a floor with an office and stairs (the office under construction: no builders come yet),
    // at the fastest speed, on day 2:
    // events start from day 2 (mainScript.Event); the day passing itself is tested above.
    mainScript SmallTowerOnDayTwo()
    {
        NewGame();
        BuildLobbyOfficeAndStairs();
        host.Run("click SetSpeedToggle 3");
        host.Run("frames 600");
        mainScript main = Game<mainScript>();
        // The day is set after the 600 frames, so the caller starts on day 2.
        main.day = 2;
        return main;
    }

    // The game option that switches events off (mainScript.Event rolls none, forced or not).
    void SwitchEventsOff()
    {
        host.Run("set elementsOptions 33 true");
        host.Run("click TOGGLE_Spieleinstellungen 1");
    }

    // Runs frames until done() holds, at most max; true if it did.
    bool RunUntil(Func<bool> done, int max)
    {
        // Checks every 60 frames, so done() may have held up to 59 frames before it is seen. With
        // max 3000: 50 batches, 51 checks.
        for (int i = 0; i < max; i += 60)
        {
            if (done()) return true;
            host.Run("frames 60");
        }
        return done();
    }

    [Fact]
    public void AFireBurnsItsRoomOutUnlessPutOutAndEnds()
    {
        mainScript main = SmallTowerOnDayTwo();
        host.Run("click Event true 1");
        fireScript fire = GameObject.FindWithTag("FIRE").GetComponent<fireScript>();
        objectScript room = fire.objectScript_;
        int x = room.GetX(), y = room.GetY();
        // With 0 stars, 2 firemen; with 2 stars, 6.
        Assert.Equal(2 * (main.stars + 1), UnityEngine.Object.FindObjectsOfType<charScript>().Count(c => c.feuerwehr)); // 2 * (stars + 1) firemen
        host.Run("frames 1"); // the fire takes its room's place in its Start
        host.Run("click BUTTON_JumpToEvent");
        Assert.Equal(fire.transform.position.x, Camera.main.transform.position.x);
        host.Run("click SetSpeedToggle 3");
        host.Run("frames 70");
        Assert.True(main.event_fire);
        Assert.True(Game<charUpdateScript>().isEvakuierung);
        Assert.True(main.menuScript_.guiObjects[258].activeSelf);
        Assert.Equal(main.menuScript_.eventTextures[1], main.menuScript_.guiObjects[258].GetComponent<UnityEngine.UI.Image>().sprite);
        // The fire must be gone within 6000 frames.
        Assert.True(RunUntil(() => !GameObject.FindWithTag("FIRE"), 6000));
        host.Run("frames 70");
        Assert.False(main.event_fire);
        Assert.False(Game<charUpdateScript>().isEvakuierung);
        Assert.False(main.menuScript_.guiObjects[258].activeSelf);
        if (room) Assert.Null(room.transform.Find("Fire")); // a floor does not burn out; firemen may put a fire out
        else Assert.Contains(Game<mapScript>().mapTyp[x, y], y == 10 ? new[] { 48, menuScript.LOBBY } : new[] { 48 }); // burnt out (CreateAbgebrannt, size 1); on floor 10 Demolish lays lobby, which a spreading fire may leave
        Assert.Empty(Engine.exceptions);
    }

    // A ruin is burnt already: it does not burn, and a lobby burning out beside it lays no lobby on it (the lobby fills
    // only empty ground between lobbies, mapScript.CreateObject), so no second ruin comes on its tile.
    [Fact]
    public void ARuinInAFiresWayKeepsItsTileAlone()
    {
        NewGame();
        ScrollToTheTower();
        SwitchEventsOff();
        for (int x = 128; x <= 132; x++) Build(menuScript.LOBBY, (x, 10));
        mainScript main = Game<mainScript>();
        mapScript map = Game<mapScript>();
        main.fire_StundenAmBrennen = 11; // the fires stay on their tiles (fireScript.FeuerAusbreiten: spreads in the first ten hours)
        // 130 burns out first and leaves a ruin; 131 then burns out beside it.
        foreach (int x in new[] { 130, 131 })
        {
            main.EVENT_CreateFire(map.mapObjectScript[x, 10], false);
            host.Run("click SetSpeedToggle 3");
            Assert.True(RunUntil(() => !GameObject.FindWithTag("FIRE"), 3000));
        }
        // One object only stands at (130, 10), the first ruin.
        Assert.Equal(new[] { 48 }, UnityEngine.Object.FindObjectsOfType<objectScript>().Where(o => o.GetX() == 130 && o.GetY() == 10).Select(o => o.typ));
        Assert.Equal(48, map.mapTyp[130, 10]);
        // A fire set on the ruin must not start.
        main.EVENT_CreateFire(map.mapObjectScript[130, 10], false);
        Assert.Null(GameObject.FindWithTag("FIRE"));
        Assert.Empty(Engine.exceptions);
    }

    [Fact]
    public void AnEarthquakeShakesFiveSecondsAndBreaksOnlyAFinishedRoom()
    {
        mainScript main = SmallTowerOnDayTwo();
        mapScript map = Game<mapScript>();
        // The office must have finished building before the quake, or it would not count as a
        // finished room.
        Assert.True(RunUntil(() => !(map.mapObjectScript[130, 11].constructTimer > 0f), 3000)); // the office, the only room, finished
        host.Run("click Event true 2");
        Assert.True(main.event_erdbeben);
        int breaks = main.erdbeben_maxDestroy + (map.mapTyp[130, 11] == 48 ? 1 : 0); // as rolled: the click's frame may have broken the room
        // With 0 stars, Random.Range(1, 1) gives 1, hence the Max; with 2 stars, 1 to 4.
        Assert.InRange(breaks, 1, Mathf.Max(1, main.stars * 2)); // Random.Range(1, 1 + stars * 2)
        // After 290 frames the quake still runs; after 360 in all it has ended.
        host.Run("frames 290");
        Assert.True(main.erdbeben_timer > 0f);
        Assert.True(GameObject.Find("Camera").GetComponent<Animation>().IsPlaying("cameraErdbeben"));
        host.Run("frames 70");
        Assert.False(main.event_erdbeben);
        Assert.Equal(48, map.mapTyp[130, 11]);
        Assert.Equal(menuScript.LOBBY, map.mapTyp[130, 10]); // no room
        // The office used up one of the rolled breaks.
        Assert.Equal(breaks - 1, main.erdbeben_maxDestroy);
        Assert.Empty(Engine.exceptions);
    }

    [Fact]
    public void AUfoComesAndFliesHomeWhenItsTimeIsOver()
    {
        mainScript main = SmallTowerOnDayTwo();
        int people = Game<mapScript>().arrayChars.Length;
        host.Run("click Event true 0");
        // 30 people give 1 UFO, 0 people give 1, 130 give 5.
        Assert.Equal(Mathf.Clamp(people / 20, 1, 5), GameObject.FindGameObjectsWithTag("UFO").Length); // one for each 20 people, 1 to 5
        ufoScript ufo = GameObject.FindWithTag("UFO").GetComponent<ufoScript>();
        // Waits at most 600 frames for the UFO to pick a target.
        for (int f = 0; f < 600 && !ufo.targetChar && !ufo.targetObject; f++) host.Run("frames 1");
        GameObject target = ufo.targetChar ? ufo.targetChar : ufo.targetObject;
        host.Run("frames 1");
        Assert.True(Vector3.Distance(ufo.transform.position, target.transform.position) > ufo.shotDistance); // at speed 1 it flies a part of the way a frame
        host.Run("click SetSpeedToggle 3");
        host.Run("frames 70");
        Assert.True(main.event_ufo);
        Assert.Equal(main.menuScript_.eventTextures[0], main.menuScript_.guiObjects[258].GetComponent<UnityEngine.UI.Image>().sprite);
        host.Run("click SetSpeedToggle 1");
        host.Run("frames 1");
        // Sets its time to zero so that it flies home; the loop waits for it to let go of its
        // char.
        ufo.aliveTimer = 0;
        for (int f = 0; f < 600 && ufo.targetChar; f++) host.Run("frames 1");
        host.Run("frames 1");
        Assert.True(ufo); // its time over, it flies home, not there in a frame
        host.Run("click SetSpeedToggle 3");
        Assert.True(RunUntil(() => !GameObject.FindWithTag("UFO"), 1500));
        host.Run("frames 70");
        Assert.False(main.event_ufo);
        Assert.False(main.menuScript_.guiObjects[258].activeSelf);
        Assert.Empty(Engine.exceptions);
    }

    [Fact]
    public void APowerCutComesBackWithItsSavedGameAndLastsUntilAnHourEndsIt()
    {
        mainScript main = SmallTowerOnDayTwo();
        host.Run("click Event true 6");
        Assert.True(main.event_stromausfall);
        host.Run("click BUTTON_SaveGame 1");
        host.Run("click BUTTON_LoadGame 1");
        host.Run("frames 300");
        // Fetched again so that the asserts read the loaded game's state.
        main = Game<mainScript>();
        Assert.Equal(2, main.day);
        Assert.True(main.event_stromausfall);
        Assert.True(main.menuScript_.guiObjects[258].activeSelf);
        Assert.Equal(main.menuScript_.eventTextures[6], main.menuScript_.guiObjects[258].GetComponent<UnityEngine.UI.Image>().sprite);
        host.Run("click SetSpeedToggle 3");
        // At 29 in 100 each hour, 9000 frames leave room for many hours.
        Assert.True(RunUntil(() => !main.event_stromausfall, 9000)); // each hour ends it at 29 in 100
        host.Run("frames 70");
        Assert.False(main.menuScript_.guiObjects[258].activeSelf);
        Assert.Empty(Engine.exceptions);
    }

    [Fact]
    public void EventsSwitchedOffInTheGameOptionsDoNotStart()
    {
        mainScript main = SmallTowerOnDayTwo();
        SwitchEventsOff();
        host.Run("click Event true 1");
        host.Run("frames 70");
        Assert.False(main.event_fire);
        Assert.Null(GameObject.FindWithTag("FIRE"));
        // The log proves the event was refused, not just slow to start.
        Assert.Contains("log: Events deaktiviert!", output.ToString());
        Assert.Empty(Engine.exceptions);
    }
}
