/*
 * Hides the renderer at start. SetLight, run as a coroutine, switches the renderer on or off after
 * a random delay of 0 to 3 whole seconds.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class highriseLightScript : MonoBehaviour
{
   Renderer myRenderer;

    public  virtual void Start()
    {
        myRenderer = (Renderer) GetComponent(typeof(Renderer));
        myRenderer.enabled = false;
    }

    public  virtual IEnumerator SetLight(bool b)
    {
        yield return new WaitForSeconds(UnityEngine.Random.Range(0,4));
        // Skips the change if the object was destroyed during the wait.
        if (this)
            myRenderer.enabled = b;
    }

    public  virtual void Main()
    {
    }
}
