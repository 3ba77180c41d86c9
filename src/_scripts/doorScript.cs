/*
 * Opens or closes a door by animation, depending on whether mapPersonForDoors marks a person on
 * the door's map cell. Start resolves the main, game and map scripts, caches the GFX renderer and
 * the Animation, and fixes the door's cell. UpdateMe is not a Unity message, so it runs only when
 * called. It first hides the door while its parent is under construction, if configured. Then,
 * while the door is visible, it matches the animation speed to the game speed and plays each open
 * or close clip once per change of state.
 */
using UnityEngine;

[System.Serializable]
public class doorScript : MonoBehaviour
{
   public bool right;
   public bool hideWhenConstruct;
     /// <summary>
     /// Starts closed, so the first person marked on the cell triggers the opening clip.
     /// </summary>
     bool closed = true;
   [HideInInspector] public GameObject main_;
   [HideInInspector] public mainScript mS_;
   [HideInInspector] public mapScript mapS_;
   MeshRenderer myRenderer;
   Animation myAnimation;
   objectScript myObjectS_;
   int myX;
   int myY;
   int oldSpeed;

    public  virtual void Start()
    {
        if (!main_)
            main_ = GameObject.Find("Main");
        if (!mS_)
            mS_ = (mainScript) main_.GetComponent(typeof(mainScript));
        if (!mapS_)
            mapS_ = (mapScript) main_.GetComponent(typeof(mapScript));

        myRenderer = (MeshRenderer) transform.Find("GFX").gameObject.GetComponent(typeof(MeshRenderer));
        myAnimation = (Animation) GetComponent(typeof(Animation));
        // With this culling type, the animation does not run while its renderers are off screen.
        myAnimation.cullingType = AnimationCullingType.BasedOnRenderers;
        // The map cell is computed only once, so moving the door afterwards leaves these
        // coordinates unchanged.
        myX = GetX(this.gameObject);
        myY = GetY(this.gameObject);
    }

    /// <summary>
    /// Changes both clips for the door's side together, so opening and closing run at the same
    /// speed. The clips doorR and doorRclose, or doorL and doorLclose, must exist.
    /// </summary>
    public  virtual void SetAnimationSpeed(float i)
    {
        if (right)
        {
            myAnimation["doorR"].speed = i;
            myAnimation["doorRclose"].speed = i;
        }
        else
        {
            myAnimation["doorL"].speed = i;
            myAnimation["doorLclose"].speed = i;
        }
    }

    public  virtual void UpdateMe()
    {
        bool once = true;
        if (!this.gameObject.activeSelf)
            return;

        if (hideWhenConstruct == once)
        {
            if (!myObjectS_)
                myObjectS_ = (objectScript) transform.parent.GetComponent(typeof(objectScript));

            // While constructTimer is above zero the door is hidden; afterwards it is shown again.
            if (myObjectS_.constructTimer > 0)
            {
                if (myRenderer.enabled == once)
                    myRenderer.enabled = false;
            }
            else
            {
                if (!myRenderer.enabled)
                    myRenderer.enabled = true;
            }
        }

        if (!myRenderer)
            Debug.Log(this.gameObject.transform.root.name);
        else
        {
            if (myRenderer.isVisible == once)
            {
                // oldSpeed starts at 0, so the clip speeds are first set when a visible update
                // sees a nonzero game speed.
                if (oldSpeed != mS_.speed)
                {
                    oldSpeed = mS_.speed;
                    SetAnimationSpeed(mS_.speed);
                }

                // No new clip starts while one plays. A person who arrives during closing is
                // handled only after the closing clip ends.
                if (myAnimation.isPlaying)
                    return;

                // The closed flag makes each transition play once instead of restarting the clip
                // every call.
                if (mapS_.mapPersonForDoors[myX, myY] == once)
                {
                    if (closed == once)
                    {
                        if (right == once)
                            myAnimation.Play("doorR");
                        else
                            myAnimation.Play("doorL");
                        closed = false;
                    }
                }
                else
                {
                    if (closed == false)
                    {
                        closed = true;
                        if (right == once)
                            myAnimation.Play("doorRclose");
                        else
                            myAnimation.Play("doorLclose");
                    }
                }
            }
        }
    }

    public  int GetX(GameObject go)
    {
        return mapS_.GetX(go);
    }

    public  int GetY(GameObject go)
    {
        return mapS_.GetY(go);
    }

    public  virtual void Main()
    {
    }
}
