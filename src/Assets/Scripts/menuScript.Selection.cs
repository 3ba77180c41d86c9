/*
 * Drives the person info panel and the selection handlers that open the person and room panels.
 * Select_Person closes the other panels, stores the chosen charScript in selectedPerson_ and seeds
 * the name field and favorite toggle. Update_Panel_Person then reads that person each time it
 * runs, fills the panel's text, bars, icons and alpha, and closes the panel when the selection
 * becomes invalid. The two BUTTON_Person handlers move the camera and mousePos to a related room
 * and call Pick(true). The three Select_Room methods share one pattern and all reset the same
 * balken_ fields.
 */
using UnityEngine;
using System;
using UnityEngine.UI;
public partial class menuScript : MonoBehaviour
{
    /// <summary>
    /// The early returns run in a fixed order: an inactive panel does nothing, a missing person
    /// closes the panel, an outside person closes it and starts a coroutine, and a short right
    /// click closes it.
    /// </summary>
    public virtual void Update_Panel_Person()
    {
        var xp = true;
        if(!guiObjects[237].activeSelf)
        {
            return;
        }
        // This uses Unity's object truth test, so a destroyed person counts as missing as well as
        // a null one.
        if(!selectedPerson_)
        {
            BUTTON_Close_Person();
            return;
        }
        if((selectedPerson_.gameObject.CompareTag("CharOutside")))
        {
            BUTTON_Close_Person();
            StartCoroutine(ShowPersonNichtInTower());
            return;
        }
        // A right-button release closes the panel only while cameraScript_.scrollTime is below
        // settings_.mouseSelectTime. At or above that value the release is ignored here.
        if((Input.GetMouseButtonUp(1))&&(!(cameraScript_.scrollTime >= settings_.mouseSelectTime)))
        {
            BUTTON_Close_Person();
            return;
        }
        var cS_ = selectedPerson_;
        cS_.SetLayer(10);
        if((!cS_.male))
        {
            guiObjects[240].GetComponent<Image>().sprite = guiTextures[9];;
        }
        else
        {
            guiObjects[240].GetComponent<Image>().sprite = guiTextures[13];;
        }
        var str_ = mS_.tS_.text[308];
        str_ = str_.Replace("<NUM>", cS_.stundenInTower+"");
        guiObjects[241].GetComponent<Text>().text = str_;
        // liftGeduld is halved for the bar. A value of 1 gives a half-filled bar, and Unity clamps
        // fillAmount so 2 or more shows full.
        guiObjects[287].GetComponent<Image>().fillAmount = cS_.liftGeduld / 2f;
        // The toggle is written back to the person on every run. Select_Person seeds the toggle
        // from favorite first so this does not overwrite it with a stale value.
        selectedPerson_.favorite = guiObjects[467].GetComponent<Toggle>().isOn;
        // The text shows the unclamped rounded percentage, but the bar below is capped at 1. For
        // example, 130 shows "130%" with a full red bar.
        guiObjects[244].GetComponent<Text>().text = Mathf.RoundToInt(cS_.unzufriedenheitDurchWeg)+"%";
        var proz_ = cS_.unzufriedenheitDurchWeg * .01f;
        if(proz_ > 1f)
        {
            proz_ = 1f;
        }
        guiObjects[242].GetComponent<Image>().fillAmount = proz_;
        // The three ranges do not overlap: below .3 is green with texture 4, .3 to .7 inclusive is
        // yellow with texture 5, and above .7 is red with texture 6. For example, 45 gives .45,
        // which is yellow.
        if(proz_ < .3f)
        {
            guiObjects[242].GetComponent<Image>().color = Color.green;
            guiObjects[243].GetComponent<Image>().sprite = guiTextures[4];;
        }
        if(proz_>=.3f && proz_<=.7f)
        {
            guiObjects[242].GetComponent<Image>().color = Color.yellow;
            guiObjects[243].GetComponent<Image>().sprite = guiTextures[5];;
        }
        if(proz_ > .7f)
        {
            guiObjects[242].GetComponent<Image>().color = Color.red;
            guiObjects[243].GetComponent<Image>().sprite = guiTextures[6];;
        }
        // Each role icon is checked on its own and set to alpha 1 when it matches or .4 when not,
        // so more than one icon can be lit.
        if((bool)(cS_.IsMieter()==xp))
        {
            float alpha_ = 1F;
            var color_ = guiObjects[245].GetComponent<Image>().color;
            color_.a = alpha_;
            guiObjects[245].GetComponent<Image>().color = color_;;
        }
        else
        {
            float alpha_ = .4f;
            var color_ = guiObjects[245].GetComponent<Image>().color;
            color_.a = alpha_;
            guiObjects[245].GetComponent<Image>().color = color_;;
        }
        if((bool)(cS_.IsBesucher()==xp))
        {
            float alpha_ = 1f;
            var color_ = guiObjects[246].GetComponent<Image>().color;
            color_.a = alpha_;
            guiObjects[246].GetComponent<Image>().color = color_;;
        }
        else
        {
            float alpha_ = .4f;
            var color_ = guiObjects[246].GetComponent<Image>().color;
            color_.a = alpha_;
            guiObjects[246].GetComponent<Image>().color = color_;;
        }
        if((bool)(cS_.IsMitarbeiter()==xp))
        {
            float alpha_ = 1F;
            var color_ = guiObjects[247].GetComponent<Image>().color;
            color_.a = alpha_;
            guiObjects[247].GetComponent<Image>().color = color_;;
        }
        else
        {
            float alpha_ = .4f;
            var color_ = guiObjects[247].GetComponent<Image>().color;
            color_.a = alpha_;
            guiObjects[247].GetComponent<Image>().color = color_;;
        }
        // For visitors the home room text is cleared and both related images are set to half
        // alpha. Otherwise the room's own name is used, with RoomName(typ, true) when the name is
        // empty. This relies on myRoomScript_ being set for anyone who is not a visitor.
        if((bool)(cS_.IsBesucher()==xp))
        {
            guiObjects[248].GetComponent<Text>().text = string.Empty;
            float alpha_ = .5f;
            var color_ = guiObjects[249].GetComponent<Image>().color;
            color_.a = alpha_;
            guiObjects[249].GetComponent<Image>().color = color_;;
            var alpha2_ = .5f;
            var color2_ = guiObjects[250].GetComponent<Image>().color;
            color2_.a = alpha2_;
            guiObjects[250].GetComponent<Image>().color = color2_;;
        }
        else
        {
            var name__ = string.Empty;
            var isDefaultName__ = (cS_.myRoomScript_.myName.Length<=0);
            if((bool)(isDefaultName__==false))
            {
                name__ = cS_.myRoomScript_.myName;
            }
            else
            {
                name__ = mS_.RoomName(cS_.myRoomScript_.typ, true);
            }
            guiObjects[248].GetComponent<Text>().text = name__;
            float alpha_ = 1F;
            var color_ = guiObjects[249].GetComponent<Image>().color;
            color_.a = alpha_;
            guiObjects[249].GetComponent<Image>().color = color_;;
            var alpha2_ = 1F;
            var color2_ = guiObjects[250].GetComponent<Image>().color;
            color2_.a = alpha2_;
            guiObjects[250].GetComponent<Image>().color = color2_;;
        }
        // The double negation turns the Unity object into a bool. A person inside a room shows
        // that room's name with icon 7 in black.
        if(!!cS_.inRoomScript_==xp)
        {
            if(!(cS_.inRoomScript_.myName.Length<=0))
            {
                guiObjects[252].GetComponent<Text>().text = cS_.inRoomScript_.myName;
            }
            else
            {
                guiObjects[252].GetComponent<Text>().text = mS_.RoomName(cS_.inRoomScript_.typ, true);
            }
            guiObjects[251].GetComponent<Image>().sprite = mS_.menuScript_.guiTextures[7];;
            guiObjects[252].GetComponent<Text>().color = Color.black;
        }
        else
        {
            // If the person is in no room and has no target, fields 251 and 252 are left
            // unchanged.
            if(!!cS_.targetObjectScript_==xp)
            {
                guiObjects[251].GetComponent<Image>().sprite = mS_.menuScript_.guiTextures[14];;
                // A target equal to either of the first two charSpawns entries shows text 304 in
                // colors[0] instead of a room name.
                if(((bool)((mS_.mapScript_.charSpawns[0] == cS_.targetObject_)))||((bool)((mS_.mapScript_.charSpawns[1] == cS_.targetObject_))))
                {
                    guiObjects[252].GetComponent<Text>().text = mS_.tS_.text[304];;
                    guiObjects[252].GetComponent<Text>().color = colors[0];
                    return;
                }
                else
                {
                    guiObjects[252].GetComponent<Text>().color = Color.black;
                    if(!(cS_.targetObjectScript_.myName.Length<=0))
                    {
                        guiObjects[252].GetComponent<Text>().text = cS_.targetObjectScript_.myName;
                    }
                    else
                    {
                        guiObjects[252].GetComponent<Text>().text = mS_.RoomName(cS_.targetObjectScript_.typ, true);
                    }
                    return;
                }
            }
        }
    }
    /// <summary>
    /// This returns early without a person or home room. mousePos must be set before Pick(true),
    /// which then selects at the room's coordinates.
    /// </summary>
    public virtual void BUTTON_Person_SelectMyRoom()
    {
        if(!(selectedPerson_))
        {
            return;
        }
        if(!selectedPerson_.myRoomScript_)
        {
            return;
        }
        cameraScript_.JumpToRoom(selectedPerson_.myRoomScript_);
        mousePos.x = selectedPerson_.myRoomScript_.GetX();
        mousePos.y = selectedPerson_.myRoomScript_.GetY();
        Pick(true);
    }
    /// <summary>
    /// This uses the same priority as the panel: the room the person is in comes first, then the
    /// target object, and nothing happens if neither exists.
    /// </summary>
    public virtual void BUTTON_Person_SelectMyTarget()
    {
        if(!(selectedPerson_))
        {
            return;
        }
        if((bool)selectedPerson_.inRoomScript_)
        {
            cameraScript_.JumpToRoom(selectedPerson_.inRoomScript_);
            mousePos.x = selectedPerson_.inRoomScript_.GetX();
            mousePos.y = selectedPerson_.inRoomScript_.GetY();
            Pick(true);
        }
        else
        {
            if((bool)selectedPerson_.targetObjectScript_)
            {
                cameraScript_.JumpToRoom(selectedPerson_.targetObjectScript_);
                mousePos.x = selectedPerson_.targetObjectScript_.GetX();
                mousePos.y = selectedPerson_.targetObjectScript_.GetY();
                Pick(true);
            }
        }
    }
    /// <summary>
    /// Every panel is closed first, including the person panel itself, before panel 237 is
    /// activated and the new person is stored. The toggle is set here so the next refresh writes
    /// the person's own favorite value back.
    /// </summary>
    public virtual void Select_Person(charScript cS_)
    {
        var xp = true;
        BUTTON_Close_RoomMiete();
        BUTTON_Close_RoomEigener();
        BUTTON_Close_RoomEigentumswohnung();
        BUTTON_Close_Lift();
        BUTTON_Close_Person();
        BUTTON_Close_Treppe();
        PlaySound(12, true);
        guiObjects[237].SetActive(true);
        selectedPerson_ = cS_;
        guiObjects[238].GetComponent<InputField>().text = cS_.myName;;
        if((bool)(cS_.favorite==xp))
        {
            guiObjects[467].GetComponent<Toggle>().isOn = true;;
        }
        else
        {
            guiObjects[467].GetComponent<Toggle>().isOn = false;;
        }
        CloseAllDropdowns();
        return;
    }
    /// <summary>
    /// selected_Update_Panel_RoomMiete stays null while InitRoomMieteMenu runs and is assigned only
    /// afterwards. The shared balken_ values and the four bar images are then zeroed.
    /// </summary>
    public virtual void Select_RoomMiete(objectScript oS_)
    {
        PlaySound(12, true);
        guiObjects[33].SetActive(true);
        selected_Update_Panel_RoomMiete = null;
        InitRoomMieteMenu(oS_);
        selected_Update_Panel_RoomMiete = oS_;
        guiObjects[68].GetComponent<InputField>().text = oS_.myName;;
        balken_qualitaet = 0;
        balken_laerm = 0;
        balken_schmutz = 0;
        balken_sicherheit = 0;
        guiObjects[154].GetComponent<Image>().fillAmount = 0;;
        guiObjects[155].GetComponent<Image>().fillAmount = 0;;
        guiObjects[156].GetComponent<Image>().fillAmount = 0;;
        guiObjects[157].GetComponent<Image>().fillAmount = 0;;
        CloseAllDropdowns();
    }
    /// <summary>
    /// This follows the same sequence as Select_RoomMiete, using panel 264, name field 265 and bars
    /// 266 to 269.
    /// </summary>
    public virtual void Select_RoomEigentumswohnung(objectScript oS_)
    {
        PlaySound(12, true);
        guiObjects[264].SetActive(true);
        selected_Update_Panel_RoomEigentumswohnung = null;
        InitRoomEigentumswohnungMenu(oS_);
        selected_Update_Panel_RoomEigentumswohnung = oS_;
        guiObjects[265].GetComponent<InputField>().text = oS_.myName;;
        balken_qualitaet = 0;
        balken_laerm = 0;
        balken_schmutz = 0;
        balken_sicherheit = 0;
        guiObjects[266].GetComponent<Image>().fillAmount = 0;;
        guiObjects[267].GetComponent<Image>().fillAmount = 0;;
        guiObjects[268].GetComponent<Image>().fillAmount = 0;;
        guiObjects[269].GetComponent<Image>().fillAmount = 0;;
        CloseAllDropdowns();
    }
    /// <summary>
    /// This follows the same sequence, using panel 72, name field 73 and bars 159 to 162. It also
    /// resets the balken_ fields shared with the other room panels.
    /// </summary>
    public virtual void Select_RoomEigener(objectScript oS_)
    {
        PlaySound(12, true);
        guiObjects[72].SetActive(true);
        selected_Update_Panel_RoomEigener = null;
        InitRoomEigenerMenu(oS_);
        selected_Update_Panel_RoomEigener = oS_;
        guiObjects[73].GetComponent<InputField>().text = oS_.myName;;
        balken_qualitaet = 0;
        balken_laerm = 0;
        balken_schmutz = 0;
        balken_sicherheit = 0;
        guiObjects[159].GetComponent<Image>().fillAmount = 0;;
        guiObjects[160].GetComponent<Image>().fillAmount = 0;;
        guiObjects[161].GetComponent<Image>().fillAmount = 0;;
        guiObjects[162].GetComponent<Image>().fillAmount = 0;;
        CloseAllDropdowns();
    }
}
