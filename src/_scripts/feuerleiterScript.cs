/*
 * Shows or hides a fire escape and its ladder on one side of a parent object, based on
 * neighbouring map cells. Start registers the script as the left or right escape on the root
 * objectScript, and reads the size and column from the grandparent's objectScript. It caches the
 * GFX and Leiter children and precomputes neighbour coordinates. UpdateMe, which runs only when
 * called, hides everything on row 11. It also hides everything when the cell below on the outer
 * side is not -1. Otherwise it shows the escape and decides on the ladder from the cells one row
 * up.
 */
using UnityEngine;

[System.Serializable]
public class feuerleiterScript : MonoBehaviour
{
   GameObject myParentObject;
   objectScript myParentObjectS_;
   GameObject myGFX;
   GameObject myLeiterGFX;
   public bool right;
   public float myTimer;
   public objectScript myObjectScript_;
   int myX;
   int myY;
   int myXminus1;
   int myYminus1;
   int myXplus1;
   int myYplus1;
   int myXplusSize;
   int myXminusSize;

    public  virtual void Start()
    {
        // Without a parent and a grandparent, Start returns early. myParentObjectS_ then stays
        // null, so UpdateMe does nothing.
        if (!this.transform.parent)
            return;
        if (!this.transform.parent.transform.parent)
            return;

        // Registration goes to the root object, while map data is read from the grandparent, and
        // these two can differ.
        myObjectScript_ = (objectScript) this.transform.root.GetComponent(typeof(objectScript));
        if (!right)
            myObjectScript_.feuerleiterLeft = this;
        else
            myObjectScript_.feuerleiterRight = this;

        myParentObject = this.transform.parent.transform.parent.gameObject;
        if (myParentObject)
            myParentObjectS_ = (objectScript) myParentObject.GetComponent(typeof(objectScript));

        myGFX = this.transform.Find("GFX").gameObject;

        if (myGFX)
            myLeiterGFX=myGFX.transform.Find("Leiter").gameObject;

        Disable(myGFX);

        // The column comes from the parent object, but the row comes from this object's own height
        // divided by yOffset: for example, y 33 with yOffset 3 gives row 11.
        myX = myParentObjectS_.GetX();
        myY = GetY();
        myXminus1 = myX-1;
        myYminus1 = myY-1;
        myXplus1 = myX+1;
        myYplus1 = myY+1;
        // For a parent at x 10 with size 3, myXplusSize is 13, the first column past the object,
        // and myXminusSize is 12, its last column.
        myXplusSize = myX+myParentObjectS_.mySize;
        myXminusSize = myX+myParentObjectS_.mySize-1;
    }

    public  virtual void UpdateMe()
    {
        if (!myParentObjectS_)
            return;
        if (!myParentObjectS_.mapScript_)
            return;
        if (myY == 11) //erstes Grundstück
        {
            Disable(myGFX);
            return;
        }

        if (!right)
        {
            // The left side tests the cell one column left and one row down; the right side tests
            // the cell just past the object's last column, one row down.
            if (myParentObjectS_.mapScript_.mapTyp[myXminus1,myYminus1] != -1)
            {
                Disable(myGFX);
                return;
            }
        }
        else
        {
            if (myParentObjectS_.mapScript_.mapTyp[myXplusSize,myYminus1] != -1)
            {
                Disable(myGFX);
                return;
            }
        }

        Enable(myGFX);

        if (myLeiterGFX)
        {
            if (!right)
            {
                // The ladder is hidden when the cell above its own column is -1, or when the outer
                // cell above holds 67. The right side mirrors this using the last column and the
                // column beyond it.
                if (myParentObjectS_.mapScript_.mapTyp[myX,myYplus1] == -1
                    || myParentObjectS_.mapScript_.mapTyp[myXminus1,myYplus1] == 67)
                {
                    Disable(myLeiterGFX);
                }
                else
                    Enable(myLeiterGFX);
            }
            else
            {
                if (myParentObjectS_.mapScript_.mapTyp[myXminusSize,myYplus1] == -1
                    || myParentObjectS_.mapScript_.mapTyp[myXplusSize,myYplus1] == 67)
                {
                    Disable(myLeiterGFX);
                }
                else
                    Enable(myLeiterGFX);
            }
        }
    }

    public  void Enable(GameObject g)
    {
        // Calls SetActive only when the state would change, and ignores a null object.
        if ((g) && (!g.activeSelf))
            g.SetActive(true);
    }

    public  void Disable(GameObject g)
    {
        bool once = true;
        if ((g) && (g.activeSelf == once))
            g.SetActive(false);
    }

    public  int GetX()
    {
        return Mathf.RoundToInt(transform.position.x);
    }

    public  int GetY()
    {
        return Mathf.RoundToInt(transform.position.y / myParentObjectS_.mS_.init_.yOffset);
    }

    public  virtual void Main()
    {
    }
}
