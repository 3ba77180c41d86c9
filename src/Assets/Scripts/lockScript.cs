/*
 * Builds the tooltip text for a locked room and removes the lock object once that room is
 * unlocked. Each frame Update rebuilds tooltipS_.c from the room name and then, depending on id,
 * appends one requirement line through AddStar, AddLevel, AddRoom or AddDay. Each helper marks its
 * line with a tick when the current value in mainScript reaches the target and with a cross
 * otherwise. Because the text is rebuilt every frame, the marks follow progress live. An id of -1,
 * and any id without a rule, shows text[119] instead.
 */
#pragma warning disable 1591
[System.Serializable]
public class lockScript : UnityEngine.MonoBehaviour {

private mainScript mS_;
private textScript tS_;
private tooltipScript tooltipS_;
private UnityEngine.GameObject main_;
/// <summary>
/// Indexes mS_.unlock and selects the requirement rule; -1 stands for no room.
/// </summary>
public int id;

public virtual void Start()
{
this.main_ = UnityEngine.GameObject.Find("Main");
this.mS_ = ((mainScript)this.main_.GetComponent(typeof(mainScript)));
this.tS_ = ((textScript)this.main_.GetComponent(typeof(textScript)));
this.tooltipS_ = ((tooltipScript)this.GetComponent(typeof(tooltipScript)));
}

/// <summary>
/// A requirement is met when the current count is at least the target; for example s=2 with 3 stars
/// gets a tick.
/// </summary>
public virtual void AddStar(int s)
{
this.tooltipS_.c = Boo.Lang.Runtime.RuntimeServices.op_Addition(this.tooltipS_.c, "\n\n");
if ((this.mS_.stars >= s))
{
this.tooltipS_.c = Boo.Lang.Runtime.RuntimeServices.op_Addition(this.tooltipS_.c, "✔ ");
}
else
{
this.tooltipS_.c = Boo.Lang.Runtime.RuntimeServices.op_Addition(this.tooltipS_.c, "✖ ");
}
// Label text 361, then a space, then the required number.
this.tooltipS_.c = Boo.Lang.Runtime.RuntimeServices.op_Addition(this.tooltipS_.c, Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(this.tS_.text[361], " "), s.ToString()));
}

public virtual void AddLevel(int l)
{
this.tooltipS_.c = Boo.Lang.Runtime.RuntimeServices.op_Addition(this.tooltipS_.c, "\n\n");
if ((this.mS_.level >= l))
{
this.tooltipS_.c = Boo.Lang.Runtime.RuntimeServices.op_Addition(this.tooltipS_.c, "✔ ");
}
else
{
this.tooltipS_.c = Boo.Lang.Runtime.RuntimeServices.op_Addition(this.tooltipS_.c, "✖ ");
}
this.tooltipS_.c = Boo.Lang.Runtime.RuntimeServices.op_Addition(this.tooltipS_.c, Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(this.tS_.text[360], " "), l.ToString()));
}

/// <summary>
/// Unlike the other helpers, the line also shows progress under the room name as current / target;
/// for example 4 / 10 for room type 17 with four built.
/// </summary>
public virtual void AddRoom(int i, int amount)
{
this.tooltipS_.c = Boo.Lang.Runtime.RuntimeServices.op_Addition(this.tooltipS_.c, "\n\n");
if ((this.mS_.GetRoomAmount(i) >= amount))
{
this.tooltipS_.c = Boo.Lang.Runtime.RuntimeServices.op_Addition(this.tooltipS_.c, "✔ ");
}
else
{
this.tooltipS_.c = Boo.Lang.Runtime.RuntimeServices.op_Addition(this.tooltipS_.c, "✖ ");
}
this.tooltipS_.c = Boo.Lang.Runtime.RuntimeServices.op_Addition(this.tooltipS_.c, Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(this.tS_.rooms[i], "\n"), this.mS_.GetRoomAmount(i).ToString()), " / "), amount.ToString()));
}

public virtual void AddDay(int l)
{
this.tooltipS_.c = Boo.Lang.Runtime.RuntimeServices.op_Addition(this.tooltipS_.c, "\n\n");
if ((this.mS_.day >= l))
{
this.tooltipS_.c = Boo.Lang.Runtime.RuntimeServices.op_Addition(this.tooltipS_.c, "✔ ");
}
else
{
this.tooltipS_.c = Boo.Lang.Runtime.RuntimeServices.op_Addition(this.tooltipS_.c, "✖ ");
}
this.tooltipS_.c = Boo.Lang.Runtime.RuntimeServices.op_Addition(this.tooltipS_.c, Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(this.tS_.text[386], " "), l.ToString()));
}

public virtual void Update()
{
// Waits until Start has cached mS_ and mainScript has its textScript, because both are read below.
if (this.mS_ == null)
{
return;
}
if (this.mS_.tS_ == null)
{
return;
}
if ((this.id == -1))
{
this.tooltipS_.c = this.mS_.tS_.text[119];
}
else if ((this.mS_.unlock[this.id] == true))
{
// After unlocking, the lock object destroys itself, so no further tooltips are built.
UnityEngine.Object.Destroy(this.gameObject);
}
else
{
// The text must start from the room name here, because the Add helpers only append.
this.tooltipS_.c = this.mS_.RoomName(this.id, true);
// level rises by one at each step of the chain below, so an id's required level is its place in
// the sequence: 60 needs 2, 13 needs 3, id 4 needs 10, and 140 needs 40.
int level = 1;
// Star, day and room rules are tested first; ids matched here never reach the level chain.
if ((this.id == 70))
{
this.AddStar(1);
}
else if ((this.id == 36))
{
this.AddStar(2);
}
else if ((this.id == 131))
{
this.AddStar(1);
}
else if ((this.id == 132))
{
this.AddStar(2);
}
else if ((this.id == 34))
{
this.AddStar(1);
}
else if ((this.id == 113))
{
this.AddStar(2);
}
else if ((this.id == 114))
{
this.AddStar(2);
}
else if ((this.id == 117))
{
this.AddStar(3);
}
else if ((this.id == 115))
{
this.AddStar(4);
}
else if ((this.id == 116))
{
this.AddStar(5);
}
else if ((this.id == 68))
{
this.AddDay(10);
}
else if ((this.id == 69))
{
this.AddDay(20);
}
else if ((this.id == 7))
{
this.AddStar(1);
}
else if ((this.id == 67))
{
this.AddStar(2);
}
else if ((this.id == 71))
{
this.AddRoom(8, 1);
}
else if ((this.id == 112))
{
this.AddRoom(8, 1);
}
else if ((this.id == 72))
{
this.AddRoom(17, 10);
}
else if ((this.id == 56))
{
this.AddStar(1);
}
else if ((this.id == 133))
{
this.AddStar(5);
}
else if ((this.id == 135))
{
this.AddStar(4);
}
else if ((this.id == 73))
{
this.AddRoom(3, 10);
}
else if ((this.id == 59))
{
this.AddStar(1);
}
else if ((this.id == 32))
{
this.AddRoom(61, 10);
}
else if ((this.id == 55))
{
this.AddStar(1);
}
else
{
// The increment comes before each comparison, so inserting or reordering a branch shifts the
// required level of every later id.
level += 1;
if ((this.id == 60))
{
this.AddLevel(level);
}
else
{
level += 1;
if ((this.id == 13))
{
this.AddLevel(level);
}
else
{
level += 1;
if ((this.id == 8))
{
this.AddLevel(level);
}
else
{
level += 1;
if ((this.id == 14))
{
this.AddLevel(level);
}
else
{
level += 1;
if ((this.id == 11))
{
this.AddLevel(level);
}
else
{
level += 1;
if ((this.id == 57))
{
this.AddLevel(level);
}
else
{
level += 1;
if ((this.id == 26))
{
this.AddLevel(level);
}
else
{
level += 1;
if ((this.id == 31))
{
this.AddLevel(level);
}
else
{
level += 1;
if ((this.id == 4))
{
this.AddLevel(level);
}
else
{
level += 1;
if ((this.id == 20))
{
this.AddLevel(level);
}
else
{
level += 1;
if ((this.id == 33))
{
this.AddLevel(level);
}
else
{
level += 1;
if ((this.id == 53))
{
this.AddLevel(level);
}
else
{
level += 1;
if ((this.id == 18))
{
this.AddLevel(level);
}
else
{
level += 1;
if ((this.id == 24))
{
this.AddLevel(level);
}
else
{
level += 1;
if ((this.id == 62))
{
this.AddLevel(level);
}
else
{
level += 1;
if ((this.id == 30))
{
this.AddLevel(level);
}
else
{
level += 1;
if ((this.id == 9))
{
this.AddLevel(level);
}
else
{
level += 1;
if ((this.id == 65))
{
this.AddLevel(level);
}
else
{
level += 1;
if ((this.id == 21))
{
this.AddLevel(level);
}
else
{
level += 1;
if ((this.id == 19))
{
this.AddLevel(level);
}
else
{
level += 1;
if ((this.id == 27))
{
this.AddLevel(level);
}
else
{
level += 1;
if ((this.id == 129))
{
this.AddLevel(level);
}
else
{
level += 1;
if ((this.id == 23))
{
this.AddLevel(level);
}
else
{
level += 1;
if ((this.id == 46))
{
this.AddLevel(level);
}
else
{
level += 1;
if ((this.id == 12))
{
this.AddLevel(level);
}
else
{
level += 1;
if ((this.id == 63))
{
this.AddLevel(level);
}
else
{
level += 1;
if ((this.id == 74))
{
this.AddLevel(level);
}
else
{
level += 1;
if ((this.id == 22))
{
this.AddLevel(level);
}
else
{
level += 1;
if ((this.id == 10))
{
this.AddLevel(level);
}
else
{
level += 1;
if ((this.id == 58))
{
this.AddLevel(level);
}
else
{
level += 1;
if ((this.id == 25))
{
this.AddLevel(level);
}
else
{
level += 1;
if ((this.id == 139))
{
this.AddLevel(level);
}
else
{
level += 1;
if ((this.id == 66))
{
this.AddLevel(level);
}
else
{
level += 1;
if ((this.id == 28))
{
this.AddLevel(level);
}
else
{
level += 1;
if ((this.id == 136))
{
this.AddLevel(level);
}
else
{
level += 1;
if ((this.id == 137))
{
this.AddLevel(level);
}
else
{
level += 1;
if ((this.id == 138))
{
this.AddLevel(level);
}
else
{
level += 1;
if ((this.id == 15))
{
this.AddLevel(level);
}
else
{
level += 1;
if ((this.id == 140))
{
this.AddLevel(level);
}
else
{
// An id matched by no rule ends with text[119] in place of the room name.
this.tooltipS_.c = this.tS_.text[119];
}
}
}
}
}
}
}
}
}
}
}
}
}
}
}
}
}
}
}
}
}
}
}
}
}
}
}
}
}
}
}
}
}
}
}
}
}
}
}
}
}
}

}
#pragma warning restore 1591
