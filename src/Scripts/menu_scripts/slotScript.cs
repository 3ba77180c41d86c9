/*
 * Holds the name of an animation state, which starts as Idle.
 */
using UnityEngine;

[System.Serializable]
public class slotScript : MonoBehaviour {
 
 public string myAnimation ;
 
 public slotScript() {
  this.myAnimation = "Idle" ;
 }
}
