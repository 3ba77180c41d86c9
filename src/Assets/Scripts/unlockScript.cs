/*
 * Once about every second, this grants menu unlock entries based on the shared game state held by
 * mainScript. After a one-second timer and guards for a missing mainScript and for demo mode, it
 * sets three unlock flags directly. Then, for each entry whose flag in mS_.unlock is still false,
 * it calls menuS_.AddUnlock. Some entries are granted unconditionally; others wait for a
 * threshold: a star count, a day count, a room count for a given room index, or a player level.
 * The level-gated entries use a counter that rises by one per entry, from level 2 up to level 40.
 */
using System;
using UnityEngine;

[Serializable]
public class unlockScript : MonoBehaviour
{
    /// <summary>
    /// Shared game state read on each pass: stars, level, day, room counts and the unlock flag
    /// array. It is looked up in Start.
    /// </summary>
    mainScript mS_;
    /// <summary>
    /// Receives each grant through AddUnlock. It is taken from the same GameObject as mS_, so both
    /// components must sit beside this one.
    /// </summary>
    menuScript menuS_;
    /// <summary>
    /// Seconds accumulated since the last unlock pass. Update resets it to 0 once it reaches 1.
    /// </summary>
    float myTimer = 0;

    /// <summary>
    /// Both lookups search only this GameObject, not the scene. If mainScript is absent, Update
    /// returns early at its mS_ check.
    /// </summary>
    void Start()
    {
        mS_ = (mainScript)GetComponent(typeof(mainScript));
        menuS_ = (menuScript)GetComponent(typeof(menuScript));
    }

    /// <summary>
    /// True when the star count has reached s. For example, 3 stars meets AddStar(2) and AddStar(3)
    /// but not AddStar(4).
    /// </summary>
    bool AddStar(int s)
    {
        return mS_.stars >= s;
    }

    /// <summary>
    /// True when the player level is at least l. The level ladder in Update calls it with 2 through
    /// 40.
    /// </summary>
    bool AddLevel(int l)
    {
        return mS_.level >= l;
    }

    /// <summary>
    /// True when mainScript reports at least amount rooms for index i. For example, AddRoom(17, 10)
    /// needs ten or more for index 17.
    /// </summary>
    bool AddRoom(int i, int amount)
    {
        return mS_.GetRoomAmount(i) >= amount;
    }

    /// <summary>
    /// True once the day counter reaches l. Update uses it with 10 and 20.
    /// </summary>
    bool AddDay(int l)
    {
        return mS_.day >= l;
    }

    void Update()
    {
        // Always true, so every "== b" below only tests that a bool is true, and DEMOMODE == b
        // means demo mode is on.
        bool b = true;

        myTimer += Time.deltaTime;

        // The pass runs only after a full second has accumulated. Any time past 1 is dropped when
        // the timer resets, so passes can come slightly more than a second apart.
        if (!(myTimer >= 1)) return;

        myTimer = 0;

        // Unity's object truth test, so a missing or destroyed mainScript skips the pass. The
        // timer was already reset, so the next attempt comes a second later.
        if (!mS_) return;

        // No unlocks are granted while demo mode is on.
        if (mS_.DEMOMODE == b) return;

        // Level threshold counter. It is incremented before each level-gated check, so the first
        // one needs level 2.
        int i = 1;

        // These three flags are written straight into the array on every pass, without going
        // through AddUnlock.
        mS_.unlock[118] = true;
        mS_.unlock[119] = true;
        mS_.unlock[120] = true;
   

        // Ungated entries: any whose flag is still false is handed to AddUnlock on every pass,
        // whatever the player's progress.
        if (!mS_.unlock[52]) menuS_.AddUnlock(52);
        if (!mS_.unlock[50]) menuS_.AddUnlock(50);
        if (!mS_.unlock[47]) menuS_.AddUnlock(47);
        if (!mS_.unlock[128]) menuS_.AddUnlock(128);
        if (!mS_.unlock[121]) menuS_.AddUnlock(121);
        if (!mS_.unlock[126]) menuS_.AddUnlock(126);

        if (!mS_.unlock[79]) menuS_.AddUnlock(79);

        if (!mS_.unlock[80]) menuS_.AddUnlock(80);
        if (!mS_.unlock[81]) menuS_.AddUnlock(81);
        if (!mS_.unlock[134]) menuS_.AddUnlock(134);
        if (!mS_.unlock[82]) menuS_.AddUnlock(82);
        if (!mS_.unlock[83]) menuS_.AddUnlock(83);
        if (!mS_.unlock[84]) menuS_.AddUnlock(84);
        if (!mS_.unlock[85]) menuS_.AddUnlock(85);
        if (!mS_.unlock[86]) menuS_.AddUnlock(86);
        if (!mS_.unlock[87]) menuS_.AddUnlock(87);
        if (!mS_.unlock[88]) menuS_.AddUnlock(88);
        if (!mS_.unlock[89]) menuS_.AddUnlock(89);
        if (!mS_.unlock[90]) menuS_.AddUnlock(90);
        if (!mS_.unlock[91]) menuS_.AddUnlock(91);
        if (!mS_.unlock[92]) menuS_.AddUnlock(92);
        if (!mS_.unlock[93]) menuS_.AddUnlock(93);
        if (!mS_.unlock[94]) menuS_.AddUnlock(94);
        if (!mS_.unlock[95]) menuS_.AddUnlock(95);
        if (!mS_.unlock[96]) menuS_.AddUnlock(96);
        if (!mS_.unlock[97]) menuS_.AddUnlock(97);
        if (!mS_.unlock[98]) menuS_.AddUnlock(98);
        if (!mS_.unlock[99]) menuS_.AddUnlock(99);
        if (!mS_.unlock[100]) menuS_.AddUnlock(100);
        if (!mS_.unlock[101]) menuS_.AddUnlock(101);
        if (!mS_.unlock[102]) menuS_.AddUnlock(102);
        if (!mS_.unlock[103]) menuS_.AddUnlock(103);
        if (!mS_.unlock[104]) menuS_.AddUnlock(104);
        if (!mS_.unlock[105]) menuS_.AddUnlock(105);
        if (!mS_.unlock[106]) menuS_.AddUnlock(106);
        if (!mS_.unlock[107]) menuS_.AddUnlock(107);
        if (!mS_.unlock[108]) menuS_.AddUnlock(108);
        if (!mS_.unlock[109]) menuS_.AddUnlock(109);
        if (!mS_.unlock[110]) menuS_.AddUnlock(110);
        if (!mS_.unlock[111]) menuS_.AddUnlock(111);

        if (!mS_.unlock[122]) menuS_.AddUnlock(122);
        if (!mS_.unlock[123]) menuS_.AddUnlock(123);
        if (!mS_.unlock[124]) menuS_.AddUnlock(124);
        if (!mS_.unlock[125]) menuS_.AddUnlock(125);
        if (!mS_.unlock[127]) menuS_.AddUnlock(127);
        if (!mS_.unlock[35]) menuS_.AddUnlock(35);

        // Progress-gated entries from here on. The flag test comes first, so the threshold helper
        // is only evaluated for entries not yet flagged.
        if (!mS_.unlock[70] && AddStar(1) == b) menuS_.AddUnlock(70);
        if (!mS_.unlock[36] && AddStar(2) == b) menuS_.AddUnlock(36);

        if (!mS_.unlock[131] && AddStar(1) == b) menuS_.AddUnlock(131);
        if (!mS_.unlock[132] && AddStar(2) == b) menuS_.AddUnlock(132);
        if (!mS_.unlock[34] && AddStar(1) == b) menuS_.AddUnlock(34);

        if (!mS_.unlock[113] && AddStar(2) == b) menuS_.AddUnlock(113);
        if (!mS_.unlock[114] && AddStar(2) == b) menuS_.AddUnlock(114);
        if (!mS_.unlock[117] && AddStar(3) == b) menuS_.AddUnlock(117);

        if (!mS_.unlock[115] && AddStar(4) == b) menuS_.AddUnlock(115);
        if (!mS_.unlock[116] && AddStar(5) == b) menuS_.AddUnlock(116);

        // Day-gated: 68 at day 10, 69 at day 20.
        if (!mS_.unlock[68] && AddDay(10) == b) menuS_.AddUnlock(68);
        if (!mS_.unlock[69] && AddDay(20) == b) menuS_.AddUnlock(69);

        if (!mS_.unlock[7] && AddStar(1) == b) menuS_.AddUnlock(7);

        if (!mS_.unlock[67] && AddStar(2) == b) menuS_.AddUnlock(67);
        // Entries 71 and 112 share one condition: a single room for index 8.
        if (!mS_.unlock[71] && AddRoom(8, 1) == b) menuS_.AddUnlock(71);
        if (!mS_.unlock[112] && AddRoom(8, 1) == b) menuS_.AddUnlock(112);
        // Room-gated entries need ten of a given index: 72 for index 17, 73 for index 3 and 32 for
        // index 61.
        if (!mS_.unlock[72] && AddRoom(17, 10) == b) menuS_.AddUnlock(72);
        if (!mS_.unlock[56] && AddStar(1) == b) menuS_.AddUnlock(56);

        if (!mS_.unlock[133] && AddStar(5) == b) menuS_.AddUnlock(133);
        if (!mS_.unlock[135] && AddStar(4) == b) menuS_.AddUnlock(135);
        if (!mS_.unlock[73] && AddRoom(3, 10) == b) menuS_.AddUnlock(73);
        if (!mS_.unlock[59] && AddStar(1) == b) menuS_.AddUnlock(59);
        if (!mS_.unlock[32] && AddRoom(61, 10) == b) menuS_.AddUnlock(32);

        if (!mS_.unlock[55] && AddStar(1) == b) menuS_.AddUnlock(55);
        // Each i++ raises the required level by one per line, so line order sets the thresholds:
        // 60 needs level 2, 13 needs level 3, and so on. Inserting or removing a line shifts every
        // later threshold.
        i++;
        if (!mS_.unlock[60] && AddLevel(i) == b) menuS_.AddUnlock(60);
        i++;
        if (!mS_.unlock[13] && AddLevel(i) == b) menuS_.AddUnlock(13);
        i++;
        if (!mS_.unlock[8] && AddLevel(i) == b) menuS_.AddUnlock(8);
        i++;
        if (!mS_.unlock[14] && AddLevel(i) == b) menuS_.AddUnlock(14);
        i++;
        if (!mS_.unlock[11] && AddLevel(i) == b) menuS_.AddUnlock(11);
        i++;
        if (!mS_.unlock[57] && AddLevel(i) == b) menuS_.AddUnlock(57);
        i++;
        if (!mS_.unlock[26] && AddLevel(i) == b) menuS_.AddUnlock(26);
        i++;
        if (!mS_.unlock[31] && AddLevel(i) == b) menuS_.AddUnlock(31);
        i++;
        if (!mS_.unlock[4] && AddLevel(i) == b) menuS_.AddUnlock(4);
        i++;
        if (!mS_.unlock[20] && AddLevel(i) == b) menuS_.AddUnlock(20);
        i++;
        if (!mS_.unlock[33] && AddLevel(i) == b) menuS_.AddUnlock(33);
        i++;
        if (!mS_.unlock[53] && AddLevel(i) == b) menuS_.AddUnlock(53);
        i++;
        if (!mS_.unlock[18] && AddLevel(i) == b) menuS_.AddUnlock(18);
        i++;
        if (!mS_.unlock[24] && AddLevel(i) == b) menuS_.AddUnlock(24);
        i++;
        if (!mS_.unlock[62] && AddLevel(i) == b) menuS_.AddUnlock(62);
        i++;
        if (!mS_.unlock[30] && AddLevel(i) == b) menuS_.AddUnlock(30);
        i++;
        if (!mS_.unlock[9] && AddLevel(i) == b) menuS_.AddUnlock(9);
        i++;
        if (!mS_.unlock[65] && AddLevel(i) == b) menuS_.AddUnlock(65);
        i++;
        if (!mS_.unlock[21] && AddLevel(i) == b) menuS_.AddUnlock(21);
        i++;
        if (!mS_.unlock[19] && AddLevel(i) == b) menuS_.AddUnlock(19);
        i++;
        if (!mS_.unlock[27] && AddLevel(i) == b) menuS_.AddUnlock(27);
        i++;
        if (!mS_.unlock[129] && AddLevel(i) == b) menuS_.AddUnlock(129);
        i++;
        if (!mS_.unlock[23] && AddLevel(i) == b) menuS_.AddUnlock(23);
        i++;
        if (!mS_.unlock[46] && AddLevel(i) == b) menuS_.AddUnlock(46);
        i++;
        if (!mS_.unlock[12] && AddLevel(i) == b) menuS_.AddUnlock(12);
        i++;
        if (!mS_.unlock[63] && AddLevel(i) == b) menuS_.AddUnlock(63);
        i++;
        if (!mS_.unlock[74] && AddLevel(i) == b) menuS_.AddUnlock(74);
        i++;
        if (!mS_.unlock[22] && AddLevel(i) == b) menuS_.AddUnlock(22);
        i++;
        if (!mS_.unlock[10] && AddLevel(i) == b) menuS_.AddUnlock(10);
        i++;
        if (!mS_.unlock[58] && AddLevel(i) == b) menuS_.AddUnlock(58);
        i++;
        if (!mS_.unlock[25] && AddLevel(i) == b) menuS_.AddUnlock(25);
        i++;
        if (!mS_.unlock[139] && AddLevel(i) == b) menuS_.AddUnlock(139);
        i++;
        if (!mS_.unlock[66] && AddLevel(i) == b) menuS_.AddUnlock(66);
        i++;
        if (!mS_.unlock[28] && AddLevel(i) == b) menuS_.AddUnlock(28);
        i++;
        if (!mS_.unlock[136] && AddLevel(i) == b) menuS_.AddUnlock(136);
        i++;
        if (!mS_.unlock[137] && AddLevel(i) == b) menuS_.AddUnlock(137);
        i++;
        if (!mS_.unlock[138] && AddLevel(i) == b) menuS_.AddUnlock(138);
        i++;
        if (!mS_.unlock[15] && AddLevel(i) == b) menuS_.AddUnlock(15);
        i++;
        // Last rung of the ladder: entry 140 needs level 40.
        if (!mS_.unlock[140] && AddLevel(i) == b) menuS_.AddUnlock(140);
    }
}
