/*
 * Alternates between dry spells and rain by counting two timers down at a speed the caller
 * supplies. Start resolves the shared scripts on the "Main" object and hides all rain effects, and
 * UpdateMe then drives the cycle. When the dry timer runs out, CreateRain shows one random rain
 * prefab plus the drops object and sets the rain timer. When that timer runs out, both are hidden
 * and a new dry spell is rolled.
 */
using UnityEngine;

[System.Serializable]
public class weatherScript : MonoBehaviour
{
    [HideInInspector]
    public mapScript mapScript_ = null;
    [HideInInspector]
    public GameObject main_ = null;
    [HideInInspector]
    public menuScript menuScript_ = null;
    [HideInInspector]
    public initScript init_ = null;
    [HideInInspector]
    public mainScript mS_ = null;

    public GameObject[] prefabsRain;
    public GameObject drops;
    public float timeMultiplikator = 3.0f;
    public float sunshineTimer = 1.0f;

    int activeRain = -1;

    public float rainTimer;

    void Start()
    {
        FindScript();
        InitWeather();
    }

    /// <summary>
    /// Fills only the references that are still unset, so values assigned elsewhere are kept.
    /// </summary>
    public void FindScript()
    {
        if (!main_) main_ = GameObject.Find("Main") as GameObject;
        if (!mS_) mS_ = (mainScript)main_.GetComponent(typeof(mainScript));
        if (!mapScript_) mapScript_ = (mapScript)main_.GetComponent(typeof(mapScript));
        if (!init_) init_ = (initScript)main_.GetComponent(typeof(initScript));
        if (!menuScript_) menuScript_ = (menuScript)main_.GetComponent(typeof(menuScript));
    }

    public void InitWeather()
    {
        drops.SetActive(false);

        for (int i = 0; i < prefabsRain.Length; i++)
            if (prefabsRain[i])
                prefabsRain[i].SetActive(false);
    }

    public void UpdateMe(float speed)
    {
        // A speed of zero or below freezes both timers.
        if (speed <= 0) return;
        UpdateWeather(speed);
    }

    public void UpdateWeather(float speed)
    {
        if (sunshineTimer > 0)
        {
            sunshineTimer -= Time.deltaTime * speed;

            if (sunshineTimer <= 0)
            {
                sunshineTimer = 0;
                CreateRain();
            }
        }
        else
        {
            // Counts rain down only while a prefab has been chosen and time remains.
            if (activeRain != -1 && rainTimer > 0)
            {
                rainTimer -= Time.deltaTime * speed;
                if (rainTimer <= 0)
                {
                    prefabsRain[activeRain].SetActive(false);
                    drops.SetActive(false);

                    // With the default multiplier of 3, the next dry spell lasts 180 to 360 scaled
                    // seconds.
                    sunshineTimer = Random.Range(60.0f * timeMultiplikator, 120.0f * timeMultiplikator);
                }
            }
        }
    }

    public void CreateRain()
    {
        if (activeRain != -1)
        {
            prefabsRain[activeRain].SetActive(false);
            drops.SetActive(false);
        }

        // The integer overload excludes its upper bound, giving an index from 0 to Length-1.
        int r = Random.Range(0, prefabsRain.Length);

        // An empty slot resets the dry timer to 1, so another draw follows shortly.
        if (prefabsRain[r])
        {
            activeRain = r;
            // With the default multiplier of 3, rain lasts 90 to 180 scaled seconds.
            rainTimer = Random.Range(30.0f * timeMultiplikator, 60.0f * timeMultiplikator);
            prefabsRain[r].SetActive(true);
            drops.SetActive(true);
        }
        else sunshineTimer = 1.0f;
    }

    public bool IsRain()
    {
        return rainTimer > 0 ? true : false;
    }
}
