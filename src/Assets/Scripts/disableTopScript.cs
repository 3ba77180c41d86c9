/*
 * Each frame, hides the top object while the map cell directly above this one has type
 * menuScript.LOBBYEXT, and shows it otherwise. The grid position comes from mapScript once and is
 * cached, with -1 meaning not looked up yet, so later moves of the object are not picked up.
 */
using UnityEngine;

public class disableTopScript : MonoBehaviour {
	public GameObject top;
	private GameObject main_;	
	private mainScript mS_;
	private mapScript mapScript_;
	private menuScript menuScript_;
	private int myStaticPosX;
	private int myStaticPosY;
	
	public disableTopScript () {
		myStaticPosX = - 1;
		myStaticPosY = - 1;
	}
	// Use this for initialisation
	public virtual void Start () {
		FindScript();
	}
	
	public virtual void FindScript () {
		if(!main_) main_ = GameObject.Find("Main");
		if(!mS_) mS_ = (mainScript)main_.GetComponent(typeof(mainScript));
		if(!mapScript_) mapScript_ = (mapScript)main_.GetComponent(typeof(mapScript));
		if(!menuScript_) menuScript_ = (menuScript)main_.GetComponent(typeof(menuScript));
	}
	
	public virtual void Update () {
		// hide faecher when above lobbyext
		if(top) {
			if(mapScript_.mapTyp[GetX(), GetY() + 1] == menuScript.LOBBYEXT) 
				DisableTileForce(top);
			else 
				EnableTileForce(top);
		}
	}
	
	/// <summary>
	/// Calls SetActive only when the state actually changes, and accepts a null target.
	/// </summary>
	public virtual void EnableTileForce (GameObject g){
		if(g != null && g.activeSelf == false) 
			g.SetActive(true);
	}
	
	public virtual void DisableTileForce (GameObject g){
		bool YES = (bool)(true);
		if(g != null && g.activeSelf == (bool)(YES)) 
			g.SetActive(false);
	}
	
	public virtual int GetX () {
		if(myStaticPosX != - 1) return myStaticPosX;
		
		// The first lookup is stored and returned. If the lookup itself yields -1, it is repeated
		// on every call.
		myStaticPosX = (int)mapScript_.GetX(this.gameObject);
		return (int)mapScript_.GetX(this.gameObject);
	}
	
	public virtual int GetY () {
		if(myStaticPosY != - 1) return myStaticPosY;
		
		myStaticPosY = (int)mapScript_.GetY(this.gameObject);
		return (int)mapScript_.GetY(this.gameObject);
	}
}
