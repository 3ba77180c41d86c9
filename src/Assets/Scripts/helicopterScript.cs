/*
 * Keeps the helicopterFlug animation's playback speed matched to the Main object's speed,
 * refreshing it about ten times per second.
 */
using UnityEngine;

[System.Serializable]
public class helicopterScript : MonoBehaviour {
	
	private mainScript mS_;
	private Animation anim;
	private float myTimer=0f;
	
	// Use this for initialization
	public virtual void  Start ()
	{
		mS_ = (mainScript)GameObject.Find("Main").GetComponent(typeof(mainScript));
		anim = (Animation)GetComponent(typeof(Animation));	
	}
	
	// Update is called once per frame
	public virtual void  Update ()
	{
		myTimer+=Time.deltaTime;
		
		if (myTimer>=0.1f)
		{
		// Resetting to zero rather than subtracting 0.1 drops any overshoot.
		myTimer=0;
		anim["helicopterFlug"].speed = (float)mS_.speed;
		}
	}
}
