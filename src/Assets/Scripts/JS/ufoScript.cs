/*
 * Drives a UFO that hunts characters on the map and dissolves and removes the one it catches. When
 * no character is free it hovers over random map objects, and once its lifetime has run out it
 * flies off and is destroyed. Each frame Update chooses between MoveHome and MoveToTarget.
 * MoveToTarget looks for a target when none is held, trying FindNewChar before FindNewObject, and
 * when close enough hands over to KillChar for a character or IdleEnd for an object. Start must
 * run first to fetch mainScript, mapScript and the child objects, because movement and every timer
 * scale by mainScript's game speed.
 */
using System;
using UnityEngine;

[Serializable]
public class ufoScript : MonoBehaviour {
	private mainScript mS_;
	private mapScript mapScript_;
	public GameObject targetChar;
	public GameObject targetObject;
	public float speed;
	public float shotDistance;
	public Material dissolveMaterial;
	/// <summary>
	/// Lifetime in game-speed-scaled seconds, 120 by default, counted down in Update.
	/// </summary>
	public float aliveTimer;
	/// <summary>
	/// Scaled time spent lasering the current character; the kill happens at 3 and the timer then
	/// resets to 0.
	/// </summary>
	private float shotTimer;
	/// <summary>
	/// Per-target hover offsets, set when a target is picked: zPos replaces the target's z and yPos
	/// is added to its y.
	/// </summary>
	private float zPos;
	private float yPos;
	private GameObject laser;
	private GameObject beam;
	private GameObject charParticle;
	private AudioSource audioFlyHome;
	private float idleTimer;
	private float idleTimerSet;
	public ufoScript()
	{
		this.speed = 4f;
		this.shotDistance = 8f;
		this.aliveTimer = 120f;
		this.zPos = -4f;
		this.idleTimerSet = 2f;
	}

	public virtual void  Start()
	{
		this.gameObject.name = "UFO";
		// mainScript and mapScript are both read from the object named Main; Update relies on mS_
		// being set here.
		GameObject gameObject = GameObject.Find("Main");
		this.mS_ = (mainScript)gameObject.GetComponent(typeof(mainScript));
		this.mapScript_ = (mapScript)gameObject.GetComponent(typeof(mapScript));
		this.laser = this.transform.Find("Laser").gameObject;
		this.laser.SetActive(false);
		this.beam = this.transform.Find("Beam").gameObject;
		this.charParticle = this.transform.Find("CharParticle").gameObject;
		this.charParticle.SetActive(false);
		this.audioFlyHome = (AudioSource)this.transform.Find("SFX_FlyHome").GetComponent(typeof(AudioSource));
		this.idleTimerSet = UnityEngine.Random.Range(2.0f, 6.0f);
	}

	public virtual void  Update()
	{
		this.aliveTimer -= Time.deltaTime * this.mS_.speed;
		// With the lifetime expired, the UFO leaves only when it holds no character, so a hunt in
		// progress continues past the deadline; a held object does not delay leaving.
		if (!(this.aliveTimer > 0f) && (!(bool)this.targetChar))
		{
			this.MoveHome();
			return;
		}
		this.MoveToTarget();
	}

	public virtual void  MoveHome()
	{
		if (!this.audioFlyHome.isPlaying)
		{
			this.audioFlyHome.Play();
		}
		// The UFO exits toward a fixed point off the map. Lerp covers a fraction of the remaining
		// distance each frame: with speed 4, game speed 1 and a 0.02 s frame that is 8%, so the
		// UFO slows as it nears the point.
		Vector3 vector3 = new Vector3(-30f, 0f, -30f);
		this.transform.position = Vector3.Lerp(this.transform.position, vector3, this.speed * this.mS_.speed * Time.deltaTime);
		this.transform.eulerAngles = new Vector3(0f, 0f, 0f);
		// Within 10 units of the exit the UFO is destroyed. The particle may have been unparented
		// in KillChar, so it is hidden explicitly.
		if (!(Vector3.Distance(this.transform.position, vector3) >= 10f))
		{
			this.laser.SetActive(false);
			this.charParticle.SetActive(false);
			UnityEngine.Object.Destroy(this.gameObject);
		}
	}

	public virtual void  MoveToTarget()
	{
		// With no target, a search runs this frame; it may find nothing, and then it repeats on
		// the next frame.
		if ((!(bool)this.targetChar) && (!(bool)this.targetObject))
		{
			if (!this.FindNewChar())
			{
				this.FindNewObject();
			}
		}
		else
		{
			Vector3 vector3 = new Vector3();
			if ((bool)this.targetChar)
			{
				vector3 = this.targetChar.transform.position;
			}
			else
			{
				vector3 = this.targetObject.transform.position;
			}
			// Shifting y by yPos and replacing z with zPos makes the UFO hover in front of the
			// target rather than on it.
			vector3.y += this.yPos;
			vector3.z = this.zPos;
			this.transform.position = Vector3.Lerp(this.transform.position, vector3, this.speed * this.mS_.speed * Time.deltaTime);
			this.transform.eulerAngles = new Vector3(0f, 0f, 0f);
			// Within shotDistance (8 by default) of the hover point, a character is shot, while an
			// object is hovered over until IdleEnd drops it.
			if (!(Vector3.Distance(this.transform.position, vector3) >= this.shotDistance))
			{
				if ((bool)this.targetChar)
				{
					this.KillChar();
				}
				else
				{
					this.IdleEnd();
				}
			}
			else
			{
				this.laser.SetActive(false);
				this.charParticle.SetActive(false);
			}
		}
	}

	public virtual void  FindNewObject()
	{
		// The scan starts at a random index and runs only to the end of the array, without
		// wrapping; the clamp keeps a negative draw from being used as an index.
		int num = UnityEngine.Random.Range(0, this.mapScript_.arrayObjectScripts.Length - 1);
		if (num < 0)
		{
			num = 0;
		}
		int length1 = this.mapScript_.arrayObjectScripts.Length;
		for (int i = num; i < length1; i++)
		{
			// Each non-null, non-sand object is taken with a 1 in 100 chance, so a scan often ends
			// without a target.
			if ((this.mapScript_.arrayObjectScripts[i] != null) && (!this.mapScript_.arrayObjectScripts[i].isSand) && (UnityEngine.Random.Range(0, 100) == 1))
			{
				this.targetObject = this.mapScript_.arrayObjectScripts[i].gameObject;
				// Gives a z offset between -6 and -4 and a y offset between -3 and 3.
				this.zPos = UnityEngine.Random.Range(-4f, -6f);
				this.yPos = UnityEngine.Random.Range(-3f, 3f);
				break;
			}
		}
	}

	public virtual bool  FindNewChar()
	{
		int num = UnityEngine.Random.Range(0, this.mapScript_.arrayChars.Length - 1);
		if (num < 0)
		{
			num = 0;
		}
		int length1 = this.mapScript_.arrayChars.Length;
		bool flag = true;
		for (int i = num; i < length1; i++)
		{
			if ((bool)this.mapScript_.arrayChars[i])
			{
				charScript charS = (charScript)this.mapScript_.arrayChars[i].GetComponent(typeof(charScript));
				// The first character that qualifies is taken. It must not be outside, must be in
				// no slot or room and have no parent, and must have IsMitarbeiter() false,
				// keinSpecialChar true, none of the role flags set and HasEigentumswohnung()
				// false.
				if ((!charS.outside) && (charS.slotID == -1) && (charS.inRoomID == -1) && (charS.gameObject.transform.parent == null) && (!charS.IsMitarbeiter()) && charS.keinSpecialChar == flag && (!charS.feuerwehr) && (!charS.seuchenschutz) && (!charS.zombie) && (!charS.instandhaltung) && (!charS.police) && (!charS.security) && (!charS.recycling) && (!charS.hotelfrau) && (!charS.bauarbeiter) && (!charS.HasEigentumswohnung()))
				{
					this.targetChar = this.mapScript_.arrayChars[i];
					this.zPos = UnityEngine.Random.Range(-4f, -6f);
					this.yPos = UnityEngine.Random.Range(-3f, 3f);
					return true;
				}
			}
		}
		return false;
	}

	public virtual void  IdleEnd()
	{
		// Scaled hover time accumulates; after more than 2 seconds the object is dropped, and the
		// next MoveToTarget searches again, characters first.
		this.idleTimer += Time.deltaTime * this.mS_.speed;
		if (this.idleTimer <= 2f)
		{
			return;
		}
		this.idleTimer = 0;
		this.targetObject = null;
		this.idleTimerSet = UnityEngine.Random.Range(2.0f, 6.0f);
	}

	public virtual void  KillChar()
	{
		if (!(bool)this.targetChar)
		{
			this.laser.SetActive(false);
			this.charParticle.SetActive(false);
			this.targetChar = null;
		}
		else
		{
			charScript charScript = (charScript)this.targetChar.GetComponent(typeof(charScript));
			// The placement checks from FindNewChar are repeated every frame, so a character that
			// went outside or entered a slot, room or parent is released.
			if (charScript.outside || (charScript.slotID != -1) || (charScript.inRoomID != -1) || (charScript.gameObject.transform.parent != null))
			{
				this.laser.SetActive(false);
				this.charParticle.SetActive(false);
				this.targetChar = null;
			}
			else
			{
				this.laser.SetActive(true);
				this.laser.transform.LookAt(this.targetChar.transform.position);
				this.charParticle.SetActive(true);
				// Detaching the particle keeps it on the character's position instead of having it
				// follow the UFO.
				this.charParticle.transform.parent = null;
				this.charParticle.transform.position = this.targetChar.transform.position;
				// The dissolve material replaces the material of the character's current LOD
				// renderer and is then faded.
				charScript.lod_MyRenderer[charScript.aktLod].material = this.dissolveMaterial;
				// Alpha falls linearly with shot time, clamped to 0..1: 0 s gives 1, 1 s gives
				// 0.7, 2 s gives 0.4 and just under 3 s about 0.1.
				float single = 1f - this.shotTimer * 0.3f;
				if (single < 0f)
				{
					single = 0;
				}
				if (single > 1f)
				{
					single = 1;
				}
				Color color = charScript.lod_MyRenderer[charScript.aktLod].material.GetColor("_TintColor");
				color.a = single;
				charScript.lod_MyRenderer[charScript.aktLod].material.SetColor("_TintColor", color);
				charScript.freezeMovement = true;
				this.shotTimer += Time.deltaTime * this.mS_.speed;
				// After 3 scaled seconds the shot completes. A character with myRoomScript_ set
				// has RemoveMieter called on that room; otherwise DestroyMe removes the character.
				if (this.shotTimer >= 3f)
				{
					this.shotTimer = 0;
					this.laser.SetActive(false);
					this.charParticle.SetActive(false);
					if (!(bool)this.targetChar)
					{
						return;
					}
					((AudioSource)this.beam.GetComponent(typeof(AudioSource))).Play();
					if (!(bool)charScript.myRoomScript_)
					{
						charScript.DestroyMe();
					}
					else
					{
						charScript.myRoomScript_.RemoveMieter();
						this.targetChar = null;
					}
				}
			}
		}
	}

	public virtual new void  Main()
	{
	}
}
