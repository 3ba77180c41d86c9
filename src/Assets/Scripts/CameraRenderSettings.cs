/*
 * Gives one camera its own ambient light. Update picks the colour, either fixed or blinking
 * between two colours. OnPreRender saves the global RenderSettings value and swaps in this colour.
 * OnPostRender restores the saved value, but only when the dirty flag shows a swap happened.
 */
using UnityEngine;

[System.Serializable]
[RequireComponent (typeof(Camera))]
[AddComponentMenu ("Rendering/Per Camera Render Settings")]
public class CameraRenderSettings: MonoBehaviour {
	public bool blink;
	public Color ambientLight = Color.white;
	public Color ambientLight2 = Color.white;
	void  Start (){
		_global_ambientLight = RenderSettings.ambientLight;
	}
	
	private Color ambientLightIs = Color.white;
	void  Update (){
		if (!blink)
			ambientLightIs = ambientLight;
		else
			ambientLightIs = Color.Lerp (ambientLight, ambientLight2, Mathf.PingPong (Time.time, 1.0f));
	}
	
	private Color _global_ambientLight = Color.white;
	private bool dirty;
	void  OnPreRender (){
		if (!enabled)
			return;

		//Set Per-Camera Render Settings.
		_global_ambientLight = RenderSettings.ambientLight;
		RenderSettings.ambientLight = ambientLightIs;
		dirty = true;
	}
	
	void  OnPostRender (){
		if (!dirty)
			return;

		//Reset global Render Settings.
		RenderSettings.ambientLight = _global_ambientLight;
		dirty = false;
	}
	
	public virtual void  Reset (){
		ambientLight = RenderSettings.ambientLight;
	}
}
