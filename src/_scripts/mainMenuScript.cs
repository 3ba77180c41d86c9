/*
 * Runs the title screen, in-game pause menu, options pages, new-game setup and save/load dialogs.
 * It switches GameObjects in the menus array on and off and reads or writes the UI controls in
 * elementsOptions by fixed index. Start caches the sibling components on the object named Main and
 * starts InitMenues. InitMenues fills the dropdowns, then ShouldLoadSaveGame either resumes a slot
 * passed through PlayerPrefs or builds a new map and shows menus[1]. Each frame, Update polls the
 * open dialogs for Escape and wheel scrolling and keeps the backdrop menus[0] in step with the
 * other panels. Button, toggle, slider and dropdown handlers copy values into settingsScript,
 * mainScript and mapScript, and option edits stay unsaved until the confirm dialog accepts them.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Collections;

[Serializable]
public class mainMenuScript : MonoBehaviour
{
    /// <summary>
    /// Sibling components found on the object named Main and cached once in Start. Every handler
    /// below dereferences them, so they need Start to have run and each GetComponent to have found
    /// its component.
    /// </summary>
    private mainScript mS_;
    private settingsScript settings_;
    private textScript tS_;
    private loadTextFiles ltS_;
    private saveScript saveS_;
    private menuScript menuS_;
    private musicScript musicS_;
    private auftragsScript auftragsS_;
    private mapScript mapS_;

    /// <summary>
    /// Top-level panels addressed by the index they were given in the inspector. Index 0 is the
    /// backdrop that BackgroundMenu manages; DisableAllMenues starts at 1 and never touches it.
    /// </summary>
    public GameObject[] menus;
    /// <summary>
    /// Option-page tabs; Enable_Submenu leaves exactly one of them active.
    /// </summary>
    public GameObject[] submenus;
    /// <summary>
    /// UI controls addressed by index: sliders, toggles, dropdowns, texts, scroll bars, images and
    /// containers. If an index holds an object without the expected component, the cast yields null
    /// and the next property access throws.
    /// </summary>
    public GameObject[] elementsOptions;
    public Sprite[] ambiencePics;
    /// <summary>
    /// Preview pictures for the new-game screen, cycled by BUTTON_NewGame_Ambience through the
    /// background index.
    /// </summary>
    public Sprite[] backgroundPics;

    /// <summary>
    /// Index into backgroundPics for the new-game preview image; InitNewGame resets it to 0.
    /// </summary>
    public int background;
    /// <summary>
    /// Difficulty dropdown value. SetStarsUnlockAmount multiplies every threshold by schwierigkeit
    /// + 1, so 0 keeps the base values.
    /// </summary>
    public int schwierigkeit;
    /// <summary>
    /// Taken from toggle 69 at the moment a new game is started.
    /// </summary>
    public bool realisticMode;

    /// <summary>
    /// Game-setup flags mirrored from their toggles by TOGGLE_Spieleinstellungen and cleared by
    /// InitNewGame. BUTTON_NewGame_Start reads indices 0, 2 and 3.
    /// </summary>
    public bool[] spieleinstellungen;

    /// <summary>
    /// Looked up by name on the first SoundClick and reused afterwards.
    /// </summary>
    private AudioSource sfx_click;

    /// <summary>
    /// Seconds left on the confirm-new-settings dialog menus[17]. BUTTON_Options_Yes resets it to
    /// 15, and UpdateOptionenUebernehmen reverts the settings once it reaches zero.
    /// </summary>
    private float timerOptionenUebernehmen = 15;

    /// <summary>
    /// Slot picked in a delete or overwrite dialog, kept from the moment the dialog opens until its
    /// Yes button acts on it.
    /// </summary>
    private int saveSlotBuffer;

    void Start()
    {
        // GameObject.Find only sees active objects; if none named Main exists, objMain is null and
        // the first GetComponent call throws.
        GameObject objMain = GameObject.Find("Main");
        this.mS_ = (mainScript)objMain.GetComponent(typeof(mainScript));
        this.menuS_ = (menuScript)objMain.GetComponent(typeof(menuScript));
        this.tS_ = (textScript)objMain.GetComponent(typeof(textScript));
        this.ltS_ = (loadTextFiles)objMain.GetComponent(typeof(loadTextFiles));
        this.settings_ = (settingsScript)objMain.GetComponent(typeof(settingsScript));
        this.saveS_ = (saveScript)objMain.GetComponent(typeof(saveScript));
        this.musicS_ = (musicScript)objMain.GetComponent(typeof(musicScript));
        this.auftragsS_ = (auftragsScript)objMain.GetComponent(typeof(auftragsScript));
        this.mapS_ = (mapScript)objMain.GetComponent(typeof(mapScript));

        // Setup runs as a coroutine because it has to wait one frame after showing the loading
        // panel.
        StartCoroutine(InitMenues());
    }

    /// <summary>
    /// Input.GetKeyDown stays true for the whole frame. If one poll's handler opens another panel,
    /// a later poll in this list can react to the same Escape press, so the call order decides
    /// which dialogs see it.
    /// </summary>
    void Update()
    {
        this.BackgroundMenu();
        this.UpdateKeyInput();
        this.UpdateNewGame();
        this.UpdateLoadGame();
        this.UpdateSaveGame();
        this.UpdateOptions();
        this.UpdateCredits();
        this.UpdateExitGame();
        this.UpdateOptionenUebernehmen();
    }

    /// <summary>
    /// While menus[17] is open, counts down, shows the rounded seconds in text 59, and reverts
    /// through BUTTON_Options_No on timeout or Escape. Example: starting at 15, the label reads 15
    /// until the timer falls below about 14.5, then 14, and the revert fires in the frame the timer
    /// reaches 0 or less.
    /// </summary>
    public virtual void UpdateOptionenUebernehmen()
    {
        if (!this.menus[17].activeSelf)
        {
            return;
        }
        this.timerOptionenUebernehmen -= Time.deltaTime;
        ((Text)this.elementsOptions[59].GetComponent(typeof(Text))).text = Mathf.RoundToInt(this.timerOptionenUebernehmen).ToString();
        if (((Double)this.timerOptionenUebernehmen) <= 0 || (bool)Input.GetKeyDown(KeyCode.Escape))
        {
            this.BUTTON_Options_No();
        }
    }

    /// <summary>
    /// Escape on the leave-game dialog behaves like its No button.
    /// </summary>
    public virtual void UpdateExitGame()
    {
        if (!this.menus[2].activeSelf)
        {
            return;
        }
        if ((bool)Input.GetKeyDown(KeyCode.Escape))
        {
            this.BUTTON_LeaveGame_No();
        }
    }

    /// <summary>
    /// Escape in the credits returns to the title panel menus[1].
    /// </summary>
    public virtual void UpdateCredits()
    {
        if (!this.menus[3].activeSelf)
        {
            return;
        }
        if ((bool)Input.GetKeyDown(KeyCode.Escape))
        {
            this.BUTTON_CreditsExit();
        }
    }

    /// <summary>
    /// Escape on the options screen discards edits, because BUTTON_Options_No reloads the stored
    /// settings.
    /// </summary>
    public virtual void UpdateOptions()
    {
        if (!this.menus[4].activeSelf)
        {
            return;
        }
        if ((bool)Input.GetKeyDown(KeyCode.Escape))
        {
            this.BUTTON_Options_No();
        }
    }

    /// <summary>
    /// Adds this frame's mouse-wheel delta to the load list's scroll bar. Scrollbar keeps its value
    /// within 0 to 1, so repeated scrolling stops at either end.
    /// </summary>
    public virtual void UpdateLoadGame()
    {
        if (!this.menus[8].activeSelf)
        {
            return;
        }
        ((Scrollbar)this.elementsOptions[62].GetComponent(typeof(Scrollbar))).value = ((Scrollbar)this.elementsOptions[62].GetComponent(typeof(Scrollbar))).value + Input.GetAxis("Mouse ScrollWheel");
        if ((bool)Input.GetKeyDown(KeyCode.Escape))
        {
            this.BUTTON_Load_Abbrechen();
        }
    }

    /// <summary>
    /// Same wheel handling as the load list, but for the save list's scroll bar 63.
    /// </summary>
    public virtual void UpdateSaveGame()
    {
        if (!this.menus[7].activeSelf)
        {
            return;
        }
        ((Scrollbar)this.elementsOptions[63].GetComponent(typeof(Scrollbar))).value = ((Scrollbar)this.elementsOptions[63].GetComponent(typeof(Scrollbar))).value + Input.GetAxis("Mouse ScrollWheel");
        if ((bool)Input.GetKeyDown(KeyCode.Escape))
        {
            this.BUTTON_Save_Abbrechen();
        }
    }

    /// <summary>
    /// While the new-game screen menus[5] is open, keeps its controls in step each frame. Any
    /// scenario other than entry 0 in dropdown 27 disables button 31 and the plot-count dropdown
    /// 39, so those choices apply only to entry 0.
    /// </summary>
    public virtual void UpdateNewGame()
    {
        if (!this.menus[5].activeSelf)
        {
            return;
        }
        bool geschafft = false;
        if (((Dropdown)this.elementsOptions[27].GetComponent(typeof(Dropdown))).value != 0)
        {
            ((Button)this.elementsOptions[31].GetComponent(typeof(Button))).interactable = false;
            ((Dropdown)this.elementsOptions[39].GetComponent(typeof(Dropdown))).interactable = false;
        }
        else
        {
            ((Button)this.elementsOptions[31].GetComponent(typeof(Button))).interactable = true;
            ((Dropdown)this.elementsOptions[39].GetComponent(typeof(Dropdown))).interactable = true;
        }
        if ((bool)geschafft == true)
        {
            ((Button)this.elementsOptions[30].GetComponent(typeof(Button))).interactable = false;
        }
        else
        {
            ((Button)this.elementsOptions[30].GetComponent(typeof(Button))).interactable = true;
        }
        // Escape first closes the game-settings overlay menus[15] if it is open, and only
        // otherwise leaves the new-game screen.
        if ((bool)Input.GetKeyDown(KeyCode.Escape))
        {
            if (!this.menus[15].activeSelf)
            {
                this.BUTTON_NewGame_No();
            }
            else
            {
                this.BUTTON_Spieleinstellungen_Yes();
            }
        }
    }

    /// <summary>
    /// Shows the backdrop menus[0] while any panel from index 1 up (other than 13) is active, and
    /// hides it once none is. Example: with only menus[13] active, no loop returns early and
    /// menus[0] is switched off.
    /// </summary>
    public virtual void BackgroundMenu()
    {
        bool tbool = true;
        for (int i = 1; i < ((Double)((GameObject[])this.menus).Length); i++)
        {
            // Index 13 is skipped, so that panel can be up without forcing the backdrop on.
            if (this.menus[i].activeSelf == (bool)tbool && i != 13)
            {
                if (!this.menus[0].activeSelf)
                {
                    this.menus[0].SetActive(true);
                }
                return;
            }
        }
        for (int i = 1; i < ((Double)((GameObject[])this.menus).Length); i++)
        {
            if (this.menus[i].activeSelf == (bool)tbool && i != 13)
            {
                return;
            }
        }
        if (this.menus[0].activeSelf == (bool)tbool)
        {
            this.menus[0].SetActive(false);
        }
    }

    /// <summary>
    /// Handles Escape during play. It opens the in-game menu menus[6] when no panel is up and
    /// closes it when it is open. Nothing happens unless menuS_.modus is 0, or while an open build
    /// menu or one of the listed guiObjects panels is active.
    /// </summary>
    public virtual void UpdateKeyInput()
    {
        bool tbool = true;
        if (this.menuS_.modus != 0)
        {
            return;
        }
        // Build menus 1 and 2 are skipped, so either of them being open does not block Escape
        // here.
        for (int i = 0; i < ((Double)((GameObject[])this.menuS_.buildMenus).Length); i++)
        {
            switch (i)
            {
                case 1:
                    continue;
                case 2:
                    continue;
            }
            if (this.menuS_.buildMenus[i].activeSelf == (bool)tbool)
            {
                return;
            }
        }
        // Each of these guiObjects entries, when active, suppresses the Escape handling below for
        // this frame.
        if (this.menuS_.guiObjects[96].activeSelf == (bool)tbool)
        {
            return;
        }
        if (this.menuS_.guiObjects[104].activeSelf == (bool)tbool)
        {
            return;
        }
        if (this.menuS_.guiObjects[106].activeSelf == (bool)tbool)
        {
            return;
        }
        if (this.menuS_.guiObjects[110].activeSelf == (bool)tbool)
        {
            return;
        }
        if (this.menuS_.guiObjects[112].activeSelf == (bool)tbool)
        {
            return;
        }
        if (this.menuS_.guiObjects[114].activeSelf == (bool)tbool)
        {
            return;
        }
        if (this.menuS_.guiObjects[123].activeSelf == (bool)tbool)
        {
            return;
        }
        if (this.menuS_.guiObjects[124].activeSelf == (bool)tbool)
        {
            return;
        }
        if (this.menuS_.guiObjects[128].activeSelf == (bool)tbool)
        {
            return;
        }
        if (this.menuS_.guiObjects[171].activeSelf == (bool)tbool)
        {
            return;
        }
        if (this.menuS_.guiObjects[212].activeSelf == (bool)tbool)
        {
            return;
        }
        if (this.menuS_.guiObjects[225].activeSelf == (bool)tbool)
        {
            return;
        }
        if (this.menuS_.guiObjects[257].activeSelf == (bool)tbool)
        {
            return;
        }
        if (this.menuS_.guiObjects[282].activeSelf == (bool)tbool)
        {
            return;
        }
        if (this.menuS_.guiObjects[283].activeSelf == (bool)tbool)
        {
            return;
        }
        if (this.menuS_.guiObjects[315].activeSelf == (bool)tbool)
        {
            return;
        }
        if (this.menuS_.guiObjects[358].activeSelf == (bool)tbool)
        {
            return;
        }
        if (this.menuS_.guiObjects[359].activeSelf == (bool)tbool)
        {
            return;
        }
        if (this.menuS_.guiObjects[28].activeSelf == (bool)tbool)
        {
            return;
        }
        if (this.menuS_.guiObjects[29].activeSelf == (bool)tbool)
        {
            return;
        }
        if (this.menuS_.guiObjects[478].activeSelf == (bool)tbool)
        {
            return;
        }
        if ((bool)Input.GetKeyDown(KeyCode.Escape))
        {
            // IsMainMenuActiv counts menus[6] as well. Whenever any panel is open the else branch
            // runs, but only menus[6] is closed there; with another panel open, Escape does
            // nothing in this method.
            if (!this.menus[6].activeSelf && !this.IsMainMenuActiv())
            {
                this.BUTTON_InGame_Optionen();
            }
            else
            {
                if (this.menus[6].activeSelf == (bool)tbool)
                {
                    this.BUTTON_InGame_Abbrechen();
                }
            }
        }
    }

    /// <summary>
    /// Finds and caches the AudioSource on SFX_Click on first use. The UnityEngine.Object bool
    /// check also treats a destroyed source as missing, so it is looked up again in that case.
    /// </summary>
    public virtual void SoundClick()
    {
        if (!(bool)this.sfx_click)
        {
            this.sfx_click = (AudioSource)GameObject.Find("SFX_Click").GetComponent(typeof(AudioSource));
        }
        this.sfx_click.Play();
    }

    /// <summary>
    /// True if any entry in menus, including the backdrop at index 0, exists and is active. Null
    /// entries are skipped through the UnityEngine.Object bool conversion.
    /// </summary>
    public virtual bool IsMainMenuActiv()
    {
        bool tbool = true;
        for (int i = 0; i < ((Double)((GameObject[])this.menus).Length); i++)
        {
            if ((bool)this.menus[i] && this.menus[i].activeSelf == (bool)tbool)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Shows the loading panel, waits a frame, hides the other panels, and fills the ambience
    /// dropdowns (40 on the options page, 70 on the new-game page), the background dropdown 71 and
    /// the speed dropdown 42 from textScript. It then hands over to ShouldLoadSaveGame.
    /// </summary>
    public virtual IEnumerator InitMenues()
    {
        this.menus[16].SetActive(true);
        // By the time a coroutine resumes after yield null, Start has run on every component that
        // was active at load, so textScript data read below is in place.
        yield return null;
        this.DisableAllMenues();
        // DisableAllMenues just switched menus[16] off as well, so it is turned back on to stay
        // visible until ShouldLoadSaveGame finishes.
        this.menus[16].SetActive(true);
        ((Dropdown)this.elementsOptions[40].GetComponent(typeof(Dropdown))).options.Clear();
        ((Dropdown)this.elementsOptions[70].GetComponent(typeof(Dropdown))).options.Clear();
        // Both ambience dropdowns get the same entries in the same order, so a value chosen in
        // either refers to the same setting.
        for (int i = 0; i < ((Double)((String[])this.tS_.ambience).Length); i++)
        {
            ((Dropdown)this.elementsOptions[40].GetComponent(typeof(Dropdown))).options.Add(new Dropdown.OptionData(this.tS_.ambience[i]));
            ((Dropdown)this.elementsOptions[70].GetComponent(typeof(Dropdown))).options.Add(new Dropdown.OptionData(this.tS_.ambience[i]));
        }
        ((Dropdown)this.elementsOptions[71].GetComponent(typeof(Dropdown))).options.Clear();
        for (int i = 0; i < ((Double)((String[])this.tS_.backgrounds).Length); i++)
        {
            ((Dropdown)this.elementsOptions[71].GetComponent(typeof(Dropdown))).options.Add(new Dropdown.OptionData(this.tS_.backgrounds[i]));
        }
        ((Dropdown)this.elementsOptions[42].GetComponent(typeof(Dropdown))).options.Clear();
        for (int i = 0; i < 5; i++)
        {
            ((Dropdown)this.elementsOptions[42].GetComponent(typeof(Dropdown))).options.Add(new Dropdown.OptionData(this.tS_.text[293 + i]));
        }
        // Started only after all dropdowns are filled, because a resumed save or new map may read
        // them.
        StartCoroutine(this.ShouldLoadSaveGame());
        yield return null;
    }

    /// <summary>
    /// Copies each stored value from settingsScript into its options control so the screen shows
    /// the current settings. In Unity UI, setting isOn or value raises onValueChanged, so any
    /// handler wired to these controls runs during this copy.
    /// </summary>
    public virtual void InitSettings()
    {
        ((Toggle)this.elementsOptions[2].GetComponent(typeof(Toggle))).isOn = this.settings_.musicDisabled;
        ((Toggle)this.elementsOptions[3].GetComponent(typeof(Toggle))).isOn = this.settings_.soundDisabled;
        ((Slider)this.elementsOptions[0].GetComponent(typeof(Slider))).value = this.settings_.volumeMusic;
        ((Slider)this.elementsOptions[1].GetComponent(typeof(Slider))).value = this.settings_.volumeSound;
        ((Slider)this.elementsOptions[58].GetComponent(typeof(Slider))).value = this.settings_.mouseSelectTime;
        ((Slider)this.elementsOptions[4].GetComponent(typeof(Slider))).value = this.settings_.volumeMaster;
        ((Slider)this.elementsOptions[25].GetComponent(typeof(Slider))).value = this.settings_.guiScale;
        ((Slider)this.elementsOptions[49].GetComponent(typeof(Slider))).value = this.settings_.gridAlpha;
        ((Toggle)this.elementsOptions[5].GetComponent(typeof(Toggle))).isOn = this.settings_.blur;
        ((Toggle)this.elementsOptions[43].GetComponent(typeof(Toggle))).isOn = this.settings_.motionBlur;
        ((Toggle)this.elementsOptions[6].GetComponent(typeof(Toggle))).isOn = this.settings_.antialiasing;
        ((Toggle)this.elementsOptions[7].GetComponent(typeof(Toggle))).isOn = this.settings_.bloom;
        ((Toggle)this.elementsOptions[8].GetComponent(typeof(Toggle))).isOn = this.settings_.sunShafts;
        ((Toggle)this.elementsOptions[9].GetComponent(typeof(Toggle))).isOn = this.settings_.crease;
        ((Toggle)this.elementsOptions[61].GetComponent(typeof(Toggle))).isOn = this.settings_.hardFog;
        ((Toggle)this.elementsOptions[10].GetComponent(typeof(Toggle))).isOn = this.settings_.contrast;
        ((Toggle)this.elementsOptions[11].GetComponent(typeof(Toggle))).isOn = this.settings_.obscurance;
        ((Toggle)this.elementsOptions[12].GetComponent(typeof(Toggle))).isOn = this.settings_.occlusion;
        ((Text)this.elementsOptions[13].GetComponent(typeof(Text))).text = this.settings_.screenX + " x " + this.settings_.screenY;
        ((Toggle)this.elementsOptions[14].GetComponent(typeof(Toggle))).isOn = this.settings_.fullscreen;
        ((Toggle)this.elementsOptions[28].GetComponent(typeof(Toggle))).isOn = this.settings_.background;
        ((Toggle)this.elementsOptions[68].GetComponent(typeof(Toggle))).isOn = this.settings_.fastNight;
        ((Toggle)this.elementsOptions[37].GetComponent(typeof(Toggle))).isOn = this.settings_.autoRenovierung;
        ((Toggle)this.elementsOptions[45].GetComponent(typeof(Toggle))).isOn = this.settings_.autoFloor;
        ((Toggle)this.elementsOptions[46].GetComponent(typeof(Toggle))).isOn = this.settings_.liftTimer;
        ((Toggle)this.elementsOptions[52].GetComponent(typeof(Toggle))).isOn = this.settings_.autoZoom;
        ((Toggle)this.elementsOptions[65].GetComponent(typeof(Toggle))).isOn = this.settings_.autoFilter;
        ((Toggle)this.elementsOptions[66].GetComponent(typeof(Toggle))).isOn = this.settings_.schwenken;
        ((Toggle)this.elementsOptions[53].GetComponent(typeof(Toggle))).isOn = this.settings_.sideScrolling;
        ((Toggle)this.elementsOptions[41].GetComponent(typeof(Toggle))).isOn = this.settings_.showFPS;
        ((Toggle)this.elementsOptions[36].GetComponent(typeof(Toggle))).isOn = this.settings_.autoSound;
        ((Toggle)this.elementsOptions[38].GetComponent(typeof(Toggle))).isOn = this.settings_.liftSound;
        ((Toggle)this.elementsOptions[72].GetComponent(typeof(Toggle))).isOn = this.settings_.newMieterSound;
        ((Toggle)this.elementsOptions[67].GetComponent(typeof(Toggle))).isOn = this.settings_.ubahnSound;
        // The resolution list is rebuilt here before the other dropdowns are set, so its selection
        // follows the current screen mode.
        this.CreateResolutionList();
        ((Dropdown)this.elementsOptions[26].GetComponent(typeof(Dropdown))).value = this.settings_.language;
        // Setting 1 and then 0 forces a change notification. Dropdown only raises its event when
        // the value actually differs, so this runs the ambience handler even if the dropdown
        // already showed 0.
        if (this.settings_.ambience == 0)
        {
            ((Dropdown)this.elementsOptions[40].GetComponent(typeof(Dropdown))).value = 1;
            ((Dropdown)this.elementsOptions[40].GetComponent(typeof(Dropdown))).value = 0;
        }
        else
        {
            ((Dropdown)this.elementsOptions[40].GetComponent(typeof(Dropdown))).value = this.settings_.ambience;
        }
        // Same 1-then-0 step as for ambience, so the speed handler runs even when the stored value
        // is 0.
        if (this.settings_.cpuSpeed == 0)
        {
            ((Dropdown)this.elementsOptions[42].GetComponent(typeof(Dropdown))).value = 1;
            ((Dropdown)this.elementsOptions[42].GetComponent(typeof(Dropdown))).value = 0;
        }
        else
        {
            ((Dropdown)this.elementsOptions[42].GetComponent(typeof(Dropdown))).value = this.settings_.cpuSpeed;
        }
    }

    /// <summary>
    /// Refreshes the 21 load slots (0 to 20) under container 56 from settingsScript.saveNames. Each
    /// slot button shows the stored name, and it and its Delete child are disabled when the name is
    /// empty. This needs saveNames to hold at least 21 non-null strings and children named
    /// Button_SlotN and Button_SlotNDelete.
    /// </summary>
    public virtual void InitLoadSaveGame()
    {
        GameObject saveButtonObj = null;
        int tint = 0;

        tint = 0;
        for (; tint < 21; tint++)
        {
            saveButtonObj = ((Transform)this.elementsOptions[56].transform.Find("Button_Slot" + tint)).gameObject;
            ((Text)saveButtonObj.transform.Find("Text").GetComponent(typeof(Text))).text = this.settings_.saveNames[tint];
            if (this.settings_.saveNames[tint].Length <= 0)
            {
                ((Button)saveButtonObj.GetComponent(typeof(Button))).interactable = false;
            }
            else
            {
                ((Button)saveButtonObj.GetComponent(typeof(Button))).interactable = true;
            }
            // The Delete button is searched under the slot button itself, not under the container.
            saveButtonObj = ((Transform)saveButtonObj.transform.Find("Button_Slot" + tint + "Delete")).gameObject;
            if (this.settings_.saveNames[tint].Length <= 0)
            {
                ((Button)saveButtonObj.GetComponent(typeof(Button))).interactable = false;
            }
            else
            {
                ((Button)saveButtonObj.GetComponent(typeof(Button))).interactable = true;
            }
        }
        StartCoroutine(this.menuS_.WaitScrollView(this.elementsOptions[57], this.elementsOptions[20], -1));
    }

    /// <summary>
    /// Works like the load list but uses container 54 and slots 1 to 20, so slot 0 is never offered
    /// for saving. Slot buttons stay clickable when empty so a new save can go there; only the
    /// Delete child is disabled for empty names.
    /// </summary>
    public virtual void InitSaveGame()
    {
        GameObject saveButtonObj = null;
        int tint = 0;

        tint = 1;
        for (; tint < 21; tint++)
        {
            saveButtonObj = ((Transform)this.elementsOptions[54].transform.Find("Button_Slot" + tint)).gameObject;
            ((Text)saveButtonObj.transform.Find("Text").GetComponent(typeof(Text))).text = this.settings_.saveNames[tint];
            saveButtonObj = ((Transform)saveButtonObj.transform.Find("Button_Slot" + tint + "Delete")).gameObject;
            if (this.settings_.saveNames[tint].Length <= 0)
            {
                ((Button)saveButtonObj.GetComponent(typeof(Button))).interactable = false;
            }
            else
            {
                ((Button)saveButtonObj.GetComponent(typeof(Button))).interactable = true;
            }
        }
        StartCoroutine(this.menuS_.WaitScrollView(this.elementsOptions[55], this.elementsOptions[21], -1));
    }

    /// <summary>
    /// Hides every panel from index 1 up and skips null entries. The backdrop is left to
    /// BackgroundMenu, which turns it off in a later Update once nothing else is active.
    /// </summary>
    public virtual void DisableAllMenues()
    {
        for (int i = 1; i < ((Double)((GameObject[])this.menus).Length); i++)
        {
            if ((bool)this.menus[i])
            {
                this.menus[i].SetActive(false);
            }
        }
    }

    /// <summary>
    /// Turns every tab off and then only tab t on. A t outside the array throws after the other
    /// tabs have already been hidden.
    /// </summary>
    public virtual void Enable_Submenu(int t)
    {
        for (int i = 0; i < ((Double)((GameObject[])this.submenus).Length); i++)
        {
            if ((bool)this.submenus[i])
            {
                this.submenus[i].SetActive(false);
            }
        }
        this.submenus[t].SetActive(true);
    }

    /// <summary>
    /// Closes the game-settings overlay without reading its toggles, because
    /// TOGGLE_Spieleinstellungen already stored each flag when it changed.
    /// </summary>
    public virtual void BUTTON_Spieleinstellungen_Yes()
    {
        this.menus[15].SetActive(false);
    }

    public virtual void BUTTON_Spieleinstellungen()
    {
        this.menus[15].SetActive(true);
    }

    public virtual void BUTTON_LeaveGame()
    {
        this.DisableAllMenues();
        this.menus[2].SetActive(true);
    }

    /// <summary>
    /// Opens the quit confirm menus[18]; its No button goes back to the in-game menu menus[6].
    /// </summary>
    public virtual void BUTTON_ExitToOs()
    {
        this.DisableAllMenues();
        this.menus[18].SetActive(true);
    }

    public virtual void BUTTON_ExitToOs_No()
    {
        this.DisableAllMenues();
        this.menus[6].SetActive(true);
    }

    public virtual void BUTTON_ExitToOs_Yes()
    {
        // Application.Quit has no effect when running inside the Unity editor.
        Application.Quit();
    }

    /// <summary>
    /// While DEMOMODE is true (BUTTON_NewGame_Start clears it), this quits the application.
    /// Otherwise it only sets mainScript.backToMainMenu and leaves the panels as they are.
    /// </summary>
    public virtual void BUTTON_LeaveGame_Yes()
    {
        bool tbool = true;
        if (this.mS_.DEMOMODE == (bool)tbool)
        {
            Application.Quit();
            UnityEngine.Debug.Log("Exit to Windows!");
            return;
        }
        this.mS_.backToMainMenu = true;
    }

    /// <summary>
    /// Returns to the title panel menus[1] in demo mode, otherwise to the in-game menu menus[6].
    /// The options, confirm and load-cancel paths use the same DEMOMODE split.
    /// </summary>
    public virtual void BUTTON_LeaveGame_No()
    {
        bool tbool = true;
        this.DisableAllMenues();
        if (this.mS_.DEMOMODE == (bool)tbool)
        {
            this.menus[1].SetActive(true);
        }
        else
        {
            this.menus[6].SetActive(true);
        }
    }

    public virtual void BUTTON_NewGame()
    {
        this.DisableAllMenues();
        this.menus[5].SetActive(true);
        // The screen is shown before InitNewGame fills its controls, so the controls are found
        // active while they are set.
        this.InitNewGame();
    }

    public virtual void BUTTON_NewGame_No()
    {
        this.DisableAllMenues();
        this.menus[1].SetActive(true);
    }

    /// <summary>
    /// Resets the credits scroller's yPos to -26 each time the credits open. GameObject.Find only
    /// finds active objects, so this lookup runs after menus[3] has been switched on.
    /// </summary>
    public virtual void BUTTON_Credits()
    {
        this.DisableAllMenues();
        this.menus[3].SetActive(true);
        ((creditsScroll)GameObject.Find("CreditsText").GetComponent(typeof(creditsScroll))).yPos = -26;
    }

    public virtual void BUTTON_CreditsExit()
    {
        this.DisableAllMenues();
        this.menus[1].SetActive(true);
    }

    /// <summary>
    /// Opens the options screen. WAIT_Options hides element 47 until animation 48 stops, and
    /// InitSettings loads the current values into the controls.
    /// </summary>
    public virtual void BUTTON_Options()
    {
        this.DisableAllMenues();
        this.menus[4].SetActive(true);
        // StartCoroutine runs the coroutine up to its first yield at once, so element 47 is
        // already hidden when InitSettings runs.
        StartCoroutine(this.WAIT_Options());
        this.InitSettings();
    }

    /// <summary>
    /// Checks the animation once per frame. If it is not playing when called, element 47 is shown
    /// again in the same call, with no frame skipped.
    /// </summary>
    public virtual IEnumerator WAIT_Options()
    {
        this.elementsOptions[47].SetActive(false);
        while (((Animation)this.elementsOptions[48].GetComponent(typeof(Animation))).isPlaying)
        {
            yield return null;
        }
        this.elementsOptions[47].SetActive(true);
    }

    /// <summary>
    /// Discards option edits: selects tab 0, returns to menus[1] or menus[6] by DEMOMODE, then
    /// reloads settingsScript through LoadSettings and repaints the controls, so unsaved slider and
    /// toggle changes are dropped.
    /// </summary>
    public virtual void BUTTON_Options_No()
    {
        bool tbool = true;
        this.Enable_Submenu(0);
        this.DisableAllMenues();
        if (this.mS_.DEMOMODE == (bool)tbool)
        {
            this.menus[1].SetActive(true);
        }
        else
        {
            this.menus[6].SetActive(true);
        }
        this.settings_.LoadSettings();
        this.InitSettings();
    }

    /// <summary>
    /// Applies the edited values through settingsScript.SetSettings and opens the confirm dialog
    /// menus[17]. Nothing is saved yet, so a timeout, Escape or No reverts through LoadSettings.
    /// </summary>
    public virtual void BUTTON_Options_Yes()
    {
        // The timer has to be reset before the dialog shows; otherwise UpdateOptionenUebernehmen
        // would continue an old, already expired countdown and revert at once.
        this.timerOptionenUebernehmen = 15;
        this.Enable_Submenu(0);
        this.DisableAllMenues();
        this.menus[17].SetActive(true);
        StartCoroutine(this.settings_.SetSettings());
    }

    public virtual void BUTTON_Optionen_Uebernehmen_No()
    {
        this.BUTTON_Options_No();
        this.settings_.LoadSettings();
    }

    /// <summary>
    /// Keeps the applied settings: closes the dialog, stores the language dropdown value, then
    /// saves and applies the language. DROPDOWN_Language has an empty body, so a language change
    /// takes effect only here.
    /// </summary>
    public virtual void BUTTON_Optionen_Uebernehmen_Yes()
    {
        bool tbool = true;
        this.Enable_Submenu(0);
        this.DisableAllMenues();
        if (this.mS_.DEMOMODE == (bool)tbool)
        {
            this.menus[1].SetActive(true);
        }
        else
        {
            this.menus[6].SetActive(true);
        }
        // Read before SaveSettings so the chosen language is part of what gets saved.
        this.settings_.language = ((Dropdown)this.elementsOptions[26].GetComponent(typeof(Dropdown))).value;
        this.settings_.SaveSettings();
        this.settings_.SetLanguage();
    }

    /// <summary>
    /// Steps the preview picture by i and plays animation 17; clicks are ignored while that
    /// animation is still playing. Example: with 3 pictures, background 2 and i = 1 gives 3, which
    /// wraps to 0.
    /// </summary>
    public virtual void BUTTON_NewGame_Ambience(int i)
    {
        if (((Animation)this.elementsOptions[17].GetComponent(typeof(Animation))).isPlaying)
        {
            return;
        }
        this.background += i;
        if (this.background < 0)
        {
            this.background = 1;
        }
        if (this.background >= ((Double)((Sprite[])this.backgroundPics).Length))
        {
            this.background = 0;
        }
        ((Image)this.elementsOptions[17].GetComponent(typeof(Image))).sprite = this.backgroundPics[this.background];
        ((Animation)this.elementsOptions[17].GetComponent(typeof(Animation))).Play();
    }

    public virtual void BUTTON_NewGame_RandomName()
    {
        ((InputField)this.elementsOptions[19].GetComponent(typeof(InputField))).text = this.ltS_.GetRandomName();
    }

    /// <summary>
    /// Builds a new game from the new-game screen. It resets mainScript's clock, money, level and
    /// stats, turns on a fixed set of unlocks, sets map object limits and randomises market values.
    /// It then applies difficulty and setup flags, clears the map, creates orders, buys starting
    /// plots and loads the chosen background.
    /// </summary>
    public virtual void BUTTON_NewGame_Start()
    {
        bool tbool = true;
        int i = 0;
        
        this.mS_.InitPixelated();
        this.DisableAllMenues();
        // Once DEMOMODE is false, every Cancel or No path leads to the in-game menu menus[6]
        // instead of the title panel.
        this.mS_.DEMOMODE = false;
        this.mS_.activateGUI = true;
        this.mS_.activateBuildGrid = true;
        this.mS_.uhrzeit = 360;
        this.mS_.day = 1;
        this.mS_.wochentag = 0;
        this.mS_.SetAmbience(this.settings_.ambience);
        this.mS_.towerName = ((InputField)this.elementsOptions[19].GetComponent(typeof(InputField))).text;
        // Starting money is 100000 unless setup flag 3 raises it further down.
        this.mS_.money = 100000;
        this.mS_.stars = 0;
        this.mS_.level = 1;
        this.mS_.skillpoints = 0;
        this.mS_.xp = 0;
        this.musicS_.RandomSong();
        this.menuS_.guiObjects[34].SetActive(true);
        // These unlock indices are turned on for every new game; setup flag 0 further down can
        // unlock every entry instead.
        this.mS_.unlock[5] = true;
        this.mS_.unlock[6] = true;
        this.mS_.unlock[1] = true;
        this.mS_.unlock[2] = true;
        this.mS_.unlock[3] = true;
        this.mS_.unlock[16] = true;
        this.mS_.unlock[17] = true;
        this.mS_.unlock[29] = true;
        this.mS_.unlock[35] = true;
        this.mS_.unlock[47] = true;
        this.mS_.unlock[49] = true;
        this.mS_.unlock[50] = true;
        this.mS_.unlock[51] = true;
        this.mS_.unlock[52] = true;
        this.mS_.unlock[61] = true;
        this.mS_.unlock[64] = true;
        this.mS_.unlock[54] = true;
        this.mS_.unlock[76] = true;
        this.mS_.unlock[77] = true;
        this.mS_.unlock[78] = true;
        this.mS_.unlock[79] = true;
        this.mS_.unlock[80] = true;
        this.mS_.unlock[81] = true;
        this.mS_.unlock[82] = true;
        this.mS_.unlock[83] = true;
        this.mS_.unlock[84] = true;
        this.mS_.unlock[85] = true;
        this.mS_.unlock[86] = true;
        this.mS_.unlock[87] = true;
        this.mS_.unlock[88] = true;
        this.mS_.unlock[89] = true;
        this.mS_.unlock[90] = true;
        this.mS_.unlock[91] = true;
        this.mS_.unlock[92] = true;
        this.mS_.unlock[93] = true;
        this.mS_.unlock[94] = true;
        this.mS_.unlock[95] = true;
        this.mS_.unlock[96] = true;
        this.mS_.unlock[97] = true;
        this.mS_.unlock[98] = true;
        this.mS_.unlock[99] = true;
        this.mS_.unlock[100] = true;
        this.mS_.unlock[101] = true;
        this.mS_.unlock[102] = true;
        this.mS_.unlock[103] = true;
        this.mS_.unlock[104] = true;
        this.mS_.unlock[105] = true;
        this.mS_.unlock[106] = true;
        this.mS_.unlock[107] = true;
        this.mS_.unlock[108] = true;
        this.mS_.unlock[109] = true;
        this.mS_.unlock[110] = true;
        this.mS_.unlock[111] = true;
        this.mS_.unlock[118] = true;
        this.mS_.unlock[119] = true;
        this.mS_.unlock[120] = true;
        this.mS_.unlock[121] = true;
        this.mS_.unlock[122] = true;
        this.mS_.unlock[123] = true;
        this.mS_.unlock[124] = true;
        this.mS_.unlock[125] = true;
        this.mS_.unlock[126] = true;
        this.mS_.unlock[127] = true;
        this.mS_.unlock[128] = true;
        this.mS_.unlock[134] = true;
        // Per-object limits in mapScript for a new map: index 64 gets 3, each other index listed
        // here gets 1.
        this.mapS_.maxObjects[64] = 3;
        this.mapS_.maxObjects[65] = 1;
        this.mapS_.maxObjects[66] = 1;
        this.mapS_.maxObjects[60] = 1;
        this.mapS_.maxObjects[57] = 1;
        this.mapS_.maxObjects[31] = 1;
        this.mapS_.maxObjects[33] = 1;
        this.mapS_.maxObjects[19] = 1;
        this.mapS_.maxObjects[12] = 1;
        this.mapS_.maxObjects[58] = 1;
        this.mapS_.maxObjects[28] = 1;
        this.mapS_.maxObjects[15] = 1;
        this.mapS_.maxObjects[129] = 1;
        this.mapS_.maxObjects[133] = 1;
        this.mapS_.maxObjects[136] = 1;
        this.mapS_.maxObjects[137] = 1;
        this.mapS_.maxObjects[138] = 1;
        this.mapS_.maxObjects[139] = 1;
        this.mapS_.maxObjects[140] = 1;
        // Random.Range with int arguments excludes the upper bound, so each of the nine market
        // values ends up between 10 and 24.
        this.mS_.markt_office_k = 10 + UnityEngine.Random.Range(0, 15);
        this.mS_.markt_office_m = 10 + UnityEngine.Random.Range(0, 15);
        this.mS_.markt_office_g = 10 + UnityEngine.Random.Range(0, 15);
        this.mS_.markt_shop_k = 10 + UnityEngine.Random.Range(0, 15);
        this.mS_.markt_shop_m = 10 + UnityEngine.Random.Range(0, 15);
        this.mS_.markt_shop_g = 10 + UnityEngine.Random.Range(0, 15);
        this.mS_.markt_wohnung_k = 10 + UnityEngine.Random.Range(0, 15);
        this.mS_.markt_wohnung_m = 10 + UnityEngine.Random.Range(0, 15);
        this.mS_.markt_wohnung_g = 10 + UnityEngine.Random.Range(0, 15);
        // Runs after schwierigkeit has been set by the difficulty dropdown, since every threshold
        // is scaled by it.
        this.SetStarsUnlockAmount();
        // Setup flag 0 unlocks every entry of mainScript.unlock, overriding the starter set above.
        if (this.spieleinstellungen[0] == (bool)tbool)
        {
            for (i = 0; i < ((Double)((bool[])this.mS_.unlock).Length); i++)
            {
                this.mS_.unlock[i] = true;
            }
        }
        // Setup flag 2 starts the game at 5 stars; flag 3 replaces the starting money with
        // 100000000.
        if (this.spieleinstellungen[2] == (bool)tbool)
        {
            this.mS_.stars = 5;
        }
        if (this.spieleinstellungen[3] == (bool)tbool)
        {
            this.mS_.money = 100000000;
        }
        // The map is cleaned before orders, plots and buildings are created, so they are placed on
        // an empty map.
        this.mapS_.CleanMap();
        // noSound is held true only while SetNewAuftraege runs and is set back to false right
        // after.
        this.menuS_.noSound = true;
        this.auftragsS_.SetNewAuftraege();
        this.menuS_.noSound = false;
        this.mS_.CreateGrundstuecke();
        // Plot-count dropdown 39: 0 buys plot 3, 1 buys plots 3 and 4, 2 buys plots 2 to 5, 3 buys
        // plots 1 to 6, and any other value buys none. Each purchase runs as its own coroutine
        // with true as the second argument.
        int grundstueckAnzahl = ((Dropdown)this.elementsOptions[39].GetComponent(typeof(Dropdown))).value;
        if (grundstueckAnzahl == 0)
        {
            StartCoroutine(this.mS_.KaufeGrundstueck(3, true));
        }
        else
        {
            if (grundstueckAnzahl == 1)
            {
                StartCoroutine(this.mS_.KaufeGrundstueck(3, true));
                StartCoroutine(this.mS_.KaufeGrundstueck(4, true));
            }
            else
            {
                if (grundstueckAnzahl == 2)
                {
                    StartCoroutine(this.mS_.KaufeGrundstueck(2, true));
                    StartCoroutine(this.mS_.KaufeGrundstueck(3, true));
                    StartCoroutine(this.mS_.KaufeGrundstueck(4, true));
                    StartCoroutine(this.mS_.KaufeGrundstueck(5, true));
                }
                else
                {
                    if (grundstueckAnzahl == 3)
                    {
                        StartCoroutine(this.mS_.KaufeGrundstueck(1, true));
                        StartCoroutine(this.mS_.KaufeGrundstueck(2, true));
                        StartCoroutine(this.mS_.KaufeGrundstueck(3, true));
                        StartCoroutine(this.mS_.KaufeGrundstueck(4, true));
                        StartCoroutine(this.mS_.KaufeGrundstueck(5, true));
                        StartCoroutine(this.mS_.KaufeGrundstueck(6, true));
                    }
                }
            }
        }
        // realisticMode simply mirrors toggle 69.
        if (((Toggle)this.elementsOptions[69].GetComponent(typeof(Toggle))).isOn == (bool)tbool)
        {
            this.realisticMode = true;
        }
        else
        {
            this.realisticMode = false;
        }
        // Toggle 50 adds a building through mapScript.CreateSimpleBuilding as a coroutine.
        if (((Toggle)this.elementsOptions[50].GetComponent(typeof(Toggle))).isOn == (bool)tbool)
        {
            StartCoroutine(this.mapS_.CreateSimpleBuilding());
        }
        // backgroundID stores the raw dropdown index, while InitBackground gets that index minus
        // 1, so entry 0 passes -1 and entry 1 (the InitNewGame default) passes 0.
        this.mS_.backgroundID = ((Dropdown)this.elementsOptions[71].GetComponent(typeof(Dropdown))).value;
        StartCoroutine(this.mS_.InitBackground(this.mS_.backgroundID - 1));
    }

    /// <summary>
    /// Scales both star-threshold tables linearly by schwierigkeit + 1. Example: schwierigkeit 2
    /// gives 120, 450, 900, 1650, 2400, and prestige values of 60, 150, 300, 600, 1200.
    /// </summary>
    public virtual void SetStarsUnlockAmount()
    {
        this.mS_.starUnlockAmount[0] = 40 * (this.schwierigkeit + 1);
        this.mS_.starUnlockAmount[1] = 150 * (this.schwierigkeit + 1);
        this.mS_.starUnlockAmount[2] = 300 * (this.schwierigkeit + 1);
        this.mS_.starUnlockAmount[3] = 550 * (this.schwierigkeit + 1);
        this.mS_.starUnlockAmount[4] = 800 * (this.schwierigkeit + 1);
        this.mS_.starUnlockAmountPrestige[0] = 20 * (this.schwierigkeit + 1);
        this.mS_.starUnlockAmountPrestige[1] = 50 * (this.schwierigkeit + 1);
        this.mS_.starUnlockAmountPrestige[2] = 100 * (this.schwierigkeit + 1);
        this.mS_.starUnlockAmountPrestige[3] = 200 * (this.schwierigkeit + 1);
        this.mS_.starUnlockAmountPrestige[4] = 400 * (this.schwierigkeit + 1);
    }

    /// <summary>
    /// Opens the in-game menu with sound 11 and disables the GUI and build grid with speed set to
    /// 0. BUTTON_InGame_Abbrechen turns the GUI and grid back on but leaves speed as it is.
    /// </summary>
    public virtual void BUTTON_InGame_Optionen()
    {
        this.menuS_.PlaySound(11, true);
        this.DisableAllMenues();
        this.menus[6].SetActive(true);
        this.mS_.activateGUI = false;
        this.mS_.activateBuildGrid = false;
        this.mS_.speed = 0;
    }

    /// <summary>
    /// Closes all panels and re-enables the GUI and build grid after calling
    /// menuScript.EntsperreAuftragsSlots.
    /// </summary>
    public virtual void BUTTON_InGame_Abbrechen()
    {
        this.menuS_.EntsperreAuftragsSlots();
        this.DisableAllMenues();
        this.mS_.activateGUI = true;
        this.mS_.activateBuildGrid = true;
    }

    public virtual void BUTTON_InGame_Save()
    {
        this.DisableAllMenues();
        this.menus[7].SetActive(true);
        // The save list is refreshed on every open, so it reflects names changed by saves or
        // deletes since the last time.
        this.InitSaveGame();
    }

    public virtual void BUTTON_InGame_Load()
    {
        this.DisableAllMenues();
        this.menus[8].SetActive(true);
        this.InitLoadSaveGame();
    }

    public virtual void BUTTON_Save_Abbrechen()
    {
        this.DisableAllMenues();
        this.menus[6].SetActive(true);
    }

    /// <summary>
    /// Opens the delete confirm menus[9] for slot i, stores i in saveSlotBuffer for the Yes button
    /// and shows the slot's name in text 22.
    /// </summary>
    public virtual void BUTTON_Save_Delete(int i)
    {
        this.DisableAllMenues();
        this.menus[9].SetActive(true);
        this.saveSlotBuffer = i;
        ((Text)this.elementsOptions[22].GetComponent(typeof(Text))).text = this.settings_.saveNames[i];
    }

    public virtual void BUTTON_Save_Delete_No()
    {
        this.DisableAllMenues();
        this.menus[7].SetActive(true);
        this.InitSaveGame();
    }

    /// <summary>
    /// An empty slot is saved at once and play resumes. A used slot is stored in saveSlotBuffer and
    /// the overwrite confirm menus[12] opens, showing the existing name.
    /// </summary>
    public virtual void BUTTON_SaveGame(int i)
    {
        this.DisableAllMenues();
        if (this.settings_.saveNames[i].Length <= 0)
        {
            this.saveS_.SaveGame(i);
            this.BUTTON_InGame_Abbrechen();
            return;
        }
        this.saveSlotBuffer = i;
        ((Text)this.elementsOptions[24].GetComponent(typeof(Text))).text = this.settings_.saveNames[i];
        this.menus[12].SetActive(true);
    }

    /// <summary>
    /// Loading goes through a scene load: the slot is written to the PlayerPrefs key LoadSavegame
    /// and scene s001 is loaded, where ShouldLoadSaveGame reads the key once InitMenues has run.
    /// </summary>
    public virtual void BUTTON_LoadGame(int i)
    {
        this.DisableAllMenues();
        this.menus[11].SetActive(true);
        PlayerPrefs.SetInt("LoadSavegame", i);
        SceneManager.LoadScene("s001");
    }

    /// <summary>
    /// Cancel returns to the title panel in demo mode, otherwise to the in-game menu, following the
    /// same DEMOMODE split as the other No buttons.
    /// </summary>
    public virtual void BUTTON_Load_Abbrechen()
    {
        bool tbool = true;
        this.DisableAllMenues();
        if (this.mS_.DEMOMODE == (bool)tbool)
        {
            this.menus[1].SetActive(true);
        }
        else
        {
            this.menus[6].SetActive(true);
        }
    }

    /// <summary>
    /// Opens the delete confirm menus[10] for load slot i and shows its name in text 23.
    /// </summary>
    public virtual void BUTTON_Load_Delete(int i)
    {
        this.DisableAllMenues();
        this.menus[10].SetActive(true);
        this.saveSlotBuffer = i;
        ((Text)this.elementsOptions[23].GetComponent(typeof(Text))).text = this.settings_.saveNames[i];
    }

    public virtual void BUTTON_Load_Delete_No()
    {
        this.DisableAllMenues();
        this.menus[8].SetActive(true);
        this.InitLoadSaveGame();
    }

    /// <summary>
    /// Deletes the ES2 file for saveSlotBuffer if it exists, then reloads the name list and
    /// repaints the load slots. If the file is missing, the list is left as it was.
    /// </summary>
    public virtual void BUTTON_Load_Delete_Yes()
    {
        this.DisableAllMenues();
        this.menus[8].SetActive(true);
        // File names follow the slot number. Example: slot 4 gives savegame4.txt.
        string tmystr = "savegame" + this.saveSlotBuffer + ".txt";
        if (ES2.Exists((String)tmystr))
        {
            ES2.Delete((String)tmystr);
            this.settings_.LoadSaveGameNames();
			this.InitLoadSaveGame();
        }
    }

    /// <summary>
    /// Same delete path as the load list, but it returns to the save list and repaints that one.
    /// </summary>
    public virtual void BUTTON_Save_Delete_Yes()
    {
        this.DisableAllMenues();
        this.menus[7].SetActive(true);
        string tmystr = "savegame" + this.saveSlotBuffer + ".txt";
        if (ES2.Exists((String)tmystr))
        {
            ES2.Delete((String)tmystr);
            this.settings_.LoadSaveGameNames();
            this.InitSaveGame();
        }
    }

    public virtual void BUTTON_Ueberschreiben_No()
    {
        this.DisableAllMenues();
        this.menus[7].SetActive(true);
        this.InitSaveGame();
    }

    /// <summary>
    /// Blanking the cached name makes BUTTON_SaveGame take its empty-slot branch and save over
    /// saveSlotBuffer without asking again.
    /// </summary>
    public virtual void BUTTON_Ueberschreiben_Yes()
    {
        this.settings_.saveNames[this.saveSlotBuffer] = string.Empty;
        this.BUTTON_SaveGame(this.saveSlotBuffer);
    }

    /// <summary>
    /// Copies the toggle that belongs to flag i into spieleinstellungen[i]. Flags 0 to 3 use
    /// toggles 32 to 35, flag 4 uses 60, flag 5 uses 64 and flag 6 uses 73; any other i changes
    /// nothing.
    /// </summary>
    public virtual void TOGGLE_Spieleinstellungen(int i)
    {
        int tmpint = i;
        if (tmpint == 0)
        {
            this.spieleinstellungen[i] = ((Toggle)this.elementsOptions[32].GetComponent(typeof(Toggle))).isOn;
        }
        else
        {
            if (tmpint == 1)
            {
                this.spieleinstellungen[i] = ((Toggle)this.elementsOptions[33].GetComponent(typeof(Toggle))).isOn;
            }
            else
            {
                if (tmpint == 2)
                {
                    this.spieleinstellungen[i] = ((Toggle)this.elementsOptions[34].GetComponent(typeof(Toggle))).isOn;
                }
                else
                {
                    if (tmpint == 3)
                    {
                        this.spieleinstellungen[i] = ((Toggle)this.elementsOptions[35].GetComponent(typeof(Toggle))).isOn;
                    }
                    else
                    {
                        if (tmpint == 4)
                        {
                            this.spieleinstellungen[i] = ((Toggle)this.elementsOptions[60].GetComponent(typeof(Toggle))).isOn;
                        }
                        else
                        {
                            if (tmpint == 5)
                            {
                                this.spieleinstellungen[i] = ((Toggle)this.elementsOptions[64].GetComponent(typeof(Toggle))).isOn;
                            }
                            else
                            {
                                if (tmpint == 6)
                                {
                                    this.spieleinstellungen[i] = ((Toggle)this.elementsOptions[73].GetComponent(typeof(Toggle))).isOn;
                                }
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// These toggle handlers only write the toggle state into settingsScript. Nothing is applied
    /// until BUTTON_Options_Yes, and nothing is saved until the confirm dialog accepts.
    /// </summary>
    public virtual void TOGGLE_Blur()
    {
        this.settings_.blur = ((Toggle)this.elementsOptions[5].GetComponent(typeof(Toggle))).isOn;
    }

    public virtual void TOGGLE_MotionBlur()
    {
        this.settings_.motionBlur = ((Toggle)this.elementsOptions[43].GetComponent(typeof(Toggle))).isOn;
    }

    public virtual void TOGGLE_AutoSound()
    {
        this.settings_.autoSound = ((Toggle)this.elementsOptions[36].GetComponent(typeof(Toggle))).isOn;
    }

    public virtual void TOGGLE_LiftSound()
    {
        this.settings_.liftSound = ((Toggle)this.elementsOptions[38].GetComponent(typeof(Toggle))).isOn;
    }

    public virtual void TOGGLE_NewMieterSound()
    {
        this.settings_.newMieterSound = ((Toggle)this.elementsOptions[72].GetComponent(typeof(Toggle))).isOn;
    }

    public virtual void TOGGLE_UbahnSound()
    {
        this.settings_.ubahnSound = ((Toggle)this.elementsOptions[67].GetComponent(typeof(Toggle))).isOn;
    }

    public virtual void TOGGLE_Antialiasing()
    {
        this.settings_.antialiasing = ((Toggle)this.elementsOptions[6].GetComponent(typeof(Toggle))).isOn;
    }

    public virtual void TOGGLE_Bloom()
    {
        this.settings_.bloom = ((Toggle)this.elementsOptions[7].GetComponent(typeof(Toggle))).isOn;
    }

    public virtual void TOGGLE_SunShafts()
    {
        this.settings_.sunShafts = ((Toggle)this.elementsOptions[8].GetComponent(typeof(Toggle))).isOn;
    }

    public virtual void TOGGLE_Crease()
    {
        this.settings_.crease = ((Toggle)this.elementsOptions[9].GetComponent(typeof(Toggle))).isOn;
    }

    public virtual void TOGGLE_HardFog()
    {
        this.settings_.hardFog = ((Toggle)this.elementsOptions[61].GetComponent(typeof(Toggle))).isOn;
    }

    public virtual void TOGGLE_Contrast()
    {
        this.settings_.contrast = ((Toggle)this.elementsOptions[10].GetComponent(typeof(Toggle))).isOn;
    }

    public virtual void TOGGLE_Obscurance()
    {
        this.settings_.obscurance = ((Toggle)this.elementsOptions[11].GetComponent(typeof(Toggle))).isOn;
    }

    public virtual void TOGGLE_Occlusion()
    {
        this.settings_.occlusion = ((Toggle)this.elementsOptions[12].GetComponent(typeof(Toggle))).isOn;
    }

    public virtual void TOGGLE_Background()
    {
        this.settings_.background = ((Toggle)this.elementsOptions[28].GetComponent(typeof(Toggle))).isOn;
    }

    public virtual void TOGGLE_FastNight()
    {
        this.settings_.fastNight = ((Toggle)this.elementsOptions[68].GetComponent(typeof(Toggle))).isOn;
    }

    public virtual void TOGGLE_AutoRenovierung()
    {
        this.settings_.autoRenovierung = ((Toggle)this.elementsOptions[37].GetComponent(typeof(Toggle))).isOn;
    }

    public virtual void TOGGLE_AutoFloor()
    {
        this.settings_.autoFloor = ((Toggle)this.elementsOptions[45].GetComponent(typeof(Toggle))).isOn;
    }

    public virtual void TOGGLE_AutoZoom()
    {
        this.settings_.autoZoom = ((Toggle)this.elementsOptions[52].GetComponent(typeof(Toggle))).isOn;
    }

    public virtual void TOGGLE_AutoFilter()
    {
        this.settings_.autoFilter = ((Toggle)this.elementsOptions[65].GetComponent(typeof(Toggle))).isOn;
    }

    public virtual void TOGGLE_Schwenken()
    {
        this.settings_.schwenken = ((Toggle)this.elementsOptions[66].GetComponent(typeof(Toggle))).isOn;
    }

    public virtual void TOGGLE_SideScrolling()
    {
        this.settings_.sideScrolling = ((Toggle)this.elementsOptions[53].GetComponent(typeof(Toggle))).isOn;
    }

    public virtual void TOGGLE_LiftTimer()
    {
        this.settings_.liftTimer = ((Toggle)this.elementsOptions[46].GetComponent(typeof(Toggle))).isOn;
    }

    /// <summary>
    /// Music and sound toggles store a disabled flag, so a checked toggle means that output is off.
    /// </summary>
    public virtual void TOGGLE_DisableMusic()
    {
        this.settings_.musicDisabled = ((Toggle)this.elementsOptions[2].GetComponent(typeof(Toggle))).isOn;
    }

    public virtual void TOGGLE_DisableSound()
    {
        this.settings_.soundDisabled = ((Toggle)this.elementsOptions[3].GetComponent(typeof(Toggle))).isOn;
    }

    public virtual void TOGGLE_Fullscreen()
    {
        this.settings_.fullscreen = ((Toggle)this.elementsOptions[14].GetComponent(typeof(Toggle))).isOn;
    }

    public virtual void TOGGLE_ShowFPS()
    {
        this.settings_.showFPS = ((Toggle)this.elementsOptions[41].GetComponent(typeof(Toggle))).isOn;
    }

    /// <summary>
    /// Slider values are copied unchanged; their ranges come from the slider components.
    /// </summary>
    public virtual void SLIDER_VolumeMusic()
    {
        this.settings_.volumeMusic = ((Slider)this.elementsOptions[0].GetComponent(typeof(Slider))).value;
    }

    public virtual void SLIDER_VolumeSound()
    {
        this.settings_.volumeSound = ((Slider)this.elementsOptions[1].GetComponent(typeof(Slider))).value;
    }

    public virtual void SLIDER_MouseSelectTime()
    {
        this.settings_.mouseSelectTime = ((Slider)this.elementsOptions[58].GetComponent(typeof(Slider))).value;
    }

    public virtual void SLIDER_VolumeMaster()
    {
        this.settings_.volumeMaster = ((Slider)this.elementsOptions[4].GetComponent(typeof(Slider))).value;
    }

    public virtual void SLIDER_GuiScale()
    {
        this.settings_.guiScale = ((Slider)this.elementsOptions[25].GetComponent(typeof(Slider))).value;
    }

    public virtual void SLIDER_GridAlpha()
    {
        this.settings_.gridAlpha = ((Slider)this.elementsOptions[49].GetComponent(typeof(Slider))).value;
    }

    /// <summary>
    /// Reads the Vector2 that CreateResolutionList stored at the same index as the dropdown entry,
    /// so both lists must be built together. The cast from the untyped array throws if that entry
    /// is not a Vector2.
    /// </summary>
    public virtual void DROPDOWN_Resolution()
    {
        Vector2 res = (Vector2)this.settings_.resolutions[((Dropdown)this.elementsOptions[15].GetComponent(typeof(Dropdown))).value];
        
        // Only the stored size changes here; the screen mode itself is switched when the options
        // are applied.
        this.settings_.screenX = (int)res.x;
        this.settings_.screenY = (int)res.y;
    }

    public virtual void DROPDOWN_Schwierigkeit()
    {
        this.schwierigkeit = ((Dropdown)this.elementsOptions[18].GetComponent(typeof(Dropdown))).value;
    }

    public virtual void DROPDOWN_Language()
    {
    }

    /// <summary>
    /// Unlike the other options, ambience is applied at once through mainScript.SetAmbience
    /// whenever the dropdown changes.
    /// </summary>
    public virtual void DROPDOWN_Ambience()
    {
        this.settings_.ambience = ((Dropdown)this.elementsOptions[40].GetComponent(typeof(Dropdown))).value;
        this.mS_.SetAmbience(this.settings_.ambience);
    }

    /// <summary>
    /// The new-game ambience dropdown writes the same settings_.ambience value as the options page,
    /// so the two stay shared.
    /// </summary>
    public virtual void DROPDOWN_Ambience_NewGame()
    {
        this.settings_.ambience = ((Dropdown)this.elementsOptions[70].GetComponent(typeof(Dropdown))).value;
        this.mS_.SetAmbience(this.settings_.ambience);
    }

    public virtual void DROPDOWN_Background_NewGame()
    {
    }

    public virtual void DROPDOWN_CpuSpeed()
    {
        this.settings_.cpuSpeed = ((Dropdown)this.elementsOptions[42].GetComponent(typeof(Dropdown))).value;
    }

    /// <summary>
    /// Resets the new-game screen. It rebuilds the plot-count dropdown 39 and dropdown 16 from text
    /// lines, both defaulting to 1, sets ambience 70 to 0 and background 71 to 1, and lists the
    /// scenarios in 27. It also fills a random name if the field is empty, resets the preview
    /// picture, hides element 29 and clears the setup flags.
    /// </summary>
    public virtual void InitNewGame()
    {
        int tint = 0;
        
        ((Dropdown)this.elementsOptions[39].GetComponent(typeof(Dropdown))).options.Clear();
        ((Dropdown)this.elementsOptions[39].GetComponent(typeof(Dropdown))).options.Add(new Dropdown.OptionData(this.tS_.text[259]));
        ((Dropdown)this.elementsOptions[39].GetComponent(typeof(Dropdown))).options.Add(new Dropdown.OptionData(this.tS_.text[260]));
        ((Dropdown)this.elementsOptions[39].GetComponent(typeof(Dropdown))).options.Add(new Dropdown.OptionData(this.tS_.text[261]));
        ((Dropdown)this.elementsOptions[39].GetComponent(typeof(Dropdown))).options.Add(new Dropdown.OptionData(this.tS_.text[262]));
        ((Dropdown)this.elementsOptions[39].GetComponent(typeof(Dropdown))).value = 1;
        ((Dropdown)this.elementsOptions[16].GetComponent(typeof(Dropdown))).options.Clear();
        ((Dropdown)this.elementsOptions[16].GetComponent(typeof(Dropdown))).options.Add(new Dropdown.OptionData(this.tS_.text[77]));
        ((Dropdown)this.elementsOptions[16].GetComponent(typeof(Dropdown))).options.Add(new Dropdown.OptionData(this.tS_.text[78]));
        ((Dropdown)this.elementsOptions[16].GetComponent(typeof(Dropdown))).options.Add(new Dropdown.OptionData(this.tS_.text[79]));
        ((Dropdown)this.elementsOptions[16].GetComponent(typeof(Dropdown))).options.Add(new Dropdown.OptionData(this.tS_.text[80]));
        ((Dropdown)this.elementsOptions[16].GetComponent(typeof(Dropdown))).value = 1;
        ((Dropdown)this.elementsOptions[70].GetComponent(typeof(Dropdown))).value = 0;
        ((Dropdown)this.elementsOptions[71].GetComponent(typeof(Dropdown))).value = 1;
        ((Dropdown)this.elementsOptions[27].GetComponent(typeof(Dropdown))).options.Clear();
        // Scenario 0 gets the star mark; every other scenario gets a check mark when
        // settings_.scenario[i] is 1 and a cross otherwise. Both arrays are indexed by i, so
        // settings_.scenario must be at least as long as tS_.scenario.
        for (int i = 0; i < ((Double)((String[])this.tS_.scenario).Length); i++)
        {
            if (i != 0)
            {
                if (this.settings_.scenario[i] == 1)
                {
                    ((Dropdown)this.elementsOptions[27].GetComponent(typeof(Dropdown))).options.Add(new Dropdown.OptionData("✔" + this.tS_.scenario[i]));
                }
                else
                {
                    ((Dropdown)this.elementsOptions[27].GetComponent(typeof(Dropdown))).options.Add(new Dropdown.OptionData("✖" + this.tS_.scenario[i]));
                }
            }
            else
            {
                ((Dropdown)this.elementsOptions[27].GetComponent(typeof(Dropdown))).options.Add(new Dropdown.OptionData("✪" + this.tS_.scenario[i]));
            }
        }
        ((Dropdown)this.elementsOptions[27].GetComponent(typeof(Dropdown))).value = 1;
        ((Dropdown)this.elementsOptions[27].GetComponent(typeof(Dropdown))).value = 0;
        // A name typed earlier is kept; a new random name is picked only when the field is empty.
        if (((Double)((InputField)this.elementsOptions[19].GetComponent(typeof(InputField))).text.Length) <= 0)
        {
            this.BUTTON_NewGame_RandomName();
        }
        this.background = 0;
        ((Image)this.elementsOptions[17].GetComponent(typeof(Image))).sprite = this.backgroundPics[this.background];
        this.elementsOptions[29].SetActive(false);
        // The flag array is cleared directly, since the toggles reset below may not raise their
        // handlers if they were already off.
        for (tint = 0; tint < ((Double)((bool[])this.spieleinstellungen).Length); tint++)
        {
            this.spieleinstellungen[tint] = false;
        }
        ((Toggle)this.elementsOptions[32].GetComponent(typeof(Toggle))).isOn = false;
        ((Toggle)this.elementsOptions[33].GetComponent(typeof(Toggle))).isOn = false;
        ((Toggle)this.elementsOptions[34].GetComponent(typeof(Toggle))).isOn = false;
        ((Toggle)this.elementsOptions[35].GetComponent(typeof(Toggle))).isOn = false;
        ((Toggle)this.elementsOptions[60].GetComponent(typeof(Toggle))).isOn = false;
        ((Toggle)this.elementsOptions[64].GetComponent(typeof(Toggle))).isOn = false;
    }

    /// <summary>
    /// Lists display modes at least 1280 wide and skips a mode whose size equals the previous
    /// listed one. It then selects the entry matching the current mode: Screen.currentResolution in
    /// fullscreen, the window size otherwise, and entry 0 when nothing matches.
    /// </summary>
    public virtual void CreateResolutionList()
    {
        bool tbool = true;
        ((Dropdown)this.elementsOptions[15].GetComponent(typeof(Dropdown))).options.Clear();
        Resolution[] screenResolutions = UnityEngine.Screen.resolutions;
        this.settings_.resolutions = new UnityScript.Lang.Array();
        int i = 0;
        int ires1 = 0;
        int ires2 = 0;
        int currRes = 0;
        int tint2 = 0;
        Resolution[] resolutions = screenResolutions;
        for (int i2 = resolutions.Length; tint2 < i2; tint2++)
        {
            if (resolutions[tint2].width >= 1280)
            {
                // Only neighbouring duplicates are dropped, as Screen.resolutions lists one size
                // at several refresh rates. Example: 1280x720 at 60, 1280x720 at 75 and 1920x1080
                // at 60 give entries 0 and 1; with the window at 1920x1080, currRes is 1.
                if (resolutions[tint2].width != ires1 || resolutions[tint2].height != ires2)
                {
                    ((Dropdown)this.elementsOptions[15].GetComponent(typeof(Dropdown))).options.Add(new Dropdown.OptionData(resolutions[tint2].width + " x " + resolutions[tint2].height));
                    this.settings_.resolutions.Add(new Vector2(resolutions[tint2].width, resolutions[tint2].height));
                    if (this.settings_.fullscreen == (bool)tbool)
                    {
                        if (UnityEngine.Screen.currentResolution.width == resolutions[tint2].width)
                        {
                            if (UnityEngine.Screen.currentResolution.height == resolutions[tint2].height)
                            {
                                currRes = i;
                            }
                        }
                    }
                    else
                    {
                        if (UnityEngine.Screen.width == resolutions[tint2].width && UnityEngine.Screen.height == resolutions[tint2].height)
                        {
                            currRes = i;
                        }
                    }
                    // i counts only added entries, so it stays aligned with both the dropdown
                    // options and settings_.resolutions.
                    i++;
                }
                // The previous size is updated only for modes that passed the width filter.
                ires1 = resolutions[tint2].width;
                ires2 = resolutions[tint2].height;
            }
        }
        ((Dropdown)this.elementsOptions[15].GetComponent(typeof(Dropdown))).value = currRes;
    }

    /// <summary>
    /// Waits a frame, then checks PlayerPrefs. If it holds a slot other than -1, the method shows
    /// the loading panel menus[11], resets the key and starts saveScript.LoadGame. Otherwise it
    /// builds a new map, hides menus[16] and shows the title panel menus[1] after 0.1 seconds.
    /// </summary>
    public virtual IEnumerator ShouldLoadSaveGame()
    {
        yield return null;
        if (PlayerPrefs.HasKey("LoadSavegame"))
        {
            int slot = PlayerPrefs.GetInt("LoadSavegame", -1);
            if (slot != -1)
            {
                this.DisableAllMenues();
                this.menus[11].SetActive(true);
                // The key is reset before the load starts, so any later scene load starts a fresh
                // map instead of loading this slot again.
                PlayerPrefs.SetInt("LoadSavegame", -1);
                StartCoroutine(this.saveS_.LoadGame(slot));
                yield break;
            }
        }
        this.mapS_.InitNewMap(true);
        this.menus[16].SetActive(false);
        yield return new WaitForSeconds(0.1f);
        this.menus[1].SetActive(true);
    }
}
