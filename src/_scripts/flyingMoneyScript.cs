/*
 * Shows a rising money label. Init formats the amount through mS_.GetMoney, picks the material
 * matColors[mat] and sets the text colour. Update raises the label 2 units per second and destroys
 * it after 1.5 seconds.
 */
using UnityEngine;

[System.Serializable]
public class flyingMoneyScript : MonoBehaviour
{
   public mainScript mS_;
   float timer;
   public int amount;
   public GameObject textShadow;
   public GameObject textNormal;
   public Material[] matColors;

   public  flyingMoneyScript()
    {
        timer = 1.500000f;
    }

    public  virtual void Init(int i, Color col, int mat)
    {
        // mS_ must be assigned before Init is called, or the label keeps its default text and
        // material.
        if (!mS_)
            return;

        string returnThis = mS_.GetMoney((long)i);

        ((MeshRenderer) textNormal.GetComponent(typeof(MeshRenderer))).material = matColors[mat];
        TextMesh tm = (TextMesh) textNormal.GetComponent(typeof(TextMesh));
        if (tm)
        {
            tm.text = returnThis;
            tm.color = col;
        }
    }

    public  virtual void Update()
    {
        Vector3 position = transform.position;
        // Uses plain Time.deltaTime, so the rise and the lifetime ignore game speed.
        position.y = transform.position.y + (Time.deltaTime * 2);
        transform.position = position;
        timer = timer - Time.deltaTime;
        if (!(timer > 0))
        {
            Destroy(gameObject);
        }
    }

    public  virtual void Main()
    {
    }
}
