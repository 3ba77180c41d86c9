/*
 * These are the HUD handlers of menuScript. Button methods close panels or cycle the camera
 * through rooms. Unlock notices are queued by AddUnlock and shown one at a time by ShowUnlock.
 * Per-frame Update_ methods accumulate Time.deltaTime in their own timer fields and only act once
 * that timer passes a threshold. They all share the guiObjects array, addressed by fixed indices,
 * and read game state from mS_, mapScript_, auftragsS_ and settings_. Hover callbacks set flags
 * such as roomNeedsTooltip and bufferAuftragHide, and the update methods read those flags when
 * deciding what to show.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityScript.Lang;
using Boo.Lang.Runtime;

public partial class menuScript : UnityEngine.MonoBehaviour
{
    public virtual void BUTTON_Close_Skills()
    {
        PlaySound(11, true);
        guiObjects[96].SetActive(false);
        mouseOverGUI = false;
        mapScript_.UpdateRoomAuswirkungen();
    }
    public virtual void BUTTON_Close_Statistics_Besucher()
    {
        // Each statistics close handler follows the same pattern: it calls BUTTON_Open_Statistics
        // first and then hides its own sub-panel.
        BUTTON_Open_Statistics();
        guiObjects[106].SetActive(false);
    }
    public virtual void BUTTON_Close_Statistics_Zufriedenheit()
    {
        BUTTON_Open_Statistics();
        guiObjects[128].SetActive(false);
    }
    public virtual void BUTTON_Close_Statistics_Unterhaltungskosten()
    {
        BUTTON_Open_Statistics();
        guiObjects[110].SetActive(false);
    }
    public virtual void BUTTON_Close_Statistics_Miete()
    {
        BUTTON_Open_Statistics();
        guiObjects[112].SetActive(false);
    }
    public virtual void BUTTON_Close_Statistics_Attraktion()
    {
        BUTTON_Open_Statistics();
        guiObjects[114].SetActive(false);
    }
    public virtual void BUTTON_Close_Statistics_TagesBilanz()
    {
        BUTTON_Open_Statistics();
        guiObjects[123].SetActive(false);
    }
    public virtual void BUTTON_Close_Statistics_Bilanz()
    {
        BUTTON_Open_Statistics();
        guiObjects[124].SetActive(false);
    }
    public virtual void BUTTON_Close_Statistics_Aufteilung()
    {
        BUTTON_Open_Statistics();
        guiObjects[212].SetActive(false);
    }
    /// <summary>
    /// Adds the id to the unlock queue and sets the unlocked flag. Calling it twice with the same
    /// id queues two notices, and ShowUnlock will display both.
    /// </summary>
    public virtual void AddUnlock(int i)
    {
        unlockArray.Add(i);
        mS_.unlock[i] = true;
    }
    public virtual void ShowUnlock()
    {
        // Only one notice is shown at a time. While panel 40 is visible, the queue is left
        // untouched, and the next entry waits for a later call after the panel is closed.
        if (guiObjects[40].activeSelf) return;
        if (unlockArray.length <= 0) return;
        // Entries come off the front of the queue, so notices appear in the order AddUnlock queued
        // them. UnityScript arrays hold boxed objects, so the entry is unboxed to an int.
        int roomId = RuntimeServices.UnboxInt32(unlockArray[0]);
        unlockArray.RemoveAt(0);
        PlaySound(9, true);
        guiObjects[40].SetActive(true);
        string message = tS_.text[120];
        // Text entry 120 is a template, and its <NAME> placeholder becomes the room's name.
        message = message.Replace("<NAME>", mS_.RoomName(roomId, true));
        guiObjects[40].transform.Find("Text_Unlock").GetComponent<Text>().text = message;
        // The same id indexes both mS_.RoomName and objectPics, so the icon belongs to the
        // unlocked room.
        guiObjects[40].transform.Find("Image").Find("Icon_ObjectPic").GetComponent<Image>().sprite = objectPics[roomId].GetComponent<Image>().sprite;
    }
    public virtual void ShowNewStar()
    {
        if (guiObjects[62].activeSelf) return;
        PlaySound(10, true);
        guiObjects[62].SetActive(true);
        // This runs in three passes over star images 57..61. First all five are hidden, then the
        // first mS_.stars of them are shown, and finally only the highest shown one plays
        // "starUnlock". With stars = 3, images 57, 58 and 59 are shown and 59 animates. With stars
        // = 0, none are shown.
        for (int n = 0; n < 5; n++)
        {
            guiObjects[57 + n].SetActive(false);
        }
        for (int n = 0; n < 5; n++)
        {
            if (mS_.stars >= n + 1) guiObjects[57 + n].SetActive(true);
        }
        for (int n = 0; n < 5; n++)
        {
            if (mS_.stars == n + 1) guiObjects[57 + n].GetComponent<Animation>().Play("starUnlock");
        }
    }
    public virtual void Update_Debug()
    {
        // SetActive is only called when the debug panel's state differs from mS_.DEBUG, so running
        // this every frame causes no repeated activations.
        if (mS_.DEBUG)
        {
            if (!guiObjects[41].activeSelf) guiObjects[41].SetActive(true);
        }
        else if (guiObjects[41].activeSelf)
        {
            guiObjects[41].SetActive(false);
        }
    }
    public virtual void Update_StarsTooltip()
    {
        // The tooltip text is rebuilt from scratch in field c on each call.
        tooltipScript tooltip = guiObjects[56].GetComponent<tooltipScript>();
        tooltip.c = string.Empty;
        tooltip.c += tS_.text[145];
        int starCount = mS_.stars;
        // For 0 to 4 stars, the star count indexes the next threshold. For example, stars = 2
        // fills <N1> with starUnlockAmountPrestige[2] and <N2> with starUnlockAmount[2]. At 5
        // stars the header is dropped entirely. Any other value keeps the header with its
        // placeholders unreplaced.
        if (starCount >= 0 && starCount <= 4)
        {
            tooltip.c = tooltip.c.Replace("<N1>", "<color=blue>" + mS_.starUnlockAmountPrestige[starCount].ToString() + "</color>");
            tooltip.c = tooltip.c.Replace("<N2>", "<color=blue>" + mS_.starUnlockAmount[starCount].ToString() + "</color>");
        }
        else if (starCount == 5)
        {
            tooltip.c = string.Empty;
        }

        // symbols and values are paired by index. This gives six rows, from the bullet row up to
        // five stars, each built from text entry 150.
        string[] symbols = new string[]
        {
            "<size=20>•</size>",
            "<size=16><color=olive>★</color></size>",
            "<size=16><color=olive>★★</color></size>",
            "<size=16><color=olive>★★★</color></size>",
            "<size=16><color=olive>★★★★</color></size>",
            "<size=16><color=olive>★★★★★</color></size>"
        };
        string[] values = new string[] { "15", "30", "45", "60", "75", "100" };
        for (int n = 0; n < symbols.Length; n++)
        {
            string line = tS_.text[150];
            line = line.Replace("<N1>", symbols[n]);
            line = line.Replace("<N2>", values[n]);
            // Rows are joined with newlines, and no newline follows the last row.
            if (n < symbols.Length - 1)
                tooltip.c += line + "\n";
            else
                tooltip.c += line;
        }
        // <br> is converted after the rows are appended, so this also affects the header text from
        // entry 145.
        tooltip.c = tooltip.c.Replace("<br>", "\n");
    }
    public virtual void Update_Achtung_Buttons()
    {
        // The three warning icons are re-evaluated at most every 0.3 s. Resetting the timer to 0
        // discards any overshoot.
        timerUpdate_Achtung_Buttons += Time.deltaTime;
        if (!(timerUpdate_Achtung_Buttons >= 0.3f)) return;
        timerUpdate_Achtung_Buttons = 0;
        var rooms = mapScript_.arrayObjectScripts;

        bool found = false;
        for (int i = 0; i < rooms.Length; i++)
        {
            // This matches the m == 2 filter in BUTTON_KeinMieter. It finds the first
            // non-transport room whose constructTimer is not negative, tints icon 291 and plays
            // its animation.
            if (!(rooms[i].constructTimer < 0) && !rooms[i].IsTransport())
            {
                guiObjects[291].GetComponent<Image>().color = colors[7];
                guiObjects[291].GetComponent<Animation>().Play("iconKeinMieter");
                found = true;
                break;
            }
        }
        // The icon is only reset if it is currently animating. A reset sets it back to black,
        // stops it, and sets its scale explicitly to 1.
        if (!found && guiObjects[291].GetComponent<Animation>().isPlaying)
        {
            guiObjects[291].GetComponent<Image>().color = Color.black;
            guiObjects[291].GetComponent<Animation>().Stop();
            guiObjects[291].GetComponent<RectTransform>().localScale = new Vector3(1f, 1f, 1f);
        }

        found = false;
        for (int i = 0; i < rooms.Length; i++)
        {
            // This uses the m == 0 conditions of BUTTON_KeinMieter plus a !keinMieter test. A room
            // qualifies if it has positive miete, is not renovating, has finished construction and
            // has no myMieter.
            if (!rooms[i].keinMieter && rooms[i].miete > 0 && !rooms[i].isOnRenovierung && !(rooms[i].constructTimer >= 0) && rooms[i].myMieter == null)
            {
                guiObjects[71].GetComponent<Image>().color = colors[7];
                guiObjects[71].GetComponent<Animation>().Play("iconKeinMieter");
                found = true;
                break;
            }
        }
        if (!found && guiObjects[71].GetComponent<Animation>().isPlaying)
        {
            guiObjects[71].GetComponent<Image>().color = Color.black;
            guiObjects[71].GetComponent<Animation>().Stop();
            guiObjects[71].GetComponent<RectTransform>().localScale = new Vector3(1f, 1f, 1f);
        }

        found = false;
        for (int i = 0; i < rooms.Length; i++)
        {
            // This matches the m == 1 filter: any room that is renovating, burnt, lacks one of the
            // utilities, or lacks Hotelreinigung.
            if (rooms[i].isOnRenovierung || rooms[i].isAbgebrannt || rooms[i].keinStrom || rooms[i].keinWasser || rooms[i].keinMultimedia || !rooms[i].HasHotelreinigung())
            {
                guiObjects[147].GetComponent<Image>().color = colors[7];
                guiObjects[147].GetComponent<Animation>().Play("iconKeinMieter");
                found = true;
                // This has a side effect. With autoRenovierung on, Renoviere is called, but only
                // if the first matching room is the one renovating. Because the loop breaks there,
                // at most one room is handled per 0.3 s tick.
                if (rooms[i].isOnRenovierung && settings_.autoRenovierung) rooms[i].Renoviere(true, false);
                break;
            }
        }
        if (!found && guiObjects[147].GetComponent<Animation>().isPlaying)
        {
            guiObjects[147].GetComponent<Image>().color = Color.black;
            guiObjects[147].GetComponent<Animation>().Stop();
            guiObjects[147].GetComponent<RectTransform>().localScale = new Vector3(1f, 1f, 1f);
        }
    }
    /// <summary>
    /// m chooses which filter collects room IDs: 0, 1 or 2, mirroring icons 71, 147 and 291 in
    /// Update_Achtung_Buttons. Repeated presses step through the matching rooms in ascending ID
    /// order.
    /// </summary>
    public virtual void BUTTON_KeinMieter(int m)
    {
        PlaySound(11, true);
        UnityScript.Lang.Array ids = new UnityScript.Lang.Array();
        var rooms = mapScript_.arrayObjectScripts;
        for (int i = 0; i < rooms.Length; i++)
        {
            if (m == 0 && rooms[i].miete > 0 && !rooms[i].isOnRenovierung && !(rooms[i].constructTimer >= 0) && rooms[i].myMieter == null) ids.Add(rooms[i].ID);
            if (m == 1)
            {
                if (rooms[i].isOnRenovierung || rooms[i].isAbgebrannt || rooms[i].keinStrom || rooms[i].keinWasser || rooms[i].keinMultimedia || !rooms[i].HasHotelreinigung()) ids.Add(rooms[i].ID);
            }
            if (m == 2 && !(rooms[i].constructTimer < 0) && !rooms[i].IsTransport()) ids.Add(rooms[i].ID);
        }
        // With no matching rooms, the cursor becomes -1 and no panels, camera or picking are
        // touched.
        if (ids.length <= 0)
        {
            button_KeinMieter_ID = -1;
        }
        else
        {
            // The ID after the current button_KeinMieter_ID is chosen. With ids [3, 7, 12] and
            // current 7 the result is 12. With current 12, which is last, or current -1, or an ID
            // no longer present, no match is found and it wraps to 3.
            ids.Sort();
            bool found = false;
            for (int i = 0; i < ids.length; i++)
            {
                if (RuntimeServices.EqualityOperator(ids[i], button_KeinMieter_ID) && i < ids.length - 1)
                {
                    button_KeinMieter_ID = RuntimeServices.UnboxInt32(ids[i + 1]);
                    found = true;
                    break;
                }
            }
            if (!found) button_KeinMieter_ID = RuntimeServices.UnboxInt32(ids[0]);
            BUTTON_Close_RoomMiete();
            BUTTON_Close_RoomEigener();
            BUTTON_Close_RoomEigentumswohnung();
            BUTTON_Close_Lift();
            BUTTON_Close_Person();
            BUTTON_Close_Treppe();
            // The lookup relies on each room object being named "O_" followed by its ID.
            GameObject roomObject = GameObject.Find("O_" + button_KeinMieter_ID.ToString());
            objectScript room = roomObject.GetComponent<objectScript>();
            // mousePos is overwritten with the room's coordinates before Pick(true) runs. After
            // that, the camera jumps to the room.
            mousePos.x = room.GetX();
            mousePos.y = room.GetY();
            Pick(true);
            cameraScript_.JumpToRoom(room);
        }
    }
    public virtual void PlaySoundForce(int i)
    {
        // Passes true as the second argument, the same as the button handlers here do.
        PlaySound(i, true);
    }
    public virtual void Update_WetterIcons()
    {
        // Runs once per second. Night takes priority over rain, so exactly one of icons 165, 166
        // and 167 is active after each tick.
        timerWetterIcon += Time.deltaTime;
        if (!(timerWetterIcon >= 1f)) return;
        timerWetterIcon = 0;
        if (mS_.IsNight())
        {
            if (guiObjects[165].activeSelf) guiObjects[165].SetActive(false);
            if (guiObjects[166].activeSelf) guiObjects[166].SetActive(false);
            if (!guiObjects[167].activeSelf) guiObjects[167].SetActive(true);
        }
        else if (mS_.weatherS_.IsRain())
        {
            if (guiObjects[165].activeSelf) guiObjects[165].SetActive(false);
            if (!guiObjects[166].activeSelf) guiObjects[166].SetActive(true);
            if (guiObjects[167].activeSelf) guiObjects[167].SetActive(false);
        }
        else
        {
            if (!guiObjects[165].activeSelf) guiObjects[165].SetActive(true);
            if (guiObjects[166].activeSelf) guiObjects[166].SetActive(false);
            if (guiObjects[167].activeSelf) guiObjects[167].SetActive(false);
        }
    }
    public virtual void BUTTON_KaufeGrundstueck(int i)
    {
        // Runs KaufeGrundstueck as a coroutine on this MonoBehaviour, so it can span several
        // frames. false is passed as its second argument.
        StartCoroutine(mS_.KaufeGrundstueck(i, false));
    }
    public virtual void Update_AuftragsSlots()
    {
        // Refreshed every 0.1 s. An auftragID of -1 marks an empty slot.
        Update_AuftragsSlotsTimer += Time.deltaTime;
        if (!(Update_AuftragsSlotsTimer >= 0.1f)) return;
        Update_AuftragsSlotsTimer = 0;
        for (int slot = 0; slot < 3; slot++)
        {
            // Slot n uses panel 181+n, description 178+n, XP text 184+n and money text 351+n. For
            // example, slot 2 uses 183, 180, 186 and 353. The XP value is formatted with GetMoney
            // as well.
            if (auftragsS_.auftragID[slot] != -1)
            {
                if (!guiObjects[181 + slot].activeSelf) guiObjects[181 + slot].SetActive(true);
                guiObjects[178 + slot].GetComponent<Text>().text = auftragsS_.Auftrag(slot, true, false, false) as string;
                guiObjects[184 + slot].GetComponent<Text>().text = mS_.GetMoney((long)auftragsS_.auftragXP[slot]);
                guiObjects[351 + slot].GetComponent<Text>().text = mS_.GetMoney((long)auftragsS_.GetAuftragMoney(slot));
            }
            else if (guiObjects[181 + slot].activeSelf)
            {
                guiObjects[181 + slot].SetActive(false);
            }
        }
    }
    public virtual void PointerEnter_Auftrag(int i)
    {
        // bufferAuftragHide[i] is true while the slot is in its hidden state. Hovering plays
        // "auftrag" only when the slot holds an order, no animation is running, and the slot is
        // hidden. Checking the flag stops the show animation from replaying on every enter.
        if (auftragsS_.auftragID[i] != -1 && !guiObjects[181 + i].GetComponent<Animation>().isPlaying && bufferAuftragHide[i])
        {
            guiObjects[181 + i].GetComponent<Animation>().Play("auftrag");
            bufferAuftragHide[i] = false;
        }
    }
    public virtual void PointerExit_Auftrag(int i)
    {
        // If toggle 187+i is on, the slot is pinned and stays open on exit. Otherwise the hide
        // animation plays once, and the flag is set back to hidden.
        if (!guiObjects[187 + i].GetComponent<Toggle>().isOn && !bufferAuftragHide[i])
        {
            guiObjects[181 + i].GetComponent<Animation>().Play("auftragHide");
            bufferAuftragHide[i] = true;
        }
    }
    public virtual void BUTTON_Show_Hide_All_Auftraege()
    {
        // Objects 462 and 463 act as a pair, and whichever is active decides the direction. All
        // three toggles, animations and bufferAuftragHide flags are set together so hover logic
        // stays consistent. If neither object is active, nothing happens.
        if (guiObjects[462].activeSelf)
        {
            guiObjects[462].SetActive(false);
            guiObjects[463].SetActive(true);
            for (int i = 0; i < 3; i++)
            {
                guiObjects[187 + i].GetComponent<Toggle>().isOn = true;
                guiObjects[181 + i].GetComponent<Animation>().Play("auftrag");
                bufferAuftragHide[i] = false;
            }
        }
        else if (guiObjects[463].activeSelf)
        {
            guiObjects[462].SetActive(true);
            guiObjects[463].SetActive(false);
            for (int i = 0; i < 3; i++)
            {
                guiObjects[187 + i].GetComponent<Toggle>().isOn = false;
                guiObjects[181 + i].GetComponent<Animation>().Play("auftragHide");
                bufferAuftragHide[i] = true;
            }
        }
    }
    /// <summary>
    /// All MouseOverBuildButton_ handlers behave the same way. A value of -1 is ignored, leaving
    /// the previous tooltipBuildInfos in place.
    /// </summary>
    public virtual void MouseOverBuildButton_Transport(int i)
    {
        if (i == -1) return;
        tooltipBuildInfos = i;
    }
    public virtual void MouseOverBuildButton_Hotel(int i)
    {
        if (i == -1) return;
        tooltipBuildInfos = i;
    }
    public virtual void MouseOverBuildButton_Shop(int i)
    {
        if (i == -1) return;
        tooltipBuildInfos = i;
    }
    public virtual void MouseOverBuildButton_Restaurant(int i)
    {
        if (i == -1) return;
        tooltipBuildInfos = i;
    }
    public virtual void MouseOverBuildButton_Wohnung(int i)
    {
        if (i == -1) return;
        tooltipBuildInfos = i;
    }
    public virtual void MouseOverBuildButton_Office(int i)
    {
        if (i == -1) return;
        tooltipBuildInfos = i;
    }
    public virtual void MouseOverBuildButton_Floor(int i)
    {
        if (i == -1) return;
        tooltipBuildInfos = i;
    }
    public virtual void MouseOverBuildButton_Attraktionen(int i)
    {
        if (i == -1) return;
        tooltipBuildInfos = i;
    }
    public virtual void MouseOverBuildButton_Service(int i)
    {
        if (i == -1) return;
        tooltipBuildInfos = i;
    }
    public virtual void EnableGuiObject(int i)
    {
        // Enable/DisableGuiObject only call SetActive when the state actually changes.
        if (!guiObjects[i].activeSelf) guiObjects[i].SetActive(true);
    }
    public virtual void DisableGuiObject(int i)
    {
        if (guiObjects[i].activeSelf) guiObjects[i].SetActive(false);
    }
    public virtual void MouseOver_RoomNeedsTooltip()
    {
        roomNeedsTooltip = true;
    }
    public virtual void MouseExit_RoomNeedsTooltip()
    {
        roomNeedsTooltip = false;
    }
    public virtual void RoomNeedsTooltip()
    {
        // Panel 442 is only shown while the hover flag is set and a rent or Eigener room panel has
        // a selection.
        if (!roomNeedsTooltip)
        {
            DisableGuiObject(442);
        }
        else if (selected_Update_Panel_RoomMiete == null && selected_Update_Panel_RoomEigener == null)
        {
            DisableGuiObject(442);
        }
        else
        {
            objectScript room = null;
            if (selected_Update_Panel_RoomMiete != null) room = selected_Update_Panel_RoomMiete;
            // If both selections are set, the Eigener room takes precedence because it is assigned
            // last.
            if (selected_Update_Panel_RoomEigener != null) room = selected_Update_Panel_RoomEigener;
            // Only shop, office, Wohnung and hotel rooms get this tooltip. Other rooms hide it and
            // return before it is positioned.
            if (room.isShop || room.isOffice || room.isWohnung || room.isHotel)
            {
                EnableGuiObject(442);
            }
            else
            {
                DisableGuiObject(442);
                return;
            }
            if (!guiObjects[442].activeSelf) guiObjects[442].SetActive(true);
            int height = (int)guiObjects[443].GetComponent<RectTransform>().rect.height;
            // Converts mouse screen coordinates into GUI units. The x coordinate is offset by 30
            // px, and y is offset by 30 px and raised by half of panel 443's height. For example,
            // mouse x = 630 with guiScale 2 gives (630 - 30) / 2 = 300.
            int posX = (int)((Input.mousePosition.x - 30) / settings_.guiScale);
            int posY = (int)((Input.mousePosition.y + height * 0.5f - 30) / settings_.guiScale);
            guiObjects[442].GetComponent<RectTransform>().anchoredPosition = new Vector2(posX, posY);
            // Each row from 444 to 451 is enabled or disabled purely by room type.
            if (room.isOffice || room.isWohnung || room.isHotel) EnableGuiObject(444); else DisableGuiObject(444);
            if (room.isShop || room.isOffice || room.isWohnung || room.isHotel) EnableGuiObject(445); else DisableGuiObject(445);
            if (room.isShop || room.isOffice || room.isWohnung || room.isHotel) EnableGuiObject(446); else DisableGuiObject(446);
            if (room.isShop || room.isOffice || room.isWohnung || room.isHotel) EnableGuiObject(447); else DisableGuiObject(447);
            if (room.isOffice || room.isWohnung) EnableGuiObject(448); else DisableGuiObject(448);
            if (room.isShop || room.isOffice || room.isWohnung || room.isHotel) EnableGuiObject(449); else DisableGuiObject(449);
            if (room.isShop) EnableGuiObject(450); else DisableGuiObject(450);
            if (room.isShop || room.isOffice || room.isWohnung) EnableGuiObject(451); else DisableGuiObject(451);
            // For the unlock-gated rows 452 to 459, a matching room type only enables the row when
            // its mS_.unlock flag is set. If the flag is false, the row keeps whatever state it
            // already had. Rows are disabled only when the room type does not match.
            if (room.isShop)
            {
                if (mS_.unlock[72]) EnableGuiObject(452);
            }
            else DisableGuiObject(452);
            if (room.isShop || room.isOffice || room.isHotel)
            {
                if (mS_.unlock[29]) EnableGuiObject(453);
            }
            else DisableGuiObject(453);
            if (room.isShop)
            {
                if (mS_.unlock[56]) EnableGuiObject(454);
            }
            else DisableGuiObject(454);
            if (room.isShop || room.isOffice || room.isWohnung || room.isHotel)
            {
                if (mS_.unlock[13]) EnableGuiObject(455);
            }
            else DisableGuiObject(455);
            if (room.isOffice)
            {
                if (mS_.unlock[73]) EnableGuiObject(456);
            }
            else DisableGuiObject(456);
            if (room.isOffice)
            {
                if (mS_.unlock[59]) EnableGuiObject(457);
            }
            else DisableGuiObject(457);
            if (room.isWohnung)
            {
                if (mS_.unlock[32]) EnableGuiObject(458);
            }
            else DisableGuiObject(458);
            if (room.isWohnung)
            {
                if (mS_.unlock[55]) EnableGuiObject(459);
            }
            else DisableGuiObject(459);
        }
    }
}
