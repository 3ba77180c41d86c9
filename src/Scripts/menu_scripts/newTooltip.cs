/*
 * Tracks pointer hover: on turns true when the pointer enters the object and false when it leaves.
 */
using UnityEngine;
using UnityEngine.EventSystems;

[System.Serializable]
public class newTooltip : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler {
 public bool on ;
 
 
 public virtual void OnPointerEnter (PointerEventData eventData) {
  this.on = true;
 }
 
 public virtual void OnPointerExit (PointerEventData eventData) {
  this.on = false;
 }
}
