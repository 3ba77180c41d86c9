/*
 * Shows the first credits text from the textScript on the object named Main and moves this text up
 * by 30 units per second of scaled time.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class creditsScroll : MonoBehaviour
{
    public float yPos;

    void Start()
    {
        textScript tS_ = (textScript)GameObject.Find("Main").GetComponent(typeof(textScript));
        ((Text)this.GetComponent(typeof(Text))).text = tS_.credits[0];
    }

    void Update()
    {
        this.yPos += Time.deltaTime * 30;
        this.transform.localPosition = new Vector3(this.transform.localPosition.x, this.yPos, this.transform.localPosition.z);
    }
}
