/*
 * Each frame, sets the object's height from the star count in the main script, and destroys the
 * object once the count reaches five.
 */
using UnityEngine;

[System.Serializable]
public class grundstueckHoehe : MonoBehaviour
{
   GameObject main_;
   mainScript mS_;
   public float yPos;

   public  grundstueckHoehe()
    {
        yPos = 20;
    }

    public  virtual void Start()
    {
        // Resolves the main script once; if no object named "Main" exists, the GetComponent call
        // on the null result throws, and Update never gets a script to read.
        main_ = GameObject.Find("Main");
        mS_ = (mainScript) main_.GetComponent(typeof(mainScript));
    }

    public  virtual void Update()
    {
        // Height follows 50 + 30 × stars for 0 to 4 stars: for example, 2 stars gives 110. Five
        // stars destroys the object, and any other count leaves the position as it is.
        int i = mS_.stars;
        if (i == 0)
        {
            int myY = 50;
            Vector3 position = transform.position;
            position.y = myY;
            transform.position = position;
        }
        else
        if (i == 1)
        {
            int myY = 80;
            Vector3 position = transform.position;
            position.y = myY;
            transform.position = position;
        }
        else
        if (i == 2)
        {
            int myY = 110;
            Vector3 position = transform.position;
            position.y = myY;
            transform.position = position;
        }
        else
        if (i == 3)
        {
            int myY = 140;
            Vector3 position = transform.position;
            position.y = myY;
            transform.position = position;
        }
        else
        if (i == 4)
        {
            int myY = 170;
            Vector3 position = transform.position;
            position.y = myY;
            transform.position = position;
        }
        else
        if (i == 5)
        {
            Destroy(this.gameObject);
        }
    }

    public  virtual void Main()
    {
    }
}
