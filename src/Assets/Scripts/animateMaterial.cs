/*
 * Cycles the renderer's material through frameMaterials, one step every speed seconds, wrapping
 * back to index 0. Nothing advances while the renderer is not visible.
 */
using UnityEngine;

public class animateMaterial : MonoBehaviour {
	public Material[] frameMaterials;
	
	public float speed = 1f;
	private float timer;
	
	private Renderer myRenderer;
	
	private int frame;
	
	// Use this for initialisation
	public virtual void Start () {
		timer = speed;
		myRenderer = (Renderer)GetComponent(typeof(Renderer));
	}
	
	public virtual void Update () {
		if(myRenderer.isVisible == false) return;
		
		timer -= Time.deltaTime;
		if(timer > 0) return;
		timer = speed;
		
		// Frame starts at 0 and is incremented before use, so the first swap shows
		// frameMaterials[1].
		frame++;
		if(frame >= frameMaterials.Length) frame = 0;
		
		myRenderer.material = frameMaterials[frame];
	}
}
