/*
 * Moves the fish forward at its speed times the game speed, and turns it around once it is more
 * than maxDistance from its start point.
 */
using UnityEngine;

[System.Serializable]
public class fishScript : MonoBehaviour
{
   public mainScript mS_;
   public float speed;
   public float maxDistance;
   Vector3 orgPosition;

   public  fishScript()
    {
        speed = 1;
        maxDistance = 3;
    }

    public  virtual void Start()
    {
        mS_ = (mainScript) GameObject.Find("Main").GetComponent(typeof(mainScript));
        orgPosition = transform.position;
    }

    public  virtual void Update()
    {
        // Objects on layer 10 do not move.
        if (gameObject.layer == 10)
            return;

        transform.Translate(Vector3.forward * Time.deltaTime * speed * mS_.speed);
        if (Mathf.Abs(Vector3.Distance(orgPosition, transform.position)) > maxDistance)
        {
            // Turns 180 degrees around y, then takes an extra step at speed + 1 to head back
            // toward the allowed range.
            Vector3 rotate = transform.eulerAngles;
            rotate.y = transform.eulerAngles.y+180;
            transform.eulerAngles = rotate;
            transform.Translate(Vector3.forward * Time.deltaTime * (speed + 1) * mS_.speed);
        }
    }

    public  virtual void Main()
    {
    }
}
