/*
 * Runs a fire on a building. InitFire parents the effect to the objectScript, sizes it to the
 * object's width, and picks a life of 60 to 90 seconds and a spread interval of 15 to 30 seconds,
 * both counted in game-speed time. When mapFeuerwehr is set at the object's first cell or at the
 * cell just past its right end, the fire is a sprinkler fire. That gives it 15 seconds, one third
 * of the emission, and no spreading. Until its life runs out, Update tries to spread the fire; at
 * the end it demolishes the object, unless that object is a floor, and removes itself.
 */
using UnityEngine;
using System;

[System.Serializable]
public class fireScript : MonoBehaviour
{
   public objectScript objectScript_;
   ParticleSystem myParticle;
   [HideInInspector] public mainScript mS_;
   [HideInInspector] public mapScript mapScript_;
   float lifeTimer;
   float lifeTimerNow;
   float tickTimer;
   float timeAusbreiten;
   public GameObject partSprenkler;
   bool existSprenkler = false;

    public  virtual void Start()
    {
        // objectScript_, mS_ and mapScript_ are not looked up here, so they must be assigned
        // before Start runs.
        InitFire();
    }

    public  virtual void Update()
    {
        // Time is scaled by game speed: at speed 2, a 60-second life ends after 30 real seconds.
        lifeTimerNow += ((((Time.deltaTime) * mS_.speed)));
        if (!(lifeTimerNow <= lifeTimer))
        {
            if (!objectScript_.isFloor)
            {
                // Non-floor objects are demolished, and burnt remains are created unless the
                // object is a bridge. The fire object is destroyed in every case.
                objectScript_.Demolish();
                if (!objectScript_.isBruecke)
                {
                    objectScript_.CreateAbgebrannt();
                }
            }
            Destroy(gameObject);
        }
        else
        {
            FeuerAusbreiten();
        }
    }

    public  virtual void InitFire()
    {
        lifeTimer = UnityEngine.Random.Range(60f,90f);
        timeAusbreiten = UnityEngine.Random.Range(15f,30f);

        gameObject.name ="Fire";
        gameObject.transform.parent = objectScript_.gameObject.transform;
        // Centres the fire over the object's cells: size 3 gives x = 1.5 - 0.5 = 1, the middle of
        // local cells 0 to 2. The x scale equals the size.
        gameObject.transform.localPosition = new Vector3((((((float) objectScript_.mySize)) * 0.500000f) - 0.500000f),0,0);
        gameObject.transform.localScale = new Vector3(objectScript_.mySize,1,1);
        myParticle = (ParticleSystem) gameObject.transform.Find("CFX4 Fire").GetComponent(typeof(ParticleSystem));

        var emission = myParticle.emission;
        var rate = emission.rateOverTime;
        rate.constant = objectScript_.mySize * 60;
        // Emission is 60 particles per second per unit of size, so size 3 gives 180. The rate is
        // written through both rateOverTime and rate.
        emission.rateOverTime = new ParticleSystem.MinMaxCurve(objectScript_.mySize * 60);
        emission.rate = new ParticleSystem.MinMaxCurve(objectScript_.mySize * 60);

        if (!mapScript_.mapFeuerwehr[objectScript_.GetX(),objectScript_.GetY()]
            && !mapScript_.mapFeuerwehr[(objectScript_.GetX() + objectScript_.mySize),objectScript_.GetY()])
            Destroy(partSprenkler);
        else
        {
            existSprenkler = true;
            // A sprinkler cuts the life to 15 seconds and the rate to 20 per unit. existSprenkler
            // also stops spreading.
            lifeTimer = 15;
            var emi = myParticle.emission;
            var r = emi.rateOverTime;
            r.constant = (objectScript_.mySize * 20);
            emi.rateOverTime = new ParticleSystem.MinMaxCurve(objectScript_.mySize * 20);
            emi.rate = new ParticleSystem.MinMaxCurve(objectScript_.mySize * 20);
        }
    }

    public  virtual void FeuerAusbreiten()
    {
        bool once = true;
        if (existSprenkler == once)
            return;
        // Spreading stops once mS_.fire_StundenAmBrennen exceeds 10.
        if (mS_.fire_StundenAmBrennen > 10)
            return;

        tickTimer += ((((Time.deltaTime) * mS_.speed)));
        if (!(tickTimer >= timeAusbreiten))
            return;

        tickTimer = 0;
        timeAusbreiten = UnityEngine.Random.Range(15f,30f);

        Debug.Log("FEUERAUSBREITEN!");
        // Range(0,10) gives 0 to 9. Values 0 to 4 pick the left neighbour and 5 to 9 the right, so
        // each side has even odds.
        int i = UnityEngine.Random.Range(0,10);
        GameObject go = null;
        int myID = objectScript_.ID;
        int myX = objectScript_.GetX();
        int myY = objectScript_.GetY();
        int mySize = objectScript_.mySize;

        if (i < 5)
        {
            // Only a cell holding a different ID counts. The neighbour is found by the name "O_"
            // plus its ID, and a missing object is skipped.
            if (mapScript_.mapID[myX-1,myY] != myID)
            {
                go = GameObject.Find("O_"+mapScript_.mapID[myX-1,myY]);
                if (go)
                    mS_.EVENT_CreateFire((objectScript) go.GetComponent(typeof(objectScript)),false);
            }
        }
        else
        {
            if (mapScript_.mapID[(myX + mySize),myY] != myID)
            {
                go = GameObject.Find("O_"+mapScript_.mapID[(myX + mySize),myY]);
                if (go)
                    mS_.EVENT_CreateFire((objectScript) go.GetComponent(typeof(objectScript)),false);
            }
        }
    }

    public  virtual void Main()
    {
    }
}
