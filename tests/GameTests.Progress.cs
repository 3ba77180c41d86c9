/*
 * Tests contracts and levelling, driving auftragsScript directly where the game would draw at
 * random. GiveContract puts a chosen contract into slot 0, and BuildRooms builds what the contract
 * asks for, column by column. Each step of the build updates the contract's progress. Completing
 * the contract pays its reward and its XP, which the second test uses to reach level 2 and spend
 * the skill point that comes with it.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public partial class GameTests
{
    // Builds a lobby and a floor on each column x, then the room of the given type on each floor.
    void BuildRooms(int typ, params int[] columns)
    {
        // Lobby first, on row 10, then the floor on row 11, so the room is laid on a floor tile
        // rather than on empty ground, which costs 50 more (see the Tower tests).
        Build(menuScript.LOBBY, columns.Select(x => (x, 10)).ToArray());
        Build(menuScript.FLOOR, columns.Select(x => (x, 11)).ToArray());
        Build(typ, columns.Select(x => (x, 11)).ToArray());
    }

    // Puts contract ID into slot 0 as SetNewAuftraege does (the draw is random), keeping it the only one of its kind.
    static void GiveContract(auftragsScript jobs, int id)
    {
        // Slots 1 and 2 are cleared if they hold the same ID, so only slot 0 counts the rooms
        // built. The loop starts at 1 so slot 0 itself is never removed.
        for (int i = 1; i < 3; i++) if (jobs.auftragID[i] == id) jobs.RemoveAuftrag(i);
        jobs.auftragID[0] = id;
        jobs.Auftrag(0, false, true, false);
    }

    [Fact]
    public void BuildingWhatAContractAsksMeetsItAndPaysItsReward()
    {
        NewGame();
        auftragsScript jobs = Game<auftragsScript>();
        mainScript main = Game<mainScript>();
        // A new game fills all three contract slots, and the panel text for slot 1 is what Auftrag
        // returns for it.
        Assert.DoesNotContain(-1, jobs.auftragID);
        Assert.Equal(jobs.Auftrag(1, true, false, false), Shown("guiObjects[179]"));
        Assert.Equal(main.GetMoney(jobs.GetAuftragMoney(2)), Shown("guiObjects[353]"));
        host.Run("click BUTTON_Show_Hide_All_Auftraege");
        Assert.True(Gui(463).activeSelf);
        Assert.True(Gui(187).GetComponent<Toggle>().isOn);

        GiveContract(jobs, 0); // offices: 1 to 9
        int wanted = jobs.auftragSoll[0], xp = jobs.auftragXP[0], reward = jobs.GetAuftragMoney(0);
        ScrollToTheTower();
        // One column per wanted office, from x 129 on. For example, if wanted is 3 the columns are
        // 129, 130 and 131.
        int[] columns = new int[wanted];
        for (int i = 0; i < wanted; i++) columns[i] = 129 + i;
        // All but the last column, leaving the contract one office short, so the money check below
        // covers only the final build and the reward.
        BuildRooms(menuScript.OFFICE_1, columns[..^1]);
        Assert.Equal(wanted - 1, jobs.auftragIst[0]);
        long before = main.money;
        BuildRooms(menuScript.OFFICE_1, columns[^1]);

        int price = Game<mapScript>().objectPrefabs[menuScript.OFFICE_1].GetComponent<objectScript>().preis;
        int groundPrice = Game<mapScript>().objectPrefabs[menuScript.LOBBY].GetComponent<objectScript>().preis + Game<mapScript>().objectPrefabs[menuScript.FLOOR].GetComponent<objectScript>().preis;
        // The last build costs lobby + floor + office, and the reward is paid in the same step.
        Assert.Equal(before - groundPrice - price + reward, main.money);
        Assert.Equal(xp, main.xp);
        // A completed contract empties its slot with -1, and the reward message shows the XP and
        // the money.
        Assert.Equal(-1, jobs.auftragID[0]);
        Assert.True(Gui(193).activeSelf);
        Assert.Equal(main.GetMoney(xp), Shown("guiObjects[195]"));
        Assert.Equal(main.GetMoney(reward), Shown("guiObjects[354]"));
        host.Run("frames 10");
        Assert.False(Gui(181).activeSelf);
        Assert.Empty(Engine.exceptions);
    }

    [Fact]
    public void ANewLevelUnlocksARoomAndGivesASkillPointThatBuysASkill()
    {
        NewGame();
        mainScript main = Game<mainScript>();
        auftragsScript jobs = Game<auftragsScript>();
        lockScript lockOfTheLevel2Room = GameObject.Find("objectButton[60]").GetComponentInChildren<lockScript>();
        Assert.Contains("✖ " + Game<textScript>().text[360] + " 2", lockOfTheLevel2Room.GetComponent<tooltipScript>().c);
        GiveContract(jobs, 23); // one WC
        // The contract's XP lands exactly on NeedXP, so completing it raises the level to 2 and
        // leaves xp at 0.
        main.xp = main.NeedXP() - jobs.auftragXP[0]; // a player who has nearly made the level
        int reward = jobs.GetAuftragMoney(0);
        ScrollToTheTower();
        long before = main.money;
        BuildRooms(menuScript.WC, 130);
        mapScript map = Game<mapScript>();
        int prices = map.objectPrefabs[menuScript.LOBBY].GetComponent<objectScript>().preis + map.objectPrefabs[menuScript.FLOOR].GetComponent<objectScript>().preis + map.objectPrefabs[menuScript.WC].GetComponent<objectScript>().preis;

        Assert.Equal(2, main.level);
        Assert.Equal(1, main.skillpoints);
        Assert.Equal(0, main.xp);
        // The level-up money is paid on top of the contract's reward.
        Assert.Equal(before - prices + reward + main.GetLevelUpMoney(), main.money);
        host.Run("frames 70");
        Assert.True(main.unlock[60]);
        Assert.True(Gui(40).activeSelf);
        Assert.Equal(Game<textScript>().text[120].Replace("<NAME>", main.RoomName(60, true)), Shown("Text_Unlock"));
        // Unity's bool test is false for a destroyed object: the lock on the level-2 room's button
        // is gone once the unlock shows.
        Assert.False(lockOfTheLevel2Room);

        host.Run("click BUTTON_Open_Skills");
        host.Run("frames 2");
        Assert.Equal("1", Shown("guiObjects[99]"));
        skillButtonScript liftSkill = GameObject.Find("Skill[57]").GetComponent<skillButtonScript>();
        host.Run("click MouseOverBuildButton_Transport " + menuScript.LIFT_1);
        host.Run("frames 1");
        // Hovering the lift's build button shows its capacity text, which reads 0 before skill 57
        // and 1 after it.
        Assert.Equal("0", Shown("Text_MaxPersonen"));
        liftSkill.BUTTON_Click();
        host.Run("frames 1");
        Assert.True(main.skills[57]);
        Assert.Equal("0", Shown("guiObjects[99]"));
        Assert.True(liftSkill.transform.Find("Stern").gameObject.activeSelf);
        Assert.Equal("1", Shown("Text_MaxPersonen"));

        // With the only point spent, skill 58 is not bought and guiObjects[101] opens instead.
        GameObject.Find("Skill[58]").GetComponent<skillButtonScript>().BUTTON_Click();
        Assert.False(main.skills[58]);
        Assert.True(Gui(101).activeSelf);
        Assert.Empty(Engine.exceptions);
    }
}
