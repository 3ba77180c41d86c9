/*
 * Averages the frame rate over each updateInterval window and stores it as text such as "60 FPS".
 */
using UnityEngine;

[System.Serializable]
public class fpsScript : MonoBehaviour
{
   public float updateInterval;
   float accum;
   int frames;
   float timeleft;
   public string fpsString;

   public  fpsScript()
    {
        updateInterval = 0.500000f;
        fpsString = string.Empty;
    }

    public  virtual void Start()
    {
        timeleft = updateInterval;
    }

    public  virtual void Update()
    {
        timeleft = timeleft - Time.deltaTime;
        // Adds each frame's rate, scaled by timeScale. For example, 30 frames at 1/60 s with
        // timeScale 1 sum to 1800, and 1800 / 30 gives 60.
        accum = accum + Time.timeScale / Time.deltaTime;
        frames++;
        if (!(timeleft > 0))
        {
            fpsString = Mathf.RoundToInt(accum/frames)+ " FPS";
            // Resets the window so that each reading covers only the latest interval.
            timeleft = updateInterval;
            accum = 0;
            frames = 0;
        }
    }

    public  virtual void Main()
    {
    }
}
