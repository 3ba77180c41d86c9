/*
 * Steps through the tutorial pages in textScript.tutorial, with step clamped to the valid page
 * range. SetTutorialText shows the page text, an "n / total" counter, only the current step's
 * arrow, and the next button as nextButton[step] says. Start waits one frame before the first
 * display. arrows and nextButton need an entry for each page.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

[System.Serializable]
public class tutorialScript : MonoBehaviour {
	
	//Scripte Deklarationen
	private mainScript mS_;
	private textScript tS_;
	
	//Anderes
	public GameObject[] guiObjects;
	public GameObject[] arrows;
	
	public bool[] nextButton;
	
	
	public int step;
	
	public IEnumerator Start () {
		mS_ = GetComponent(typeof(mainScript)) as mainScript;
		tS_ = GetComponent(typeof(textScript)) as textScript;
		
		yield return null;
		SetTutorialText();
	}
	
	public void BUTTON_Next () {
		
		step += 1;
		
		if(step > tS_.tutorial.Length-1) {
			step = tS_.tutorial.Length-1;
		}
		
		SetTutorialText();
	}
	
	public void BUTTON_Back () {
		step -= 1;
		
		if(step < 0) {
			step = 0;
		}
		
		SetTutorialText();
	}
	
	//Tutorial Schließen
	public void BUTTON_Close_Tutorial () {
		guiObjects[3].SetActive(false);
	}
	
	
	//Tutorialtext einstellen
	public void SetTutorialText () {
		if(!tS_) return;
		
		(((guiObjects[0].GetComponent(typeof(Text))) as Text)).text = tS_.tutorial[step];
		(((guiObjects[1].GetComponent(typeof(Text))) as Text)).text = (step+1) + " / " + tS_.tutorial.Length;
		
		int i;
		for(i = 0; i < arrows.Length; i++) {
			if(arrows[i]) arrows[i].SetActive(false);
		}
		
		if(arrows[step]) arrows[step].SetActive(true);
		
		guiObjects[2].SetActive(nextButton[step]);
		
	}
	
	/// <summary>
	/// Advances only when i equals the current step and the panel is open; for example, Action(2)
	/// at step 2 moves to step 3.
	/// </summary>
	public void Action (int i) {
		if(i == step) {
			if(guiObjects[3].activeSelf == false) return;
			BUTTON_Next();
		}
	}
}
