/*
 * Marks the distance of an object and stays visible only while that object is selected in either
 * of two upgrade panels. FixedUpdate deactivates it in every other case. The marker destroys
 * itself when canDisableDistance is set and game setting 4 is on. When skill checkSkillID is
 * learned, its GFX child is stretched to 600 by 30.
 */
using UnityEngine;

[System.Serializable]
public class distanceQuadScript : MonoBehaviour
{
   public int checkSkillID;
   public int mySize;
   public bool canDisableDistance;
   mainScript mS_;
   mainMenuScript mmS_;
   GameObject main_;
   Animation myAnimation;
   GameObject myGFX;
   objectScript oS_;

    public  virtual void Start()
    {
        bool once = true;
        if (!main_)
            main_ = GameObject.Find("Main");
        if (!mmS_)
            mmS_ = (mainMenuScript) GameObject.Find("UI_MAINMENU").GetComponent(typeof(mainMenuScript));
        if (!mS_)
            mS_ = (mainScript) main_.GetComponent(typeof(mainScript));
        Transform myGFXFind = transform.Find("GFX");
        if (myGFXFind)
            myGFX = myGFXFind.gameObject;

        // The parent must carry an objectScript, because FixedUpdate compares the menu selections
        // against it.
        oS_ = (objectScript) transform.parent.GetComponent(typeof(objectScript));
        myAnimation = (Animation) GetComponent(typeof(Animation));

        // The result is ignored here; the call matters only for its side effect of destroying the
        // object.
        if (CanDisableDistance() == once)
            return;
    }

    public  virtual void Update()
    {
        bool once = true;
        if (CanDisableDistance() == once)
            return;

        if (!myGFX)
            return;

        // A checkSkillID of -1 means no skill is checked. Any other value indexes mS_.skills
        // directly.
        if (checkSkillID != -1)
        {
            if (mS_.skills[checkSkillID] == once)
                myGFX.transform.localScale = new Vector3(600,30,1);
        }
    }

    public  virtual void FixedUpdate()
    {
        if (mS_.menuScript_.selected_Update_Panel_RoomEigener == oS_)
            return;
        if (mS_.menuScript_.selected_Update_Panel_RoomMiete == oS_)
            return;

        // Once the object is inactive, Update and FixedUpdate stop running, so nothing in this
        // class turns it back on.
        this.gameObject.SetActive(false);
    }

    public  virtual bool CanDisableDistance()
    {
        bool once = true;
        // Both the flag and game setting 4 must be true. Destroy takes effect at the end of the
        // frame, so the callers return right away.
        if (canDisableDistance == once)
            if (mmS_.spieleinstellungen[4] == once)
            {
                Destroy(this.gameObject);
                return true;
            }
        return false;
    }

    public  virtual void Main()
    {
    }
}
