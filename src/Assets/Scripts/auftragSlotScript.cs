/*
 * Holds empty Start and Update methods and has no behaviour of its own.
 */
using UnityEngine;

public class auftragSlotScript : MonoBehaviour {
	public virtual void  Start (){
	}
	
	public virtual void  Update (){
	}
}
