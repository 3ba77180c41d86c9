/*
 * Every frame, eases the sunlight colour, the star tint alpha and the main script's fog colour
 * toward day or night targets. By day the sun moves to color0, or colorRain while weatherScript
 * reports rain, stars fade to 0 and fog moves to mS_.fog_Color. By night the sun moves to color1,
 * stars rise to 1 and fog goes to black. SetDayNight(true) uses a factor of 1 and jumps straight
 * to the targets.
 */
using UnityEngine;

public class dayNightScript : MonoBehaviour {
	[HideInInspector]
	public mapScript mapScript_;
	[HideInInspector]
	public GameObject main_;
	[HideInInspector]
	public menuScript menuScript_;
	[HideInInspector]
	public initScript init_;
	[HideInInspector]
	public mainScript mS_;
	[HideInInspector]
	public weatherScript weatherS_;
	
	public Light sunlight;
	public Color color0;
	public Color color1;
	public Color colorRain;
	
	public Material starParticle;
	public GameObject starParticleSystem;
	public float starAlpha;
	
	// Use this for initialisation
	public virtual void Start () {
		FindScript();
	}
	
	public virtual void FindScript () {
		if(!main_) main_ = GameObject.Find("Main");
		if(!mS_) mS_ = (mainScript)main_.GetComponent(typeof(mainScript));
		if(!mapScript_) mapScript_ = (mapScript)main_.GetComponent(typeof(mapScript));
		if(!init_) init_ = (initScript)main_.GetComponent(typeof(initScript));
		if(!menuScript_) menuScript_ = (menuScript)main_.GetComponent(typeof(menuScript));
		if(!weatherS_) weatherS_ = (weatherScript)main_.GetComponent(typeof(weatherScript));
	}
	
	// Update is called once per frame
	public virtual void Update () {
		SetDayNight(false);
	}
	
	public virtual void SetDayNight (bool instant){
		bool YES = (bool)(true);
		
		// Each call closes 1% of the remaining gap. For example, star alpha falling from 1 reaches
		// about 0.1 after roughly 229 frames.
		float speed = 0.01f;
		if(instant == (bool)(YES)) 
			speed = 1;
		
		if(!mS_.IsNight()) {
			if(!weatherS_.IsRain())
				sunlight.color = Color.Lerp(sunlight.color, color0, speed);
			else 
				sunlight.color = Color.Lerp(sunlight.color, colorRain, speed);
				
			
			starAlpha = Mathf.Lerp(starAlpha, 0, speed);
			starParticle.SetColor("_TintColor", new Color(1, 1, 1, starAlpha));
			
			// The star system is switched off only once alpha has faded to 0.1 or below, so the
			// fade-out stays visible first.
			if(starAlpha <= 0.1f && starParticleSystem.activeSelf == (bool)(YES))
				starParticleSystem.SetActive(false);
			
			mS_.fog_ColorSet = Color.Lerp(mS_.fog_ColorSet, mS_.fog_Color, speed);
		} else {
			sunlight.color = Color.Lerp(sunlight.color, color1, speed);
			
			starAlpha = Mathf.Lerp(starAlpha, 1, speed);
			starParticle.SetColor("_TintColor", new Color(1, 1, 1, starAlpha));
			
			// The system is switched on before alpha has risen much, so at night the stars fade in
			// rather than pop in.
			if(!starParticleSystem.activeSelf) 
				starParticleSystem.SetActive(true);
			
			mS_.fog_ColorSet = Color.Lerp(mS_.fog_ColorSet, Color.black, speed);
		}
	}
}
