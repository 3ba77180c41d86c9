/*
 * Each frame moves this object onto myPosObject, unless that object is missing or destroyed.
 */
using UnityEngine;

[System.Serializable]
public class raindropsScript : MonoBehaviour
{
    public GameObject myPosObject;

    void Update()
    {
        if (!myPosObject) return;
        transform.position = myPosObject.transform.position;
    }
}
