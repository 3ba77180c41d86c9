/*
 * Handles hover colours, disabled dimming and the click sound of a UI button. ButtonEnter and
 * ButtonExit colour the optional Text and Striche children. They use the shared settingsScript
 * colours, or this component's colorHover and colorNormal when overwriteColor is set. Both then
 * call CheckInteractable, which Update also runs every frame, to set the Striche alpha. OnEnable
 * applies the exit colours, so a button shown again does not keep a hover colour.
 */
using UnityEngine;
using UnityEngine.UI;

public class buttonScript : MonoBehaviour {
	
	
	private Button myButton;
	private settingsScript settings_;
	private Text myText;
	private Image myStriche;
	
	private Color colorEnter;
	private Color colorExit;
	
	private AudioSource sfx_click;
	
	//for custom Button
	public bool overwriteColor;
	public Color colorNormal;
	public Color colorHover;
	
	
	// Use this for initialisation
	public virtual void Start () {
		FindObjects();
	}
	
	public virtual void Update () {
		CheckInteractable();
	}
	
	public virtual void FindObjects () {
		myButton = (Button)GetComponent(typeof(Button));
		settings_ = (settingsScript)GameObject.Find("Main").GetComponent(typeof(settingsScript));
		// Both children are optional; later code checks each reference before using it.
		if(transform.Find("Text")) myText = (Text)transform.Find("Text").GetComponent(typeof(Text));
		if(transform.Find("Striche")) myStriche = (Image)transform.Find("Striche").GetComponent(typeof(Image));
	}
	
	public virtual void CheckInteractable () {
		if(!myStriche) return;
		
		// Only alpha changes, 0.3 while not interactable and 1 otherwise, so the RGB set by the
		// hover or exit colour is kept.
		if(!myButton.interactable) {
			Color col = myStriche.color;
			float alpha = 0.3f;
			col.a = alpha;
			myStriche.color = col;
		} else {
			Color col1 = myStriche.color;
			float alpha1 = 1f;
			col1.a = alpha1;
			myStriche.color = col1;
		}
	}
	
	public virtual void OnEnable () {
		ButtonExit();
	}
	
	public virtual void ButtonEnter () {
		if(!overwriteColor){
			if(myText) myText.color = (Color)settings_.buttonTextcolorEnter;
			if(myStriche) myStriche.color = (Color)settings_.buttonTextcolorEnter;
		} else {
			if(myText) myText.color = (Color)colorHover;
			if(myStriche) myStriche.color = (Color)colorHover;
		}
		CheckInteractable();
	}
	
	public virtual void ButtonExit () {
		// In Unity, OnEnable runs before Start, so the references may still be unset on the first
		// call and are looked up here. Without a Text child this lookup repeats on every exit.
		if(!myText) FindObjects();
		if(!overwriteColor){
			if(myText) myText.color = (Color)settings_.buttonTextcolorExit;
			if(myStriche) myStriche.color = (Color)settings_.buttonTextcolorExit;
		} else {
			if(myText) myText.color = (Color)colorNormal;
			if(myStriche) myStriche.color = (Color)colorNormal;
		}
		
		CheckInteractable();
	}
	
	public virtual void ButtonClick () {
		if(!myButton.interactable) return;
		// The click sound source is found by name on the first click and reused after that.
		if(!sfx_click) sfx_click = (AudioSource)GameObject.Find("SFX_Click").GetComponent(typeof(AudioSource));
		sfx_click.Play();
	}
}
