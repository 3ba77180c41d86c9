using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Each physics step, switches this icon off if the root objectScript is not visible, is under
/// construction or on renovation, has no myMieter, has amountBeschwerden of zero or less, or if the
/// toggle at guiObjects[419] is on. It never switches itself back on.
/// </summary>
public class beschwerdeIconScript : MonoBehaviour {
	private objectScript oS_;
	
	// Use this for initialisation
	public virtual void Start () {
		oS_ = (objectScript)transform.root.GetComponent(typeof(objectScript));
	}
	
	public virtual void FixedUpdate () {	
		bool YES = true;
		
		if(!oS_.IsVisible() || oS_.constructTimer >= 0 || oS_.isOnRenovierung == YES || !oS_.myMieter || oS_.amountBeschwerden <= 0 || ((Toggle)oS_.menuScript_.guiObjects[419].GetComponent(typeof(Toggle))).isOn == YES) {
			if(gameObject.activeSelf == YES) gameObject.SetActive(false);
		}
	}
}
