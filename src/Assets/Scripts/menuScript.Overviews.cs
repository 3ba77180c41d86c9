/*
 * Menu handlers for the people, rooms, transport, statistics, skills and lift-demolition panels,
 * all driven through the shared guiObjects array of scene objects. Tab methods first switch
 * highlight objects by fixed index, then call a Filter method that shows or hides the existing
 * list buttons by a flag or predicate on each button's linked objectScript or charScript. The
 * statistics handlers write the daily balance text from mS_ and start bar-chart coroutines, while
 * CreateDiagramm_Aufteilung turns room counts from mapScript_ into cumulative image fills.
 * CreateBalken and DestroyOldBalken share the child name "Balken" to find earlier bars again. The
 * lift confirmation keeps its target coordinates in fields between opening and answering.
 */
using Boo.Lang.Runtime;
using UnityEngine;
using UnityEngine.UI;

public partial class menuScript : MonoBehaviour
{
    /// <summary>
    /// Opens the people list with the "all" tab selected and five buttons set non-interactable.
    /// </summary>
    public void BUTTON_Open_Personen()
    {
        this.PlaySound(11, true);
        this.guiObjects[0xe1].SetActive(true);
        // The coroutine gets the list content container, a second object and 0; it is started
        // before the old list entries are destroyed.
        this.StartCoroutine(this.WaitScrollView(this.guiObjects[0xe3], this.guiObjects[0x147], 0));
        // Empties the list container that the close handler also clears, so entries from an
        // earlier opening are removed.
        this.Clear_ScrollViewContent(true, this.guiObjects[0xe2]);
        // Selects the "all" tab, so every remaining entry in arrPersonenButtons is made visible.
        this.TAB_Person_Alle();
        ((Selectable) this.guiObjects[0xe8].GetComponent(typeof(Button))).interactable = false;
        ((Selectable) this.guiObjects[0xe9].GetComponent(typeof(Button))).interactable = false;
        ((Selectable) this.guiObjects[0xea].GetComponent(typeof(Button))).interactable = false;
        ((Selectable) this.guiObjects[0xeb].GetComponent(typeof(Button))).interactable = false;
        ((Selectable) this.guiObjects[0x1d1].GetComponent(typeof(Button))).interactable = false;
    }

    /// <summary>
    /// Hides the people panel and destroys its list entries.
    /// </summary>
    public void BUTTON_Close_Personen()
    {
        this.PlaySound(11, true);
        this.guiObjects[0xe1].SetActive(false);
        this.Clear_ScrollViewContent(false, this.guiObjects[0xe2]);
        // Resets the pointer-over-GUI flag so it does not stay set once the panel is gone.
        this.mouseOverGUI = false;
    }

    /// <summary>
    /// Destroys every child of the given object; the loop reads childCount afresh on each pass.
    /// </summary>
    public void Clear_ScrollViewContent(bool instantDelete, GameObject _scroll_view)
    {
        // Indexing by position works because Unity's Destroy takes effect only at the end of the
        // frame, so childCount and the child order stay the same while this loop runs.
        for (int child = 0; child < _scroll_view.transform.childCount; child++)
        {
            UnityEngine.Object.Destroy(_scroll_view.transform.GetChild(child).gameObject);
        }
    }

    /// <summary>
    /// Shows or hides each transport button by tab: 0 shows all, 1 shows only lifts, 2 shows only
    /// stairs; any other value leaves every button as it is.
    /// </summary>
    public void FilterTransportButton(int tab)
    {
        // Returns when the list has not been built yet.
        if (this.arrTransportButtons == null)
        {
            return;
        }
        for (int i = 0; i < this.arrTransportButtons.length; i++)
        {
            // Skips entries that the Boo runtime converts to false, such as null slots.
            if (!RuntimeServices.ToBool(this.arrTransportButtons[i]))
            {
                continue;
            }
            transportButtonEmptyScript button = this.arrTransportButtons[i] as transportButtonEmptyScript;
            objectScript objectScript_ = button.objectScript_;
            // SetActive is called only when the state would change, which keeps repeated filtering
            // from toggling objects that are already right.
            if (tab == 0)
            {
                if (!button.gameObject.activeSelf)
                {
                    button.gameObject.SetActive(true);
                }
            }
            else if (tab == 1)
            {
                // Buttons that are not lifts are hidden, so on this tab each button ends up
                // visible exactly when its object is a lift.
                if (objectScript_.isLift)
                {
                    if (!button.gameObject.activeSelf)
                    {
                        button.gameObject.SetActive(true);
                    }
                }
                else if (button.gameObject.activeSelf)
                {
                    button.gameObject.SetActive(false);
                }
            }
            else if (tab == 2)
            {
                if (objectScript_.isTreppe)
                {
                    if (!button.gameObject.activeSelf)
                    {
                        button.gameObject.SetActive(true);
                    }
                }
                else if (button.gameObject.activeSelf)
                {
                    button.gameObject.SetActive(false);
                }
            }
        }
    }

    /// <summary>
    /// Same pattern for room buttons with tabs 0 to 8: all, offices, shops, restaurants,
    /// apartments, hotels, attractions, services and favorites. Out-of-range tabs change nothing.
    /// </summary>
    public void FilterRoomsButton(int tab)
    {
        if (this.arrRoomsButtons == null)
        {
            return;
        }
        for (int i = 0; i < this.arrRoomsButtons.length; i++)
        {
            // Null or false entries are skipped, so gaps in the array are allowed.
            if (!RuntimeServices.ToBool(this.arrRoomsButtons[i]))
            {
                continue;
            }
            roomButtonEmptyScript button = this.arrRoomsButtons[i] as roomButtonEmptyScript;
            objectScript objectScript_ = button.objectScript_;
            if (tab == 0)
            {
                if (!button.gameObject.activeSelf)
                {
                    button.gameObject.SetActive(true);
                }
            }
            else if (tab == 1)
            {
                if (objectScript_.isOffice)
                {
                    if (!button.gameObject.activeSelf)
                    {
                        button.gameObject.SetActive(true);
                    }
                }
                else if (button.gameObject.activeSelf)
                {
                    button.gameObject.SetActive(false);
                }
            }
            else if (tab == 2)
            {
                if (objectScript_.isShop)
                {
                    if (!button.gameObject.activeSelf)
                    {
                        button.gameObject.SetActive(true);
                    }
                }
                else if (button.gameObject.activeSelf)
                {
                    button.gameObject.SetActive(false);
                }
            }
            else if (tab == 3)
            {
                if (objectScript_.isRestaurant)
                {
                    if (!button.gameObject.activeSelf)
                    {
                        button.gameObject.SetActive(true);
                    }
                }
                else if (button.gameObject.activeSelf)
                {
                    button.gameObject.SetActive(false);
                }
            }
            else if (tab == 4)
            {
                // Tab 4 covers both apartment flags, matching the apartment count in
                // CreateDiagramm_Aufteilung.
                if (objectScript_.isWohnung || objectScript_.isEigentumswohnung)
                {
                    if (!button.gameObject.activeSelf)
                    {
                        button.gameObject.SetActive(true);
                    }
                }
                else if (button.gameObject.activeSelf)
                {
                    button.gameObject.SetActive(false);
                }
            }
            else if (tab == 5)
            {
                if (objectScript_.isHotel)
                {
                    if (!button.gameObject.activeSelf)
                    {
                        button.gameObject.SetActive(true);
                    }
                }
                else if (button.gameObject.activeSelf)
                {
                    button.gameObject.SetActive(false);
                }
            }
            else if (tab == 6)
            {
                // Attractions and services are decided by methods on objectScript rather than by a
                // plain field.
                if (objectScript_.IsAttraktion())
                {
                    if (!button.gameObject.activeSelf)
                    {
                        button.gameObject.SetActive(true);
                    }
                }
                else if (button.gameObject.activeSelf)
                {
                    button.gameObject.SetActive(false);
                }
            }
            else if (tab == 7)
            {
                if (objectScript_.IsService())
                {
                    if (!button.gameObject.activeSelf)
                    {
                        button.gameObject.SetActive(true);
                    }
                }
                else if (button.gameObject.activeSelf)
                {
                    button.gameObject.SetActive(false);
                }
            }
            else if (tab == 8)
            {
                // Favorites are read from the room's favorite field, so a room's flag decides its
                // visibility on this tab.
                if (objectScript_.favorite)
                {
                    if (!button.gameObject.activeSelf)
                    {
                        button.gameObject.SetActive(true);
                    }
                }
                else if (button.gameObject.activeSelf)
                {
                    button.gameObject.SetActive(false);
                }
            }
        }
    }

    /// <summary>
    /// Filters person buttons by tab: 0 all, 1 tenants, 2 visitors, 3 staff, 4 favorites;
    /// out-of-range tabs change nothing.
    /// </summary>
    public void FilterPersonenButton(int tab)
    {
        if (this.arrPersonenButtons == null)
        {
            return;
        }
        for (int i = 0; i < this.arrPersonenButtons.length; i++)
        {
            // Null or false slots are skipped.
            if (!RuntimeServices.ToBool(this.arrPersonenButtons[i]))
            {
                continue;
            }
            personenButtonEmptyScript button = this.arrPersonenButtons[i] as personenButtonEmptyScript;
            // The filter tests the charScript held by the button, not the button itself.
            charScript person = button.charScript_;
            if (tab == 0)
            {
                if (!button.gameObject.activeSelf)
                {
                    button.gameObject.SetActive(true);
                }
            }
            else if (tab == 1)
            {
                if (person.IsMieter())
                {
                    if (!button.gameObject.activeSelf)
                    {
                        button.gameObject.SetActive(true);
                    }
                }
                else if (button.gameObject.activeSelf)
                {
                    button.gameObject.SetActive(false);
                }
            }
            else if (tab == 2)
            {
                if (person.IsBesucher())
                {
                    if (!button.gameObject.activeSelf)
                    {
                        button.gameObject.SetActive(true);
                    }
                }
                else if (button.gameObject.activeSelf)
                {
                    button.gameObject.SetActive(false);
                }
            }
            else if (tab == 3)
            {
                if (person.IsMitarbeiter())
                {
                    if (!button.gameObject.activeSelf)
                    {
                        button.gameObject.SetActive(true);
                    }
                }
                else if (button.gameObject.activeSelf)
                {
                    button.gameObject.SetActive(false);
                }
            }
            else if (tab == 4)
            {
                // Favorites use the person's favorite field, like the room filter's tab 8.
                if (person.favorite)
                {
                    if (!button.gameObject.activeSelf)
                    {
                        button.gameObject.SetActive(true);
                    }
                }
                else if (button.gameObject.activeSelf)
                {
                    button.gameObject.SetActive(false);
                }
            }
        }
    }

    /// <summary>
    /// Hides all three transport tab highlights, then shows the one for i before filtering. For i
    /// outside 0 to 2 all highlights stay hidden and the buttons are left unchanged.
    /// </summary>
    public void TAB_Transports(int i)
    {
        this.guiObjects[0x1b6].SetActive(false);
        this.guiObjects[0x1b7].SetActive(false);
        this.guiObjects[0x1b8].SetActive(false);
        if (i == 0)
        {
            this.guiObjects[0x1b6].SetActive(true);
        }
        else if (i == 1)
        {
            this.guiObjects[0x1b7].SetActive(true);
        }
        else if (i == 2)
        {
            this.guiObjects[0x1b8].SetActive(true);
        }
        // Filtering runs after the highlight is set, with the same index, so tab numbers must
        // match those in FilterTransportButton.
        this.FilterTransportButton(i);
    }

    /// <summary>
    /// Room tabs 0 to 8 map to nine highlight objects; the last one sits at a separate index from
    /// the first eight.
    /// </summary>
    public void TAB_Rooms(int i)
    {
        this.guiObjects[0x13c].SetActive(false);
        this.guiObjects[0x13d].SetActive(false);
        this.guiObjects[0x13e].SetActive(false);
        this.guiObjects[0x13f].SetActive(false);
        this.guiObjects[0x148].SetActive(false);
        this.guiObjects[0x149].SetActive(false);
        this.guiObjects[0x14a].SetActive(false);
        this.guiObjects[0x14b].SetActive(false);
        // Hiding all nine first ensures that only one highlight is active after the switch.
        this.guiObjects[0x1d5].SetActive(false);
        switch (i)
        {
            case 0:
                this.guiObjects[0x13c].SetActive(true);
                break;
            case 1:
                this.guiObjects[0x13d].SetActive(true);
                break;
            case 2:
                this.guiObjects[0x13e].SetActive(true);
                break;
            case 3:
                this.guiObjects[0x13f].SetActive(true);
                break;
            case 4:
                this.guiObjects[0x148].SetActive(true);
                break;
            case 5:
                this.guiObjects[0x149].SetActive(true);
                break;
            case 6:
                this.guiObjects[0x14a].SetActive(true);
                break;
            case 7:
                this.guiObjects[0x14b].SetActive(true);
                break;
            case 8:
                this.guiObjects[0x1d5].SetActive(true);
                break;
        }
        // Passes the same index to the filter, so the switch order and the filter's tab order must
        // agree.
        this.FilterRoomsButton(i);
    }

    /// <summary>
    /// The five person tab methods each activate one of the five highlights and pass its tab
    /// number, 0 to 4, to FilterPersonenButton.
    /// </summary>
    public void TAB_Person_Alle()
    {
        this.guiObjects[0xe4].SetActive(true);
        this.guiObjects[0xe5].SetActive(false);
        this.guiObjects[0xe6].SetActive(false);
        this.guiObjects[0xe7].SetActive(false);
        this.guiObjects[0x1d2].SetActive(false);
        this.FilterPersonenButton(0);
    }

    /// <summary>
    /// Tenants tab; passes tab 1.
    /// </summary>
    public void TAB_Person_Mieter()
    {
        this.guiObjects[0xe4].SetActive(false);
        this.guiObjects[0xe5].SetActive(true);
        this.guiObjects[0xe6].SetActive(false);
        this.guiObjects[0xe7].SetActive(false);
        this.guiObjects[0x1d2].SetActive(false);
        this.FilterPersonenButton(1);
    }

    /// <summary>
    /// Visitors tab; passes tab 2.
    /// </summary>
    public void TAB_Person_Besucher()
    {
        this.guiObjects[0xe4].SetActive(false);
        this.guiObjects[0xe5].SetActive(false);
        this.guiObjects[0xe6].SetActive(true);
        this.guiObjects[0xe7].SetActive(false);
        this.guiObjects[0x1d2].SetActive(false);
        this.FilterPersonenButton(2);
    }

    /// <summary>
    /// Staff tab; passes tab 3.
    /// </summary>
    public void TAB_Person_Mitarbeiter()
    {
        this.guiObjects[0xe4].SetActive(false);
        this.guiObjects[0xe5].SetActive(false);
        this.guiObjects[0xe6].SetActive(false);
        this.guiObjects[0xe7].SetActive(true);
        this.guiObjects[0x1d2].SetActive(false);
        this.FilterPersonenButton(3);
    }

    /// <summary>
    /// Favorites tab; passes tab 4.
    /// </summary>
    public void TAB_Person_FAVs()
    {
        this.guiObjects[0xe4].SetActive(false);
        this.guiObjects[0xe5].SetActive(false);
        this.guiObjects[0xe6].SetActive(false);
        this.guiObjects[0xe7].SetActive(false);
        this.guiObjects[0x1d2].SetActive(true);
        this.FilterPersonenButton(4);
    }

    /// <summary>
    /// Fills today's balance: five income lines, four expense lines, the two totals and the net
    /// value, colored by sign.
    /// </summary>
    public void BUTTON_Tab_Statistics_Tagesbilanz_Heute()
    {
        this.guiObjects[0x88].SetActive(false);
        // Turning the object off and on again makes Unity run its OnDisable and OnEnable handlers
        // once more.
        this.guiObjects[0x88].SetActive(true);
        this.guiObjects[0x86].SetActive(true);
        this.guiObjects[0x87].SetActive(false);
        string text = string.Empty;
        // Lines are built from indices 0 to 4 of the income array, one amount per line, each
        // prefixed with a dollar sign.
        text += "$" + this.mS_.GetMoney((long)this.mS_.stats_tagesbilanz_e_heute[0]) + "\n";
        text += "$" + this.mS_.GetMoney((long)this.mS_.stats_tagesbilanz_e_heute[1]) + "\n";
        text += "$" + this.mS_.GetMoney((long)this.mS_.stats_tagesbilanz_e_heute[2]) + "\n";
        text += "$" + this.mS_.GetMoney((long)this.mS_.stats_tagesbilanz_e_heute[3]) + "\n";
        text += "$" + this.mS_.GetMoney((long)this.mS_.stats_tagesbilanz_e_heute[4]) + "\n";
        ((Text)this.guiObjects[0x84].GetComponent(typeof(Text))).text = text;
        int income = 0;
        // The total sums the whole array, so any entries past index 4 count toward it even though
        // they get no line.
        for (int i = 0; i < this.mS_.stats_tagesbilanz_e_heute.Length; i++)
        {
            income += this.mS_.stats_tagesbilanz_e_heute[i];
        }
        ((Text)this.guiObjects[0x89].GetComponent(typeof(Text))).text = "$" + this.mS_.GetMoney((long)income);
        text = string.Empty;
        text += "$" + this.mS_.GetMoney((long)this.mS_.stats_tagesbilanz_a_heute[0]) + "\n";
        text += "$" + this.mS_.GetMoney((long)this.mS_.stats_tagesbilanz_a_heute[1]) + "\n";
        text += "$" + this.mS_.GetMoney((long)this.mS_.stats_tagesbilanz_a_heute[2]) + "\n";
        // The expense text lists indices 0, 1, 2 and 4, while the total below sums every entry of
        // the array.
        text += "$" + this.mS_.GetMoney((long)this.mS_.stats_tagesbilanz_a_heute[4]) + "\n";
        ((Text)this.guiObjects[0x85].GetComponent(typeof(Text))).text = text;
        int expenses = 0;
        for (int i = 0; i < this.mS_.stats_tagesbilanz_a_heute.Length; i++)
        {
            expenses += this.mS_.stats_tagesbilanz_a_heute[i];
        }
        ((Text)this.guiObjects[0x8a].GetComponent(typeof(Text))).text = "$" + this.mS_.GetMoney((long)expenses);
        ((Text)this.guiObjects[0x8b].GetComponent(typeof(Text))).text = "$" + this.mS_.GetMoney((long)(income - expenses));
        // Net below zero uses colors[4], otherwise colors[5]; for example income 500 and expenses
        // 700 give -200 and colors[4], while exactly 0 uses colors[5].
        if (income - expenses < 0)
        {
            ((Text)this.guiObjects[0x8b].GetComponent(typeof(Text))).color = this.colors[4];
        }
        else
        {
            ((Text)this.guiObjects[0x8b].GetComponent(typeof(Text))).color = this.colors[5];
        }
    }

    /// <summary>
    /// Same layout as the today handler but reads the yesterday arrays and swaps which of the two
    /// tab highlights is active.
    /// </summary>
    public void BUTTON_Tab_Statistics_Tagesbilanz_Gestern()
    {
        // Off and on again so the object's enable handlers run anew.
        this.guiObjects[0x88].SetActive(false);
        this.guiObjects[0x88].SetActive(true);
        this.guiObjects[0x86].SetActive(false);
        this.guiObjects[0x87].SetActive(true);
        string text = string.Empty;
        text += "$" + this.mS_.GetMoney((long)this.mS_.stats_tagesbilanz_e_gestern[0]) + "\n";
        text += "$" + this.mS_.GetMoney((long)this.mS_.stats_tagesbilanz_e_gestern[1]) + "\n";
        text += "$" + this.mS_.GetMoney((long)this.mS_.stats_tagesbilanz_e_gestern[2]) + "\n";
        text += "$" + this.mS_.GetMoney((long)this.mS_.stats_tagesbilanz_e_gestern[3]) + "\n";
        text += "$" + this.mS_.GetMoney((long)this.mS_.stats_tagesbilanz_e_gestern[4]) + "\n";
        ((Text)this.guiObjects[0x84].GetComponent(typeof(Text))).text = text;
        int income = 0;
        for (int i = 0; i < this.mS_.stats_tagesbilanz_e_gestern.Length; i++)
        {
            income += this.mS_.stats_tagesbilanz_e_gestern[i];
        }
        ((Text)this.guiObjects[0x89].GetComponent(typeof(Text))).text = "$" + this.mS_.GetMoney((long)income);
        text = string.Empty;
        text += "$" + this.mS_.GetMoney((long)this.mS_.stats_tagesbilanz_a_gestern[0]) + "\n";
        text += "$" + this.mS_.GetMoney((long)this.mS_.stats_tagesbilanz_a_gestern[1]) + "\n";
        text += "$" + this.mS_.GetMoney((long)this.mS_.stats_tagesbilanz_a_gestern[2]) + "\n";
        // As for today, index 3 of the expenses has no line but is included in the total.
        text += "$" + this.mS_.GetMoney((long)this.mS_.stats_tagesbilanz_a_gestern[4]) + "\n";
        ((Text)this.guiObjects[0x85].GetComponent(typeof(Text))).text = text;
        int expenses = 0;
        for (int i = 0; i < this.mS_.stats_tagesbilanz_a_gestern.Length; i++)
        {
            expenses += this.mS_.stats_tagesbilanz_a_gestern[i];
        }
        ((Text)this.guiObjects[0x8a].GetComponent(typeof(Text))).text = "$" + this.mS_.GetMoney((long)expenses);
        ((Text)this.guiObjects[0x8b].GetComponent(typeof(Text))).text = "$" + this.mS_.GetMoney((long)(income - expenses));
        // Net below zero uses colors[4], otherwise colors[5].
        if (income - expenses < 0)
        {
            ((Text)this.guiObjects[0x8b].GetComponent(typeof(Text))).color = this.colors[4];
        }
        else
        {
            ((Text)this.guiObjects[0x8b].GetComponent(typeof(Text))).color = this.colors[5];
        }
    }

    /// <summary>
    /// Starts the coroutine that builds the hourly bars and sets the matching tab highlight; the
    /// coroutine keeps running after this method returns.
    /// </summary>
    public void BUTTON_Tab_Statistics_Attraktion_Stunde()
    {
        this.StartCoroutine(this.CreateBalken_Statistics_Attraktion_Stunde());
        this.guiObjects[0x74].SetActive(true);
        this.guiObjects[0x75].SetActive(false);
    }

    /// <summary>
    /// Daily variant: starts the day-based bar coroutine and swaps the two highlights.
    /// </summary>
    public void BUTTON_Tab_Statistics_Attraktion_Tage()
    {
        this.StartCoroutine(this.CreateBalken_Statistics_Attraktion_Tage());
        this.guiObjects[0x74].SetActive(false);
        this.guiObjects[0x75].SetActive(true);
    }

    /// <summary>
    /// Same pattern for the satisfaction chart, hourly view.
    /// </summary>
    public void BUTTON_Tab_Statistics_Zufriedenheit_Stunde()
    {
        this.StartCoroutine(this.CreateBalken_Statistics_Zufriedenheit_Stunde());
        this.guiObjects[130].SetActive(true);
        this.guiObjects[131].SetActive(false);
    }

    /// <summary>
    /// Satisfaction chart, daily view.
    /// </summary>
    public void BUTTON_Tab_Statistics_Zufriedenheit_Tage()
    {
        this.StartCoroutine(this.CreateBalken_Statistics_Zufriedenheit_Tage());
        this.guiObjects[130].SetActive(false);
        this.guiObjects[131].SetActive(true);
    }

    /// <summary>
    /// Counts rooms by category and draws the split as cumulative image fills plus a legend of
    /// rounded percentages.
    /// </summary>
    public void CreateDiagramm_Aufteilung()
    {
        float total = 0f;
        float offices = 0f;
        float restaurants = 0f;
        float hotels = 0f;
        float apartments = 0f;
        float shops = 0f;
        float attractions = 0f;
        float services = 0f;
        // A room with several flags counts once for each flag, both in its categories and in
        // total, so the percentages are shares of category memberships rather than of rooms.
        for (int i = 0; i < this.mapScript_.arrayObjectScripts.Length; i++)
        {
            var room = this.mapScript_.arrayObjectScripts[i];
            // Empty slots in the map array are skipped.
            if (!room)
            {
                continue;
            }
            if (room.isOffice)
            {
                total += 1f;
                offices += 1f;
            }
            if (room.isRestaurant)
            {
                total += 1f;
                restaurants += 1f;
            }
            if (room.isHotel)
            {
                total += 1f;
                hotels += 1f;
            }
            if (room.isWohnung)
            {
                total += 1f;
                apartments += 1f;
            }
            if (room.isEigentumswohnung)
            {
                total += 1f;
                apartments += 1f;
            }
            if (room.isShop)
            {
                total += 1f;
                shops += 1f;
            }
            if (room.IsAttraktion())
            {
                total += 1f;
                attractions += 1f;
            }
            if (room.IsService())
            {
                total += 1f;
                services += 1f;
            }
        }
        // With no counted rooms total becomes 1, which avoids dividing by zero and yields 0%
        // everywhere.
        if (!(total > 0f))
        {
            total = 1f;
        }
        // Example: 2 offices, 1 apartment and 1 shop give a total of 4, so offices are 50%,
        // apartments 25% and shops 25%.
        float officePercent = offices / total * 100f;
        float apartmentPercent = apartments / total * 100f;
        float shopPercent = shops / total * 100f;
        float restaurantPercent = restaurants / total * 100f;
        float hotelPercent = hotels / total * 100f;
        float attractionPercent = attractions / total * 100f;
        // The fills below are cumulative. The first image is always full, and each next image ends
        // where the previous one ended plus its own share, in the order apartments, restaurants,
        // shops, hotels, attractions, services; offices get no fill of their own. With the example
        // above the fills run 1, 0.25, 0.25, 0.5, 0.5, 0.5, 0.5.
        float servicePercent = services / total * 100f;
        ((Image)this.guiObjects[0xd5].GetComponent(typeof(Image))).fillAmount = 1f;
        ((Image)this.guiObjects[0xd6].GetComponent(typeof(Image))).fillAmount = apartmentPercent * 0.01f;
        ((Image)this.guiObjects[0xd7].GetComponent(typeof(Image))).fillAmount = ((Image)this.guiObjects[0xd6].GetComponent(typeof(Image))).fillAmount + restaurantPercent * 0.01f;
        ((Image)this.guiObjects[0xd8].GetComponent(typeof(Image))).fillAmount = ((Image)this.guiObjects[0xd7].GetComponent(typeof(Image))).fillAmount + shopPercent * 0.01f;
        ((Image)this.guiObjects[0xd9].GetComponent(typeof(Image))).fillAmount = ((Image)this.guiObjects[0xd8].GetComponent(typeof(Image))).fillAmount + hotelPercent * 0.01f;
        ((Image)this.guiObjects[0xda].GetComponent(typeof(Image))).fillAmount = ((Image)this.guiObjects[0xd9].GetComponent(typeof(Image))).fillAmount + attractionPercent * 0.01f;
        ((Image)this.guiObjects[0xdb].GetComponent(typeof(Image))).fillAmount = ((Image)this.guiObjects[0xda].GetComponent(typeof(Image))).fillAmount + servicePercent * 0.01f;
        // The legend lists offices first, then apartments, restaurants, shops, hotels, attractions
        // and services, which is not the order of the fill chain.
        Text legend = (Text)this.guiObjects[0xdc].GetComponent(typeof(Text));
        // Rounding each value separately means the shown percentages need not add up to exactly
        // 100.
        legend.text = Mathf.RoundToInt(officePercent) + "%\n";
        legend.text += Mathf.RoundToInt(apartmentPercent) + "%\n";
        legend.text += Mathf.RoundToInt(restaurantPercent) + "%\n";
        legend.text += Mathf.RoundToInt(shopPercent) + "%\n";
        legend.text += Mathf.RoundToInt(hotelPercent) + "%\n";
        legend.text += Mathf.RoundToInt(attractionPercent) + "%\n";
        legend.text += Mathf.RoundToInt(servicePercent) + "%\n";
    }

    /// <summary>
    /// Removes the children named "Balken" under guiObjects[i], one per pass.
    /// </summary>
    public void DestroyOldBalken(int i)
    {
        GameObject gameObject = null;
        int attempts = 0;
        // Because Destroy only takes effect at the end of the frame, childCount does not drop
        // during this loop; it ends when Find finds no more "Balken" child or after 100 passes.
        while (this.guiObjects[i].transform.childCount > 0)
        {
            attempts++;
            Transform transform = this.guiObjects[i].transform.Find("Balken");
            if (!transform)
            {
                break;
            }
            if (attempts > 100)
            {
                break;
            }
            gameObject = transform.gameObject;
            ((UnityEngine.Object)gameObject).name = "Removed";
            UnityEngine.Object.Destroy(gameObject);
        }
    }

    /// <summary>
    /// Creates one bar from guiPrefabs[1] under guiObjects[i] and returns it for the caller to set
    /// up.
    /// </summary>
    public GameObject CreateBalken(int i)
    {
        GameObject gameObject = UnityEngine.Object.Instantiate(this.guiPrefabs[1], new Vector3(0f, 0f, 0f), Quaternion.identity) as GameObject;
        ((UnityEngine.Object)gameObject).name = "Balken";
        // Setting transform.parent keeps the world position, which is the origin given to
        // Instantiate.
        gameObject.transform.parent = this.guiObjects[i].transform;
        return gameObject;
    }

    /// <summary>
    /// Shows the demolish-lift confirmation and remembers the lift's coordinates; this must run
    /// before the Yes handler, which reads them.
    /// </summary>
    public void Open_Wirklich_LiftAbreissen(int x, int y)
    {
        this.guiObjects[0x167].SetActive(true);
        this.xLiftAbreissen = x;
        this.yLiftAbreissen = y;
    }

    /// <summary>
    /// Closes the confirmation without demolishing anything; the stored coordinates stay as they
    /// are.
    /// </summary>
    public void BUTTON_Wirklich_LiftAbreissen_No()
    {
        this.guiObjects[0x167].SetActive(false);
    }

    /// <summary>
    /// Closes the confirmation and demolishes the lift at the coordinates stored by
    /// Open_Wirklich_LiftAbreissen.
    /// </summary>
    public void BUTTON_Wirklich_LiftAbreissen_Yes()
    {
        this.guiObjects[0x167].SetActive(false);
        this.DemolishLift(this.xLiftAbreissen, this.yLiftAbreissen);
    }

    /// <summary>
    /// Opens the skills panel with a sound and hides a second object inside it.
    /// </summary>
    public void BUTTON_Open_Skills()
    {
        this.PlaySound(11, true);
        this.guiObjects[0x60].SetActive(true);
        this.guiObjects[0x62].SetActive(false);
    }

    /// <summary>
    /// Opens the statistics panel with the same sound as the other panels.
    /// </summary>
    public void BUTTON_Open_Statistics()
    {
        this.PlaySound(11, true);
        this.guiObjects[0x68].SetActive(true);
    }
}
