/*
 * Hands a child object's waypoint and slot objects to the objectScript on its parent. On enable it
 * rebuilds the parent's slot table, putting each slot object at the index named by its name (S0 to
 * S27), and sets maxSlots to the number of entries. On disable, while the parent is still active,
 * it reports its first waypoint as the parent's myWaypointObject. The objectScript reference is
 * fetched on first use in whichever handler runs first.
 */
#pragma warning disable 1591
[System.Serializable]
public class myWaypointsScript : UnityEngine.MonoBehaviour {

public UnityEngine.GameObject waypointParent;
public UnityEngine.GameObject[] myWaypoints;
public UnityEngine.GameObject[] mySlots;
private objectScript objectScript_;

public virtual void OnDisable()
{
// If the parent has been set inactive, nothing is reported; only disabling this child under an
// active parent updates the waypoint.
if ((!this.transform.parent.gameObject.activeSelf))
{
return;
}
if (this.objectScript_ == null)
{
this.objectScript_ = ((objectScript)this.transform.parent.GetComponent(typeof(objectScript)));
}
// Needs a non-empty array with a non-null first entry; otherwise the parent's waypoint is left as
// it was.
if ((this.myWaypoints != null && UnityScript.Lang.Extensions.get_length(this.myWaypoints) > 0 && this.myWaypoints[0] != null))
{
this.objectScript_.myWaypointObject = this.myWaypoints[0];
}
}

public virtual void OnEnable()
{
if (this.objectScript_ == null)
{
this.objectScript_ = ((objectScript)this.transform.parent.GetComponent(typeof(objectScript)));
}
// A new 30-entry array on each enable drops any slots from a previous enable; indices 28 and 29
// are never filled by the name matching below.
this.objectScript_.mySlotsObjects = new UnityEngine.GameObject[30];
// Counts every entry in mySlots, including null entries and names that match nothing; for example
// 5 entries with one null still give 5.
this.objectScript_.maxSlots = UnityScript.Lang.Extensions.get_length(this.mySlots);
for (int index = 0; index < UnityScript.Lang.Extensions.get_length(this.mySlots); index += 1)
{
if (this.mySlots[index] != null)
{
// Slots are placed by name, not array order: an entry named S3 at index 0 goes to slot 3. Other
// names are ignored, and with a duplicate name the later entry overwrites the earlier one.
string slotName = this.mySlots[index].name;
if ((slotName == "S0"))
{
this.objectScript_.mySlotsObjects[0] = this.mySlots[index];
continue;
}
if ((slotName == "S1"))
{
this.objectScript_.mySlotsObjects[1] = this.mySlots[index];
continue;
}
if ((slotName == "S2"))
{
this.objectScript_.mySlotsObjects[2] = this.mySlots[index];
continue;
}
if ((slotName == "S3"))
{
this.objectScript_.mySlotsObjects[3] = this.mySlots[index];
continue;
}
if ((slotName == "S4"))
{
this.objectScript_.mySlotsObjects[4] = this.mySlots[index];
continue;
}
if ((slotName == "S5"))
{
this.objectScript_.mySlotsObjects[5] = this.mySlots[index];
continue;
}
if ((slotName == "S6"))
{
this.objectScript_.mySlotsObjects[6] = this.mySlots[index];
continue;
}
if ((slotName == "S7"))
{
this.objectScript_.mySlotsObjects[7] = this.mySlots[index];
continue;
}
if ((slotName == "S8"))
{
this.objectScript_.mySlotsObjects[8] = this.mySlots[index];
continue;
}
if ((slotName == "S9"))
{
this.objectScript_.mySlotsObjects[9] = this.mySlots[index];
continue;
}
if ((slotName == "S10"))
{
this.objectScript_.mySlotsObjects[10] = this.mySlots[index];
continue;
}
if ((slotName == "S11"))
{
this.objectScript_.mySlotsObjects[11] = this.mySlots[index];
continue;
}
if ((slotName == "S12"))
{
this.objectScript_.mySlotsObjects[12] = this.mySlots[index];
continue;
}
if ((slotName == "S13"))
{
this.objectScript_.mySlotsObjects[13] = this.mySlots[index];
continue;
}
if ((slotName == "S14"))
{
this.objectScript_.mySlotsObjects[14] = this.mySlots[index];
continue;
}
if ((slotName == "S15"))
{
this.objectScript_.mySlotsObjects[15] = this.mySlots[index];
continue;
}
if ((slotName == "S16"))
{
this.objectScript_.mySlotsObjects[16] = this.mySlots[index];
continue;
}
if ((slotName == "S17"))
{
this.objectScript_.mySlotsObjects[17] = this.mySlots[index];
continue;
}
if ((slotName == "S18"))
{
this.objectScript_.mySlotsObjects[18] = this.mySlots[index];
continue;
}
if ((slotName == "S19"))
{
this.objectScript_.mySlotsObjects[19] = this.mySlots[index];
continue;
}
if ((slotName == "S20"))
{
this.objectScript_.mySlotsObjects[20] = this.mySlots[index];
continue;
}
if ((slotName == "S21"))
{
this.objectScript_.mySlotsObjects[21] = this.mySlots[index];
continue;
}
if ((slotName == "S22"))
{
this.objectScript_.mySlotsObjects[22] = this.mySlots[index];
continue;
}
if ((slotName == "S23"))
{
this.objectScript_.mySlotsObjects[23] = this.mySlots[index];
continue;
}
if ((slotName == "S24"))
{
this.objectScript_.mySlotsObjects[24] = this.mySlots[index];
continue;
}
if ((slotName == "S25"))
{
this.objectScript_.mySlotsObjects[25] = this.mySlots[index];
continue;
}
if ((slotName == "S26"))
{
this.objectScript_.mySlotsObjects[26] = this.mySlots[index];
continue;
}
if ((slotName == "S27"))
{
this.objectScript_.mySlotsObjects[27] = this.mySlots[index];
continue;
}
}
}
}

}
#pragma warning restore 1591
