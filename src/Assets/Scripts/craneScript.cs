/*
 * Places a crane on a roof spot found by scanning the map grid, repeated at most every 0.1
 * seconds. Rows run from mapY - 1 down to mindesthoehe, and columns from 1 upward. The first spot
 * wins where three neighbouring cells in row j are occupied and marked in mapFreeDach, the three
 * cells in row j + 1 are empty, and the block of 6 columns by 4 rows above is empty too. With no
 * match the crane goes to (9999, 9999, 9999). The crane animation starts at a random point and
 * runs at game speed.
 */
using UnityEngine;

public class craneScript : MonoBehaviour {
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
	
	public int mindesthoehe;
	private float timer;
	private Animation myAnim;
	
	public craneScript () {
		mindesthoehe = 14;
	}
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
		
		myAnim = (Animation)transform.Find("GFX").GetComponent(typeof(Animation));
		// A random start point of up to 90% of the clip keeps several cranes out of step with each
		// other.
		myAnim["crane"].normalizedTime = Random.Range(0, (float)0.9);
	}
	
	public virtual void Update () {
		SetCrane();
	}
	
	public virtual void SetAnimationSpeed (float i){
		myAnim["crane"].speed = i;
	}
	
	public virtual void  SetCrane (){
		bool YES = (bool)(true);
		
		timer += Time.deltaTime;
		if(timer < 0.1f) return;
		timer = 0;
		// The timer has already been reset, so without a map the check simply retries 0.1 seconds
		// later.
		if(mapScript_.mapID == null) return;
		
		
		SetAnimationSpeed((float)mS_.speed);
		
		int i = 0;
		int j = 0;
		j = mapScript_.mapY - 1;
		for(; j >= mindesthoehe; j--) {
			i = 1;
			for(; i < mapScript_.mapX - 3; i++){
				// The value -1 marks an empty cell, so this asks for three filled cells in row j
				// with three empty cells in row j + 1 above them.
				if(mapScript_.mapID[i, j] != - 1 && mapScript_.mapID[i + 1, j] != - 1 && mapScript_.mapID[i + 2, j] != - 1
				&& mapScript_.mapID[i, j + 1] == - 1 && mapScript_.mapID[i + 1, j + 1] == - 1 && mapScript_.mapID[i + 2, j + 1] == - 1
				&& mapScript_.mapFreeDach[i, j] == (bool)(YES) && mapScript_.mapFreeDach[i + 1, j] == YES && mapScript_.mapFreeDach[i + 2, j] == YES) {
					
					bool foundSpot = true;
					//checks if place crane is not adjoined to another tall building
					for(int m = i; m < i + 6; m++){
						for(int n = j + 1; n < j + 5; n++){
							if(mapScript_.mapID[m, n] != - 1) foundSpot = false;
						}
					}
					
					if(foundSpot == YES) {
						
						// The column index is used directly as world x, and the row is converted
						// through mapScript.TransformY.
						transform.position = new Vector3(i, mapScript_.TransformY(j), 0);
						return;
					}
				}
			}
		}
		
		transform.position = new Vector3(9999, 9999, 9999);
	}
}
