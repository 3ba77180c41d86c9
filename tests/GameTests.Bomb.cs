using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public partial class GameTests
{
    // The bomb squad walks to a random room (mapScript.arrayRoomsForRandom); with none (the offices still being built),
    // to any object on its own floor (charScript.Error_SucheZielAufGleicherEtage): on floor 10 only lobby, each a spawn,
    // where it leaves the tower (DestroyMe) before it searches; the event lasts while one is in the tower.
    [Fact]
    public void TheBombSquadLeavesAtTheLobbyWithoutSearchingWhenNoRoomIsToSearch()
    {
        BuildTower();
        mainScript main = Game<mainScript>();
        main.day = 2;
        host.Run("click Event true 5");
        charScript[] police = Object.FindObjectsOfType<charScript>().Where(c => c.police).ToArray();
        Assert.Equal(4, police.Length);
        host.Run("click SetSpeedToggle 3");
        bool inside = false;
        // Unity objects convert to false once destroyed, so the loop ends when every one of the
        // squad has left the tower, or after 3000 frames.
        for (int f = 0; f < 3000 && police.Any(c => c); f++)
        {
            host.Run("frames 1");
            // Kept across frames, so the later assert proves that one of them went inside before
            // it left, not that all left from outside.
            inside |= police.Any(c => c && !c.outside);
            // The target is tested first, so a destroyed target never has its script read.
            Assert.DoesNotContain(police, c => c && c.targetObject_ && !c.targetObjectScript_.isLobby);
        }
        Assert.DoesNotContain(police, c => c);
        Assert.True(inside);
        // The event's flag and icon are checked only after these 70 frames, once the last of the
        // squad is gone.
        host.Run("frames 70");
        Assert.False(main.event_bombe);
        Assert.False(main.menuScript_.guiObjects[258].activeSelf);
        Assert.False(main.menuScript_.guiObjects[78].activeSelf); // no bomb found
        Assert.Empty(Engine.exceptions);
    }

    // With an open office, each of the bomb squad searches random rooms with its torch (PlaySpecialAnimationPolice): after a
    // search it finds the bomb (3 in 100, or after 10 hours in the tower: the message guiObjects[78], all of them go home)
    // or searches the next; it gives up at a spawn when no room is open. The event ends when the last has left.
    [Fact]
    public void TheBombSquadSearchesTheOpenRoomsUntilItFindsTheBombOrGivesUp()
    {
        mainScript main = TowerWithAnOpenOfficeOnDayTwo();
        host.Run("click Event true 5");
        Assert.Equal(4, Object.FindObjectsOfType<charScript>().Count(c => c.police));
        host.Run("click SetSpeedToggle 3");
        List<objectScript> rooms = RoomsWorkedIn(c => c.police, mainScript.ANIM_TASCHENLAMPE, () => !Object.FindObjectsOfType<charScript>().Any(c => c.police), 6000);
        Assert.Contains(rooms, r => r.isRandomTarget && r.isOffice); // after the office's hours: any object on its floor
        Assert.DoesNotContain(Object.FindObjectsOfType<charScript>(), c => c.police);
        host.Run("frames 70");
        Assert.False(main.event_bombe);
        Assert.False(main.menuScript_.guiObjects[258].activeSelf);
        // The found-bomb message may still show when the event ends; 190 frames in all pass before
        // it is checked.
        host.Run("frames 120");
        Assert.False(main.menuScript_.guiObjects[78].activeSelf); // found or given up, the message gone
        Assert.Empty(Engine.exceptions);
    }

    // A UFO beams a person walking in the tower (ufoScript.FindNewChar, KillChar: no employee, condo owner or special
    // char): stunned, gone after 3 s of beam; a tenant's room is left without its tenant (RemoveMieter).
    [Fact]
    public void AUfoTakesThePeopleWalkingInTheTower()
    {
        BuildTower();
        mainScript main = Game<mainScript>();
        mapScript map = Game<mapScript>();
        // c comes first, so a destroyed char is rejected before any member is read.
        System.Func<charScript, bool> walking = c => c && !c.outside && c.slotID == -1 && c.inRoomID == -1 && !c.transform.parent && c.keinSpecialChar && !c.IsMitarbeiter() && !c.HasEigentumswohnung();
        main.day = 2;
        var taken = new Dictionary<charScript, (int id, objectScript room)>();
        // the UFO picks a walker at random and lets one go who steps into a room first: at times it beams none, so call it again
        for (int ufo = 0; ufo < 5 && taken.Count == 0; ufo++)
        {
            Assert.True(RunUntil(() => map.arrayCharsScripts.Count(walking) >= 3, 24000)); // on some days too few come: up to three days
            host.Run("click Event true 0");
            Assert.True(main.event_ufo);
            host.Run("click SetSpeedToggle 3");
            for (int f = 0; f < 3000 && GameObject.FindWithTag("UFO"); f++)
            {
                host.Run("frames 1");
                foreach (charScript c in map.arrayCharsScripts)
                    if (c && c.freezeMovement && !taken.ContainsKey(c))
                    {
                        // A frozen char is taken to be the one beamed, so it must have been
                        // walking when it was caught.
                        Assert.True(walking(c));
                        // ID and room are kept at the first frozen frame, so the room can still be
                        // checked after the char is destroyed.
                        taken[c] = (c.ID, c.myRoomScript_);
                    }
                foreach (var t in taken)
                    if (!t.Key && t.Value.room) Assert.NotEqual(t.Value.id, t.Value.room.mieterID);
            }
            // Fails if the UFO was still there after 3000 frames.
            Assert.Null(GameObject.FindWithTag("UFO"));
            host.Run("frames 1"); // CheckActivEvent: event_ufo drops once the UFO is gone
        }
        Assert.NotEmpty(taken);
        Assert.All(taken.Keys, c => Assert.False(c)); // all gone
        Assert.Empty(Engine.exceptions);
    }

    // A fire escape stands in a side wall of its room (objectScript.InstantiateWall: a wall where the side is free);
    // it shows where the floor below is free too, not on floor 11; its ladder goes up where something stands above.
    [Fact]
    public void AFireEscapeHangsOnAFreeSideAboveFloorElevenWithALadderUpToTheFloorAbove()
    {
        BuildTower();
        // The floor at (128, 12) takes the office's right side, and nothing stands at (126, 11) or
        // above.
        Build(menuScript.FLOOR, (127, 12), (128, 12));
        Build(menuScript.OFFICE_1, (127, 12));
        host.Run("click ButtonPick");
        host.Run("frames 100");
        objectScript room = Room(127, 12);
        Assert.Same(room.transform, room.feuerleiterLeft.transform.parent.parent);
        Transform gfx = room.feuerleiterLeft.transform.Find("GFX");
        Assert.True(gfx.gameObject.activeSelf); // nothing at (126, 11)
        Assert.False(gfx.Find("Leiter").gameObject.activeSelf); // nothing at (127, 13)
        Assert.Null(room.feuerleiterRight); // the floor at (128, 12): no wall
        Assert.False(Room(127, 11).feuerleiterLeft.transform.Find("GFX").gameObject.activeSelf); // floor 11: none
        // Something now stands above the office, so the ladder shows and the escape stays.
        Build(menuScript.FLOOR, (127, 13));
        host.Run("click ButtonPick");
        host.Run("frames 100");
        Assert.True(gfx.Find("Leiter").gameObject.activeSelf);
        Assert.True(gfx.gameObject.activeSelf);
        Assert.Empty(Engine.exceptions);
    }
}
