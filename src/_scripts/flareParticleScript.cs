/*
 * At start, enables each listed particle object with a 69 in 100 chance and raises each enabled
 * one by a random 0 to 1.5 units.
 */
using UnityEngine;

[System.Serializable]
public class flareParticleScript : MonoBehaviour
{
   public GameObject[] myParticle;

    public  virtual void Start()
    {
        for (int i = 0; i < myParticle.Length; i++)
        {
            // Range(0,100) returns 0 to 99, and values 31 to 99 pass, which is 69 out of 100.
            if (UnityEngine.Random.Range(0,100) > 30)
            {
                myParticle[i].SetActive(true);
                Vector3 localPosition = myParticle[i].transform.localPosition;
                localPosition.y = myParticle[i].transform.localPosition.y + UnityEngine.Random.Range(0,1.5f);
                myParticle[i].transform.localPosition = localPosition;
            }
            else
                myParticle[i].SetActive(false);
        }
    }

    public  virtual void Main()
    {
    }
}
