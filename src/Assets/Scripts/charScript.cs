/*
 * Drives one char on the tower map through a cycle: it is parked outside, placed on a spawn, sent
 * toward a target, walked leg by leg over Treppe objects and lifts, seated in a room slot for a
 * while, and finally sent outside or destroyed. The caller passes a tick time to UpdateMe.
 * UpdateMe updates scale, Sprechblase and the outside timer, then animation, stress, forced moves
 * and isEvakuierung handling, and finally either plans and walks a path or counts `warten` down
 * and runs the wake-up checks. GO_* methods only set targetObject_. FindWay turns that target into
 * one leg in wayPoints plus nextObject_, Move and MoveForce consume the waypoints, and
 * ZielErreicht decides what an arrival means. Role flags such as feuerwehr, zombie or hotelfrau
 * branch nearly every step, and room objects are shared with other chars through usedSlots,
 * numBauarbeiter and the hotelfrauUnterwegs and instandhaltungUnterwegs claims.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;

/// <summary>
/// Per-char state component. In the ID-like int fields -1 means none, and in positions 99999 means
/// parked off-map or unset; the constructor sets these values and the methods test for them.
/// </summary>
[Serializable]
public class charScript : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Scene references. FindScript fills main_, mS_, mapScript_, init_, auftragsS_ and menuS_ from
	/// the object named "Main", and only when they are still unset. cuS_ is not looked up there, so
	/// it has to be assigned elsewhere before UpdateMe runs, because most update paths read it.
	/// </summary>
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject main_;
	[UnityEngine.HideInInspector]
	public initScript init_;
	[UnityEngine.HideInInspector]
	public mainScript mS_;
	[UnityEngine.HideInInspector]
	public mapScript mapScript_;
	[UnityEngine.HideInInspector]
	public auftragsScript auftragsS_;
	[UnityEngine.HideInInspector]
	public menuScript menuS_;
	[UnityEngine.HideInInspector]
	public charUpdateScript cuS_;

	/// <summary>
	/// Level-of-detail models. Start and UpdateLod index entries 0 and 1 directly, so the array
	/// needs at least two entries; while visible, only the entry at aktLod is active.
	/// </summary>
	public UnityEngine.GameObject[] lod;
	/// <summary>
	/// Filled by GetMeshRendererAndAnimator in the same order as lod, so lod_MyRenderer[aktLod] and
	/// lod_MyAnimator[aktLod] always belong to the active model; IsVisible reads this renderer.
	/// </summary>
	public UnityEngine.SkinnedMeshRenderer[] lod_MyRenderer;
	public UnityEngine.Animator[] lod_MyAnimator;
	/// <summary>
	/// Extra graphics objects whose layer SetLayer changes together with the renderer's for the
	/// hover highlight.
	/// </summary>
	public UnityEngine.GameObject[] sonderGFX;
	/// <summary>
	/// Fetched only for instandhaltung and bauarbeiter chars, from the "SFX" child; the work
	/// coroutines play it once per animation loop.
	/// </summary>
	private UnityEngine.AudioSource specialSound;

	/// <summary>
	/// 0 or 1, chosen in UpdateLod from the camera z.
	/// </summary>
	public int aktLod;
	/// <summary>
	/// Factor in every translation step and in the animator speed, through GetMoveSpeed; Init
	/// overwrites this default with a random value.
	/// </summary>
	public float moveSpeed;
	/// <summary>
	/// Multiplier for lift waiting: ZielErreicht sets warten to 33 * liftGeduld at the lift, and
	/// UpdateWaitForLiftIcon divides warten by it again to get a sprite step from 0 to 33.
	/// </summary>
	public float liftGeduld;
	public int gfx_slot;

	[UnityEngine.HideInInspector]
	public bool destroyed;
	/// <summary>
	/// Object ID; its parity splits chars in UpdateGoRestaurant (only odd IDs) and in the rain
	/// handling of UpdateOutside (even IDs wait longer).
	/// </summary>
	public int ID;
	public string myName;
	public bool male;
	/// <summary>
	/// While true, UpdateOutside returns true and UpdateMe stops after the scale and Sprechblase
	/// updates; once MoveOutside runs, the char is parked at 99999.
	/// </summary>
	public bool outside;
	/// <summary>
	/// Compared with inRoomID to tell whether the char sits in a slot of its own room.
	/// </summary>
	public int roomID;
	/// <summary>
	/// Reset to 0 on each spawn; thresholds of 10, 17 and 24 elsewhere send chars home or keep them
	/// off general lifts.
	/// </summary>
	public int stundenInTower;
	public UnityEngine.GameObject myRoom_;
	public objectScript myRoomScript_;

	/// <summary>
	/// Vector3 path of the current leg. Move walks toward index 0 and removes it on arrival;
	/// UpdateMe calls FindWay only when this is empty.
	/// </summary>
	public UnityScript.Lang.Array wayPoints;
	/// <summary>
	/// Forced positions that take precedence over wayPoints: Move returns at once while any remain,
	/// and MoveForce walks them first; reaching one can trigger the pending specialAnim.
	/// </summary>
	public UnityScript.Lang.Array wayPointsForce;
	/// <summary>
	/// Countdown reduced by tickTimer in UpdateMe; while it is above 0 the char stays put. Large
	/// values such as 999999 or 9999999 hold a char until another rule sets warten to 0.
	/// </summary>
	public float warten;
	/// <summary>
	/// Countdown before the next spawn attempt while outside; it is reset to a random 5 to 15
	/// whenever the spawn conditions do not hold.
	/// </summary>
	public float outsideTimer;

	/// <summary>
	/// Selects charLobbySpawns instead of charSpawns in GetRandomSpawn and GO_Home.
	/// </summary>
	public bool onlyLobbySpawn;
	public bool favorite;

	/// <summary>
	/// Room whose createdAttractionBesucher counter this char counts toward; DestroyMe decrements
	/// that counter, looking the room up by the name "O_" + attractionBesucherID if this reference
	/// is missing.
	/// </summary>
	public objectScript attractionBesucher_;
	public int attractionBesucherID;

	/// <summary>
	/// Sprechblase instance, created lazily by CreateSprechblase and parented to this transform.
	/// </summary>
	public UnityEngine.GameObject mySprechblase_;
	public UnityEngine.Renderer mySprechblaseRenderer;

	public UnityEngine.GameObject myWaitForLiftIcon_;
	public UnityEngine.SpriteRenderer myWaitForLiftIconSprite;

	/// <summary>
	/// Tick time the current Sprechblase stays visible; ShowSprechblase sets it to 3.
	/// </summary>
	public float sprechblaseTimer;

	/// <summary>
	/// Added by AddUnzufriedenDurchWeg and clamped there to at most 100, reduced by UpdateStress.
	/// At 100, FindTransportAufEtage stops offering general lifts.
	/// </summary>
	public float unzufriedenheitDurchWeg;
	/// <summary>
	/// Position before entering a slot; an x of 99999 or more means none. RemoveFromSlot moves the
	/// char back here.
	/// </summary>
	public UnityEngine.Vector3 lastWaypointPos;
	/// <summary>
	/// -1 when not slotted. 0 marks the first slot (own room, night slot or BALKON slot); other
	/// values come from the general slot search, and RemoveFromSlot uses the value to rebuild the
	/// child name "S" + slotID after a load.
	/// </summary>
	public int slotID;
	/// <summary>
	/// ID of the room that owns the occupied slot, -1 when none; compared with roomID.
	/// </summary>
	public int inRoomID;
	/// <summary>
	/// Floor the char wants the lift to stop at, -1 when none. SetWantLiftInner sets it and
	/// IsInLift clears it when the char steps off.
	/// </summary>
	public int wantLiftY;
	/// <summary>
	/// Original material, saved the first time SetSonderMaterial swaps in the swim material and
	/// restored afterwards.
	/// </summary>
	public UnityEngine.Material myMaterial;
	private UnityEngine.GameObject myGFX;
	/// <summary>
	/// True for chars restored from a save; Start then keeps their state instead of sending them
	/// outside.
	/// </summary>
	public bool loadedFromSavegame;

	/// <summary>
	/// Enabled only while the char is visible, which also limits OnMouseOver and OnMouseExit to
	/// visible chars.
	/// </summary>
	private UnityEngine.BoxCollider myBoxColldier;

	/// <summary>
	/// Role flags. Methods test them in their own fixed order, and that order differs between
	/// methods, so where several flags are set the first test in each method decides.
	/// </summary>
	public bool keinSpecialChar;
	public bool feuerwehr;
	public bool seuchenschutz;
	public bool zombie;
	public bool instandhaltung;
	public bool police;
	public bool security;
	public bool bauarbeiter;
	public bool recycling;
	public bool hotelfrau;

	/// <summary>
	/// Walk animation that AnimationWalk returns for zombies.
	/// </summary>
	public int specialWalkAnim;
	/// <summary>
	/// Props switched on during the police, security, feuerwehr and hotelfrau special animations;
	/// DisableSpecialAnimObject hides them once warten drops to 0.
	/// </summary>
	public UnityEngine.GameObject specialAnimObject;
	public UnityEngine.GameObject specialAnimObjectLOD;

	/// <summary>
	/// Final destination set by SetNewTarget; SetOutside clears it, and so does the bunker release
	/// in UpdateMe.
	/// </summary>
	public UnityEngine.GameObject targetObject_;
	public objectScript targetObjectScript_;
	/// <summary>
	/// Next object of the current leg: either the target itself or the Treppe or lift that FindWay
	/// chose. ZielErreicht and the lift logic read it.
	/// </summary>
	public UnityEngine.GameObject nextObject_;
	public objectScript nextObjectScript_;
	/// <summary>
	/// Occupied slot child, tagged "SlotBelegt" while used. It is null after a savegame load, which
	/// is why RemoveFromSlot falls back to a lookup by name.
	/// </summary>
	public UnityEngine.GameObject slotGameObject;
	public objectScript inRoomScript_;
	/// <summary>
	/// Set in Start to forward * 2, so a char moves 2 * GetMoveSpeed() units per unit of tick time
	/// in its local forward direction.
	/// </summary>
	private UnityEngine.Vector3 v3forward;
	/// <summary>
	/// Copy of the tick time passed to UpdateMe; every per-tick timer and step uses it.
	/// </summary>
	private float tickTimer;
	/// <summary>
	/// Makes UpdateGoRestaurant fire only once per stay in the building; MoveOutside resets it.
	/// </summary>
	private bool done_mittagessen;
	[UnityEngine.HideInInspector]
	public int specialAnim;
	/// <summary>
	/// These buffers keep the room being worked on for the coroutines, because the
	/// PlaySpecialAnimation methods call GO_* right away, and GO_* replaces targetObjectScript_.
	/// </summary>
	private objectScript bufferObjectScriptInstandhaltung_;
	private objectScript bufferObjectScriptHotelfrau_;
	private objectScript bufferObjectScriptBauarbeiter_;
	/// <summary>
	/// "Fire" child of the target found by FindFire; DestroyFirePerFirefighter destroys it.
	/// </summary>
	private UnityEngine.GameObject myFireObject;
	/// <summary>
	/// Animation code that UpdateAnimation applies; UpdateEvakuieren reads it to see whether a
	/// hotelfrau or instandhaltung char is in its work animation.
	/// </summary>
	private int aktAnimation;
	[UnityEngine.HideInInspector]
	public bool freezeMovement;
	/// <summary>
	/// Transports already chosen during the current search; FindTransportAufEtage and
	/// FindTreppeAufEtage skip them. It is cleared only when findWayTrys is 0, so it grows across
	/// failed attempts.
	/// </summary>
	private UnityScript.Lang.Array ignoreTransport;
	/// <summary>
	/// Consecutive FindWay calls without a completed leg; reset to 0 whenever a leg is built.
	/// </summary>
	private int findWayTrys;
	/// <summary>
	/// Set by FindTransportAufEtage when it had to fall back to a closed or typ 68/69 lift;
	/// FindWay's downward branch then prefers Treppe objects.
	/// </summary>
	private bool findLiftAufEtage_LiftIsClosed;
	/// <summary>
	/// Countdown to the next particle roll in UpdateParticle, restarted at 30 units of tick time.
	/// </summary>
	private float updateParticleTimer;
	private UnityEngine.Animation animationSpechblase;
	/// <summary>
	/// Countdown between random Sprechblasen while walking.
	/// </summary>
	private float randomSprechblaseTimer;

	/// <summary>
	/// The defaults use -1 for none in ID, roomID, slotID, inRoomID, wantLiftY, specialWalkAnim and
	/// specialAnim, and 99999 for lastWaypointPos, so that RemoveFromSlot sees no saved position.
	/// </summary>
	public charScript() {
		this.moveSpeed = 1f;
		this.liftGeduld = 10f;
		this.ID = (-1);
		this.myName = string.Empty;
		this.male = true;
		this.outside = true;
		this.roomID = (-1);
		this.wayPoints = new UnityScript.Lang.Array();
		this.wayPointsForce = new UnityScript.Lang.Array();
		this.outsideTimer = 1f;
		this.attractionBesucherID = (-1);
		this.lastWaypointPos = new UnityEngine.Vector3(99999f, 99999f, 99999f);
		this.slotID = (-1);
		this.inRoomID = (-1);
		this.wantLiftY = (-1);
		this.specialWalkAnim = (-1);
		this.specialAnim = (-1);
		this.ignoreTransport = new UnityScript.Lang.Array();
	}

	/// <summary>
	/// Order matters here: FindScript first builds the LOD renderer and animator arrays and the
	/// references every later step needs. New chars get a name and are sent outside; loaded chars
	/// keep their state and get a name only when theirs is empty.
	/// </summary>
	public virtual void Start() {
		bool flag = true;
		this.FindScript();
		this.FindSpecialSound();
		if (!this.loadedFromSavegame) {
			if (!this.zombie) this.myName = (string)this.mS_.tS_.GetCharName(this.male);
			// Zombies take text entry 334 instead of a name from GetCharName.
			if (this.zombie == flag) this.myName = (string)this.mS_.tS_.text[334];
			this.SetOutside();
			this.MoveOutside();
		} else if (System.Convert.ToInt64(this.myName.Length) <= 0) this.myName = (string)this.mS_.tS_.GetCharName(this.male);
		// Init runs for new and loaded chars alike, so moveSpeed and liftGeduld are rolled again
		// after a load.
		this.Init();
		// Requires a child named "GFX". Its local y is raised to 0.04, and UpdateAnimation later
		// shifts its x.
		this.myGFX = (UnityEngine.GameObject)((UnityEngine.Component)((UnityEngine.Component)this).transform.Find("GFX")).gameObject;
		int i__a;
		UnityEngine.Transform microMale__b;
		float num__c = 0.04f;
		UnityEngine.Vector3 vector__d = this.myGFX.transform.localPosition;
		vector__d.y = num__c;
		UnityEngine.Vector3 localPosition__e;
		this.myGFX.transform.localPosition = localPosition__e = vector__d;
		this.v3forward = UnityEngine.Vector3.forward * 2f;
		// Only the first two LOD entries are visited. In each, the skinned mesh child "MicroMale",
		// or else "MicroFemale", has skinnedMotionVectors turned off.
		for (i__a = 0; i__a <= 1; i__a++) if ((bool)(UnityEngine.Object)this.lod[i__a]) {
			microMale__b = null;
			microMale__b = this.lod[i__a].transform.Find("MicroMale");
			if ((bool)(UnityEngine.Object)microMale__b) ((UnityEngine.SkinnedMeshRenderer)((UnityEngine.Component)microMale__b).gameObject.GetComponent(typeof(UnityEngine.SkinnedMeshRenderer))).skinnedMotionVectors = false;
			else {
				microMale__b = this.lod[i__a].transform.Find("MicroFemale");
				if ((bool)(UnityEngine.Object)microMale__b) ((UnityEngine.SkinnedMeshRenderer)((UnityEngine.Component)microMale__b).gameObject.GetComponent(typeof(UnityEngine.SkinnedMeshRenderer))).skinnedMotionVectors = false;
			}
		}
	}

	/// <summary>
	/// The "SFX" child must exist for these two roles, since GetComponent is called on the Find
	/// result without a check.
	/// </summary>
	public virtual void FindSpecialSound() {
		bool flag = true;
		if (this.instandhaltung == flag || this.bauarbeiter == flag) this.specialSound = (UnityEngine.AudioSource)((UnityEngine.Component)((UnityEngine.Component)this).transform.Find("SFX")).GetComponent(typeof(UnityEngine.AudioSource));
	}

	/// <summary>
	/// Rebuilds both arrays from scratch on every call. Every lod entry needs an Animator on
	/// itself, because cullingMode is set on the result without a check; CullCompletely stops that
	/// animator while its renderer is not visible.
	/// </summary>
	public virtual void GetMeshRendererAndAnimator() {
		if (this.lod.Length <= 0) return;
		this.lod_MyRenderer = new UnityEngine.SkinnedMeshRenderer[this.lod.Length];
		this.lod_MyAnimator = new UnityEngine.Animator[this.lod.Length];
		for (int i__f = 0; i__f < this.lod.Length; i__f++) {
			this.lod_MyRenderer[i__f] = (UnityEngine.SkinnedMeshRenderer)this.lod[i__f].GetComponentInChildren(typeof(UnityEngine.SkinnedMeshRenderer));
			this.lod_MyAnimator[i__f] = (UnityEngine.Animator)this.lod[i__f].GetComponent(typeof(UnityEngine.Animator));
			this.lod_MyAnimator[i__f].cullingMode = UnityEngine.AnimatorCullingMode.CullCompletely;
		}
	}

	/// <summary>
	/// Rolls liftGeduld from 0.9 to 2 and moveSpeed from 0.5 to 1; zombies get 1.5 to 3, which
	/// GetMoveSpeed later multiplies by 0.3, giving 0.45 to 0.9. With liftGeduld 1.5 a char waits
	/// 33 * 1.5 = 49.5 units at a lift.
	/// </summary>
	public virtual void Init() {
		bool flag = true;
		this.liftGeduld = (float)UnityEngine.Random.Range(0.9f, 2f);
		this.moveSpeed = (float)UnityEngine.Random.Range(0.5f, 1f);
		if (this.zombie == flag) this.moveSpeed = (float)UnityEngine.Random.Range(1.5f, 3f);
	}

	/// <summary>
	/// Each reference is looked up only when unset, so values assigned in the inspector or by a
	/// spawner survive. The manager components are all taken from the one Main object.
	/// </summary>
	public virtual void FindScript() {
		this.GetMeshRendererAndAnimator();
		if (!(bool)(UnityEngine.Object)this.main_) this.main_ = (UnityEngine.GameObject)UnityEngine.GameObject.Find("Main");
		if (!(bool)(UnityEngine.Object)this.mS_) this.mS_ = (mainScript)this.main_.GetComponent(typeof(mainScript));
		if (!(bool)(UnityEngine.Object)this.mapScript_) this.mapScript_ = (mapScript)this.main_.GetComponent(typeof(mapScript));
		if (!(bool)(UnityEngine.Object)this.init_) this.init_ = (initScript)this.main_.GetComponent(typeof(initScript));
		if (!(bool)(UnityEngine.Object)this.auftragsS_) this.auftragsS_ = (auftragsScript)this.main_.GetComponent(typeof(auftragsScript));
		if (!(bool)(UnityEngine.Object)this.menuS_) this.menuS_ = (menuScript)this.main_.GetComponent(typeof(menuScript));
		if (!(bool)(UnityEngine.Object)this.myBoxColldier) this.myBoxColldier = (UnityEngine.BoxCollider)((UnityEngine.Component)this).GetComponent(typeof(UnityEngine.BoxCollider));
	}

	/// <summary>
	/// Picks one random index once. If that entry is empty it returns null instead of trying
	/// another, and callers treat null as "try later".
	/// </summary>
	public virtual UnityEngine.GameObject GetRandomSpawn() {
		if (!(bool)(UnityEngine.Object)this.mapScript_) return null;
		object spawn_c;
		if (!this.onlyLobbySpawn) {
			if (this.mapScript_.charSpawns == null) return null;
			if (this.mapScript_.charSpawns.length <= 0) return null;
			int i_d = UnityEngine.Random.Range(0, this.mapScript_.charSpawns.length);
			if (RuntimeServices.ToBool(this.mapScript_.charSpawns[i_d])) {
				spawn_c = this.mapScript_.charSpawns[i_d] as UnityEngine.GameObject;
				return (UnityEngine.GameObject)spawn_c;
			}
		} else {
			if (this.mapScript_.charLobbySpawns == null) return null;
			if (this.mapScript_.charLobbySpawns.length <= 0) return null;
			int i__e = UnityEngine.Random.Range(0, this.mapScript_.charLobbySpawns.length);
			if (RuntimeServices.ToBool(this.mapScript_.charLobbySpawns[i__e])) {
				spawn_c = this.mapScript_.charLobbySpawns[i__e] as UnityEngine.GameObject;
				return (UnityEngine.GameObject)spawn_c;
			}
		}
		return null;
	}

	/// <summary>
	/// Returns false to keep the char outside for another timer round. An active event blocks
	/// everyone except the matching role flag, event_ufo blocks everyone, and a char whose own room
	/// fails IsErreichbar waits as well.
	/// </summary>
	public virtual bool SetCharToSpawnPoint() {
		bool flag = true;
		if (this.mS_.event_ufo == flag) return false;
		if (this.mS_.event_fire == flag && !this.feuerwehr) return false;
		if (this.mS_.event_seuche == flag && !this.seuchenschutz) return false;
		if (this.mS_.event_zombie == flag && !this.zombie) return false;
		if (this.mS_.event_bombe == flag && !this.police) return false;
		if ((bool)(UnityEngine.Object)this.myRoomScript_ && !this.myRoomScript_.IsErreichbar()) return false;
		UnityEngine.GameObject spawn_a = this.GetRandomSpawn();
		if (!(bool)(UnityEngine.Object)spawn_a) return false;
		// From here on the spawn succeeds: the char is placed on the spawn and counted.
		this.stundenInTower = 0;
		this.transform.position = spawn_a.transform.position;
		objectScript script__b = (objectScript)spawn_a.GetComponent(typeof(objectScript));
		float num__c;
		UnityEngine.Vector3 vector__d;
		float num__e;
		UnityEngine.Vector3 vector__f;
		float num__g;
		UnityEngine.Vector3 vector__h;
		float num__i;
		UnityEngine.Vector3 vector__j;
		int num__k;
		UnityEngine.Vector3 vector__l;
		float num__m;
		UnityEngine.Vector3 vector__n;
		// Spawns at world y exactly 20 check the mapID cells left and right of the spawn. A value
		// of -1 or below there moves the char 10 units further out on that side, so an empty left
		// cell turns x 35 into 25.
		if (spawn_a.transform.position.y == 20) {
			if (this.mapScript_.mapID[this.mapScript_.GetX(spawn_a) - 1, this.mapScript_.GetY(spawn_a)] <= -1) {
				num__c = this.transform.position.x - 10f;
				vector__d = this.transform.position;
				vector__d.x = num__c;
				UnityEngine.Vector3 position__o;
				this.transform.position = position__o = vector__d;
			}

			if (this.mapScript_.mapID[this.mapScript_.GetX(spawn_a) + 1, this.mapScript_.GetY(spawn_a)] <= -1) {
				num__e = this.transform.position.x + 10f;
				vector__f = this.transform.position;
				vector__f.x = num__e;
				UnityEngine.Vector3 position__p;
				this.transform.position = position__p = vector__f;
			}
		}

		// isHubschrauber and isUBahn spawns start the spawn's GetZahlung coroutine on this char
		// and offset x by 4.5.
		if (script__b.isHubschrauber == flag) {
			((UnityEngine.MonoBehaviour)this).StartCoroutine(script__b.GetZahlung());
			num__g = this.transform.position.x + 4.5f;
			vector__h = this.transform.position;
			vector__h.x = num__g;
			UnityEngine.Vector3 position__q;
			this.transform.position = position__q = vector__h;
		}

		if (script__b.isUBahn == flag) {
			((UnityEngine.MonoBehaviour)this).StartCoroutine(script__b.GetZahlung());
			num__i = this.transform.position.x + 4.5f;
			vector__j = this.transform.position;
			vector__j.x = num__i;
			UnityEngine.Vector3 position__r;
			this.transform.position = position__r = vector__j;
		}

		// isEingang spawns place the char at z 8 with a random x offset of 0 to 1 and push a
		// forced waypoint at the spawn itself. MoveForce therefore first walks the char from depth
		// 8 onto the spawn before Move may follow a path.
		if (script__b.isEingang == flag) {
			num__k = 8;
			vector__l = this.transform.position;
			vector__l.z = num__k;
			UnityEngine.Vector3 position__s;
			this.transform.position = position__s = vector__l;
			num__m = this.transform.position.x + UnityEngine.Random.Range(0, 1f);
			vector__n = this.transform.position;
			vector__n.x = num__m;
			UnityEngine.Vector3 position__t;
			this.transform.position = position__t = vector__n;
			this.wayPointsForce.Push(spawn_a.transform.position);
		}

		// Marks the char as inside: it gets the "Char" tag, mS_.besucher is incremented and
		// AuftragBesucher is called; every successful path below also sets findAllChars.
		this.outside = false;
		((UnityEngine.Component)this).gameObject.tag = "Char";
		this.mS_.besucher = this.mS_.besucher + 1;
		this.auftragsS_.AuftragBesucher();
		this.unzufriedenheitDurchWeg = 0;
		// Role chars pick their first task here, checked in this order; zombies start toward a
		// lobby.
		if (this.zombie == flag) {
			this.GO_Lobby();
			this.mapScript_.findAllChars = true;
			return true;
		}

		if (this.seuchenschutz == flag) {
			this.GO_Random();
			this.mapScript_.findAllChars = true;
			return true;
		}

		if (this.feuerwehr == flag) {
			this.GO_Fire();
			this.mapScript_.findAllChars = true;
			return true;
		}

		if (this.police == flag) {
			this.GO_Random();
			this.mapScript_.findAllChars = true;
			return true;
		}

		if (this.bauarbeiter == flag) {
			this.GO_Bauen();
			this.mapScript_.findAllChars = true;
			return true;
		}

		// Chars with their own room head there; all others take GO_Besucher, since IsBesucher is
		// true whenever myRoom_ is unset.
		if ((bool)(UnityEngine.Object)this.myRoom_) this.GO_MyRoom();
		else if (!this.IsBesucher()) this.GO_Random();
		else this.GO_Besucher();
		this.mapScript_.findAllChars = true;
		return true;
	}

	/// <summary>
	/// Releases the shared counters this char holds before destroying its GameObject: the
	/// attraction counter when attractionBesucherID is above 0, and the lift's personen when it is
	/// riding a lift.
	/// </summary>
	public virtual void DestroyMe() {
		bool flag = true;
		if (this.attractionBesucherID > 0) {
			if (!(bool)(UnityEngine.Object)this.attractionBesucher_) {
				UnityEngine.GameObject old = (UnityEngine.GameObject)UnityEngine.GameObject.Find(RuntimeServices.op_Addition("O_", this.attractionBesucherID.ToString()));
				if ((bool)(UnityEngine.Object)old) this.attractionBesucher_ = (objectScript)old.GetComponent(typeof(objectScript));
			}

			if ((bool)(UnityEngine.Object)this.attractionBesucher_) this.attractionBesucher_.createdAttractionBesucher = this.attractionBesucher_.createdAttractionBesucher - 1;
		}

		// Riding means being parented to the lift (see LiftEinstieg) while nextObjectScript_ is a
		// lift, so the parent carries the liftScript.
		if ((bool)(UnityEngine.Object)this.transform.parent && (bool)(UnityEngine.Object)this.nextObjectScript_ && this.nextObjectScript_.isLift == flag) {
			liftScript newS__a = (liftScript)((UnityEngine.Component)this.transform.parent).GetComponent(typeof(liftScript));
			newS__a.personen = newS__a.personen - 1;
		}

		// Unity destroys the object at the end of the frame, so the flag and findAllChars below
		// are still set on a live component.
		UnityEngine.Object.Destroy(((UnityEngine.Component)this).gameObject);
		this.destroyed = true;
		this.mapScript_.findAllChars = true;
	}

	/// <summary>
	/// Per-tick driver. The collider, scale and Sprechblase always update, and while outside
	/// nothing else runs. Then come visible-only animation and particles, stress decay, forced
	/// moves and isEvakuierung handling. With warten at 0 the char walks or plans a path; otherwise
	/// it counts down and runs the room and wake-up checks. UpdateLod runs last.
	/// </summary>
	public virtual void UpdateMe(float tickTimer_) {
		bool flag = true;
		this.tickTimer = tickTimer_;
		// The collider follows visibility, so hover picking only reaches visible chars.
		if (!this.IsVisible()) {
			if (this.myBoxColldier.enabled == flag) this.myBoxColldier.enabled = false;
		} else if (!this.myBoxColldier.enabled) this.myBoxColldier.enabled = true;
		this.UpdateScale();
		this.UpdateSprechblase();
		// UpdateOutside returns outside; true means the char is not in the building.
		if (this.UpdateOutside()) return;
		if (this.IsVisible() == flag) {
			this.SetAnimationSpeed();
			this.UpdateAnimation();
			this.UpdateParticle();
		}

		this.UpdateStress();
		this.MoveForce();
		this.UpdateEvakuieren();
		if (!(this.warten > 0)) {
			this.warten = 0;
			bool no_idle__a = false;
			// Forced waypoints and a lift ride block path work. IsInLift is only evaluated when no
			// forced waypoints remain, and it also sets the idle animation and may let the char
			// off at its floor.
			if (((System.Collections.ICollection)this.wayPointsForce).Count > 0 || this.IsInLift((liftScript)null) == flag) no_idle__a = true;
			// With a target, an empty path calls FindWay for the next leg and a filled path calls
			// Move. Without a target the char heads for a lobby, and role chars then overwrite
			// that with their own task, because the last SetNewTarget wins.
			if (!no_idle__a) if ((bool)(UnityEngine.Object)this.targetObject_) if (((System.Collections.ICollection)this.wayPoints).Count <= 0) this.FindWay(this.targetObject_);
				else this.Move();
			else {
				this.GO_Lobby();
				if (this.feuerwehr == flag) this.GO_Fire();
				if (this.bauarbeiter == flag) this.GO_Bauen();
				if (this.hotelfrau == flag) this.GO_HotelReinigen(true);
				if (this.instandhaltung == flag) this.GO_Renovieren();
			}
		} else {
			// While waiting, warten drops by tickTimer, and the room states below cut it to 0 so
			// the char leaves at once.
			this.warten -= tickTimer;
			if (this.inRoomID != -1 && this.inRoomScript_ != null) {
				// A bunker stay ends as soon as no isEvakuierung runs; the char then heads back to
				// its own room if it has one.
				if (this.inRoomScript_.isBunker == flag && !this.cuS_.isEvakuierung) {
					this.RemovePath();
					this.targetObject_ = null;
					this.targetObjectScript_ = null;
					this.warten = 0;
					if ((bool)(UnityEngine.Object)this.myRoom_) this.GO_MyRoom();
				}

				if (this.inRoomScript_.isOnRenovierung == flag) this.warten = 0;
				if (this.inRoomScript_.isShop == flag && !this.inRoomScript_.open) this.warten = 0;
				// Restaurants and attractions release chars at their hour bounds or outside them.
				// With betretenMin 10 and betretenMax 22, warten is cleared at hour 10 and from
				// hour 22 on.
				if (this.inRoomScript_.isRestaurant == flag || this.inRoomScript_.IsAttraktion() == flag) if (this.cuS_.aktStunde <= this.inRoomScript_.betretenMin || this.cuS_.aktStunde >= this.inRoomScript_.betretenMax || this.inRoomScript_.closedRoom == flag) this.warten = 0;
			}

			// The slot is freed in the same tick warten reaches 0, before any check below sets a
			// new wait.
			if (!(this.warten > 0)) this.RemoveFromSlot();
			// Each check may reassign warten and the target, and the first one returning true
			// stops the rest. WarteAufLift runs regardless, since a char queuing at a lift also
			// has warten above 0.
			bool no_warten__b = false;
			if (!no_warten__b) no_warten__b = this.WarteAufFeierabend();
			if (!no_warten__b) no_warten__b = this.WarteAufAufstehen();
			if (!no_warten__b) no_warten__b = this.UpdateGoRestaurant();
			if (!no_warten__b) no_warten__b = this.UpdateGoInstandhaltung();
			if (!no_warten__b) no_warten__b = this.UpdateGoHotelreinigung();
			if (!no_warten__b) no_warten__b = this.UpdateGoWohnungNewSlot();
			if (!no_warten__b) no_warten__b = this.UpdateGoNewSlot();
			if (!no_warten__b) no_warten__b = this.UpdateGoSecurity();
			this.WarteAufLift();
		}

		// The LOD is chosen after all movement, so the check uses this tick's visibility.
		this.UpdateLod();
	}

	/// <summary>
	/// Switches the model by camera depth: at camera z of -18 or more, model 0 is active; below
	/// -18, model 1. Invisible chars keep their current model.
	/// </summary>
	public virtual void UpdateLod() {
		bool flag = true;
		if (!this.IsVisible()) return;
		if (!(bool)(UnityEngine.Object)this.mS_.camera_) return;
		if (!(bool)(UnityEngine.Object)this.mS_.cameraScript_) return;
		if (!(this.mS_.camera_.transform.position.z < -18)) {
			this.aktLod = 0;
			if (!this.lod[0].activeSelf) this.lod[0].SetActive(true);
			if (this.lod[1].activeSelf == flag) this.lod[1].SetActive(false);
		} else {
			this.aktLod = 1;
			if (this.lod[0].activeSelf == flag) this.lod[0].SetActive(false);
			if (!this.lod[1].activeSelf) this.lod[1].SetActive(true);
		}
	}

	/// <summary>
	/// Sends chars to GO_Restaurant once per stay: only IsMieter chars with an odd ID, in a slot,
	/// with 30 or more left to wait, at hours 12 and 13. The new warten of 1 to 29 ends the stay
	/// soon and stays below 30, so the check does not fire again; once it runs out, the char walks
	/// to the restaurant target set here.
	/// </summary>
	public virtual bool UpdateGoRestaurant() {
		bool flag = true;
		int no_warten_restaurant__a;
		if (this.done_mittagessen == flag) no_warten_restaurant__a = 0;
		else if (!(this.warten >= 30)) no_warten_restaurant__a = 0;
		else if (!this.IsMieter()) no_warten_restaurant__a = 0;
		else if (this.slotID == -1) no_warten_restaurant__a = 0;
		else if (this.ID % 2 == 0) no_warten_restaurant__a = 0;
		else if (this.cuS_.aktStunde >= 12 && this.cuS_.aktStunde <= 13) {
			this.warten = UnityEngine.Random.Range(1f, 29f);
			this.GO_Restaurant();
			this.done_mittagessen = true;
			no_warten_restaurant__a = 1;
		} else no_warten_restaurant__a = 0;
		return no_warten_restaurant__a != 0;
	}

	/// <summary>
	/// A visible IsMieter char on a slot other than 0 of its isWohnung or isEigentumswohnung room,
	/// with 60 or more left, gets a shorter 29 to 59 wait and its own room as target again. On
	/// arrival it picks a slot anew. Returns true when it fired.
	/// </summary>
	public virtual bool UpdateGoWohnungNewSlot() {
		int no_warten_wohnung__a;
		if (!this.IsVisible()) {
			no_warten_wohnung__a = 0;
		} else if (!(this.warten >= 60)) {
			no_warten_wohnung__a = 0;
		} else if (!this.IsMieter()) {
			no_warten_wohnung__a = 0;
		} else if (this.slotID == -1) {
			no_warten_wohnung__a = 0;
		} else if (this.slotID == 0) {
			no_warten_wohnung__a = 0;
		} else if (!this.myRoomScript_.isWohnung && !this.myRoomScript_.isEigentumswohnung) {
			no_warten_wohnung__a = 0;
		} else {
			this.warten = UnityEngine.Random.Range(29f, 59f);
			this.GO_MyRoom();
			no_warten_wohnung__a = 1;
		}
		return no_warten_wohnung__a != 0;
	}

	/// <summary>
	/// Same re-slotting for recycling, instandhaltung and hotelfrau chars sitting in their own room
	/// with 60 or more left.
	/// </summary>
	public virtual bool UpdateGoNewSlot() {
		int result_a;
		if (!this.IsVisible()) result_a = 0;
		else if (!(this.warten >= 60)) result_a = 0;
		else if (!this.recycling && !this.instandhaltung && !this.hotelfrau) result_a = 0;
		else if (this.slotID == -1) result_a = 0;
		else if (this.myRoomScript_ != this.inRoomScript_) result_a = 0;
		else {
			this.warten = UnityEngine.Random.Range(29f, 59f);
			this.GO_MyRoom();
			result_a = 1;
		}
		return result_a != 0;
	}

	/// <summary>
	/// Security chars in their own room with 60 or more left, up to the room's betretenMax hour,
	/// get a new 29 to 59 wait and a random target within 30 cells on their floor.
	/// </summary>
	public virtual bool UpdateGoSecurity() {
		int result_a;
		if (!this.security) result_a = 0;
		else if (!(this.warten >= 60)) result_a = 0;
		else if (this.slotID == -1) result_a = 0;
		else if (this.inRoomID != this.roomID) result_a = 0;
		else if (!(this.cuS_.aktStunde <= this.myRoomScript_.betretenMax)) result_a = 0;
		else {
			this.warten = UnityEngine.Random.Range(29f, 59f);
			this.GO_SpazierenGleicheEtage(30);
			result_a = 1;
		}
		return result_a != 0;
	}

	/// <summary>
	/// Instandhaltung chars in their own room during its hours leave for an isOnRenovierung room
	/// when mS_.roomZumRenovierenFrei is set and arrayIsOnRenovierung is not empty. If
	/// GO_Renovieren finds no free room, they pick a target within 15 cells instead. The 15 to 29
	/// wait delays the departure.
	/// </summary>
	public virtual bool UpdateGoInstandhaltung() {
		int result_a;
		if (!this.instandhaltung) result_a = 0;
		else if (!this.mS_.roomZumRenovierenFrei) result_a = 0;
		else if (this.mapScript_.arrayIsOnRenovierung.length <= 0) result_a = 0;
		else if (!(this.warten >= 30)) result_a = 0;
		else if (this.slotID == -1) result_a = 0;
		else if (this.inRoomID != this.roomID) result_a = 0;
		else if (!(this.cuS_.aktStunde <= this.myRoomScript_.betretenMax)) result_a = 0;
		else {
			this.warten = UnityEngine.Random.Range(15f, 29f);
			if (!this.GO_Renovieren()) this.GO_SpazierenGleicheEtage(15);
			result_a = 1;
		}
		return result_a != 0;
	}

	/// <summary>
	/// Hotelfrau counterpart of UpdateGoInstandhaltung, driven by mS_.hotelZurReinigungFrei and
	/// arrayHotelSchmutzig.
	/// </summary>
	public virtual bool UpdateGoHotelreinigung() {
		int result_a;
		if (!this.hotelfrau) result_a = 0;
		else if (!this.mS_.hotelZurReinigungFrei) result_a = 0;
		else if (this.mapScript_.arrayHotelSchmutzig.length <= 0) result_a = 0;
		else if (!(this.warten >= 30)) result_a = 0;
		else if (this.slotID == -1) result_a = 0;
		else if (this.inRoomID != this.roomID) result_a = 0;
		else if (!(this.cuS_.aktStunde <= this.myRoomScript_.betretenMax)) result_a = 0;
		else {
			this.warten = UnityEngine.Random.Range(15f, 29f);
			if (!this.GO_HotelReinigen(true)) this.GO_SpazierenGleicheEtage(15);
			result_a = 1;
		}
		return result_a != 0;
	}

	/// <summary>
	/// An IsMieter char on slot 0 of its own isWohnung or isEigentumswohnung room, with 30 or more
	/// left, is sent home between hours 5 and 22. This is what ends the 999999 night wait that
	/// SetToFreeSlot sets.
	/// </summary>
	public virtual bool WarteAufAufstehen() {
		int result_a;
		if (!(this.warten >= 30)) result_a = 0;
		else if (!this.IsMieter()) result_a = 0;
		else if (this.slotID != 0) result_a = 0;
		else if (!this.myRoomScript_.isWohnung && !this.myRoomScript_.isEigentumswohnung) result_a = 0;
		else if (this.myRoomScript_ != this.inRoomScript_) result_a = 0;
		else if (this.cuS_.aktStunde >= 5 && this.cuS_.aktStunde <= 22) {
			this.warten = UnityEngine.Random.Range(1f, 29f);
			this.GO_Home();
			result_a = 1;
		} else result_a = 0;
		return result_a != 0;
	}

	/// <summary>
	/// Shop owners and IsMitarbeiter chars in their own room get warten cut to 1 to 9 once the hour
	/// reaches betretenMax; Random.Range with ints excludes its maximum. With betretenMax 18 at
	/// hour 18, a remaining 300 drops to at most 9. Returning true skips every later check this
	/// tick.
	/// </summary>
	public virtual bool WarteAufFeierabend() {
		bool flag = true;
		if (!(this.warten >= 15)) return false;
		if (!(bool)(UnityEngine.Object)this.myRoom_) return false;
		if (!(bool)(UnityEngine.Object)this.myRoomScript_) return false;
		if (this.myRoomScript_.isShop == flag || this.IsMitarbeiter() == flag) {
			if (this.slotID == -1) return false;
			if (this.inRoomID != this.roomID) return false;
			if (!(this.myRoomScript_.betretenMax > this.cuS_.aktStunde)) {
				this.warten = UnityEngine.Random.Range(1, 10);
				return true;
			}
		}

		return false;
	}

	/// <summary>
	/// During isEvakuierung this sends ordinary chars out or to a bunker; seuchenschutz, zombie,
	/// feuerwehr and police chars are left alone. Hotelfrau and instandhaltung chars that are
	/// mid-animation keep working; otherwise they first release their claim on the target room.
	/// </summary>
	public virtual void UpdateEvakuieren() {
		bool flag = true;
		if (!this.cuS_.isEvakuierung) return;
		if (this.seuchenschutz == flag || this.zombie == flag || this.feuerwehr == flag || this.police == flag) return;
		if (this.hotelfrau) if (this.aktAnimation != mainScript.ANIM_HOTELFRAU) {
			if ((bool)(UnityEngine.Object)this.targetObjectScript_ && this.targetObjectScript_.hotelfrauUnterwegs == flag) this.targetObjectScript_.hotelfrauUnterwegs = false;
		} else return;
		if (this.instandhaltung) if (this.aktAnimation != mainScript.ANIM_HAMMER) {
			if ((bool)(UnityEngine.Object)this.targetObjectScript_ && this.targetObjectScript_.isOnRenovierung == flag) this.targetObjectScript_.instandhaltungUnterwegs = false;
		} else return;
		// Chars already in a bunker slot, and unslotted chars walking toward a spawn, bunker or
		// parking, are left alone.
		if (this.slotID != -1 && (bool)(UnityEngine.Object)this.inRoomScript_ && this.inRoomScript_.isBunker == flag) return;
		if (this.slotID == -1 && (bool)(UnityEngine.Object)this.targetObject_ && (bool)(UnityEngine.Object)this.targetObjectScript_) {
			if (this.IsSpawn(this.targetObject_) == flag) return;
			if (this.targetObjectScript_.isBunker == flag) return;
			if (this.targetObjectScript_.isParking == flag) return;
		}

		// Chars riding a lift are handled after they leave it. The rest drop their slot; parking
		// owners go to their parking, chars on a cell flagged in mapBunker with x above 10 try
		// GO_Bunker, and everyone else goes home.
		if (!this.IsInLift((liftScript)null)) {
			this.warten = 0;
			this.RemoveFromSlot();
			if ((bool)(UnityEngine.Object)this.myRoomScript_ && this.myRoomScript_.isParking == flag) this.GO_MyRoom();
			else if (this.mapScript_.mapBunker[this.GetX(), this.GetY()] == flag && this.GetX() > 10) {
				if (!this.GO_Bunker()) this.GO_Home();
			} else this.GO_Home();
		}
	}

	/// <summary>
	/// Frees the occupied slot and clears slotID, inRoomID, slotGameObject and inRoomScript_; does
	/// nothing when slotID is -1.
	/// </summary>
	public virtual void RemoveFromSlot() {
		bool flag = true;
		if (this.slotID == -1) return;
		this.warten = 0;
		// Puts the char back where it stood before slotting and marks the saved position unused.
		// Visible chars are set to scale 0, so UpdateScale grows them back by 3 * tickTimer per
		// update: about 17 updates with a tick of 0.02.
		if (!(this.lastWaypointPos.x >= 99999)) {
			this.transform.position = this.lastWaypointPos;
			this.lastWaypointPos.x = 99999;
			if (this.IsVisible() == flag) this.transform.localScale = new UnityEngine.Vector3(0, 0, 0);
		}

		// With a live slot reference the slot is freed directly. Otherwise, as after a load, the
		// room is found by the name "O_" + inRoomID and the slot by the child name "S" + slotID.
		if ((bool)(UnityEngine.Object)this.slotGameObject) {
			// Leaving a slot in one's own room sets the room's open to false and closes the door
			// for shops, undoing what SetToFreeSlot opened.
			if ((UnityEngine.Object)this.myRoom_ == (UnityEngine.Object)((UnityEngine.Component)this.inRoomScript_).gameObject) {
				this.inRoomScript_.open = false;
				if (this.inRoomScript_.isShop == flag) this.inRoomScript_.CloseShopDoor();
			}

			this.slotGameObject.tag = "Untagged";
			this.inRoomScript_.usedSlots = this.inRoomScript_.usedSlots - 1;
			this.inRoomID = -1;
			this.slotID = -1;
			this.slotGameObject = null;
			this.inRoomScript_ = null;
		} else if (this.inRoomID != -1) {
			UnityEngine.GameObject old = (UnityEngine.GameObject)UnityEngine.GameObject.Find(RuntimeServices.op_Addition("O_", this.inRoomID.ToString()));
			if ((bool)(UnityEngine.Object)old) {
				objectScript oldS__a = (objectScript)old.GetComponent(typeof(objectScript));
				UnityEngine.Transform transform__b = old.transform.Find(RuntimeServices.op_Addition("S", this.slotID.ToString()));
				// Without the slot child the method returns here and keeps slotID and inRoomID.
				if (!(bool)(UnityEngine.Object)transform__b) return;
				((UnityEngine.Component)transform__b).gameObject.tag = "Untagged";
				oldS__a.usedSlots = oldS__a.usedSlots - 1;
				if ((UnityEngine.Object)this.myRoom_ == (UnityEngine.Object)old) {
					oldS__a.open = false;
					if (oldS__a.isShop == flag) oldS__a.CloseShopDoor();
				}
			}

			this.inRoomID = -1;
			this.slotID = -1;
			this.slotGameObject = null;
			this.inRoomScript_ = null;
		}
	}

	/// <summary>
	/// Seats the char in a slot of go and returns true, or returns false with nothing changed. Own
	/// room without randomHomeSlot takes slot 0 and opens the room. randomHomeSlot
	/// isWohnung/isEigentumswohnung rooms take slot 0 between hours 23 and 4; at other hours, in
	/// the own room, there is a chance of a BALKON slot. Every other case, including those when
	/// they fail to apply, falls through to a random free slot from index 1 on.
	/// </summary>
	public virtual bool SetToFreeSlot(UnityEngine.GameObject go, objectScript script_) {
		int i__d = 0;
		bool flag = true;
		if (!(bool)(UnityEngine.Object)go) return false;
		UnityEngine.Transform slot__a = null;
		if (!script_.randomHomeSlot) {
			if ((UnityEngine.Object)this.myRoom_ == (UnityEngine.Object)go) {
				if (script_.mySlotsObjects != null && script_.mySlotsObjects.Length > 0 && (bool)(UnityEngine.Object)script_.mySlotsObjects[0]) slot__a = script_.mySlotsObjects[0].transform;
				if (!(bool)(UnityEngine.Object)slot__a) return false;
				// Each branch saves the current position for RemoveFromSlot, snaps onto the slot's
				// transform, tags the slot "SlotBelegt" so the general search skips it, counts
				// usedSlots and takes the animation name from the slot's slotScript.
				this.lastWaypointPos = this.transform.position;
				this.transform.position = slot__a.position;
				this.transform.rotation = slot__a.rotation;
				((UnityEngine.Component)slot__a).gameObject.tag = "SlotBelegt";
				this.slotID = 0;
				this.inRoomID = script_.ID;
				this.slotGameObject = ((UnityEngine.Component)slot__a).gameObject;
				script_.usedSlots = script_.usedSlots + 1;
				this.inRoomScript_ = script_;
				this.SetAnimationString(((slotScript)((UnityEngine.Component)slot__a).gameObject.GetComponent(typeof(slotScript))).myAnimation);
				script_.open = true;
				if (script_.isShop == flag) ((UnityEngine.MonoBehaviour)this).StartCoroutine(script_.OpenShopDoor());
				return true;
			}
		} else if (script_.isWohnung == flag || script_.isEigentumswohnung == flag) if (this.cuS_.aktStunde >= 23 || this.cuS_.aktStunde <= 4) {
			if ((UnityEngine.Object)script_ == (UnityEngine.Object)this.myRoomScript_) {
				if (script_.mySlotsObjects != null && script_.mySlotsObjects.Length > 0 && (bool)(UnityEngine.Object)script_.mySlotsObjects[0]) slot__a = script_.mySlotsObjects[0].transform;
				if (!(bool)(UnityEngine.Object)slot__a) return false;
				this.lastWaypointPos = this.transform.position;
				this.transform.position = slot__a.position;
				this.transform.rotation = slot__a.rotation;
				((UnityEngine.Component)slot__a).gameObject.tag = "SlotBelegt";
				this.slotID = 0;
				this.inRoomID = script_.ID;
				this.slotGameObject = ((UnityEngine.Component)slot__a).gameObject;
				script_.usedSlots = script_.usedSlots + 1;
				this.inRoomScript_ = script_;
				this.SetAnimationString(((slotScript)((UnityEngine.Component)slot__a).gameObject.GetComponent(typeof(slotScript))).myAnimation);
				// Night slot: warten 999999 holds the char until WarteAufAufstehen or
				// isEvakuierung releases it.
				this.warten = 999999;
				return true;
			}
		} else if ((UnityEngine.Object)script_ == (UnityEngine.Object)this.myRoomScript_) {
			objectScript balkon_b = null;
			// A BALKON is looked for directly left of the room and right after its last cell (x +
			// 1 + mySize); when both exist, the right one wins.
			if (this.mapScript_.mapTyp[script_.GetX() - 1, script_.GetY()] == menuScript.BALKON) balkon_b = this.mapScript_.mapObjectScript[script_.GetX() - 1, script_.GetY()];
			if (this.mapScript_.mapTyp[script_.GetX() + 1 + script_.mySize, script_.GetY()] == menuScript.BALKON) balkon_b = this.mapScript_.mapObjectScript[script_.GetX() + 1 + script_.mySize, script_.GetY()];
			// Random.Range(0, 100) > 50 holds for 49 of 100 values. One of the BALKON's first
			// three slots is drawn with Random.Range(0, 3), which gives 0 to 2; usedSlots and
			// inRoomID still refer to the room, not the BALKON.
			if ((bool)(UnityEngine.Object)balkon_b && UnityEngine.Random.Range(0, 100) > 50) {
				if ((bool)(UnityEngine.Object)balkon_b && balkon_b.mySlotsObjects != null && balkon_b.mySlotsObjects.Length > 0) {
					int i__a = UnityEngine.Random.Range(0, 3);
					if ((bool)(UnityEngine.Object)balkon_b.mySlotsObjects[i__a]) slot__a = balkon_b.mySlotsObjects[i__a].transform;
				}

				if (!(bool)(UnityEngine.Object)slot__a) return false;
				this.lastWaypointPos = this.transform.position;
				this.transform.position = slot__a.position;
				this.transform.rotation = slot__a.rotation;
				((UnityEngine.Component)slot__a).gameObject.tag = "SlotBelegt";
				this.slotID = 0;
				this.inRoomID = script_.ID;
				this.slotGameObject = ((UnityEngine.Component)slot__a).gameObject;
				script_.usedSlots = script_.usedSlots + 1;
				this.inRoomScript_ = script_;
				this.SetAnimationString(((slotScript)((UnityEngine.Component)slot__a).gameObject.GetComponent(typeof(slotScript))).myAnimation);
				// A BALKON stay lasts 60 to 119 before the usual release.
				this.warten = UnityEngine.Random.Range(60, 120);
				return true;
			}
		}

		// General search: full rooms are rejected, then every slot from index 1 on that is tagged
		// "Untagged" is collected, up to the first missing entry.
		if (script_.usedSlots >= script_.maxSlots) return false;
		UnityScript.Lang.Array possibleSlots__c = new UnityScript.Lang.Array();
		if (script_.mySlotsObjects != null) {
			i__d = 1;
			for (; i__d < script_.mySlotsObjects.Length; i__d++) {
				if ((bool)(UnityEngine.Object)script_.mySlotsObjects[i__d]) slot__a = script_.mySlotsObjects[i__d].transform; else {
					break;
				}

				if (!(bool)(UnityEngine.Object)slot__a) {
					break;
				}

				// Slot 0 is never offered here, as the loop starts at 1.
				if (((UnityEngine.Component)slot__a).gameObject.CompareTag("Untagged")) possibleSlots__c.Push(slot__a);
			}
		}

		if (possibleSlots__c.length > 0) {
			int i__e = UnityEngine.Random.Range(0, possibleSlots__c.length);
			slot__a = possibleSlots__c[i__e] as UnityEngine.Transform;
			this.lastWaypointPos = this.transform.position;
			this.transform.position = slot__a.position;
			this.transform.rotation = slot__a.rotation;
			((UnityEngine.Component)slot__a).gameObject.tag = "SlotBelegt";
			this.slotID = i__d;
			this.inRoomID = script_.ID;
			this.slotGameObject = ((UnityEngine.Component)slot__a).gameObject;
			script_.usedSlots = script_.usedSlots + 1;
			this.inRoomScript_ = script_;
			this.SetAnimationString(((slotScript)((UnityEngine.Component)slot__a).gameObject.GetComponent(typeof(slotScript))).myAnimation);
			return true;
		}

		return false;
	}

	/// <summary>
	/// Lets chars on higher floors come back earlier: 0.01 hours per floor, so floor 50 may return
	/// 0.5 hours before betretenMin.
	/// </summary>
	public virtual float ArbeitsbeginnTimeBonusDurchEtage() {
		return (float)this.myRoomScript_.GetY() * 0.01f;
	}

	/// <summary>
	/// Returns outside, so true stops UpdateMe. Room owners may come back only while their room is
	/// usable and the time lies from betretenMin minus the floor bonus up to before betretenMax.
	/// Roomless keinSpecialChar chars may come back in hours 6 to 23 without rain, and other
	/// roomless chars always may. Only then does outsideTimer count down toward a spawn attempt.
	/// </summary>
	public virtual bool UpdateOutside() {
		bool flag = true;
		if (!this.outside) return this.outside;
		bool restart_a = false;
		if ((bool)(UnityEngine.Object)this.myRoomScript_) {
			// A room with GetWochenendeClosed true, constructTimer above 0, isOnRenovierung,
			// keinStrom, keinWasser, keinMultimedia or closedRoom keeps its owner outside.
			if (!this.myRoomScript_.GetWochenendeClosed() && !(this.myRoomScript_.constructTimer > 0) && !this.myRoomScript_.isOnRenovierung && !this.myRoomScript_.keinStrom && !this.myRoomScript_.keinWasser && !this.myRoomScript_.keinMultimedia && !this.myRoomScript_.closedRoom) {
				if (!(this.mS_.GetTimeStundeFloat() < this.myRoomScript_.betretenMin - this.ArbeitsbeginnTimeBonusDurchEtage()) && !(this.cuS_.aktStunde >= this.myRoomScript_.betretenMax)) restart_a = true;
				// Hotel owners may also return at the exact hour betretenMax, and outsideTimer -1
				// lets them spawn in this very tick.
				if (this.myRoomScript_.isHotel == flag && this.cuS_.aktStunde == this.myRoomScript_.betretenMax) {
					restart_a = true;
					this.outsideTimer = -1;
				}
			}
		} else if (this.keinSpecialChar == flag) {
			// In rain, even IDs get a long 30 to 180 timer, while odd IDs fall through to the
			// normal 5 to 15 reset below; outside hours 6 to 23 they stay out as well.
			if (this.cuS_.aktStunde >= 6 && this.cuS_.aktStunde <= 23) if (this.mS_.weatherS_.IsRain() == flag) {
				if (this.ID % 2 == 0) {
					this.outsideTimer = UnityEngine.Random.Range(30f, 180f);
					return this.outside;
				}
			} else restart_a = true;
		} else restart_a = true;
		// While the conditions fail, the timer is reset every tick, so they must hold without a
		// break for 5 to 15 units before a spawn try. With a tick of 0.1 and a timer of 8, that is
		// 80 updates.
		if (!restart_a) {
			this.outsideTimer = UnityEngine.Random.Range(5f, 15f);
			return this.outside;
		}

		this.outsideTimer -= tickTimer;
		// A failed spawn restarts the 5 to 15 timer.
		if (!(this.outsideTimer > 0) && !this.SetCharToSpawnPoint()) this.outsideTimer = UnityEngine.Random.Range(5f, 15f);
		return this.outside;
	}

	/// <summary>
	/// Prepares leaving. IsBesucher chars get a 30 to 180 return timer, others 5 to 15, and the
	/// five responder roles always 5 to 15. The char is marked outside, and its slot, path and
	/// target are cleared. The removal itself follows in MoveOutside, called directly or by
	/// UpdateScale once the char has shrunk.
	/// </summary>
	public virtual void SetOutside() {
		bool flag = true;
		if (!this.IsBesucher()) this.outsideTimer = UnityEngine.Random.Range(5f, 15f);
		else this.outsideTimer = UnityEngine.Random.Range(30f, 180f);
		if (this.seuchenschutz == flag || this.zombie == flag || this.feuerwehr == flag || this.police == flag || this.bauarbeiter == flag) this.outsideTimer = UnityEngine.Random.Range(5f, 15f);
		this.outside = true;
		this.RemoveFromSlot();
		this.RemovePath();
		this.targetObject_ = null;
		this.targetObjectScript_ = null;
	}

	/// <summary>
	/// Parks the char off-map at scale 0.1 and clears both paths and done_mittagessen. Responder
	/// roles and hotel or parking owners are kept for reuse. Chars with an attractionBesucherID
	/// above 0 are destroyed, and so are other IsBesucher chars unless mS_.ZuWenigRandomChars(1)
	/// returns true.
	/// </summary>
	public virtual void MoveOutside() {
		bool flag = true;
		this.transform.localScale = new UnityEngine.Vector3(0.1f, 0.1f, 0.1f);
		// 99999 is the position UpdateScale tests with x < 99991.
		this.transform.position = new UnityEngine.Vector3(99999f, 99999f, 99999f);
		this.wayPoints = new UnityScript.Lang.Array();
		this.wayPointsForce = new UnityScript.Lang.Array();
		((UnityEngine.Component)this).gameObject.tag = "CharOutside";
		this.mapScript_.findAllChars = true;
		this.done_mittagessen = false;
		if (this.feuerwehr == flag) return;
		if (this.seuchenschutz == flag) return;
		if (this.zombie == flag) return;
		if (this.police == flag) return;
		if (this.bauarbeiter == flag) return;
		if ((bool)(UnityEngine.Object)this.myRoomScript_) {
			if (this.myRoomScript_.isHotel == flag) return;
			if (this.myRoomScript_.isParking == flag) return;
		}

		if (this.attractionBesucherID > 0) this.DestroyMe();
		else if (this.IsBesucher() == flag && !this.mS_.ZuWenigRandomChars(1)) this.DestroyMe();
	}

	/// <summary>
	/// Animates entering and leaving at 3 * tickTimer per update. Outside, a char still on the map
	/// shrinks until its scale drops below 0.1 and is then parked by MoveOutside; from scale 1 with
	/// a tick of 0.02 that takes 16 updates. Inside, the char grows back to 1 and is clamped there.
	/// </summary>
	public virtual void UpdateScale() {
		bool flag = true;
		float num__a;
		float num__b;
		if (this.outside == flag) {
			// Parked chars, with x near 99999, are skipped so MoveOutside is not called again each
			// tick.
			if (!(this.transform.position.x < 99991)) return;
			num__a = 3f * this.tickTimer;
			if (!(this.transform.localScale.x <= 0.1f)) this.transform.localScale = this.transform.localScale - new UnityEngine.Vector3(num__a, num__a, num__a);
			if (!(this.transform.localScale.x >= 0.1f)) this.MoveOutside();
		} else {
			if (this.transform.localScale.x == 1) return;
			num__b = 3f * this.tickTimer;
			if (!(this.transform.localScale.x >= 1)) this.transform.localScale = this.transform.localScale + new UnityEngine.Vector3(num__b, num__b, num__b);
			if (!(this.transform.localScale.x <= 1)) this.transform.localScale = new UnityEngine.Vector3(1, 1, 1);
		}
	}

	/// <summary>
	/// Returns true while riding (parented, and nextObjectScript_ is a lift) and also runs the
	/// ride: idle animation, and at wantLiftY with the lift's waitTimer above 0 the char steps off,
	/// personen drops, parent and z are reset and wantLiftY clears. On other floors, or with
	/// waitTimer at 0 or below, the wanted floor is registered again. A null liftS_ means the
	/// parent's liftScript is used.
	/// </summary>
	public virtual bool IsInLift(liftScript liftS_) {
		bool flag = true;
		int result_a;
		if (this.transform.parent == null) result_a = 0;
		else if (!(bool)(UnityEngine.Object)this.nextObjectScript_) result_a = 0;
		else if (this.nextObjectScript_.isLift == flag) {
			this.SetAnimationNum(mainScript.ANIM_IDLE);
			if (!(bool)(UnityEngine.Object)liftS_) liftS_ = (liftScript)((UnityEngine.Component)this.transform.parent).GetComponent(typeof(liftScript));
			// The method still returns true in the tick the char steps off.
			if (this.mapScript_.GetY(((UnityEngine.Component)this.transform.parent).gameObject) == this.wantLiftY) if (!(liftS_.waitTimer <= 0)) {
				liftS_.personen = liftS_.personen - 1;
				this.transform.parent = (UnityEngine.Transform)null;
				int wantNewPos__a = 0;
				UnityEngine.Vector3 vector__b = this.transform.position;
				vector__b.z = wantNewPos__a;
				UnityEngine.Vector3 position__c;
				this.transform.position = position__c = vector__b;
				this.wantLiftY = -1;
			} else this.SetWantLiftInner(this.targetObject_, liftS_); else this.SetWantLiftInner(this.targetObject_, liftS_);
			result_a = 1;
		} else result_a = 0;
		return result_a != 0;
	}

	/// <summary>
	/// Boards lift go only if the char is not already parented, nextObject_ stands at the lift's
	/// originalX on go's floor, and the lift has waitTimer above 0 and is not full; otherwise the
	/// lift cell is flagged in mapWaitForLift. A frozen char only hides its icon.
	/// </summary>
	public virtual void LiftEinstieg(UnityEngine.GameObject go, liftScript liftS_) {
		bool flag = true;
		if (this.freezeMovement == flag) this.DisableWaitForLiftIcon();
		else if (this.transform.parent == null && this.mapScript_.GetX(this.nextObject_) == liftS_.originalX && this.mapScript_.GetY(this.nextObject_) == this.mapScript_.GetY(go) && !(liftS_.waitTimer <= 0) && !liftS_.IsFull()) {
			// liftTyp 3 and 4 add 5 to unzufriedenheitDurchWeg, before the skill factor, for chars
			// that are neither IsMitarbeiter nor bauarbeiter.
			if (liftS_.liftTyp == 3 || liftS_.liftTyp == 4) if (!this.IsMitarbeiter() && !this.bauarbeiter) this.AddUnzufriedenDurchWeg(5f);
			this.DisableWaitForLiftIcon();
			liftS_.personen = liftS_.personen + 1;
			liftS_.personenHeute = liftS_.personenHeute + 1;
			this.SetWantLiftInner(this.targetObject_, liftS_);
			// Parenting carries the char with the lift; the local offset of 0 to 1 in x and -1 to
			// -1.5 in z spreads the riders. Clearing warten and the forced queue waypoints ends
			// the lift wait.
			this.transform.SetParent(go.transform, false);
			this.transform.localPosition = new UnityEngine.Vector3(UnityEngine.Random.Range(0, 1f), 0, UnityEngine.Random.Range(-1f, -1.5f));
			this.warten = 0;
			this.wayPointsForce = new UnityScript.Lang.Array();
		} else this.mapScript_.mapWaitForLift[this.nextObjectScript_.GetX(), this.nextObjectScript_.GetY()] = true;
	}

	/// <summary>
	/// Runs every waiting tick. While the char queues for a lift on the lift's floor, it keeps the
	/// mapWaitForLift flag set, faces the lift and shows the wait icon. When warten runs out it
	/// gives up with 5 unzufriedenheitDurchWeg and Sprechblase 3, and the flag is cleared. Every
	/// other state only hides the icon.
	/// </summary>
	public virtual void WarteAufLift() {
		bool flag = true;
		if (!(bool)(UnityEngine.Object)this.nextObjectScript_) this.DisableWaitForLiftIcon();
		else if (!this.nextObjectScript_.isLift) this.DisableWaitForLiftIcon();
		else if (this.freezeMovement == flag) this.DisableWaitForLiftIcon();
		else if ((bool)(UnityEngine.Object)this.transform.parent) this.DisableWaitForLiftIcon();
		else {
			// A char no longer on the lift's floor stops waiting at once.
			if (this.nextObjectScript_.GetY() != this.GetY()) this.warten = 0;
			if (!(this.warten > 0)) {
				this.DisableWaitForLiftIcon();
				this.AddUnzufriedenDurchWeg(5f);
				this.ShowSprechblase(3);
				this.mapScript_.mapWaitForLift[this.nextObjectScript_.GetX(), this.nextObjectScript_.GetY()] = false;
			} else {
				// Facing the lift and the icon start only after the queue point from
				// SetLiftWarteschlange is reached.
				if (((System.Collections.ICollection)this.wayPointsForce).Count <= 0) {
					this.SetAnimationNum(mainScript.ANIM_IDLE);
					this.transform.LookAt(this.nextObject_.transform.position);
					int temp__b = 0;
					UnityEngine.Vector3 euler_angles__c = this.transform.eulerAngles;
					euler_angles__c.x = temp__b;
					UnityEngine.Vector3 eulerAngles__d;
					this.transform.eulerAngles = eulerAngles__d = euler_angles__c;
					int temp__e = 0;
					UnityEngine.Vector3 euler_angles__f = this.transform.eulerAngles;
					euler_angles__f.z = temp__e;
					UnityEngine.Vector3 eulerAngles__g;
					this.transform.eulerAngles = eulerAngles__g = euler_angles__f;
					this.UpdateWaitForLiftIcon();
				}

				this.mapScript_.mapWaitForLift[this.nextObjectScript_.GetX(), this.nextObjectScript_.GetY()] = true;
			}
		}
	}

	/// <summary>
	/// Flags the wanted floor in mapWaitForLiftInner at the lift's column. A known wantLiftY is
	/// clamped to minY..maxY and returned. Otherwise it starts at go's floor, clamps it, and steps
	/// down until the target is reachable on foot on that floor from the char's current X, stopping
	/// at minY; this path returns 0, not the floor.
	/// </summary>
	public virtual int SetWantLiftInner(UnityEngine.GameObject go, liftScript liftS_) {
		int result_g;
		if (this.wantLiftY != -1) {
			this.mapScript_.mapWaitForLiftInner[liftS_.GetX(), this.wantLiftY] = true;
			if (this.wantLiftY > liftS_.maxY) this.wantLiftY = liftS_.maxY;
			if (this.wantLiftY < liftS_.minY) this.wantLiftY = liftS_.minY;
			result_g = this.wantLiftY;
		} else {
			int tempX_a = this.GetX();
			int targetX_c = this.mapScript_.GetX(this.targetObject_);
			int targetY_d = this.mapScript_.GetY(this.targetObject_);
			this.wantLiftY = this.mapScript_.GetY(go);
			int x_e = liftS_.GetX();
			if (this.wantLiftY > liftS_.maxY) this.wantLiftY = liftS_.maxY;
			if (this.wantLiftY < liftS_.minY) this.wantLiftY = liftS_.minY;
			// Example: target on floor 14 and lift maxY 12 start the search at 12; if a gap
			// separates the char's X from the target there, 11 is tried, and so on. Floor 10
			// always passes, because IsObjektAufEtageErreichbarMyPos accepts it.
			while (!this.IsObjektAufEtageErreichbarMyPos(tempX_a, this.wantLiftY, targetX_c, targetY_d)) {
				this.wantLiftY--;
				if (this.wantLiftY < liftS_.minY) {
					this.wantLiftY = liftS_.minY;
					break;
				}
			}

			this.mapScript_.mapWaitForLiftInner[x_e, this.wantLiftY] = true;
			result_g = 0;
		}
		return result_g;
	}

	/// <summary>
	/// Queues one forced waypoint inside nextObject_ and stores animation c to play on arrival. x
	/// is the object's X plus a random 1 to mySize - 1, so mySize 4 gives X + 1 to X + 3; z gets up
	/// to 0.3 extra, or is 0 for hotelfrau chars. On a LEER, SAND or SOLIDWALL cell the char keeps
	/// its own x.
	/// </summary>
	public virtual void RandomForceMovementAndSpecialAnim(int c) {
		bool flag = true;
		UnityEngine.Vector3 random_spawn_pos__a = default(UnityEngine.Vector3);
		float random_start__b = 0.5f;
		float random_end__c = this.nextObjectScript_.mySize - 0.5f;
		random_spawn_pos__a.x = this.nextObjectScript_.GetX() + UnityEngine.Random.Range(random_start__b + 0.5f, random_end__c - 0.5f);
		random_spawn_pos__a.y = this.transform.position.y;
		random_spawn_pos__a.z = this.transform.position.z + UnityEngine.Random.Range(0, 0.3f);
		if (this.hotelfrau == flag) random_spawn_pos__a.z = 0;
		if (this.mapScript_.mapTyp[(int)System.Math.Round(((double)(random_spawn_pos__a.x))), this.GetY()] == menuScript.LEER || this.mapScript_.mapTyp[(int)System.Math.Round(((double)(random_spawn_pos__a.x))), this.GetY()] == menuScript.SAND || this.mapScript_.mapTyp[(int)System.Math.Round(((double)(random_spawn_pos__a.x))), this.GetY()] == menuScript.SOLIDWALL) random_spawn_pos__a.x = this.transform.position.x;
		this.wayPointsForce.Push(random_spawn_pos__a);
		this.specialAnim = c;
		// Invisible chars reach the point at once, because MoveForce snaps them unless they stand
		// at y 20.
		if (!this.IsVisible()) this.MoveForce();
	}

	/// <summary>
	/// Generic arrival animation for ordinary chars: it plays specialAnim for 1 unit and then
	/// targets home in 40 percent of cases or at night, otherwise a lobby.
	/// </summary>
	public virtual void PlaySpecialAnimation() {
		bool flag = true;
		if (this.specialAnim == -1) return;
		this.warten = 1;
		this.SetAnimationNum(this.specialAnim);
		if (UnityEngine.Random.Range(0, 10) > 5 || this.mS_.IsNight() == flag) this.GO_Home();
		else this.GO_Lobby();
		this.specialAnim = -1;
	}

	/// <summary>
	/// Plays the animation for 5 to 24 units and spawns particle prefab 16 at the char. Afterwards
	/// the char goes home with 49 percent chance or after more than 10 hours in the tower,
	/// otherwise to a random room.
	/// </summary>
	public virtual void PlaySpecialAnimationSeuchenschutz() {
		if (this.specialAnim == -1) return;
		this.SetAnimationNum(this.specialAnim);
		this.warten = UnityEngine.Random.Range(5, 25);
		if (UnityEngine.Random.Range(0, 100) > 50 || this.stundenInTower > 10) this.GO_Home();
		else this.GO_Random();
		UnityEngine.GameObject particle_a = (UnityEngine.GameObject)UnityEngine.Object.Instantiate((UnityEngine.Object)this.mS_.prefabsParticle[16], this.transform.position, UnityEngine.Quaternion.identity);
		this.specialAnim = -1;
	}

	/// <summary>
	/// If the target is still isOnRenovierung, the char faces y 0 and works for 25 to 54 units, and
	/// RenovierePerInstandhaltung finishes the room after that time. GO_Renovieren picks the next
	/// room right away, which is why the current one is kept in bufferObjectScriptInstandhaltung_.
	/// Otherwise the char moves on without waiting.
	/// </summary>
	public virtual void PlaySpecialAnimationInstandhaltung() {
		bool flag = true;
		if (this.specialAnim == -1) return;
		if (this.targetObjectScript_.isOnRenovierung == flag) {
			int temp__a = 0;
			UnityEngine.Vector3 euler_angles__b = this.transform.eulerAngles;
			euler_angles__b.y = temp__a;
			UnityEngine.Vector3 eulerAngles__c;
			this.transform.eulerAngles = eulerAngles__c = euler_angles__b;
			this.SetAnimationNum(this.specialAnim);
			this.warten = (float)UnityEngine.Random.Range(25, 55);
			this.bufferObjectScriptInstandhaltung_ = this.targetObjectScript_;
			((UnityEngine.MonoBehaviour)this).StartCoroutine(this.RenovierePerInstandhaltung());
			this.GO_Renovieren();
		} else {
			this.warten = 0;
			this.GO_Renovieren();
		}

		this.specialAnim = -1;
	}

	/// <summary>
	/// Works a hotelSchmutzig hotel room for 10 to 14 units at a random y angle of -45 to 44.
	/// HotelReinigen then calls HotelReinigung on the buffered room, and the props show until
	/// warten hits 0. GO_HotelReinigen(false) picks the next room without clearing the current
	/// room's hotelfrauUnterwegs.
	/// </summary>
	public virtual void PlaySpecialAnimationHotelfrau() {
		bool flag = true;
		if (this.specialAnim == -1) return;
		if (this.targetObjectScript_.isHotel == flag && this.targetObjectScript_.hotelSchmutzig == flag) {
			int temp__a = UnityEngine.Random.Range(-45, 45);
			UnityEngine.Vector3 euler_angles__b = this.transform.eulerAngles;
			euler_angles__b.y = temp__a;
			UnityEngine.Vector3 eulerAngles__c;
			this.transform.eulerAngles = eulerAngles__c = euler_angles__b;
			this.SetAnimationNum(this.specialAnim);
			this.warten = (float)UnityEngine.Random.Range(10, 15);
			this.bufferObjectScriptHotelfrau_ = this.targetObjectScript_;
			((UnityEngine.MonoBehaviour)this).StartCoroutine(this.HotelReinigen());
			this.GO_HotelReinigen(false);
			if ((bool)(UnityEngine.Object)this.specialAnimObject) this.specialAnimObject.SetActive(true);
			if ((bool)(UnityEngine.Object)this.specialAnimObjectLOD) this.specialAnimObjectLOD.SetActive(true);
			((UnityEngine.MonoBehaviour)this).StartCoroutine(this.DisableSpecialAnimObject());
		} else {
			this.warten = 0;
			this.GO_HotelReinigen(true);
		}

		this.specialAnim = -1;
	}

	/// <summary>
	/// Works while the target's constructTimer is 0 or more; warten 9999999 holds the char until
	/// BauePerBauarbeiter sets it to 0.
	/// </summary>
	public virtual void PlaySpecialAnimationBauarbeiter() {
		if (this.specialAnim == -1) return;
		if (!(this.targetObjectScript_.constructTimer < 0)) {
			int temp__a = 0;
			UnityEngine.Vector3 euler_angles__b = this.transform.eulerAngles;
			euler_angles__b.y = temp__a;
			UnityEngine.Vector3 eulerAngles__c;
			this.transform.eulerAngles = eulerAngles__c = euler_angles__b;
			this.SetAnimationNum(this.specialAnim);
			this.warten = 9999999;
			((UnityEngine.MonoBehaviour)this).StartCoroutine(this.BauePerBauarbeiter());
		} else {
			this.warten = 0;
			this.GO_Bauen();
		}

		this.specialAnim = -1;
	}

	/// <summary>
	/// Runs once per frame: it advances the target with UpdateStandard(Time.deltaTime * mS_.speed)
	/// until constructTimer drops below 0, then sends the char to the next site. isEvakuierung or a
	/// lost target end it with warten 0.
	/// </summary>
	public virtual IEnumerator BauePerBauarbeiter() {
		bool flag = true;
		int oldTime__a = -1;
		while ((bool)(UnityEngine.Object)this.targetObjectScript_) {
			if (this.cuS_.isEvakuierung == flag) {
				this.warten = 0;
				yield break;
			}

			if (!(bool)(UnityEngine.Object)this.targetObjectScript_) {
				this.warten = 0;
				this.GO_Bauen();
				yield break;
			}

			this.targetObjectScript_.UpdateStandard(UnityEngine.Time.deltaTime * this.mS_.speed);
			if (!(this.targetObjectScript_.constructTimer >= 0)) {
				this.warten = 0;
				this.GO_Bauen();
				yield break;
			}

			// The sound and particle 20 fire once per animation loop. The integer part of
			// normalizedTime rises by 1 per loop, and a change from the last value triggers them
			// while the sound is not already playing.
			if (this.IsVisible() == flag && (bool)(UnityEngine.Object)this.specialSound && !this.specialSound.isPlaying) {
				int actTime__b = (int)this.lod_MyAnimator[this.aktLod].GetCurrentAnimatorStateInfo(0).normalizedTime;
				if (oldTime__a != actTime__b) {
					oldTime__a = actTime__b;
					this.specialSound.Play();
					UnityEngine.GameObject particle_c = (UnityEngine.GameObject)UnityEngine.Object.Instantiate((UnityEngine.Object)this.mS_.prefabsParticle[20], this.transform.position, UnityEngine.Quaternion.identity);
					float num__d;
					num__d = 1f;
					UnityEngine.Vector3 vector__e;
					vector__e = particle_c.transform.position;
					vector__e.z = num__d;
					UnityEngine.Vector3 position__f;
					particle_c.transform.position = position__f = vector__e;
				}
			}

			yield return null;
			// After each frame the coroutine stops if this component was destroyed.
			if (!(bool)(UnityEngine.Object)this) yield break;
		}

		// Reached when targetObjectScript_ becomes null or is destroyed.
		this.warten = 0;
		this.GO_Bauen();
	}

	/// <summary>
	/// Plays the flashlight animation for 5 to 24 units. With a 3 percent chance, or after more
	/// than 10 hours in the tower, the char plays sound 31, runs menuS_.ShowBombeGefundenText and
	/// sends every police char in arrayCharsScripts home; otherwise it moves to a random room.
	/// Props, and particle 19 when visible, go with it.
	/// </summary>
	public virtual void PlaySpecialAnimationPolice() {
		bool flag = true;
		if (this.specialAnim == -1) return;
		this.SetAnimationNum(this.specialAnim);
		this.warten = UnityEngine.Random.Range(5, 25);
		if (UnityEngine.Random.Range(0, 100) < 3 || this.stundenInTower > 10) {
			this.GO_Home();
			this.menuS_.PlaySound(31, false);
			((UnityEngine.MonoBehaviour)this).StartCoroutine(this.menuS_.ShowBombeGefundenText());
			for (int i__a = 0; i__a < this.mapScript_.arrayCharsScripts.Length; i__a++) if ((bool)(UnityEngine.Object)this.mapScript_.arrayCharsScripts[i__a] && this.mapScript_.arrayCharsScripts[i__a].police == flag) this.mapScript_.arrayCharsScripts[i__a].GO_Home();
		} else this.GO_Random();
		if ((bool)(UnityEngine.Object)this.specialAnimObject) this.specialAnimObject.SetActive(true);
		if ((bool)(UnityEngine.Object)this.specialAnimObjectLOD) this.specialAnimObjectLOD.SetActive(true);
		((UnityEngine.MonoBehaviour)this).StartCoroutine(this.DisableSpecialAnimObject());
		if (this.IsVisible() == flag) {
			UnityEngine.GameObject particle_b = (UnityEngine.GameObject)UnityEngine.Object.Instantiate((UnityEngine.Object)this.mS_.prefabsParticle[19], this.transform.position, UnityEngine.Quaternion.identity);
		}

		this.specialAnim = -1;
	}

	/// <summary>
	/// Plays the patrol animation with props for 5 to 24 units, then returns to the own room.
	/// </summary>
	public virtual void PlaySpecialAnimationSecurity() {
		if (this.specialAnim == -1) return;
		this.SetAnimationNum(this.specialAnim);
		this.warten = UnityEngine.Random.Range(5, 25);
		this.GO_MyRoom();
		if ((bool)(UnityEngine.Object)this.specialAnimObject) this.specialAnimObject.SetActive(true);
		if ((bool)(UnityEngine.Object)this.specialAnimObjectLOD) this.specialAnimObjectLOD.SetActive(true);
		((UnityEngine.MonoBehaviour)this).StartCoroutine(this.DisableSpecialAnimObject());
		this.specialAnim = -1;
	}

	/// <summary>
	/// With a Fire child on the target, the char plays its animation for 5 to 9 units and
	/// DestroyFirePerFirefighter removes the fire afterwards; without one, warten is 0. In both
	/// cases GO_Fire picks the next fire.
	/// </summary>
	public virtual void PlaySpecialAnimationFeuerwehr() {
		if (this.specialAnim == -1) return;
		UnityEngine.Debug.Log("Feuerwehr aktiv!");
		if ((bool)(UnityEngine.Object)this.myFireObject) {
			this.SetAnimationNum(this.specialAnim);
			this.warten = UnityEngine.Random.Range(5, 10);
			((UnityEngine.MonoBehaviour)this).StartCoroutine(this.DestroyFirePerFirefighter());
			if ((bool)(UnityEngine.Object)this.specialAnimObject) this.specialAnimObject.SetActive(true);
			if ((bool)(UnityEngine.Object)this.specialAnimObjectLOD) this.specialAnimObjectLOD.SetActive(true);
			((UnityEngine.MonoBehaviour)this).StartCoroutine(this.DisableSpecialAnimObject());
		} else this.warten = 0;
		this.specialAnim = -1;
		this.GO_Fire();
	}

	/// <summary>
	/// Uses the warten value at start as its own timer, counted down with Time.deltaTime *
	/// mS_.speed, so later changes to warten do not shorten this timer. If the buffered room
	/// disappears, the coroutine ends with warten 0; otherwise HotelReinigung is called on the room
	/// and the buffer is cleared.
	/// </summary>
	public virtual IEnumerator HotelReinigen() {
		float timerEnd__a = this.warten;
		while (timerEnd__a > 0) {
			if (!(bool)(UnityEngine.Object)this.bufferObjectScriptHotelfrau_) {
				this.warten = 0;
				yield break;
			}

			timerEnd__a -= UnityEngine.Time.deltaTime * this.mS_.speed;
			yield return null;
			if (!(bool)(UnityEngine.Object)this) yield break;
		}

		if ((bool)(UnityEngine.Object)this.bufferObjectScriptHotelfrau_) this.bufferObjectScriptHotelfrau_.HotelReinigung();
		this.bufferObjectScriptHotelfrau_ = null;
	}

	/// <summary>
	/// Same timer scheme as HotelReinigen; it plays the sound per animation loop like
	/// BauePerBauarbeiter and finally calls Renoviere(false, true) on the buffered room.
	/// </summary>
	public virtual IEnumerator RenovierePerInstandhaltung() {
		bool flag = true;
		float timerEnd__a = this.warten;
		int oldTime__b = -1;
		while (timerEnd__a > 0) {
			if (!(bool)(UnityEngine.Object)this.bufferObjectScriptInstandhaltung_) {
				this.warten = 0;
				yield break;
			}

			timerEnd__a -= UnityEngine.Time.deltaTime * this.mS_.speed;
			if (this.IsVisible() == flag && (bool)(UnityEngine.Object)this.specialSound && !this.specialSound.isPlaying) {
				int actTime__c = (int)this.lod_MyAnimator[this.aktLod].GetCurrentAnimatorStateInfo(0).normalizedTime;
				if (oldTime__b != actTime__c) {
					oldTime__b = actTime__c;
					this.specialSound.Play();
					UnityEngine.GameObject particle_d = (UnityEngine.GameObject)UnityEngine.Object.Instantiate((UnityEngine.Object)this.mS_.prefabsParticle[20], this.transform.position, UnityEngine.Quaternion.identity);
					float num__e;
					num__e = 1f;
					UnityEngine.Vector3 vector__f;
					vector__f = particle_d.transform.position;
					vector__f.z = num__e;
					UnityEngine.Vector3 position__g;
					particle_d.transform.position = position__g = vector__f;
				}
			}

			yield return null;
			if (!(bool)(UnityEngine.Object)this) yield break;
		}

		if ((bool)(UnityEngine.Object)this.bufferObjectScriptInstandhaltung_) this.bufferObjectScriptInstandhaltung_.Renoviere(false, true);
		this.bufferObjectScriptInstandhaltung_ = null;
	}

	/// <summary>
	/// Destroys myFireObject after the captured wait, but only if the char still has the feuerwehr
	/// flag and the fire still exists.
	/// </summary>
	public virtual IEnumerator DestroyFirePerFirefighter() {
		float timerEnd__a = this.warten;
		while (timerEnd__a > 0) {
			if (!(bool)(UnityEngine.Object)this.myFireObject) {
				this.warten = 0;
				yield break;
			}

			timerEnd__a -= UnityEngine.Time.deltaTime * this.mS_.speed;
			yield return null;
			if (!(bool)(UnityEngine.Object)this) yield break;
		}

		if (!this.feuerwehr) yield break;
		if (!(bool)(UnityEngine.Object)this.myFireObject) yield break;
		UnityEngine.Object.Destroy(this.myFireObject);
	}

	/// <summary>
	/// Polls warten every frame; the props hide as soon as it is 0 or less, including when other
	/// code clears it early.
	/// </summary>
	public virtual IEnumerator DisableSpecialAnimObject() {
		while (this.warten > 0) {
			yield return null;
			if (!(bool)(UnityEngine.Object)this) yield break;
		}

		if ((bool)(UnityEngine.Object)this.specialAnimObject) this.specialAnimObject.SetActive(false);
		if ((bool)(UnityEngine.Object)this.specialAnimObjectLOD) this.specialAnimObjectLOD.SetActive(false);
	}

	/// <summary>
	/// Plays the zombie animation for 5 to 24 units, then goes home with 9 percent chance or after
	/// more than 10 hours, otherwise to another lobby.
	/// </summary>
	public virtual void PlaySpecialAnimationZombie() {
		if (this.specialAnim == -1) return;
		this.SetAnimationNum(this.specialAnim);
		this.warten = UnityEngine.Random.Range(5, 25);
		if (UnityEngine.Random.Range(0, 100) > 90 || this.stundenInTower > 10) this.GO_Home();
		else this.GO_Lobby();
		this.specialAnim = -1;
	}

	/// <summary>
	/// Looks for a child named "Fire" under the target and leaves myFireObject null when there is
	/// none.
	/// </summary>
	public virtual void FindFire() {
		this.myFireObject = null;
		if ((bool)(UnityEngine.Object)this.targetObject_) {
			UnityEngine.Transform fire_a = this.targetObject_.transform.Find("Fire");
			if ((bool)(UnityEngine.Object)fire_a) this.myFireObject = ((UnityEngine.Component)fire_a).gameObject;
		}
	}

	/// <summary>
	/// Queues a forced waypoint in front of the lift so that queuing chars spread out. The x range
	/// starts 1 left when that neighbour cell is built, and ends at mySize, or at mySize - 1 when
	/// the cell after the lift is LEER, SAND or SOLIDWALL; z adds 0 to 1. A 2-wide lift with built
	/// neighbours on both sides gives offsets from -1 to 2.
	/// </summary>
	public virtual void SetLiftWarteschlange() {
		UnityEngine.Vector3 random_spawn_pos__a = default(UnityEngine.Vector3);
		float random_start__b = 0;
		float random_end__c = 1f;
		if (this.mapScript_.mapTyp[this.GetX() - 1, this.GetY()] != menuScript.LEER && this.mapScript_.mapTyp[this.GetX() - 1, this.GetY()] != menuScript.SAND && this.mapScript_.mapTyp[this.GetX() - 1, this.GetY()] != menuScript.SOLIDWALL) random_start__b = -1f;
		else random_start__b = 0;
		if (this.mapScript_.mapTyp[this.GetX() + this.nextObjectScript_.mySize, this.GetY()] != menuScript.LEER && this.mapScript_.mapTyp[this.GetX() + this.nextObjectScript_.mySize, this.GetY()] != menuScript.SAND && this.mapScript_.mapTyp[this.GetX() + this.nextObjectScript_.mySize, this.GetY()] != menuScript.SOLIDWALL) random_end__c = this.nextObjectScript_.mySize;
		else random_end__c = this.nextObjectScript_.mySize - 1f;
		random_spawn_pos__a.x = this.transform.position.x + UnityEngine.Random.Range(random_start__b, random_end__c);
		random_spawn_pos__a.y = this.transform.position.y;
		random_spawn_pos__a.z = this.transform.position.z + UnityEngine.Random.Range(0, 1f);
		// A point landing on LEER, SAND or SOLIDWALL reverts to the current x.
		if (this.mapScript_.mapTyp[(int)System.Math.Round(((double)(random_spawn_pos__a.x))), this.GetY()] == menuScript.SAND || this.mapScript_.mapTyp[(int)System.Math.Round(((double)(random_spawn_pos__a.x))), this.GetY()] == menuScript.LEER || this.mapScript_.mapTyp[(int)System.Math.Round(((double)(random_spawn_pos__a.x))), this.GetY()] == menuScript.SOLIDWALL) random_spawn_pos__a.x = this.transform.position.x;
		this.wayPointsForce.Push(random_spawn_pos__a);
		if (!this.IsVisible()) this.MoveForce();
	}

	/// <summary>
	/// Called by Move after a waypoint was reached and removed; nextObject_ tells what was reached.
	/// A lift starts the queue and a Treppe continues the leg. Role chars start their task, or are
	/// destroyed at a spawn. Other chars enter their room, a bunker or a random room, or pass a
	/// lobby or leave at a spawn. Each branch also sets the target for after warten.
	/// </summary>
	public virtual void ZielErreicht() {
		bool flag = true;
		if (!(bool)(UnityEngine.Object)this.nextObject_) {
			this.RemovePath();
			return;
		}

		if (!(bool)(UnityEngine.Object)this.nextObjectScript_) return;
		// A hotelfrau char passing a Treppe or lift on its way to a lobby runs its room search
		// again first.
		if (this.nextObjectScript_.isTreppe == flag || this.nextObjectScript_.isLift == flag) if (this.hotelfrau == flag && !this.IsSpawn(this.nextObject_) && this.targetObjectScript_.isLobby == flag) this.GO_HotelReinigen(true);
		if (this.nextObjectScript_.isLift == flag) {
			// Lift wait of 33 * liftGeduld, so liftGeduld 1.2 gives 39.6 units before WarteAufLift
			// gives up.
			this.warten = 33 * this.liftGeduld;
			this.SetAnimationNum(mainScript.ANIM_IDLE);
			this.SetLiftWarteschlange();
			this.transform.LookAt(this.nextObject_.transform.position);
			int temp__c = 0;
			UnityEngine.Vector3 euler_angles__d = this.transform.eulerAngles;
			euler_angles__d.x = temp__c;
			UnityEngine.Vector3 eulerAngles__e;
			this.transform.eulerAngles = eulerAngles__e = euler_angles__d;
			int temp__f = 0;
			UnityEngine.Vector3 euler_angles__g = this.transform.eulerAngles;
			euler_angles__g.z = temp__f;
			UnityEngine.Vector3 eulerAngles__h;
			this.transform.eulerAngles = eulerAngles__h = euler_angles__g;
			return;
		}

		if (this.nextObjectScript_.isTreppe == flag) {
			// Counts one use of the Treppe per flight, when a single waypoint is left.
			if (this.wayPoints.length == 1) this.nextObjectScript_.personenHeute = this.nextObjectScript_.personenHeute + 1;
			// Visible chars pay per waypoint: typ 5 costs 1, typ 70 costs 0.7 and typ 36 costs
			// 0.5.
			if (this.IsVisible() == flag) {
				switch (this.nextObjectScript_.typ) {
				case 5:
					this.AddUnzufriedenDurchWeg(1f);
					break;
				case 70:
					this.AddUnzufriedenDurchWeg(0.7f);
					break;
				case 36:
					this.AddUnzufriedenDurchWeg(0.5f);
					break;
				}

				this.SetAnimationNum(this.AnimationWalk());
			} else {
				switch (this.nextObjectScript_.typ) {
				case 5:
					// Invisible chars skip the remaining waypoints, jump to the last one and pay
					// at once: 1 * length + 1 for typ 5, so 3 waypoints left cost 4 before the
					// skill factor.
					this.AddUnzufriedenDurchWeg(1f * this.wayPoints.length + 1);
					break;
				case 36:
					this.AddUnzufriedenDurchWeg(0.5f * this.wayPoints.length + 1);
					break;
				}

				this.SetAnimationNum(this.AnimationWalk());
				if (this.wayPoints.length > 0) {
					this.transform.position = (UnityEngine.Vector3)this.wayPoints[this.wayPoints.length - 1];
					this.wayPoints = new UnityScript.Lang.Array();
				}
			}

			return;
		}

		// Responder roles are destroyed when they reach a spawn; at their target they start their
		// special animation through a forced waypoint.
		if (this.feuerwehr == flag) {
			if (this.IsSpawn(this.nextObject_) == flag) this.DestroyMe();
			else if (this.nextObject_ == this.targetObject_) {
				this.FindFire();
				this.RandomForceMovementAndSpecialAnim(mainScript.ANIM_FIRE);
			}

			return;
		}

		if (this.seuchenschutz == flag) {
			if (this.IsSpawn(this.nextObject_) == flag) this.DestroyMe();
			else if (this.nextObject_ == this.targetObject_) this.RandomForceMovementAndSpecialAnim(mainScript.ANIM_SEUCHE);
			return;
		}

		// Bauarbeiter chars start working only outside isEvakuierung and while the site's
		// constructTimer is 0 or more, with a 24 percent chance of Sprechblase 31; otherwise they
		// are destroyed at a spawn or look for another site.
		if (this.bauarbeiter == flag) {
			if (!this.cuS_.isEvakuierung && this.nextObject_ == this.targetObject_ && !(this.targetObjectScript_.constructTimer < 0)) {
				this.RandomForceMovementAndSpecialAnim(mainScript.ANIM_HAMMER);
				if (UnityEngine.Random.Range(0, 100) > 75) this.ShowSprechblase(31);
			} else if (this.IsSpawn(this.nextObject_) == flag) this.DestroyMe();
			else this.GO_Bauen();
			return;
		}

		if (this.police == flag) {
			if (this.IsSpawn(this.nextObject_) == flag) this.DestroyMe();
			else if (this.nextObject_ == this.targetObject_) this.RandomForceMovementAndSpecialAnim(mainScript.ANIM_TASCHENLAMPE);
			return;
		}

		if (this.zombie == flag) {
			if (this.IsSpawn(this.nextObject_) == flag) this.DestroyMe();
			else if (this.nextObject_ == this.targetObject_) this.RandomForceMovementAndSpecialAnim(mainScript.ANIM_ZOMBIEDOOR);
			return;
		}

		// An instandhaltung char at its target works an isOnRenovierung room; a lobby target makes
		// it run GO_Renovieren again.
		if (this.instandhaltung == flag && !this.IsSpawn(this.nextObject_) && this.nextObject_ == this.targetObject_) {
			if (this.targetObjectScript_.isOnRenovierung == flag) {
				this.RandomForceMovementAndSpecialAnim(mainScript.ANIM_HAMMER);
				return;
			}

			if (this.targetObjectScript_.isLobby == flag) {
				this.GO_Renovieren();
				return;
			}
		}

		// A hotelfrau char at its target works a hotelSchmutzig hotel room; a lobby target makes
		// it run GO_HotelReinigen again.
		if (this.hotelfrau == flag && !this.IsSpawn(this.nextObject_) && this.nextObject_ == this.targetObject_) {
			if (this.targetObjectScript_.isHotel == flag && this.targetObjectScript_.hotelSchmutzig == flag) {
				this.RandomForceMovementAndSpecialAnim(mainScript.ANIM_HOTELFRAU);
				return;
			}

			if (this.targetObjectScript_.isLobby == flag) {
				this.GO_HotelReinigen(true);
				return;
			}
		}

		// Security chars at a target other than their own room start the flashlight animation.
		if (this.security == flag && !this.IsSpawn(this.nextObject_) && this.nextObject_ == this.targetObject_ && this.nextObject_ != this.myRoom_) this.RandomForceMovementAndSpecialAnim(mainScript.ANIM_TASCHENLAMPE);
		else if (this.IsBesucher() == flag && this.nextObjectScript_.isDachterasse == flag) {
			// IsBesucher chars on an isDachterasse object idle at a random angle, their
			// unzufriedenheitDurchWeg resets, and they wait 60 in a slot if one is free. They show
			// Sprechblase 2 with a 20 percent chance, then get another visit as target by day or
			// home at night.
			this.SetAnimationNum(mainScript.ANIM_IDLE);
			int temp__i = UnityEngine.Random.Range(0, 360);
			UnityEngine.Vector3 euler_angles__j = this.transform.eulerAngles;
			euler_angles__j.y = temp__i;
			UnityEngine.Vector3 eulerAngles__k;
			this.transform.eulerAngles = eulerAngles__k = euler_angles__j;
			this.unzufriedenheitDurchWeg = 0;
			this.warten = 60;
			this.SetToFreeSlot(this.nextObject_, this.nextObjectScript_);
			if (UnityEngine.Random.Range(0, 5) == 1) this.ShowSprechblase(2);
			if (!this.mS_.IsNight()) this.GO_Besucher();
			else this.GO_Home();
		} else if (this.myRoom_ == this.nextObject_) if (this.myRoomScript_.isParking == flag) {
			// Parking owners leave on arrival: MieterAusziehen(2) runs on the parking and the char
			// is destroyed.
			this.myRoomScript_.MieterAusziehen(2);
			this.DestroyMe();
		} else {
			this.ShowTransportHappyness();
			// In the own room warten is a random useMin..useMax, or 9999999 for workUnendlich
			// rooms. GO_Home sets the target for afterwards, and SetToFreeSlot seats the char.
			this.warten = UnityEngine.Random.Range(this.myRoomScript_.useMin, this.myRoomScript_.useMax);
			if (this.myRoomScript_.workUnendlich == flag) this.warten = 9999999;
			this.GO_Home();
			this.SetToFreeSlot(this.myRoom_, this.myRoomScript_);
		} else if (this.nextObjectScript_.isBunker == flag) if (!(this.SetToFreeSlot(this.nextObject_, this.nextObjectScript_) == flag)) this.GO_Home();
		else this.warten = 99999; else if (this.nextObjectScript_.isRandomTarget == flag && this.myRoom_ != this.nextObject_) {
			// Reached only when neither the own-room nor the isBunker case matched. A bunker
			// arrival seats the char with warten 99999 or sends it home when no slot is free.
			// Entry to an isRandomTarget room fails before betretenMin, after betretenMax, in a
			// closedRoom or in a shop that is not open.
			bool enter_a = true;
			if (this.cuS_.aktStunde < this.nextObjectScript_.betretenMin || this.cuS_.aktStunde > this.nextObjectScript_.betretenMax || this.nextObjectScript_.closedRoom == flag) enter_a = false;
			this.ShowTransportHappyness();
			if (this.nextObjectScript_.isShop == flag && !this.nextObjectScript_.open) enter_a = false;
			bool skipped_b = false;
			bool skipped_c = false;
			// Rooms with zahlung above 0 can still be refused for their price or for mapSchmutz.
			if (enter_a == flag && this.nextObjectScript_.zahlung > 0) {
				if (this.nextObjectScript_.GetZahlungsHoehe() > 0) {
					int temp_dice_d = 100;
					// The threshold is (GetZahlungsHoehe + 1) * 17, tested against Random.Range(0,
					// dice). Height 2 gives 51 of 100, a 51 percent refusal. For restaurants with
					// SKILL_GetPreisRestaurant, or attractions with SKILL_GetPreisAttraktion, the
					// dice grows by 25, so 51 of 125 is about 41 percent.
					int temp_dice_raise_e = (this.nextObjectScript_.GetZahlungsHoehe() + 1) * 17;
					if (this.nextObjectScript_.isRestaurant == flag && this.mS_.SKILL_GetPreisRestaurant() == flag) temp_dice_d += 25;
					if (this.nextObjectScript_.IsAttraktion() == flag && this.mS_.SKILL_GetPreisAttraktion() == flag) temp_dice_d += 25;
					if (UnityEngine.Random.Range(0, temp_dice_d) < temp_dice_raise_e) {
						enter_a = false;
						skipped_b = true;
					}
				}

				// If the price did not refuse the room, a mapSchmutz value above 0.5 refuses it
				// with a 1 in 4 chance.
				if (!skipped_b && !(this.mapScript_.mapSchmutz[this.nextObjectScript_.GetX(), this.nextObjectScript_.GetY()] <= 0.5f) && UnityEngine.Random.Range(0, 4) == 1) {
					enter_a = false;
					skipped_c = true;
				}
			}

			// The room may still be full, in which case SetToFreeSlot makes the entry fail.
			if (enter_a == flag) enter_a = this.SetToFreeSlot(this.nextObject_, this.nextObjectScript_);
			if (enter_a == flag) {
				((UnityEngine.MonoBehaviour)this).StartCoroutine(this.nextObjectScript_.GetZahlung());
				// After a successful entry the GetZahlung coroutine runs and the stay lasts
				// useMin..useMax.
				this.warten = (float)UnityEngine.Random.Range(this.nextObjectScript_.useMin, this.nextObjectScript_.useMax);
			} else {
				// A failed entry waits 1 unit and plays a reaction through a forced waypoint:
				// Sprechblase 12 with ANIM_ZUTEUER for price, 13 with ANIM_UNHAPPY for mapSchmutz,
				// otherwise 3 with one of the three unhappy animations. isOffice rooms only get
				// idle.
				this.warten = 1;
				if (!this.nextObjectScript_.isOffice) {
					if ((bool)(UnityEngine.Object)this.mySprechblase_) this.mySprechblase_.SetActive(false);
					int animation_fail_f = 0;
					if (!skipped_b && !skipped_c) {
						this.ShowSprechblase(3);
						int temp_gesichts_anim_g = UnityEngine.Random.Range(0, 3);
						if (temp_gesichts_anim_g == 0) animation_fail_f = mainScript.ANIM_UNHAPPY;
						else if (temp_gesichts_anim_g == 1) animation_fail_f = mainScript.ANIM_UNHAPPY2;
						else if (temp_gesichts_anim_g == 2) animation_fail_f = mainScript.ANIM_UNHAPPY3;
					} else {
						if (skipped_b == flag) {
							this.ShowSprechblase(12);
							animation_fail_f = mainScript.ANIM_ZUTEUER;
						}

						if (skipped_c == flag) {
							this.ShowSprechblase(13);
							animation_fail_f = mainScript.ANIM_UNHAPPY;
						}
					}

					this.RandomForceMovementAndSpecialAnim(animation_fail_f);
				} else this.RandomForceMovementAndSpecialAnim(mainScript.ANIM_IDLE);
			}

			// IsBesucher chars then target home in 40 percent of cases or at night, otherwise
			// another visit; IsMieter and IsMitarbeiter chars head back to their own room.
			if (this.IsBesucher() == flag) if (UnityEngine.Random.Range(0, 10) > 5 || this.mS_.IsNight() == flag) this.GO_Home();
			else this.GO_Besucher();
			if (this.IsMieter() == flag || this.IsMitarbeiter() == flag) this.GO_MyRoom();
		} else if (this.nextObjectScript_.isLobby == flag && !this.IsSpawn(this.targetObject_)) if ((bool)(UnityEngine.Object)this.myRoom_) {
			// A lobby reached while the target is not a spawn: chars with a room pause 5 units and
			// continue there. Others pick home (40 percent or at night), another random room, or a
			// visit, and then pause 5 units.
			this.warten = 5;
			this.SetAnimationNum(mainScript.ANIM_IDLE);
			this.GO_MyRoom();
		} else {
			if (UnityEngine.Random.Range(0, 10) > 5 || this.mS_.IsNight() == flag) this.GO_Home();
			else if (!this.IsBesucher()) this.GO_Random();
			else this.GO_Besucher();
			this.warten = 5;
			this.SetAnimationNum(mainScript.ANIM_IDLE);
		} else if (this.IsSpawn(this.targetObject_) == flag) if ((bool)(UnityEngine.Object)this.myRoomScript_ && this.myRoomScript_.isHotel == flag) {
			// At a spawn, hotel owners leave with MieterAusziehen(1) and are destroyed. Everyone
			// else pays for isUBahn or isHubschrauber, leaves with SetOutside, and gets the own
			// room as target for the next visit, since SetOutside cleared the target.
			this.myRoomScript_.MieterAusziehen(1);
			this.DestroyMe();
		} else {
			if ((bool)(UnityEngine.Object)this.targetObjectScript_) if (this.targetObjectScript_.isUBahn == flag || this.targetObjectScript_.isHubschrauber == flag) ((UnityEngine.MonoBehaviour)this).StartCoroutine(this.targetObjectScript_.GetZahlung());
			this.SetOutside();
			this.SetAnimationNum(mainScript.ANIM_IDLE);
			this.GO_MyRoom();
		} else {
			// Any other arrival pauses 5 units; instandhaltung and hotelfrau chars return to their
			// own room, the rest head home.
			this.warten = 5;
			this.SetAnimationNum(mainScript.ANIM_IDLE);
			if (this.instandhaltung == flag || this.hotelfrau == flag) this.GO_MyRoom();
			else this.GO_Home();
		}
	}

	/// <summary>
	/// Lowers unzufriedenheitDurchWeg by 0.04 per unit of tick time while the char is slotted or
	/// stands on a LOBBY, LOBBYEXT or SKYLOBBY cell, clamped at 0; 30 points take 750 units to
	/// clear.
	/// </summary>
	public virtual void UpdateStress() {
		if (!(this.unzufriedenheitDurchWeg > 0)) return;
		if (this.slotID == -1) {
			int x_a = this.GetX();
			int y_b = this.GetY();
			if (!this.mapScript_.OutOfMap(x_a, y_b)) if (this.mapScript_.mapTyp[x_a, y_b] == menuScript.LOBBY || this.mapScript_.mapTyp[x_a, y_b] == menuScript.LOBBYEXT || this.mapScript_.mapTyp[x_a, y_b] == menuScript.SKYLOBBY) {
				this.unzufriedenheitDurchWeg -= this.tickTimer * 0.04f;
				if (!(this.unzufriedenheitDurchWeg >= 0)) this.unzufriedenheitDurchWeg = 0;
			}
		} else {
			this.unzufriedenheitDurchWeg -= this.tickTimer * 0.04f;
			if (!(this.unzufriedenheitDurchWeg >= 0)) this.unzufriedenheitDurchWeg = 0;
		}
	}

	/// <summary>
	/// Scales the added amount by the percentage from SKILL_GetTransportHappy and clamps the total
	/// at 100; a skill value of 20 turns 5 into 4.
	/// </summary>
	public virtual void AddUnzufriedenDurchWeg(float i) {
		float modi_a = (100f - this.mS_.SKILL_GetTransportHappy()) / 100f;
		i *= modi_a;
		this.unzufriedenheitDurchWeg += i;
		if (!(this.unzufriedenheitDurchWeg <= 100f)) this.unzufriedenheitDurchWeg = 100f;
	}

	/// <summary>
	/// Only keinSpecialChar chars react: below 30 there is a 20 percent chance of Sprechblase 2,
	/// above 70 a 20 percent chance of Sprechblase 3.
	/// </summary>
	public virtual void ShowTransportHappyness() {
		bool flag = true;
		if (this.keinSpecialChar == flag) if (!(this.unzufriedenheitDurchWeg >= 30)) {
			if (UnityEngine.Random.Range(0, 5) == 1) this.ShowSprechblase(2);
		} else if (!(this.unzufriedenheitDurchWeg <= 70) && UnityEngine.Random.Range(0, 5) == 1) this.ShowSprechblase(3);
	}

	/// <summary>
	/// Visibility of the active LOD renderer, which Unity reports as true while any camera renders
	/// it; false if that renderer is missing.
	/// </summary>
	public virtual bool IsVisible() {
		if ((bool)(UnityEngine.Object)this.lod_MyRenderer[this.aktLod]) return this.lod_MyRenderer[this.aktLod].isVisible;
		return false;
	}

	/// <summary>
	/// The animator runs at mS_.speed times GetMoveSpeed, so the animation pace follows the
	/// movement pace.
	/// </summary>
	public virtual void SetAnimationSpeed() {
		this.lod_MyAnimator[this.aktLod].speed = this.mS_.speed * this.GetMoveSpeed();
	}

	/// <summary>
	/// Maps a slot's animation name to an animation code. Names not listed leave aktAnimation
	/// unchanged, so the spellings here, such as "OfficeMoude", must match the slot data exactly.
	/// </summary>
	public virtual void SetAnimationString(string s) {
		string value__a = s;
		if (value__a == "Idle") this.aktAnimation = mainScript.ANIM_IDLE;
		else if (value__a == "Walk") this.aktAnimation = mainScript.ANIM_WALK;
		else if (value__a == "OfficeMoude") this.aktAnimation = mainScript.ANIM_OFFICEMOUSE;
		else if (value__a == "Office") this.aktAnimation = mainScript.ANIM_OFFICE;
		else if (value__a == "Sleep") this.aktAnimation = mainScript.ANIM_SLEEP;
		else if (value__a == "Unhappy") this.aktAnimation = mainScript.ANIM_UNHAPPY;
		else if (value__a == "Unhappy2") this.aktAnimation = mainScript.ANIM_UNHAPPY2;
		else if (value__a == "Unhappy3") this.aktAnimation = mainScript.ANIM_UNHAPPY3;
		else if (value__a == "Waschsalon") this.aktAnimation = mainScript.ANIM_WASCHSALON;
		else if (value__a == "Sit") this.aktAnimation = mainScript.ANIM_SIT;
		else if (value__a == "Stunned") this.aktAnimation = mainScript.ANIM_STUNNED;
		else if (value__a == "Run") this.aktAnimation = mainScript.ANIM_RUN;
		else if (value__a == "Swim") this.aktAnimation = mainScript.ANIM_SWIM;
		else if (value__a == "Wash") this.aktAnimation = mainScript.ANIM_WASH;
		else if (value__a == "Recycle") this.aktAnimation = mainScript.ANIM_RECYCLE;
		else if (value__a == "SoccerRun") this.aktAnimation = mainScript.ANIM_SOCCERRUN;
		else if (value__a == "Sport1") this.aktAnimation = mainScript.ANIM_SPORT1;
		else if (value__a == "Sport2") this.aktAnimation = mainScript.ANIM_SPORT2;
		else if (value__a == "Sport3") this.aktAnimation = mainScript.ANIM_SPORT3;
		else if (value__a == "Sport4") this.aktAnimation = mainScript.ANIM_SPORT4;
		else if (value__a == "ZuTeuer") this.aktAnimation = mainScript.ANIM_ZUTEUER;
		else if (value__a == "Book") this.aktAnimation = mainScript.ANIM_BOOK;
		else if (value__a == "Read") this.aktAnimation = mainScript.ANIM_READ;
		else if (value__a == "Seuche") this.aktAnimation = mainScript.ANIM_SEUCHE;
		else if (value__a == "WalkZombie") this.aktAnimation = mainScript.ANIM_WALKZOMBIE;
		else if (value__a == "WalkDoor") this.aktAnimation = mainScript.ANIM_ZOMBIEDOOR;
		else if (value__a == "WalkZombie2") this.aktAnimation = mainScript.ANIM_WALKZOMBIE2;
		else if (value__a == "WalkZombie3") this.aktAnimation = mainScript.ANIM_WALKZOMBIE3;
		else if (value__a == "JumpBed") this.aktAnimation = mainScript.ANIM_JUMPBED;
		else if (value__a == "Dance1") this.aktAnimation = mainScript.ANIM_DANCE1;
		else if (value__a == "Dance2") this.aktAnimation = mainScript.ANIM_DANCE2;
		else if (value__a == "Dance3") this.aktAnimation = mainScript.ANIM_DANCE3;
		else if (value__a == "Fire") this.aktAnimation = mainScript.ANIM_FIRE;
		else if (value__a == "Hammer") this.aktAnimation = mainScript.ANIM_HAMMER;
		else if (value__a == "WalkLamp") this.aktAnimation = mainScript.ANIM_WALK_LAMPE;
		else if (value__a == "Taschenlampe") this.aktAnimation = mainScript.ANIM_TASCHENLAMPE;
		else if (value__a == "Hotelfrau") this.aktAnimation = mainScript.ANIM_HOTELFRAU;
		else if (value__a == "Schutz") this.aktAnimation = mainScript.ANIM_SCHUTZ;
	}

	/// <summary>
	/// Only stores the code; UpdateAnimation applies it on the next visible tick.
	/// </summary>
	public virtual void SetAnimationNum(int i) {
		this.aktAnimation = i;
	}

	/// <summary>
	/// Plays aktAnimation on the active animator by state name, then swaps the swim material if
	/// needed. Unslotted chars get a random GFX x offset from -0.3 to 0, chosen once while x is 0;
	/// slotted chars are reset to x 0, so the model sits on the slot.
	/// </summary>
	public virtual void UpdateAnimation() {
		if (this.lod_MyAnimator.Length <= 0) return;
		if (this.slotID == -1) {
			if (this.myGFX.transform.localPosition.x == 0) {
				float num__g;
				num__g = UnityEngine.Random.Range(-0.3f, 0);
				UnityEngine.Vector3 vector__h;
				vector__h = this.myGFX.transform.localPosition;
				vector__h.x = num__g;
				UnityEngine.Vector3 localPosition__i;
				this.myGFX.transform.localPosition = localPosition__i = vector__h;
			}
		} else if (this.myGFX.transform.localPosition.x != 0) {
			int num__j;
			num__j = 0;
			UnityEngine.Vector3 vector__k;
			vector__k = this.myGFX.transform.localPosition;
			vector__k.x = num__j;
			UnityEngine.Vector3 localPosition__l;
			this.myGFX.transform.localPosition = localPosition__l = vector__k;
		}

		int value__a = this.aktAnimation;
		if (value__a == mainScript.ANIM_IDLE) this.lod_MyAnimator[this.aktLod].Play("Idle");
		else if (value__a == mainScript.ANIM_WALK) this.lod_MyAnimator[this.aktLod].Play("Walk");
		else if (value__a == mainScript.ANIM_OFFICEMOUSE) this.lod_MyAnimator[this.aktLod].Play("OfficeMoude");
		else if (value__a == mainScript.ANIM_OFFICE) this.lod_MyAnimator[this.aktLod].Play("Office");
		else if (value__a == mainScript.ANIM_SLEEP) this.lod_MyAnimator[this.aktLod].Play("Sleep");
		else if (value__a == mainScript.ANIM_UNHAPPY) this.lod_MyAnimator[this.aktLod].Play("Unhappy");
		else if (value__a == mainScript.ANIM_UNHAPPY2) this.lod_MyAnimator[this.aktLod].Play("Unhappy2");
		else if (value__a == mainScript.ANIM_UNHAPPY3) this.lod_MyAnimator[this.aktLod].Play("Unhappy3");
		else if (value__a == mainScript.ANIM_WASCHSALON) this.lod_MyAnimator[this.aktLod].Play("Waschsalon");
		else if (value__a == mainScript.ANIM_SIT) this.lod_MyAnimator[this.aktLod].Play("Sit");
		else if (value__a == mainScript.ANIM_STUNNED) this.lod_MyAnimator[this.aktLod].Play("Stunned");
		else if (value__a == mainScript.ANIM_RUN) this.lod_MyAnimator[this.aktLod].Play("Run");
		else if (value__a == mainScript.ANIM_SWIM) this.lod_MyAnimator[this.aktLod].Play("Swim");
		else if (value__a == mainScript.ANIM_WASH) this.lod_MyAnimator[this.aktLod].Play("Wash");
		else if (value__a == mainScript.ANIM_RECYCLE) this.lod_MyAnimator[this.aktLod].Play("Recycle");
		else if (value__a == mainScript.ANIM_SOCCERRUN) this.lod_MyAnimator[this.aktLod].Play("SoccerRun");
		else if (value__a == mainScript.ANIM_SPORT1) this.lod_MyAnimator[this.aktLod].Play("Sport1");
		else if (value__a == mainScript.ANIM_SPORT2) this.lod_MyAnimator[this.aktLod].Play("Sport2");
		else if (value__a == mainScript.ANIM_SPORT3) this.lod_MyAnimator[this.aktLod].Play("Sport3");
		else if (value__a == mainScript.ANIM_SPORT4) this.lod_MyAnimator[this.aktLod].Play("Sport4");
		else if (value__a == mainScript.ANIM_ZUTEUER) this.lod_MyAnimator[this.aktLod].Play("ZuTeuer");
		else if (value__a == mainScript.ANIM_BOOK) this.lod_MyAnimator[this.aktLod].Play("Book");
		else if (value__a == mainScript.ANIM_READ) this.lod_MyAnimator[this.aktLod].Play("Read");
		else if (value__a == mainScript.ANIM_SEUCHE) this.lod_MyAnimator[this.aktLod].Play("Seuche");
		else if (value__a == mainScript.ANIM_WALKZOMBIE) this.lod_MyAnimator[this.aktLod].Play("WalkZombie");
		else if (value__a == mainScript.ANIM_ZOMBIEDOOR) this.lod_MyAnimator[this.aktLod].Play("ZombieDoor");
		else if (value__a == mainScript.ANIM_WALKZOMBIE2) this.lod_MyAnimator[this.aktLod].Play("WalkZombie2");
		else if (value__a == mainScript.ANIM_WALKZOMBIE3) this.lod_MyAnimator[this.aktLod].Play("WalkZombie3");
		else if (value__a == mainScript.ANIM_JUMPBED) this.lod_MyAnimator[this.aktLod].Play("JumpBed");
		else if (value__a == mainScript.ANIM_DANCE1) this.lod_MyAnimator[this.aktLod].Play("Dance1");
		else if (value__a == mainScript.ANIM_DANCE2) this.lod_MyAnimator[this.aktLod].Play("Dance2");
		else if (value__a == mainScript.ANIM_DANCE3) this.lod_MyAnimator[this.aktLod].Play("Dance3");
		else if (value__a == mainScript.ANIM_FIRE) this.lod_MyAnimator[this.aktLod].Play("Fire");
		else if (value__a == mainScript.ANIM_HAMMER) this.lod_MyAnimator[this.aktLod].Play("Hammer");
		else if (value__a == mainScript.ANIM_WALK_LAMPE) this.lod_MyAnimator[this.aktLod].Play("WalkLamp");
		else if (value__a == mainScript.ANIM_TASCHENLAMPE) this.lod_MyAnimator[this.aktLod].Play("Taschenlampe");
		else if (value__a == mainScript.ANIM_HOTELFRAU) this.lod_MyAnimator[this.aktLod].Play("Hotelfrau");
		else if (value__a == mainScript.ANIM_SCHUTZ) this.lod_MyAnimator[this.aktLod].Play("Schutz");
		this.SetSonderMaterial(this.aktAnimation);
	}

	/// <summary>
	/// Steps toward wayPointsForce[0] the same way Move steps toward wayPoints. A point counts as
	/// reached when a step leaves the char farther away than before, or at once for invisible chars
	/// not at y 20. The char then snaps onto the point, the point is removed, and any pending
	/// specialAnim goes to the handler for the char's role.
	/// </summary>
	public virtual void MoveForce() {
		bool flag = true;
		if (((System.Collections.ICollection)this.wayPointsForce).Count <= 0) return;
		float dist_a = UnityEngine.Vector3.Distance(this.transform.position, (UnityEngine.Vector3)this.wayPointsForce[0]);
		if (this.IsVisible() == flag) {
			float old_rotation_b = this.transform.eulerAngles.y;
			UnityEngine.Vector3 temp__c = (UnityEngine.Vector3)this.wayPointsForce[0];
			this.transform.LookAt(temp__c);
			this.transform.Translate(this.v3forward * this.tickTimer * this.GetMoveSpeed());
			float new_angle__d;
			float new_angle__f;
			UnityEngine.Vector3 euler_angles__g;
			int temp__h;
			UnityEngine.Vector3 euler_angles__i;
			int temp__j;
			UnityEngine.Vector3 euler_angles__k;
			// At mS_.gameSpeed1, LerpAngle with 5 * tickTimer turns the yaw gradually from the
			// previous heading; at other speeds the LookAt heading is kept. The x and z angles are
			// zeroed to keep the char upright.
			if (this.mS_.speed == this.mS_.gameSpeed1) {
				new_angle__d = UnityEngine.Mathf.LerpAngle(old_rotation_b, this.transform.eulerAngles.y, 5f * this.tickTimer);
				new_angle__f = new_angle__d;
				euler_angles__g = this.transform.eulerAngles;
				euler_angles__g.y = new_angle__f;
				UnityEngine.Vector3 eulerAngles__h;
				this.transform.eulerAngles = eulerAngles__h = euler_angles__g;
			}

			temp__h = 0;
			euler_angles__i = this.transform.eulerAngles;
			euler_angles__i.x = temp__h;
			UnityEngine.Vector3 eulerAngles__j;
			this.transform.eulerAngles = eulerAngles__j = euler_angles__i;
			temp__j = 0;
			euler_angles__k = this.transform.eulerAngles;
			euler_angles__k.z = temp__j;
			UnityEngine.Vector3 eulerAngles__l;
			this.transform.eulerAngles = eulerAngles__l = euler_angles__k;
		} else {
			UnityEngine.Vector3 temp__m = (UnityEngine.Vector3)this.wayPointsForce[0];
			this.transform.LookAt(temp__m);
			this.transform.Translate(this.v3forward * this.tickTimer * this.GetMoveSpeed());
		}

		if (dist_a < UnityEngine.Vector3.Distance(this.transform.position, (UnityEngine.Vector3)this.wayPointsForce[0]) || !this.IsVisible() && this.transform.position.y != 20) {
			this.transform.position = (UnityEngine.Vector3)this.wayPointsForce[0];
			((System.Collections.CollectionBase)this.wayPointsForce).RemoveAt(0);
			// keinSpecialChar chars, and instandhaltung or hotelfrau chars with a non-work
			// animation, take the generic handler. The checks run in this order and each returns,
			// so only one handler runs.
			if (this.specialAnim != -1) {
				if (this.keinSpecialChar == flag) {
					this.PlaySpecialAnimation();
					return;
				}

				if (this.instandhaltung == flag && this.specialAnim != mainScript.ANIM_HAMMER) {
					this.PlaySpecialAnimation();
					return;
				}

				if (this.hotelfrau == flag && this.specialAnim != mainScript.ANIM_HOTELFRAU) {
					this.PlaySpecialAnimation();
					return;
				}

				if (this.police == flag) {
					this.PlaySpecialAnimationPolice();
					return;
				}

				if (this.security == flag) {
					this.PlaySpecialAnimationSecurity();
					return;
				}

				if (this.seuchenschutz == flag) {
					this.PlaySpecialAnimationSeuchenschutz();
					return;
				}

				if (this.bauarbeiter == flag) {
					this.PlaySpecialAnimationBauarbeiter();
					return;
				}

				if (this.feuerwehr == flag) {
					this.PlaySpecialAnimationFeuerwehr();
					return;
				}

				if (this.zombie == flag) {
					this.PlaySpecialAnimationZombie();
					return;
				}

				if (this.instandhaltung == flag && this.specialAnim == mainScript.ANIM_HAMMER) {
					this.PlaySpecialAnimationInstandhaltung();
					return;
				}

				if (this.hotelfrau == flag && this.specialAnim == mainScript.ANIM_HOTELFRAU) {
					this.PlaySpecialAnimationHotelfrau();
					return;
				}
			}

			return;
		}

		// Still on the way to the point: keep the walk animation.
		this.SetAnimationNum(this.AnimationWalk());
	}

	/// <summary>
	/// Takes one step along wayPoints and returns true only in the tick a waypoint is reached. It
	/// returns false at once while forced waypoints remain. Whenever nextObject_ is set it reads
	/// wayPoints[0], so it needs at least one waypoint then.
	/// </summary>
	public virtual bool Move() {
		bool flag = true;
		if (((System.Collections.ICollection)this.wayPointsForce).Count > 0) return false;
		int tempX_a = this.GetX();
		int tempY_b = this.GetY();
		// Frozen chars play the stunned animation and do not move.
		if (this.freezeMovement == flag) this.SetAnimationNum(mainScript.ANIM_STUNNED);
		else {
			UnityEngine.Vector3 temp_waypoint_c;
			float distance_g;
			float old_rotation_h;
			float new_angle_l;
			int temp_r;
			int temp_t;
			int temp_v;
			int temp_y;
			float new_angle__a;
			UnityEngine.Vector3 euler_angles__b;
			int temp__e;
			UnityEngine.Vector3 euler_angles__f;
			int temp__g;
			UnityEngine.Vector3 euler_angles__h;
			// Without a next object the char is snapped to its floor height via TransformY, moved
			// to z 0 and its path cleared. A visible char above floor 10 standing on a LEER cell
			// is moved to a random spawn and loses its path.
			if (!(bool)(UnityEngine.Object)this.nextObject_) {
				temp_r = this.mapScript_.TransformY(((float)tempY_b));
				UnityEngine.Vector3 vector__s;
				vector__s = this.transform.position;
				vector__s.y = temp_r;
				UnityEngine.Vector3 position__t;
				this.transform.position = position__t = vector__s;
				temp_t = 0;
				UnityEngine.Vector3 vector__u;
				vector__u = this.transform.position;
				vector__u.z = temp_t;
				UnityEngine.Vector3 position__v;
				this.transform.position = position__v = vector__u;
				this.RemovePath();
			} else if (this.IsVisible() == flag && tempY_b > 10 && !this.mapScript_.OutOfMap(tempX_a, tempY_b) && this.mapScript_.mapTyp[tempX_a, tempY_b] == menuScript.LEER) this.SetToSpawn();
			else {
				temp_waypoint_c = (UnityEngine.Vector3)this.wayPoints[0];
				// At speed 0 the char only turns toward the waypoint.
				if (this.mS_.speed == 0) {
					this.transform.LookAt(temp_waypoint_c);
					temp_v = 0;
					UnityEngine.Vector3 euler_angles__w;
					euler_angles__w = this.transform.eulerAngles;
					euler_angles__w.x = temp_v;
					UnityEngine.Vector3 eulerAngles__x;
					this.transform.eulerAngles = eulerAngles__x = euler_angles__w;
					temp_y = 0;
					UnityEngine.Vector3 euler_angles__z;
					euler_angles__z = this.transform.eulerAngles;
					euler_angles__z.z = temp_y;
					UnityEngine.Vector3 eulerAngles__a0;
					this.transform.eulerAngles = eulerAngles__a0 = euler_angles__z;
				} else {
					distance_g = UnityEngine.Vector3.Distance(this.transform.position, temp_waypoint_c);
					if (this.IsVisible() == flag) {
						old_rotation_h = this.transform.eulerAngles.y;
						this.transform.LookAt(temp_waypoint_c);
						this.transform.Translate(this.v3forward * this.tickTimer * this.GetMoveSpeed());
						if (this.mS_.speed == this.mS_.gameSpeed1) {
							new_angle_l = UnityEngine.Mathf.LerpAngle(old_rotation_h, this.transform.eulerAngles.y, 5f * this.tickTimer);
							new_angle__a = new_angle_l;
							euler_angles__b = this.transform.eulerAngles;
							euler_angles__b.y = new_angle__a;
							UnityEngine.Vector3 eulerAngles__c;
							this.transform.eulerAngles = eulerAngles__c = euler_angles__b;
						}

						temp__e = 0;
						euler_angles__f = this.transform.eulerAngles;
						euler_angles__f.x = temp__e;
						UnityEngine.Vector3 eulerAngles__g;
						this.transform.eulerAngles = eulerAngles__g = euler_angles__f;
						temp__g = 0;
						euler_angles__h = this.transform.eulerAngles;
						euler_angles__h.z = temp__g;
						UnityEngine.Vector3 eulerAngles__i;
						this.transform.eulerAngles = eulerAngles__i = euler_angles__h;
					} else {
						this.transform.LookAt(temp_waypoint_c);
						this.transform.Translate(this.v3forward * this.tickTimer * this.GetMoveSpeed());
					}

					// If the step did not shrink the distance, the char snaps onto the waypoint,
					// the waypoint is removed, and ZielErreicht decides what comes next.
					if (!(distance_g > UnityEngine.Vector3.Distance(this.transform.position, temp_waypoint_c))) {
						this.transform.position = (UnityEngine.Vector3)this.wayPoints[0];
						((System.Collections.CollectionBase)this.wayPoints).RemoveAt(0);
						this.ZielErreicht();
						return true;
					}

					this.SetAnimationNum(this.AnimationWalk());
					// Each walking tick adds tickTimer to mapPersonenaufkommen and
					// mapPersonenaufkommenTag at the char's cell.
					if (!this.mapScript_.OutOfMap(tempX_a, tempY_b)) {
						float temp_value_d = this.tickTimer;
						this.mapScript_.mapPersonenaufkommen[tempX_a, tempY_b] = this.mapScript_.mapPersonenaufkommen[tempX_a, tempY_b] + (float)temp_value_d;
						this.mapScript_.mapPersonenaufkommenTag[tempX_a, tempY_b] = this.mapScript_.mapPersonenaufkommenTag[tempX_a, tempY_b] + (float)temp_value_d;
					}

					return false;
				}
			}
		}

		return false;
	}

	/// <summary>
	/// Drops the current leg and next object and clears warten, but keeps the target, so UpdateMe
	/// calls FindWay again on the next tick without warten.
	/// </summary>
	public virtual void RemovePath() {
		this.warten = 0;
		this.wayPoints = new UnityScript.Lang.Array();
		this.nextObject_ = null;
		this.nextObjectScript_ = null;
	}

	/// <summary>
	/// Builds only the next leg toward t: a waypoint into t when it is reachable on the current
	/// floor, or else the four Treppe waypoints or the lift position of one transport. UpdateMe
	/// calls it again whenever wayPoints runs empty, until the char stands on t's floor.
	/// </summary>
	public virtual void FindWay(UnityEngine.GameObject t) {
		bool flag = true;
		if (!(bool)(UnityEngine.Object)t) return;
		UnityEngine.GameObject first__a = null;
		UnityEngine.GameObject bufferAll__b = null;
		int tempYFirst_c = this.GetY();
		int targetX_d = this.mapScript_.GetX(t);
		int targetY_e = this.mapScript_.GetY(t);
		waypointArrayScript wayPoint___f = null;
		// A new search starts with an empty ignore list; each chosen transport is added, so
		// retries try others.
		if (this.findWayTrys == 0) this.ignoreTransport = new UnityScript.Lang.Array();
		this.findWayTrys++;
		// After more than 50 tries, or when mapErreichbarkeit marks t's cell unreachable, the
		// counter resets and a lobby becomes the target; the rest of this call still plans toward
		// t.
		if (this.findWayTrys > 50 || !this.mapScript_.mapErreichbarkeit[targetX_d, targetY_e]) {
			this.findWayTrys = 0;
			this.GO_Lobby();
			UnityEngine.Debug.Log("Keinen Weg gefunden! Gehe zur Lobby!");
		}

		// teleport_g is set when t lies on the same floor but a gap blocks it and the floor is 10
		// or above; the downward branch then runs. Below floor 10 the char is placed on t
		// directly.
		bool teleport_g = false;
		UnityEngine.Transform temp_waypoint_h = default;
		// On the same floor and reachable, the char walks to t's myWaypointObject or to the middle
		// of t, x + mySize * 0.5 - 0.5: a 4-wide room at x 10 gives 11.5.
		if (tempYFirst_c == targetY_e) if (this.IsObjektAufEtageErreichbar(targetX_d, targetY_e) == flag) {
			this.findWayTrys = 0;
			this.nextObject_ = t;
			this.nextObjectScript_ = (objectScript)t.GetComponent(typeof(objectScript));
			if ((bool)(UnityEngine.Object)this.nextObjectScript_.myWaypointObject) temp_waypoint_h = this.nextObjectScript_.myWaypointObject.transform;
			if ((bool)(UnityEngine.Object)temp_waypoint_h) this.wayPoints.Add(temp_waypoint_h.position);
			else {
				UnityEngine.Vector3 vector__i = t.transform.position;
				vector__i.x = vector__i.x + this.nextObjectScript_.mySize * 0.5f - 0.5f;
				this.wayPoints.Add(vector__i);
			}
		} else if (tempYFirst_c >= 10) teleport_g = true;
		else this.TeleportVisible(t);
		// Going up: pick one transport on the current floor.
		if (!teleport_g && tempYFirst_c < targetY_e) {
			bufferAll__b = this.FindTransportAufEtage(tempYFirst_c, false, targetY_e) as UnityEngine.GameObject;
			if ((bool)(UnityEngine.Object)bufferAll__b) {
				first__a = bufferAll__b;
				this.ignoreTransport.Add(first__a);
				this.nextObject_ = first__a;
				this.nextObjectScript_ = (objectScript)first__a.GetComponent(typeof(objectScript));
				// A lift whose mapTypTransport cell on the floor above is not a lift is replaced
				// by the nearest Treppe; without one the leg stays empty and FindWay runs again
				// next tick.
				if (this.nextObjectScript_.isLift == flag && !this.mapScript_.IsIDLift(this.mapScript_.mapTypTransport[this.nextObjectScript_.GetX(), tempYFirst_c + 1])) {
					this.nextObject_ = null;
					this.nextObjectScript_ = null;
					first__a = this.FindTreppeAufEtage(tempYFirst_c) as UnityEngine.GameObject;
					this.ignoreTransport.Add(first__a);
					if ((bool)(UnityEngine.Object)first__a) {
						this.nextObject_ = first__a;
						this.nextObjectScript_ = (objectScript)first__a.GetComponent(typeof(objectScript));
					} else {
						this.nextObject_ = null;
						this.nextObjectScript_ = null;
						return;
					}
				}

				if (this.nextObjectScript_.isTreppe == flag) {
					// A Treppe is taken upward through waypoints 0 to 3 only if t is reachable
					// from the Treppe's column one floor up, or the char is below floor 10;
					// otherwise the choice is dropped for a retry.
					if (this.IsObjektAufEtageErreichbarMyPos(this.mapScript_.GetX(this.nextObject_), this.mapScript_.GetY(this.nextObject_) + 1, targetX_d, targetY_e) == flag || tempYFirst_c <= 9) {
						wayPoint___f = (waypointArrayScript)first__a.GetComponent(typeof(waypointArrayScript));
						this.wayPoints.Add(wayPoint___f.waypoints[0].transform.position);
						this.wayPoints.Add(wayPoint___f.waypoints[1].transform.position);
						this.wayPoints.Add(wayPoint___f.waypoints[2].transform.position);
						this.wayPoints.Add(wayPoint___f.waypoints[3].transform.position);
						this.findWayTrys = 0;
					} else {
						this.nextObject_ = null;
						this.nextObjectScript_ = null;
					}

					return;
				}

				if (this.nextObjectScript_.isLift == flag) {
					// A lift is used only if t is reachable from its column one floor up. The
					// single waypoint is the lift position, where ZielErreicht starts the queue.
					if (this.IsObjektAufEtageErreichbarMyPos(this.mapScript_.GetX(this.nextObject_), this.mapScript_.GetY(this.nextObject_) + 1, targetX_d, targetY_e) == flag) {
						this.wayPoints.Add(first__a.transform.position);
						this.findWayTrys = 0;
					} else {
						this.nextObject_ = null;
						this.nextObjectScript_ = null;
					}

					return;
				}
			} else {
				// No upward transport: if both are invisible the char is placed on t; below floor
				// 10 it leaves the building; otherwise a lobby becomes the target.
				if (this.Teleport(t) == flag) return;
				if (tempYFirst_c <= 9) {
					this.SetOutside();
					this.MoveOutside();
				} else {
					this.GO_Lobby();
					this.findWayTrys = 0;
				}

				return;
			}
		}

		// Going down, or blocked on the same floor: a Treppe is searched on the floor below and
		// walked through waypoints 3 to 0, and a lift on the current floor.
		if (tempYFirst_c > targetY_e || teleport_g == flag) {
			UnityEngine.GameObject firstTreppe__j = this.FindTreppeAufEtage(tempYFirst_c - 1) as UnityEngine.GameObject;
			UnityEngine.GameObject firstLift__k = this.FindLiftAufEtage(tempYFirst_c, targetY_e) as UnityEngine.GameObject;
			// Hotelfrau chars heading to a hotel room take whichever of Treppe and lift is nearer
			// in x.
			if ((bool)(UnityEngine.Object)firstTreppe__j && (bool)(UnityEngine.Object)firstLift__k && (bool)(UnityEngine.Object)this.targetObjectScript_ && this.hotelfrau == flag && this.targetObjectScript_.isHotel == flag) if (!(UnityEngine.Mathf.Abs(firstTreppe__j.transform.position.x - this.gameObject.transform.position.x) >= UnityEngine.Mathf.Abs(firstLift__k.transform.position.x - this.gameObject.transform.position.x))) bufferAll__b = firstTreppe__j;
			else bufferAll__b = firstLift__k;
			bool onlyTreppe_l = false;
			// A closed-lift fallback reported by FindLiftAufEtage, or isEvakuierung, forces the
			// Treppe when one exists.
			if (this.findLiftAufEtage_LiftIsClosed == flag && (bool)(UnityEngine.Object)firstTreppe__j) onlyTreppe_l = true;
			if (this.cuS_.isEvakuierung == flag) onlyTreppe_l = true;
			// Otherwise 29 percent Treppe and 71 percent lift, each falling back to the other.
			if (!this.hotelfrau || !(bool)(UnityEngine.Object)bufferAll__b || onlyTreppe_l == flag) if (UnityEngine.Random.Range(0, 100) > 70 || onlyTreppe_l == flag) {
				bufferAll__b = firstTreppe__j;
				if (!(bool)(UnityEngine.Object)bufferAll__b) bufferAll__b = firstLift__k;
			} else {
				bufferAll__b = firstLift__k;
				if (!(bool)(UnityEngine.Object)bufferAll__b) bufferAll__b = firstTreppe__j;
			}

			if ((bool)(UnityEngine.Object)bufferAll__b) {
				first__a = bufferAll__b;
				this.ignoreTransport.Add(first__a);
				this.nextObject_ = first__a;
				this.nextObjectScript_ = (objectScript)first__a.GetComponent(typeof(objectScript));
				// A lift whose mapTypTransport cell on the floor below is not a lift is replaced
				// by the Treppe, or the leg stays empty.
				if (this.nextObjectScript_.isLift == flag && !this.mapScript_.IsIDLift(this.mapScript_.mapTypTransport[this.nextObjectScript_.GetX(), tempYFirst_c - 1])) {
					this.nextObject_ = null;
					this.nextObjectScript_ = null;
					if ((bool)(UnityEngine.Object)firstTreppe__j) {
						first__a = firstTreppe__j;
						this.nextObject_ = first__a;
						this.nextObjectScript_ = (objectScript)first__a.GetComponent(typeof(objectScript));
					} else {
						this.nextObject_ = null;
						this.nextObjectScript_ = null;
						return;
					}
				}

				if (this.nextObjectScript_.isTreppe == flag) {
					wayPoint___f = (waypointArrayScript)first__a.GetComponent(typeof(waypointArrayScript));
					this.wayPoints.Add(wayPoint___f.waypoints[3].transform.position);
					this.wayPoints.Add(wayPoint___f.waypoints[2].transform.position);
					this.wayPoints.Add(wayPoint___f.waypoints[1].transform.position);
					this.wayPoints.Add(wayPoint___f.waypoints[0].transform.position);
					this.findWayTrys = 0;
				} else if (this.nextObjectScript_.isLift == flag) {
					this.wayPoints.Add(first__a.transform.position);
					this.findWayTrys = 0;
				}
			} else {
				// Neither Treppe nor lift: the char leaves the building.
				this.SetOutside();
				this.MoveOutside();
				this.findWayTrys = 0;
			}
		}
	}

	/// <summary>
	/// Moves onto t only when neither the char nor t is visible, and reports whether it did.
	/// </summary>
	public virtual bool Teleport(UnityEngine.GameObject t) {
		if (!(bool)(UnityEngine.Object)t) return false;
		if (!this.IsVisible()) {
			objectScript script__a = (objectScript)t.GetComponent(typeof(objectScript));
			if (!script__a.IsVisible()) {
				this.transform.position = t.transform.position;
				return true;
			}
		}

		return false;
	}

	/// <summary>
	/// Moves onto t whatever the visibility.
	/// </summary>
	public virtual bool TeleportVisible(UnityEngine.GameObject t) {
		if (!(bool)(UnityEngine.Object)t) return false;
		this.transform.position = t.transform.position;
		return true;
	}

	/// <summary>
	/// A null g is ignored and the old target kept. The current path is not cleared, so a leg in
	/// progress finishes before FindWay plans toward the new target.
	/// </summary>
	public virtual void SetNewTarget(UnityEngine.GameObject g) {
		if (!(bool)(UnityEngine.Object)g) return;
		this.targetObject_ = g;
		this.targetObjectScript_ = (objectScript)g.GetComponent(typeof(objectScript));
	}

	/// <summary>
	/// Target when there are no random rooms: any cell on the current floor with mapTyp other than
	/// -1 and reachable on foot. IDs are collected per cell, so wider objects are likelier, and the
	/// object is found by the name "O_" + ID. Nothing reachable sends the char home.
	/// </summary>
	public virtual void Error_SucheZielAufGleicherEtage() {
		bool flag = true;
		int y_b = this.GetY();
		UnityScript.Lang.Array targets__c = new UnityScript.Lang.Array();
		for (int x__d = 0; x__d < this.mapScript_.mapX; x__d++) if (this.mapScript_.mapTyp[x__d, y_b] != -1 && this.IsTransportAufEtageErreichbar(x__d, y_b) == flag) targets__c.Push(this.mapScript_.mapID[x__d, y_b]);
		if (targets__c.length > 0) {
			int id_e = (int)System.Convert.ChangeType(targets__c[UnityEngine.Random.Range(0, targets__c.length)], System.TypeCode.Int32);
			UnityEngine.GameObject go_f = (UnityEngine.GameObject)UnityEngine.GameObject.Find(RuntimeServices.op_Addition("O_", id_e.ToString()));
			if ((bool)(UnityEngine.Object)go_f) this.SetNewTarget(go_f);
		} else this.GO_Home();
	}

	/// <summary>
	/// Random target within distance cells left and right on the current floor; each scan stops at
	/// the first LEER, SAND or SOLIDWALL cell. Objects are collected per cell, so wider ones more
	/// often, and the own room is left out; with none found the char returns to its own room.
	/// </summary>
	public virtual void GO_SpazierenGleicheEtage(int distance) {
		int x_a = this.GetX();
		int y_b = this.GetY();
		UnityScript.Lang.Array targets__c = new UnityScript.Lang.Array();
		for (int x__d = x_a; x__d > x_a - distance; x__d--) if (!this.mapScript_.OutOfMap(x__d, y_b)) {
			if (this.mapScript_.mapTyp[x__d, y_b] == menuScript.LEER || this.mapScript_.mapTyp[x__d, y_b] == menuScript.SAND || this.mapScript_.mapTyp[x__d, y_b] == menuScript.SOLIDWALL) {
				break;
			}

			if ((bool)(UnityEngine.Object)this.mapScript_.mapObjectScript[x__d, y_b]) {
				targets__c.Add(this.mapScript_.mapObjectScript[x__d, y_b]);
				if ((bool)(UnityEngine.Object)this.myRoomScript_ && RuntimeServices.EqualityOperator(this.myRoomScript_, targets__c[targets__c.length - 1])) ((System.Collections.CollectionBase)targets__c).RemoveAt(targets__c.length - 1);
			}
		}

		for (int x_e = x_a; x_e < x_a + distance; x_e++) if (!this.mapScript_.OutOfMap(x_e, y_b)) {
			if (this.mapScript_.mapTyp[x_e, y_b] == menuScript.LEER || this.mapScript_.mapTyp[x_e, y_b] == menuScript.SAND || this.mapScript_.mapTyp[x_e, y_b] == menuScript.SOLIDWALL) {
				break;
			}

			if ((bool)(UnityEngine.Object)this.mapScript_.mapObjectScript[x_e, y_b]) {
				targets__c.Add(this.mapScript_.mapObjectScript[x_e, y_b]);
				if ((bool)(UnityEngine.Object)this.myRoomScript_ && RuntimeServices.EqualityOperator(this.myRoomScript_, targets__c[targets__c.length - 1])) ((System.Collections.CollectionBase)targets__c).RemoveAt(targets__c.length - 1);
			}
		}

		if (targets__c.length <= 0) this.GO_MyRoom();
		else {
			objectScript idS__f = targets__c[UnityEngine.Random.Range(0, targets__c.length)] as objectScript;
			if ((bool)(UnityEngine.Object)idS__f) this.SetNewTarget(((UnityEngine.Component)idS__f).gameObject);
		}
	}

	/// <summary>
	/// Parking owners go to their parking; everyone else to a random spawn from the list that
	/// onlyLobbySpawn selects. An empty list keeps the old target.
	/// </summary>
	public virtual void GO_Home() {
		bool flag = true;
		if ((bool)(UnityEngine.Object)this.myRoomScript_ && this.myRoomScript_.isParking == flag) this.GO_MyRoom();
		else if (!this.onlyLobbySpawn) {
			if (this.mapScript_.charSpawns == null) return;
			if (this.mapScript_.charSpawns.length <= 0) return;
			this.SetNewTarget(this.mapScript_.charSpawns[UnityEngine.Random.Range(0, this.mapScript_.charSpawns.length)] as UnityEngine.GameObject);
		} else {
			if (this.mapScript_.charLobbySpawns == null) return;
			if (this.mapScript_.charLobbySpawns.length <= 0) return;
			this.SetNewTarget(this.mapScript_.charLobbySpawns[UnityEngine.Random.Range(0, this.mapScript_.charLobbySpawns.length)] as UnityEngine.GameObject);
		}
	}

	public virtual void GO_MyRoom() {
		this.SetNewTarget(this.myRoom_);
	}

	/// <summary>
	/// Looks for a bunker with a free slot, constructTimer not above 0, not isOnRenovierung, and
	/// marked reachable. In 49 percent of calls the cells to the left are scanned first, then those
	/// to the right, each stopping at a gap. Finally, in another 49 percent of calls, the first
	/// bunker in arrayBunker with a free slot within 3 floors is taken. Returns false when none
	/// qualifies.
	/// </summary>
	public virtual bool GO_Bunker() {
		bool flag = true;
		if (this.mapScript_.arrayBunker == null) return false;
		if (this.mapScript_.arrayBunker.length <= 0) return false;
		int x_a = this.GetX();
		int y_b = this.GetY();
		if (UnityEngine.Random.Range(0, 100) > 50) {
			for (int x__c = x_a; x__c > 0; x__c--) if (!this.mapScript_.OutOfMap(x__c, y_b)) {
				if (this.mapScript_.mapTyp[x__c, y_b] == menuScript.LEER || this.mapScript_.mapTyp[x__c, y_b] == menuScript.SAND || this.mapScript_.mapTyp[x__c, y_b] == menuScript.SOLIDWALL) {
					break;
				}

				if ((bool)(UnityEngine.Object)this.mapScript_.mapObjectScript[x__c, y_b] && this.mapScript_.mapObjectScript[x__c, y_b].isBunker == flag && this.mapScript_.mapObjectScript[x__c, y_b].maxSlots > this.mapScript_.mapObjectScript[x__c, y_b].usedSlots && !(this.mapScript_.mapObjectScript[x__c, y_b].constructTimer > 0) && !this.mapScript_.mapObjectScript[x__c, y_b].isOnRenovierung && this.mapScript_.mapErreichbarkeit[this.mapScript_.mapObjectScript[x__c, y_b].GetX(), this.mapScript_.mapObjectScript[x__c, y_b].GetY()] == flag) {
					this.SetNewTarget(((UnityEngine.Component)this.mapScript_.mapObjectScript[x__c, y_b]).gameObject);
					return true;
				}
			}
		}

		for (int x_d = x_a; x_d < this.mapScript_.mapX; x_d++) if (!this.mapScript_.OutOfMap(x_d, y_b)) {
			if (this.mapScript_.mapTyp[x_d, y_b] == menuScript.LEER || this.mapScript_.mapTyp[x_d, y_b] == menuScript.SAND || this.mapScript_.mapTyp[x_d, y_b] == menuScript.SOLIDWALL) {
				break;
			}

			if ((bool)(UnityEngine.Object)this.mapScript_.mapObjectScript[x_d, y_b] && this.mapScript_.mapObjectScript[x_d, y_b].isBunker == flag && this.mapScript_.mapObjectScript[x_d, y_b].maxSlots > this.mapScript_.mapObjectScript[x_d, y_b].usedSlots && !(this.mapScript_.mapObjectScript[x_d, y_b].constructTimer > 0) && !this.mapScript_.mapObjectScript[x_d, y_b].isOnRenovierung && this.mapScript_.mapErreichbarkeit[this.mapScript_.mapObjectScript[x_d, y_b].GetX(), this.mapScript_.mapObjectScript[x_d, y_b].GetY()] == flag) {
				this.SetNewTarget(((UnityEngine.Component)this.mapScript_.mapObjectScript[x_d, y_b]).gameObject);
				return true;
			}
		}

		if (UnityEngine.Random.Range(0, 100) > 50) {
			for (int i__e = 0; i__e < this.mapScript_.arrayBunker.length; i__e++) if (RuntimeServices.ToBool(this.mapScript_.arrayBunker[i__e])) {
				objectScript script__f = this.mapScript_.arrayBunker[i__e] as objectScript;
				if (script__f.maxSlots > script__f.usedSlots && UnityEngine.Mathf.Abs(script__f.GetY() - this.GetY()) < 4) {
					this.SetNewTarget(((UnityEngine.Component)script__f).gameObject);
					return true;
				}
			}
		}

		return false;
	}

	/// <summary>
	/// Draws one random restaurant; if it is full, the target stays unchanged.
	/// </summary>
	public virtual void GO_Restaurant() {
		if (this.mapScript_.arrayRestaurants == null) return;
		if (this.mapScript_.arrayRestaurants.length <= 0) return;
		int i_a = UnityEngine.Random.Range(0, this.mapScript_.arrayRestaurants.length);
		if (RuntimeServices.ToBool(this.mapScript_.arrayRestaurants[i_a])) {
			objectScript restaurant_b = this.mapScript_.arrayRestaurants[i_a] as objectScript;
			if (restaurant_b.maxSlots > restaurant_b.usedSlots) this.SetNewTarget(((UnityEngine.Component)restaurant_b).gameObject);
		}
	}

	/// <summary>
	/// Picks a hotelSchmutzig hotel room near the char's own room that is not isOnRenovierung, not
	/// claimed and has mieterID -1, claims it with hotelfrauUnterwegs and returns true.
	/// altesZielLoeschen first releases the claim on the previous target. From betretenMax on, or
	/// with no candidate, the char goes back to its own room and false is returned.
	/// </summary>
	public virtual bool GO_HotelReinigen(bool altesZielLoeschen) {
		bool flag = true;
		if (!(bool)(UnityEngine.Object)this.myRoomScript_) return false;
		if (altesZielLoeschen == flag && (bool)(UnityEngine.Object)this.targetObjectScript_) this.targetObjectScript_.hotelfrauUnterwegs = false;
		if (this.cuS_.aktStunde >= this.myRoomScript_.betretenMax) {
			this.GO_MyRoom();
			return false;
		}

		int fc_a = 0;
		int hc_b = 0;
		int y_c = 0;
		int myX_d = this.myRoomScript_.GetX();
		int myY_e = this.myRoomScript_.GetY();
		int y_f = 0;
		// Floors searched are myY - 6 up to myY + 6, one more on each side when mS_.skills[56] is
		// set; own floor 20 gives 14 to 26, or 13 to 27.
		if (this.mS_.skills[56] == flag) y_f = 1;
		else y_f = 0;
		UnityScript.Lang.Array zimmer_g = new UnityScript.Lang.Array();
		y_c = myY_e - 6 - y_f;
		objectScript temp_mapScript_h;
		for (; y_c < myY_e + 7 + y_f; y_c++) {
			hc_b = 0;
			for (; hc_b < this.mapScript_.mapX; hc_b++) if (!this.mapScript_.OutOfMap(hc_b, y_c) && this.mapScript_.mapErreichbarkeit[hc_b, y_c] == flag && this.mapScript_.IsIDHotel(this.mapScript_.mapTyp[hc_b, y_c]) == flag) {
				temp_mapScript_h = this.mapScript_.mapObjectScript[hc_b, y_c];
				if ((bool)(UnityEngine.Object)temp_mapScript_h && temp_mapScript_h.isHotel == flag && temp_mapScript_h.hotelSchmutzig == flag && !temp_mapScript_h.isOnRenovierung && !temp_mapScript_h.hotelfrauUnterwegs && temp_mapScript_h.mieterID == -1 && this.mapScript_.mapErreichbarkeit[myX_d, myY_e] == flag) {
					zimmer_g.Add(temp_mapScript_h);
					// Skips the rest of the room's cells, so a wide room is added only once.
					hc_b += temp_mapScript_h.mySize - 1;
				}
			}
		}

		if (zimmer_g == null) {
			this.GO_MyRoom();
			return false;
		}

		if (zimmer_g.length <= 0) {
			this.GO_MyRoom();
			return false;
		}

		// Preference: the nearest in x on the char's floor, then on the floor with Y one less than
		// the char's, then one more, otherwise a random candidate.
		float smallest_i = 999999;
		int tempID_l = -1;
		fc_a = 0;
		float temp_j;
		for (; fc_a < zimmer_g.length; fc_a++) {
			temp_mapScript_h = zimmer_g[fc_a] as objectScript;
			if ((bool)(UnityEngine.Object)temp_mapScript_h) {
				if (temp_mapScript_h.GetY() == this.GetY()) {
					temp_j = UnityEngine.Mathf.Abs(temp_mapScript_h.GetX() - this.GetX());
					if (!(smallest_i <= temp_j)) {
						tempID_l = fc_a;
						smallest_i = temp_j;
					}
				}
			}
		}

		if (tempID_l != -1) {
			temp_mapScript_h = zimmer_g[tempID_l] as objectScript;
			this.SetNewTarget(((UnityEngine.Component)temp_mapScript_h).gameObject);
			temp_mapScript_h.hotelfrauUnterwegs = true;
			return true;
		}

		smallest_i = 999999;
		tempID_l = -1;
		fc_a = 0;
		for (; fc_a < zimmer_g.length; fc_a++) {
			temp_mapScript_h = zimmer_g[fc_a] as objectScript;
			if ((bool)(UnityEngine.Object)temp_mapScript_h) {
				if (temp_mapScript_h.GetY() + 1 == this.GetY()) {
					temp_j = UnityEngine.Mathf.Abs(temp_mapScript_h.GetX() - this.GetX());
					if (!(smallest_i <= temp_j)) {
						tempID_l = fc_a;
						smallest_i = temp_j;
					}
				}
			}
		}

		if (tempID_l != -1) {
			temp_mapScript_h = zimmer_g[tempID_l] as objectScript;
			this.SetNewTarget(((UnityEngine.Component)temp_mapScript_h).gameObject);
			temp_mapScript_h.hotelfrauUnterwegs = true;
			return true;
		}

		smallest_i = 999999;
		tempID_l = -1;
		fc_a = 0;
		for (; fc_a < zimmer_g.length; fc_a++) {
			temp_mapScript_h = zimmer_g[fc_a] as objectScript;
			if ((bool)(UnityEngine.Object)temp_mapScript_h) {
				if (temp_mapScript_h.GetY() - 1 == this.GetY()) {
					temp_j = UnityEngine.Mathf.Abs(temp_mapScript_h.GetX() - this.GetX());
					if (!(smallest_i <= temp_j)) {
						tempID_l = fc_a;
						smallest_i = temp_j;
					}
				}
			}
		}

		if (tempID_l != -1) {
			temp_mapScript_h = zimmer_g[tempID_l] as objectScript;
			this.SetNewTarget(((UnityEngine.Component)temp_mapScript_h).gameObject);
			temp_mapScript_h.hotelfrauUnterwegs = true;
			return true;
		}

		int random_gc_k = UnityEngine.Random.Range(0, zimmer_g.length);
		temp_mapScript_h = zimmer_g[random_gc_k] as objectScript;
		this.SetNewTarget(((UnityEngine.Component)temp_mapScript_h).gameObject);
		temp_mapScript_h.hotelfrauUnterwegs = true;
		return true;
	}

	/// <summary>
	/// Picks an isOnRenovierung room that is reachable and that no other char has claimed, claims
	/// it with instandhaltungUnterwegs and returns true. renovierungsPrioritaet 2 is served before
	/// 1 and 1 before 0; within a level the nearest room on the char's floor wins, otherwise a
	/// random one. From betretenMax on, or with none found, the char goes to its own room and false
	/// is returned.
	/// </summary>
	public virtual bool GO_Renovieren() {
		bool flag = true;
		if (!(bool)(UnityEngine.Object)this.myRoomScript_) return false;
		if (this.cuS_.aktStunde >= this.myRoomScript_.betretenMax) {
			this.GO_MyRoom();
			return false;
		}

		int fc_a = 0;
		int myX_d = this.myRoomScript_.GetX();
		int myY_e = this.myRoomScript_.GetY();
		UnityScript.Lang.Array renovierungsprio0_g = new UnityScript.Lang.Array();
		UnityScript.Lang.Array renovierungsprio1_h = new UnityScript.Lang.Array();
		UnityScript.Lang.Array renovierungsprio2_i = new UnityScript.Lang.Array();
		fc_a = 0;
		objectScript scriptS_m;
		int prio_n;
		for (; fc_a < this.mapScript_.arrayObjectScripts.Length; fc_a++) if ((bool)(UnityEngine.Object)this.mapScript_.arrayObjectScripts[fc_a]) {
			scriptS_m = this.mapScript_.arrayObjectScripts[fc_a];
			if ((bool)(UnityEngine.Object)scriptS_m && scriptS_m.isOnRenovierung == flag && this.mapScript_.mapErreichbarkeit[scriptS_m.GetX(), scriptS_m.GetY()] == flag && !scriptS_m.instandhaltungUnterwegs && this.mapScript_.mapErreichbarkeit[myX_d, myY_e] == flag) {
				prio_n = scriptS_m.renovierungsPrioritaet;
				if (prio_n == 0) renovierungsprio0_g.Add(scriptS_m);
				else if (prio_n == 1) renovierungsprio1_h.Add(scriptS_m);
				else if (prio_n == 2) renovierungsprio2_i.Add(scriptS_m);
			}
		}

		if (renovierungsprio0_g == null && renovierungsprio1_h == null && renovierungsprio2_i == null) {
			this.GO_MyRoom();
			return false;
		}

		if (renovierungsprio0_g.length <= 0 && renovierungsprio1_h.length <= 0 && renovierungsprio2_i.length <= 0) {
			this.GO_MyRoom();
			return false;
		}

		float smallest_j = 999999;
		int tempID_m = -1;
		fc_a = 0;
		float l_o;
		for (; fc_a < renovierungsprio2_i.length; fc_a++) {
			scriptS_m = renovierungsprio2_i[fc_a] as objectScript;
			if ((bool)(UnityEngine.Object)scriptS_m && scriptS_m.renovierungsPrioritaet == 2 && scriptS_m.GetY() == this.GetY()) {
				l_o = UnityEngine.Mathf.Abs(scriptS_m.GetX() - this.GetX());
				if (!(smallest_j <= l_o)) {
					tempID_m = fc_a;
					smallest_j = l_o;
				}
			}
		}

		if (tempID_m != -1) {
			scriptS_m = renovierungsprio2_i[tempID_m] as objectScript;
			this.SetNewTarget(((UnityEngine.Component)scriptS_m).gameObject);
			scriptS_m.instandhaltungUnterwegs = true;
			return true;
		}

		if (renovierungsprio2_i != null && renovierungsprio2_i.length > 0) {
			int random_n = UnityEngine.Random.Range(0, renovierungsprio2_i.length);
			scriptS_m = renovierungsprio2_i[random_n] as objectScript;
			this.SetNewTarget(((UnityEngine.Component)scriptS_m).gameObject);
			scriptS_m.instandhaltungUnterwegs = true;
			return true;
		}

		smallest_j = 999999;
		tempID_m = -1;
		fc_a = 0;
		for (; fc_a < renovierungsprio1_h.length; fc_a++) {
			scriptS_m = renovierungsprio1_h[fc_a] as objectScript;
			if ((bool)(UnityEngine.Object)scriptS_m && scriptS_m.renovierungsPrioritaet == 1 && scriptS_m.GetY() == this.GetY()) {
				l_o = UnityEngine.Mathf.Abs(scriptS_m.GetX() - this.GetX());
				if (!(smallest_j <= l_o)) {
					tempID_m = fc_a;
					smallest_j = l_o;
				}
			}
		}

		if (tempID_m != -1) {
			scriptS_m = renovierungsprio1_h[tempID_m] as objectScript;
			this.SetNewTarget(((UnityEngine.Component)scriptS_m).gameObject);
			scriptS_m.instandhaltungUnterwegs = true;
			return true;
		}

		if (renovierungsprio1_h != null && renovierungsprio1_h.length > 0) {
			int random_o = UnityEngine.Random.Range(0, renovierungsprio1_h.length);
			scriptS_m = renovierungsprio1_h[random_o] as objectScript;
			this.SetNewTarget(((UnityEngine.Component)scriptS_m).gameObject);
			scriptS_m.instandhaltungUnterwegs = true;
			return true;
		}

		smallest_j = 999999;
		tempID_m = -1;
		fc_a = 0;
		for (; fc_a < renovierungsprio0_g.length; fc_a++) {
			scriptS_m = renovierungsprio0_g[fc_a] as objectScript;
			if ((bool)(UnityEngine.Object)scriptS_m && scriptS_m.renovierungsPrioritaet == 0 && scriptS_m.GetY() == this.GetY()) {
				l_o = UnityEngine.Mathf.Abs(scriptS_m.GetX() - this.GetX());
				if (!(smallest_j <= l_o)) {
					tempID_m = fc_a;
					smallest_j = l_o;
				}
			}
		}

		if (tempID_m != -1) {
			scriptS_m = renovierungsprio0_g[tempID_m] as objectScript;
			this.SetNewTarget(((UnityEngine.Component)scriptS_m).gameObject);
			scriptS_m.instandhaltungUnterwegs = true;
			return true;
		}

		if (renovierungsprio0_g != null && renovierungsprio0_g.length > 0) {
			int random_p = UnityEngine.Random.Range(0, renovierungsprio0_g.length);
			scriptS_m = renovierungsprio0_g[random_p] as objectScript;
			this.SetNewTarget(((UnityEngine.Component)scriptS_m).gameObject);
			scriptS_m.instandhaltungUnterwegs = true;
			return true;
		}

		this.GO_MyRoom();
		return false;
	}

	public virtual void GO_Bauen() {
		bool flag = true;
		// Without SKILL_Baumeister, bauarbeiter chars work only from hour 6 to 22 and go home
		// otherwise.
		if (!this.mS_.SKILL_Baumeister()) {
			int time_a = this.cuS_.aktStunde;
			if (time_a < 6 || time_a > 22) {
				this.GO_Home();
				return;
			}
		}

		UnityScript.Lang.Array toBuild_b = new UnityScript.Lang.Array();
		UnityScript.Lang.Array toPrioBuild_c = new UnityScript.Lang.Array();
		int x_d = this.GetX();
		int y_e = this.GetY();
		int ic_f = x_d;
		// A site qualifies when its constructTimer is not below 0, it has fewer than
		// maxBauarbeiter chars registered, is not a transport and is reachable. The first pass
		// stops at the nearest qualifying site on each side of the floor and keeps it only if
		// bauPrioritaet is set; then every qualifying site in arrayObjectScripts is gathered.
		for (; ic_f > 0; ic_f--) if (!this.mapScript_.OutOfMap(ic_f, y_e)) {
			if (this.mapScript_.mapTyp[ic_f, y_e] == menuScript.LEER || this.mapScript_.mapTyp[ic_f, y_e] == menuScript.SAND || this.mapScript_.mapTyp[ic_f, y_e] == menuScript.SOLIDWALL) {
				break;
			}

			if ((bool)(UnityEngine.Object)this.mapScript_.mapObjectScript[ic_f, y_e] && !(this.mapScript_.mapObjectScript[ic_f, y_e].constructTimer < 0) && this.mapScript_.mapObjectScript[ic_f, y_e].numBauarbeiter.length < this.mapScript_.mapObjectScript[ic_f, y_e].maxBauarbeiter && !this.mapScript_.mapObjectScript[ic_f, y_e].IsTransport() && this.mapScript_.mapErreichbarkeit[this.mapScript_.mapObjectScript[ic_f, y_e].GetX(), this.mapScript_.mapObjectScript[ic_f, y_e].GetY()] == flag) {
				if (this.mapScript_.mapObjectScript[ic_f, y_e].bauPrioritaet == flag) toPrioBuild_c.Add(this.mapScript_.mapObjectScript[ic_f, y_e]);
				break;
			}
		}

		int i_g = x_d;
		for (; i_g < this.mapScript_.mapX; i_g++) if (!this.mapScript_.OutOfMap(i_g, y_e)) {
			if (toBuild_b.length > 0 && i_g - x_d > x_d - ic_f) {
				break;
			}

			if (this.mapScript_.mapTyp[i_g, y_e] == menuScript.LEER || this.mapScript_.mapTyp[i_g, y_e] == menuScript.SAND || this.mapScript_.mapTyp[i_g, y_e] == menuScript.SOLIDWALL) {
				break;
			}

			if ((bool)(UnityEngine.Object)this.mapScript_.mapObjectScript[i_g, y_e] && !(this.mapScript_.mapObjectScript[i_g, y_e].constructTimer < 0) && this.mapScript_.mapObjectScript[i_g, y_e].numBauarbeiter.length < this.mapScript_.mapObjectScript[i_g, y_e].maxBauarbeiter && !this.mapScript_.mapObjectScript[i_g, y_e].IsTransport() && this.mapScript_.mapErreichbarkeit[this.mapScript_.mapObjectScript[i_g, y_e].GetX(), this.mapScript_.mapObjectScript[i_g, y_e].GetY()] == flag) {
				if (this.mapScript_.mapObjectScript[i_g, y_e].bauPrioritaet == flag) toPrioBuild_c.Add(this.mapScript_.mapObjectScript[i_g, y_e]);
				break;
			}
		}

		int i_h;
		if (toBuild_b.length <= 0) {
			i_h = 0;
			for (; i_h < this.mapScript_.arrayObjectScripts.Length; i_h++) if ((bool)(UnityEngine.Object)this.mapScript_.arrayObjectScripts[i_h] && !(this.mapScript_.arrayObjectScripts[i_h].constructTimer < 0) && this.mapScript_.arrayObjectScripts[i_h].numBauarbeiter.length < this.mapScript_.arrayObjectScripts[i_h].maxBauarbeiter && !this.mapScript_.arrayObjectScripts[i_h].IsTransport() && this.mapScript_.mapErreichbarkeit[this.mapScript_.arrayObjectScripts[i_h].GetX(), this.mapScript_.arrayObjectScripts[i_h].GetY()] == flag) {
				toBuild_b.Add(this.mapScript_.arrayObjectScripts[i_h]);
				if (this.mapScript_.arrayObjectScripts[i_h].bauPrioritaet == flag) toPrioBuild_c.Add(this.mapScript_.arrayObjectScripts[i_h]);
			}
		}

		objectScript buildIt_j;
		// A bauPrioritaet site wins, drawn at random among those; the char registers in
		// numBauarbeiter so the site's limit counts it.
		if (toPrioBuild_c.length > 0) {
			buildIt_j = toPrioBuild_c[UnityEngine.Random.Range(0, toPrioBuild_c.length)] as objectScript;
			this.SetNewTarget(((UnityEngine.Component)buildIt_j).gameObject);
			buildIt_j.numBauarbeiter.Add(this);
			return;
		}

		// Second pass: the nearest sites left and right are added to the list, which the global
		// scan above has already filled whenever any site qualifies. A nearby site that is also in
		// arrayObjectScripts therefore enters the draw twice.
		ic_f = x_d;
		for (; ic_f > 0; ic_f--) if (!this.mapScript_.OutOfMap(ic_f, y_e)) {
			if (this.mapScript_.mapTyp[ic_f, y_e] == menuScript.LEER || this.mapScript_.mapTyp[ic_f, y_e] == menuScript.SAND || this.mapScript_.mapTyp[ic_f, y_e] == menuScript.SOLIDWALL) {
				break;
			}

			if ((bool)(UnityEngine.Object)this.mapScript_.mapObjectScript[ic_f, y_e] && !(this.mapScript_.mapObjectScript[ic_f, y_e].constructTimer < 0) && this.mapScript_.mapObjectScript[ic_f, y_e].numBauarbeiter.length < this.mapScript_.mapObjectScript[ic_f, y_e].maxBauarbeiter && !this.mapScript_.mapObjectScript[ic_f, y_e].IsTransport() && this.mapScript_.mapErreichbarkeit[this.mapScript_.mapObjectScript[ic_f, y_e].GetX(), this.mapScript_.mapObjectScript[ic_f, y_e].GetY()] == flag) {
				toBuild_b.Add(this.mapScript_.mapObjectScript[ic_f, y_e]);
				break;
			}
		}

		i_g = x_d;
		for (; i_g < this.mapScript_.mapX; i_g++) if (!this.mapScript_.OutOfMap(i_g, y_e)) {
			// The right scan stops once it gets farther right than the left hit lay to the left.
			if (toBuild_b.length > 0 && i_g - x_d > x_d - ic_f) {
				break;
			}

			if (this.mapScript_.mapTyp[i_g, y_e] == menuScript.LEER || this.mapScript_.mapTyp[i_g, y_e] == menuScript.SAND || this.mapScript_.mapTyp[i_g, y_e] == menuScript.SOLIDWALL) {
				break;
			}

			if ((bool)(UnityEngine.Object)this.mapScript_.mapObjectScript[i_g, y_e] && !(this.mapScript_.mapObjectScript[i_g, y_e].constructTimer < 0) && this.mapScript_.mapObjectScript[i_g, y_e].numBauarbeiter.length < this.mapScript_.mapObjectScript[i_g, y_e].maxBauarbeiter && !this.mapScript_.mapObjectScript[i_g, y_e].IsTransport() && this.mapScript_.mapErreichbarkeit[this.mapScript_.mapObjectScript[i_g, y_e].GetX(), this.mapScript_.mapObjectScript[i_g, y_e].GetY()] == flag) {
				toBuild_b.Add(this.mapScript_.mapObjectScript[i_g, y_e]);
				break;
			}
		}

		if (toBuild_b.length <= 0) {
			i_h = 0;
			for (; i_h < this.mapScript_.arrayObjectScripts.Length; i_h++) if ((bool)(UnityEngine.Object)this.mapScript_.arrayObjectScripts[i_h] && !(this.mapScript_.arrayObjectScripts[i_h].constructTimer < 0) && this.mapScript_.arrayObjectScripts[i_h].numBauarbeiter.length < this.mapScript_.arrayObjectScripts[i_h].maxBauarbeiter && !this.mapScript_.arrayObjectScripts[i_h].IsTransport() && this.mapScript_.mapErreichbarkeit[this.mapScript_.arrayObjectScripts[i_h].GetX(), this.mapScript_.arrayObjectScripts[i_h].GetY()] == flag) toBuild_b.Add(this.mapScript_.arrayObjectScripts[i_h]);
		}

		if (toBuild_b == null) {
			this.GO_Home();
			return;
		}

		if (toBuild_b.length <= 0) {
			this.GO_Home();
			return;
		}

		// Random draw among all collected sites; with none, the char goes home.
		buildIt_j = toBuild_b[UnityEngine.Random.Range(0, toBuild_b.length)] as objectScript;
		this.SetNewTarget(((UnityEngine.Component)buildIt_j).gameObject);
		buildIt_j.numBauarbeiter.Add(this);
	}

	/// <summary>
	/// Releases the instandhaltung or hotelfrau claim on the current target, then targets a random
	/// lobby; with no lobby on the map the char leaves the building.
	/// </summary>
	public virtual void GO_Lobby() {
		bool flag = true;
		if ((bool)(UnityEngine.Object)this.targetObjectScript_) {
			if (this.instandhaltung == flag) this.targetObjectScript_.instandhaltungUnterwegs = false;
			if (this.hotelfrau == flag) this.targetObjectScript_.hotelfrauUnterwegs = false;
		}

		if (this.mapScript_.arrayLobby.length <= 0) {
			this.SetOutside();
			this.MoveOutside();
		} else {
			int lc_a = UnityEngine.Random.Range(0, this.mapScript_.arrayLobby.length);
			if (RuntimeServices.ToBool(this.mapScript_.arrayLobby[lc_a])) {
				objectScript lobby_b = this.mapScript_.arrayLobby[lc_a] as objectScript;
				this.SetNewTarget(((UnityEngine.Component)lobby_b).gameObject);
			}
		}
	}

	/// <summary>
	/// Chooses a visit: a restaurant for draws up to 40 of 0..99 (41 percent), else an attraction
	/// at 41 percent, else an isDachterasse object at 21 percent, else a random room. With all
	/// lists filled that is about 41, 24, 7 and 28 percent. Without random rooms it falls back to
	/// Error_SucheZielAufGleicherEtage.
	/// </summary>
	public virtual void GO_Besucher() {
		if (this.stundenInTower > 17) this.GO_Home();
		if (this.mapScript_.arrayRoomsForRandom.length <= 0) this.Error_SucheZielAufGleicherEtage();
		else {
			int id_a = 0;
			objectScript temp_script_b = null;
			int chances_c = UnityEngine.Random.Range(0, 100);
			if (chances_c <= 40 && this.mapScript_.arrayRestaurants != null && this.mapScript_.arrayRestaurants.length > 0) {
				id_a = UnityEngine.Random.Range(0, this.mapScript_.arrayRestaurants.length);
				temp_script_b = this.mapScript_.arrayRestaurants[id_a] as objectScript;
				this.SetNewTarget(((UnityEngine.Component)temp_script_b).gameObject);
			} else {
				chances_c = UnityEngine.Random.Range(0, 100);
				if (chances_c <= 40 && this.mapScript_.arrayAttraktionen != null && this.mapScript_.arrayAttraktionen.length > 0) {
					id_a = UnityEngine.Random.Range(0, this.mapScript_.arrayAttraktionen.length);
					temp_script_b = this.mapScript_.arrayAttraktionen[id_a] as objectScript;
					this.SetNewTarget(((UnityEngine.Component)temp_script_b).gameObject);
				} else {
					chances_c = UnityEngine.Random.Range(0, 100);
					if (chances_c <= 20 && this.mapScript_.arrayDachterrasse != null && this.mapScript_.arrayDachterrasse.length > 0) {
						id_a = UnityEngine.Random.Range(0, this.mapScript_.arrayDachterrasse.length);
						temp_script_b = this.mapScript_.arrayDachterrasse[id_a] as objectScript;
						this.SetNewTarget(((UnityEngine.Component)temp_script_b).gameObject);
					} else if (this.mapScript_.arrayRoomsForRandom != null && this.mapScript_.arrayRoomsForRandom.length > 0) {
						id_a = UnityEngine.Random.Range(0, this.mapScript_.arrayRoomsForRandom.length);
						temp_script_b = this.mapScript_.arrayRoomsForRandom[id_a] as objectScript;
						this.SetNewTarget(((UnityEngine.Component)temp_script_b).gameObject);
					}
				}
			}
		}
	}

	/// <summary>
	/// Random entry of arrayRoomsForRandom; an empty entry leaves the target unchanged.
	/// </summary>
	public virtual void GO_Random() {
		if (this.mapScript_.arrayRoomsForRandom.length <= 0) this.Error_SucheZielAufGleicherEtage();
		else {
			int rc_a = UnityEngine.Random.Range(0, this.mapScript_.arrayRoomsForRandom.length);
			if (RuntimeServices.ToBool(this.mapScript_.arrayRoomsForRandom[rc_a])) {
				objectScript script__b = this.mapScript_.arrayRoomsForRandom[rc_a] as objectScript;
				this.SetNewTarget(((UnityEngine.Component)script__b).gameObject);
			}
		}
	}

	/// <summary>
	/// Draws a random object tagged "FIRE" and targets the objectScript_ in its fireScript; with no
	/// such object the char goes home.
	/// </summary>
	public virtual void GO_Fire() {
		UnityEngine.GameObject[] firesArray__a = UnityEngine.GameObject.FindGameObjectsWithTag("FIRE");
		if (firesArray__a == null) {
			this.GO_Home();
			return;
		}

		if (firesArray__a.Length <= 0) {
			this.GO_Home();
			return;
		}

		int id_b = UnityEngine.Random.Range(0, firesArray__a.Length);
		if ((bool)(UnityEngine.Object)firesArray__a[id_b]) {
			fireScript script__c = (fireScript)firesArray__a[id_b].GetComponent(typeof(fireScript));
			if ((bool)(UnityEngine.Object)script__c.objectScript_) this.SetNewTarget(((UnityEngine.Component)script__c.objectScript_).gameObject);
		}
	}

	/// <summary>
	/// True when go was already chosen as a transport during this search.
	/// </summary>
	public virtual bool IsIgnoreTransport(UnityEngine.GameObject go) {
		if (!(bool)(UnityEngine.Object)go) return false;
		if (this.ignoreTransport == null) return false;
		if (this.ignoreTransport.length <= 0) return false;
		int i__a = 0;
		for (; i__a < this.ignoreTransport.length; i__a++) if (RuntimeServices.ToBool(this.ignoreTransport[i__a])) {
			UnityEngine.GameObject ignore_b = this.ignoreTransport[i__a] as UnityEngine.GameObject;
			if ((bool)(UnityEngine.Object)ignore_b && (UnityEngine.Object)ignore_b == (UnityEngine.Object)go) return true;
		}

		return false;
	}

	/// <summary>
	/// Index of the entry nearest to go, measured in x only. Returns 0 for a null list or a null
	/// go, so callers check the count first.
	/// </summary>
	public virtual int FindNahsteGameObject(UnityScript.Lang.Array arr, UnityEngine.GameObject go) {
		if (arr == null) return 0;
		if (!(bool)(UnityEngine.Object)go) return 0;
		int tempID_a = 0;
		float smallest_b = 99999;
		for (int i__d = 0; i__d < arr.length; i__d++) if (RuntimeServices.ToBool(arr[i__d])) {
			UnityEngine.GameObject checkObject_c = arr[i__d] as UnityEngine.GameObject;
			float temp_b = UnityEngine.Mathf.Abs(checkObject_c.transform.position.x - go.transform.position.x);
			if (!(temp_b >= smallest_b)) {
				smallest_b = temp_b;
				tempID_a = i__d;
			}
		}

		return tempID_a;
	}

	/// <summary>
	/// Chooses one transport cell on floor etage_ that the char can walk to. Lifts go into closed
	/// (closed here or at targetY), typ 68, typ 69 or general lists. Treppe objects go into
	/// bufferAllTreppe_b unless onlyLift, and evacTreppe ones also into a separate list during
	/// isEvakuierung. The role sets the preference; closed, 68 and 69 lifts are last resorts that
	/// set findLiftAufEtage_LiftIsClosed. Returns null when nothing fits.
	/// </summary>
	public virtual object FindTransportAufEtage(int etage_, bool onlyLift, int targetY) {
		UnityEngine.GameObject firstAsGameObject__g = default, firstTreppeAsGameObject__n = default, firstLiftAsGameObject__p = default;
		bool flag = true;
		UnityScript.Lang.Array bufferClosedLift_a = new UnityScript.Lang.Array();
		UnityScript.Lang.Array bufferAllTreppe_b = new UnityScript.Lang.Array();
		UnityScript.Lang.Array bufferAllLift_c = new UnityScript.Lang.Array();
		UnityScript.Lang.Array bufferInstandhaltungTreppe_d = new UnityScript.Lang.Array();
		UnityScript.Lang.Array bufferHotelfrauLift_e = new UnityScript.Lang.Array();
		UnityScript.Lang.Array bufferBauarbeiterLift_f = new UnityScript.Lang.Array();
		this.findLiftAufEtage_LiftIsClosed = false;
		bool evacTemp_h = this.cuS_.isEvakuierung;
		int x_i;
		for (x_i = 0; x_i < this.mapScript_.mapX; x_i++) if (!this.mapScript_.OutOfMap(x_i, etage_) && this.mapScript_.mapTypTransport[x_i, etage_] != -1 && this.IsTransportAufEtageErreichbar(x_i, etage_) == flag) if (this.mapScript_.IsIDLift(this.mapScript_.mapTypTransport[x_i, etage_]) == flag) {
			if (this.mapScript_.mapLiftClose[x_i, etage_] == flag || this.mapScript_.mapLiftClose[x_i, targetY] == flag) {
				if (!this.IsIgnoreTransport(this.mapScript_.mapObjectTransport[x_i, etage_])) bufferClosedLift_a.Add(this.mapScript_.mapObjectTransport[x_i, etage_]);
			} else if (this.mapScript_.mapTypTransport[x_i, etage_] == 68) {
				if (!this.IsIgnoreTransport(this.mapScript_.mapObjectTransport[x_i, etage_])) bufferHotelfrauLift_e.Add(this.mapScript_.mapObjectTransport[x_i, etage_]);
			} else if (this.mapScript_.mapTypTransport[x_i, etage_] == 69) {
				if (!this.IsIgnoreTransport(this.mapScript_.mapObjectTransport[x_i, etage_])) bufferBauarbeiterLift_f.Add(this.mapScript_.mapObjectTransport[x_i, etage_]);
			} else if (!this.IsIgnoreTransport(this.mapScript_.mapObjectTransport[x_i, etage_])) bufferAllLift_c.Add(this.mapScript_.mapObjectTransport[x_i, etage_]);
		} else if (!this.IsIgnoreTransport(this.mapScript_.mapObjectTransport[x_i, etage_]) && onlyLift == false) {
			bufferAllTreppe_b.Add(this.mapScript_.mapObjectTransport[x_i, etage_]);
			if (evacTemp_h == flag && (bool)(UnityEngine.Object)this.mapScript_.mapObjectTransportScript[x_i, etage_] && this.mapScript_.mapObjectTransportScript[x_i, etage_].evacTreppe == flag) bufferInstandhaltungTreppe_d.Add(this.mapScript_.mapObjectTransport[x_i, etage_]);
		}

		// During isEvakuierung, the nearest evacTreppe, then the nearest Treppe, win before any
		// lift.
		if (evacTemp_h == flag) {
			if (((System.Collections.ICollection)bufferInstandhaltungTreppe_d).Count > 0) return bufferInstandhaltungTreppe_d[this.FindNahsteGameObject(bufferInstandhaltungTreppe_d, base.gameObject)];
			if (((System.Collections.ICollection)bufferAllTreppe_b).Count > 0) return bufferAllTreppe_b[this.FindNahsteGameObject(bufferAllTreppe_b, base.gameObject)];
		}

		// IsMitarbeiter chars other than bauarbeiter: non-hotelfrau chars use the nearest of
		// Treppe and typ 68 lifts when both exist, else a Treppe in 29 percent of cases, else the
		// nearest 68 lift. Hotelfrau chars take the strictly nearest of Treppe, 68 lift and
		// general lift; a tie picks none here.
		if (this.IsMitarbeiter() == flag && !this.bauarbeiter) if (!this.hotelfrau) {
			if (((System.Collections.ICollection)bufferAllTreppe_b).Count > 0 && ((System.Collections.ICollection)bufferHotelfrauLift_e).Count > 0) {
				UnityScript.Lang.Array arrayWithAll_i = new UnityScript.Lang.Array();
				x_i = 0;
				for (; x_i < bufferAllTreppe_b.length; x_i++) {
					firstTreppeAsGameObject__n = bufferAllTreppe_b[x_i] as UnityEngine.GameObject;
					arrayWithAll_i.Add(firstTreppeAsGameObject__n);
				}

				x_i = 0;
				for (; x_i < bufferHotelfrauLift_e.length; x_i++) {
					firstLiftAsGameObject__p = bufferHotelfrauLift_e[x_i] as UnityEngine.GameObject;
					arrayWithAll_i.Add(firstLiftAsGameObject__p);
				}

				return arrayWithAll_i[this.FindNahsteGameObject(arrayWithAll_i, base.gameObject)];
			}

			if (((System.Collections.ICollection)bufferAllTreppe_b).Count > 0 && UnityEngine.Random.Range(0, 100) > 70) return bufferAllTreppe_b[this.FindNahsteGameObject(bufferAllTreppe_b, base.gameObject)];
			if (((System.Collections.ICollection)bufferHotelfrauLift_e).Count > 0) return bufferHotelfrauLift_e[this.FindNahsteGameObject(bufferHotelfrauLift_e, base.gameObject)];
		} else {
			float smallestA_j = 9999999;
			float smallestB_l = 9999999;
			float smallestC_m = 9999999;
			if (((System.Collections.ICollection)bufferAllTreppe_b).Count > 0) {
				firstTreppeAsGameObject__n = bufferAllTreppe_b[this.FindNahsteGameObject(bufferAllTreppe_b, base.gameObject)] as UnityEngine.GameObject;
				smallestA_j = UnityEngine.Mathf.Abs(firstTreppeAsGameObject__n.transform.position.x - base.gameObject.transform.position.x);
			}

			if (((System.Collections.ICollection)bufferHotelfrauLift_e).Count > 0) {
				firstLiftAsGameObject__p = bufferHotelfrauLift_e[this.FindNahsteGameObject(bufferHotelfrauLift_e, base.gameObject)] as UnityEngine.GameObject;
				smallestB_l = UnityEngine.Mathf.Abs(firstLiftAsGameObject__p.transform.position.x - base.gameObject.transform.position.x);
			}

			if (((System.Collections.ICollection)bufferAllLift_c).Count > 0) {
				firstAsGameObject__g = bufferAllLift_c[this.FindNahsteGameObject(bufferAllLift_c, base.gameObject)] as UnityEngine.GameObject;
				smallestC_m = UnityEngine.Mathf.Abs(firstAsGameObject__g.transform.position.x - base.gameObject.transform.position.x);
			}

			if (!(smallestA_j >= smallestB_l) && !(smallestA_j >= smallestC_m) && (bool)(UnityEngine.Object)firstTreppeAsGameObject__n) return firstTreppeAsGameObject__n;
			if (!(smallestB_l >= smallestA_j) && !(smallestB_l >= smallestC_m) && (bool)(UnityEngine.Object)firstLiftAsGameObject__p) return firstLiftAsGameObject__p;
			if (!(smallestC_m >= smallestA_j) && !(smallestC_m >= smallestB_l) && (bool)(UnityEngine.Object)firstAsGameObject__g) return firstAsGameObject__g;
		}

		// Bauarbeiter chars follow the same scheme with typ 69 lifts.
		if (this.bauarbeiter == flag) {
			if (((System.Collections.ICollection)bufferAllTreppe_b).Count > 0 && ((System.Collections.ICollection)bufferBauarbeiterLift_f).Count > 0) {
				UnityScript.Lang.Array arrayWithAll_q = new UnityScript.Lang.Array();
				x_i = 0;
				for (; x_i < bufferAllTreppe_b.length; x_i++) {
					firstTreppeAsGameObject__n = bufferAllTreppe_b[x_i] as UnityEngine.GameObject;
					arrayWithAll_q.Add(firstTreppeAsGameObject__n);
				}

				x_i = 0;
				for (; x_i < bufferBauarbeiterLift_f.length; x_i++) {
					firstLiftAsGameObject__p = bufferBauarbeiterLift_f[x_i] as UnityEngine.GameObject;
					arrayWithAll_q.Add(firstLiftAsGameObject__p);
				}

				return arrayWithAll_q[this.FindNahsteGameObject(arrayWithAll_q, base.gameObject)];
			}

			if (((System.Collections.ICollection)bufferAllTreppe_b).Count > 0 && UnityEngine.Random.Range(0, 100) > 70) return bufferAllTreppe_b[this.FindNahsteGameObject(bufferAllTreppe_b, base.gameObject)];
			if (((System.Collections.ICollection)bufferBauarbeiterLift_f).Count > 0) return bufferBauarbeiterLift_f[this.FindNahsteGameObject(bufferBauarbeiterLift_f, base.gameObject)];
		}

		// Everyone else: in 69 percent of calls, or when only lifts are wanted, a general lift is
		// taken if unzufriedenheitDurchWeg is below 100 and stundenInTower below 24, a random one
		// or the nearest for hotelfrau; otherwise the nearest Treppe. In the other 31 percent a
		// Treppe comes first, then a lift.
		if (UnityEngine.Random.Range(0, 100) > 30 || onlyLift == flag) {
			if (((System.Collections.ICollection)bufferAllLift_c).Count > 0 && System.Convert.ToBoolean(this.unzufriedenheitDurchWeg < 100) && this.stundenInTower < 24) {
				if (!this.hotelfrau) return bufferAllLift_c[UnityEngine.Random.Range(0, bufferAllLift_c.length)];
				if (((System.Collections.ICollection)bufferAllLift_c).Count > 0) return bufferAllLift_c[this.FindNahsteGameObject(bufferAllLift_c, base.gameObject)];
			} else if (((System.Collections.ICollection)bufferAllTreppe_b).Count > 0 && onlyLift == false) return bufferAllTreppe_b[this.FindNahsteGameObject(bufferAllTreppe_b, base.gameObject)];
		} else {
			if (((System.Collections.ICollection)bufferAllTreppe_b).Count > 0) return bufferAllTreppe_b[this.FindNahsteGameObject(bufferAllTreppe_b, base.gameObject)];
			if (!this.hotelfrau) {
				if (((System.Collections.ICollection)bufferAllLift_c).Count > 0) return bufferAllLift_c[UnityEngine.Random.Range(0, bufferAllLift_c.length)];
			} else if (((System.Collections.ICollection)bufferAllLift_c).Count > 0) return bufferAllLift_c[this.FindNahsteGameObject(bufferAllLift_c, base.gameObject)];
		}

		// These fallbacks mark the choice, so FindWay's downward branch prefers a Treppe.
		if (((System.Collections.ICollection)bufferClosedLift_a).Count > 0) {
			this.findLiftAufEtage_LiftIsClosed = true;
			return bufferClosedLift_a[UnityEngine.Random.Range(0, bufferClosedLift_a.length)];
		}

		if (((System.Collections.ICollection)bufferHotelfrauLift_e).Count > 0) {
			this.findLiftAufEtage_LiftIsClosed = true;
			return bufferHotelfrauLift_e[UnityEngine.Random.Range(0, bufferHotelfrauLift_e.length)];
		}

		if (((System.Collections.ICollection)bufferBauarbeiterLift_f).Count > 0) {
			this.findLiftAufEtage_LiftIsClosed = true;
			return bufferBauarbeiterLift_f[UnityEngine.Random.Range(0, bufferBauarbeiterLift_f.length)];
		}

		return null;
	}

	/// <summary>
	/// Nearest reachable, not yet tried Treppe on floor etage_, preferring evacTreppe during
	/// isEvakuierung; null when there is none.
	/// </summary>
	public virtual object FindTreppeAufEtage(int etage_) {
		bool flag = true;
		UnityScript.Lang.Array bufferAll_a = new UnityScript.Lang.Array();
		UnityScript.Lang.Array bufferInstandhaltungTreppe_b = new UnityScript.Lang.Array();
		bool evacTemp_c = this.cuS_.isEvakuierung;
		int ic_d = 0;
		for (; ic_d < this.mapScript_.mapX; ic_d++) if (!this.mapScript_.OutOfMap(ic_d, etage_) && this.mapScript_.IsIDTreppe(this.mapScript_.mapTypTransport[ic_d, etage_]) == flag && this.IsTransportAufEtageErreichbar(ic_d, etage_) == flag && !this.IsIgnoreTransport(this.mapScript_.mapObjectTransport[ic_d, etage_])) {
			bufferAll_a.Push(this.mapScript_.mapObjectTransport[ic_d, etage_]);
			if (evacTemp_c == flag && (bool)(UnityEngine.Object)this.mapScript_.mapObjectTransportScript[ic_d, etage_] && this.mapScript_.mapObjectTransportScript[ic_d, etage_].evacTreppe == flag) bufferInstandhaltungTreppe_b.Push(this.mapScript_.mapObjectTransport[ic_d, etage_]);
		}

		if (((System.Collections.ICollection)bufferAll_a).Count <= 0) return null; else return evacTemp_c == flag && bufferInstandhaltungTreppe_b.length > 0 ? bufferInstandhaltungTreppe_b[this.FindNahsteGameObject(bufferInstandhaltungTreppe_b, base.gameObject)] : bufferAll_a[this.FindNahsteGameObject(bufferAll_a, base.gameObject)];
	}

	/// <summary>
	/// Lift-only search: Treppe objects are left out of every list.
	/// </summary>
	public virtual object FindLiftAufEtage(int etage_, int targetY) {
		return this.FindTransportAufEtage(etage_, true, targetY);
	}

	/// <summary>
	/// Walk check along the char's own floor: every cell between the char's X and x, both included,
	/// must not be LEER, SAND or SOLIDWALL. Floor 10 and the char's own column always pass. A char
	/// at 5 with x 8 and a SAND cell at 7 gives false.
	/// </summary>
	public virtual bool IsTransportAufEtageErreichbar(int x, int y) {
		int myX_a = this.GetX();
		int y_b = this.GetY();
		int temp_c = 0;
		if (y_b == 10) return true;
		if (x == myX_a) return true;
		if (x < myX_a) for (temp_c = myX_a; temp_c >= x; temp_c--) {
			if (this.mapScript_.mapTyp[temp_c, y_b] == menuScript.LEER || this.mapScript_.mapTyp[temp_c, y_b] == menuScript.SAND || this.mapScript_.mapTyp[temp_c, y_b] == menuScript.SOLIDWALL) {
				return false;
			}
		}

		if (x > myX_a) for (temp_c = myX_a; temp_c <= x; temp_c++) {
			if (this.mapScript_.mapTyp[temp_c, y_b] == menuScript.LEER || this.mapScript_.mapTyp[temp_c, y_b] == menuScript.SAND || this.mapScript_.mapTyp[temp_c, y_b] == menuScript.SOLIDWALL) {
				return false;
			}
		}

		return true;
	}

	/// <summary>
	/// Same walk check as IsTransportAufEtageErreichbar, used for targets.
	/// </summary>
	public virtual bool IsObjektAufEtageErreichbar(int x, int y) {
		int myX_a = this.GetX();
		int y_b = this.GetY();
		int temp_c = 0;
		if (y_b == 10) return true;
		if (x == myX_a) return true;
		if (x < myX_a) for (temp_c = myX_a; temp_c >= x; temp_c--) {
			if (this.mapScript_.mapTyp[temp_c, y_b] == menuScript.LEER || this.mapScript_.mapTyp[temp_c, y_b] == menuScript.SAND || this.mapScript_.mapTyp[temp_c, y_b] == menuScript.SOLIDWALL) {
				return false;
			}
		}

		if (x > myX_a) for (temp_c = myX_a; temp_c <= x; temp_c++) {
			if (this.mapScript_.mapTyp[temp_c, y_b] == menuScript.LEER || this.mapScript_.mapTyp[temp_c, y_b] == menuScript.SAND || this.mapScript_.mapTyp[temp_c, y_b] == menuScript.SOLIDWALL) {
				return false;
			}
		}

		return true;
	}

	/// <summary>
	/// Same walk check from a given column myX on floor myY, used for floors the char is not on
	/// yet.
	/// </summary>
	public virtual bool IsObjektAufEtageErreichbarMyPos(int myX, int myY, int x, int y) {
		int temp_a = 0;
		if (myY == 10) return true;
		if (x == myX) return true;
		if (x < myX) for (temp_a = myX; temp_a >= x; temp_a--) {
			if (this.mapScript_.mapTyp[temp_a, myY] == menuScript.LEER || this.mapScript_.mapTyp[temp_a, myY] == menuScript.SAND || this.mapScript_.mapTyp[temp_a, myY] == menuScript.SOLIDWALL) {
				return false;
			}
		}

		if (x > myX) for (temp_a = myX; temp_a <= x; temp_a++) {
			if (this.mapScript_.mapTyp[temp_a, myY] == menuScript.LEER || this.mapScript_.mapTyp[temp_a, myY] == menuScript.SAND || this.mapScript_.mapTyp[temp_a, myY] == menuScript.SOLIDWALL) {
				return false;
			}
		}

		return true;
	}

	/// <summary>
	/// Grid column and floor, computed by mapScript_ from this GameObject.
	/// </summary>
	public virtual int GetX() {
		return this.mapScript_.GetX(base.gameObject);
	}

	public virtual int GetY() {
		return this.mapScript_.GetY(base.gameObject);
	}

	/// <summary>
	/// Jumps to a random spawn and drops the path; nothing happens when GetRandomSpawn returns
	/// null.
	/// </summary>
	public virtual void SetToSpawn() {
		UnityEngine.GameObject spawn_a = this.GetRandomSpawn();
		if (!(bool)(UnityEngine.Object)spawn_a) return;
		this.transform.position = spawn_a.transform.position;
		this.RemovePath();
	}

	/// <summary>
	/// Checks charSpawns only, so lobby spawns do not count as spawns here.
	/// </summary>
	public virtual bool IsSpawn(UnityEngine.GameObject go) {
		if (this.mapScript_.charSpawns == null) return false;
		if (this.mapScript_.charSpawns.length <= 0) return false;
		for (int i__a = 0; i__a < this.mapScript_.charSpawns.length; i__a++) if (RuntimeServices.ToBool(this.mapScript_.charSpawns[i__a]) && RuntimeServices.EqualityOperator(this.mapScript_.charSpawns[i__a], go)) return true;
		return false;
	}

	/// <summary>
	/// Sprechblase from prefabsGUI[0], parented at the char's origin and hidden at first; the first
	/// random Sprechblase comes after 5 to 15 units.
	/// </summary>
	public virtual void CreateSprechblase() {
		this.mySprechblase_ = (UnityEngine.GameObject)UnityEngine.Object.Instantiate((UnityEngine.Object)this.mS_.prefabsGUI[0], new UnityEngine.Vector3(0, 0, 0), UnityEngine.Quaternion.identity);
		this.mySprechblaseRenderer = (UnityEngine.Renderer)((UnityEngine.Component)this.mySprechblase_.transform.Find("GFX")).GetComponent(typeof(UnityEngine.Renderer));
		this.mySprechblase_.transform.SetParent(this.transform, false);
		this.mySprechblase_.transform.localPosition = new UnityEngine.Vector3(0, 0, 0);
		this.mySprechblase_.SetActive(false);
		this.mySprechblase_.transform.localScale = new UnityEngine.Vector3(1, 1, 1);
		this.randomSprechblaseTimer = (float)UnityEngine.Random.Range(5f, 15f);
	}

	/// <summary>
	/// Icon from prefabsGUI[1], parented to the GFX child so it follows the GFX offset.
	/// </summary>
	public virtual void CreateWaitForLiftIcon() {
		this.myWaitForLiftIcon_ = (UnityEngine.GameObject)UnityEngine.Object.Instantiate((UnityEngine.Object)this.mS_.prefabsGUI[1], new UnityEngine.Vector3(0, 0, 0), UnityEngine.Quaternion.identity);
		this.myWaitForLiftIconSprite = (UnityEngine.SpriteRenderer)((UnityEngine.Component)this.myWaitForLiftIcon_.transform.Find("Sprite")).GetComponent(typeof(UnityEngine.SpriteRenderer));
		this.myWaitForLiftIcon_.transform.SetParent(((UnityEngine.Component)this.transform.Find("GFX")).gameObject.transform, false);
		this.myWaitForLiftIcon_.transform.localPosition = new UnityEngine.Vector3(0, 0, 0);
		this.myWaitForLiftIcon_.transform.localScale = new UnityEngine.Vector3(1, 1, 1);
		this.myWaitForLiftIcon_.SetActive(false);
	}

	public virtual void DisableWaitForLiftIcon() {
		bool newIconSprechblaseVisible_a = true;
		if (!(bool)(UnityEngine.Object)this.myWaitForLiftIcon_) return;
		if (this.myWaitForLiftIcon_.activeSelf == newIconSprechblaseVisible_a) this.myWaitForLiftIcon_.SetActive(false);
	}

	/// <summary>
	/// Shows the lift countdown when mS_.settings_.liftTimer is not set, the GUI is active and the
	/// char is inside and visible; the first call only creates the icon. The sprite index is 33
	/// minus warten / liftGeduld clamped to 0..33, so a fresh wait shows sprite 0, an expired one
	/// sprite 33, and waitForTimerSprites needs 34 entries. Math.Round rounds halves to even, so
	/// 16.5 gives 16.
	/// </summary>
	public virtual void UpdateWaitForLiftIcon() {
		bool flag = true;
		if (this.mS_.settings_.liftTimer == flag) this.DisableWaitForLiftIcon();
		else if (!(bool)(UnityEngine.Object)this.myWaitForLiftIcon_) this.CreateWaitForLiftIcon();
		else if (!this.mS_.activateGUI) {
			if (this.myWaitForLiftIcon_.activeSelf == flag) this.myWaitForLiftIcon_.SetActive(false);
		} else if (this.outside == flag) {
			if (this.myWaitForLiftIcon_.activeSelf == flag) this.myWaitForLiftIcon_.SetActive(false);
		} else if (!this.IsVisible()) {
			if (this.myWaitForLiftIcon_.activeSelf == flag) this.myWaitForLiftIcon_.SetActive(false);
		} else {
			if (!this.myWaitForLiftIcon_.activeSelf) this.myWaitForLiftIcon_.SetActive(true);
			float temp_a = this.warten / this.liftGeduld;
			if (!(temp_a >= 0)) temp_a = 0;
			if (!(temp_a <= 33)) temp_a = 33;
			temp_a = 33 - temp_a;
			if (this.myWaitForLiftIconSprite.sprite != this.menuS_.waitForTimerSprites[(int)System.Math.Round(((double)(temp_a)))]) this.myWaitForLiftIconSprite.sprite = this.menuS_.waitForTimerSprites[(int)System.Math.Round(((double)(temp_a)))];
		}
	}

	/// <summary>
	/// Shows Sprechblase i for 3 units. The object is created on first use even if it will not
	/// show. Nothing shows while outside, invisible or with the GUI off. Role chars always get
	/// their role's material, and the last matching check wins. A Sprechblase already on screen is
	/// not replaced.
	/// </summary>
	public virtual void ShowSprechblase(int i) {
		bool flag = true;
		if (!(bool)(UnityEngine.Object)this.mySprechblase_) this.CreateSprechblase();
		if (this.outside == flag) return;
		if (!this.IsVisible()) return;
		if (!this.mS_.activateGUI) return;
		if (this.bauarbeiter == flag) i = 31;
		if (this.feuerwehr == flag) i = 26;
		if (this.seuchenschutz == flag) i = 24;
		if (this.police == flag) i = 29;
		if (this.zombie == flag) i = 25;
		if (this.hotelfrau == flag) i = 32;
		if (this.instandhaltung == flag) i = 28;
		if (this.security == flag) i = 30;
		if (this.mySprechblase_.activeSelf == flag) return;
		this.mySprechblase_.SetActive(true);
		this.sprechblaseTimer = 3f;
		this.mySprechblaseRenderer.material = this.mS_.sprechblasenMaterial[i];
	}

	/// <summary>
	/// Every 30 units of tick time while in a room, the char has a 26 percent chance to emit a
	/// particle. The room type sets prefab and height, later checks overriding earlier ones, and
	/// role flags override the room. The particle is tilted -90 on x and parented while keeping its
	/// world position.
	/// </summary>
	public virtual void UpdateParticle() {
		bool flag = true;
		if (!(bool)(UnityEngine.Object)this.inRoomScript_) return;
		this.updateParticleTimer -= this.tickTimer;
		if (!(this.updateParticleTimer <= 0)) return;
		this.updateParticleTimer = 30f;
		if (UnityEngine.Random.Range(0, 100) > 25) return;
		int particleId_a = -1;
		float height_b = 0;
		if (this.inRoomScript_.isHotel == flag) {
			particleId_a = 3;
			height_b = 0;
		}

		if (this.inRoomScript_.isCinema == flag || this.inRoomScript_.isTheater == flag) {
			particleId_a = 4;
			height_b = 0.5f;
		}

		if (this.inRoomScript_.isSeeworld == flag) {
			particleId_a = 4;
			height_b = 0.5f;
		}

		if (this.inRoomScript_.isBank == flag) {
			particleId_a = 11;
			height_b = 0.5f;
		}

		if (this.inRoomScript_.isRezeption == flag) {
			particleId_a = 11;
			height_b = 0.5f;
		}

		if (this.inRoomScript_.isKirche == flag) {
			particleId_a = 11;
			height_b = 0.5f;
		}

		if (this.inRoomScript_.isOffice == flag) {
			height_b = 0.5f;
			particleId_a = 2;
			if (UnityEngine.Random.Range(0, 100) > 75) particleId_a = 11;
			if (UnityEngine.Random.Range(0, 100) > 75) particleId_a = 13;
		}

		if (this.inRoomScript_.isRestaurant == flag) {
			height_b = 0.5f;
			particleId_a = 5;
			if (UnityEngine.Random.Range(0, 100) > 75) particleId_a = 11;
		}

		if (this.inRoomScript_.isKunstausstellung == flag) {
			height_b = 0.5f;
			particleId_a = 4;
			if (UnityEngine.Random.Range(0, 100) > 75) particleId_a = 11;
			if (UnityEngine.Random.Range(0, 100) > 75) particleId_a = 13;
		}

		if (this.inRoomScript_.isZoo == flag || this.inRoomScript_.isMuseum == flag || this.inRoomScript_.isRiesenrad == flag) {
			height_b = 0.5f;
			particleId_a = 4;
			if (UnityEngine.Random.Range(0, 100) > 75) particleId_a = 11;
		}

		if (this.inRoomScript_.isKonferenzraum == flag) {
			height_b = 0.5f;
			particleId_a = 11;
			if (UnityEngine.Random.Range(0, 100) > 75) particleId_a = 13;
			if (UnityEngine.Random.Range(0, 100) > 75) particleId_a = 3;
		}

		if (this.inRoomScript_.isPool == flag || this.inRoomScript_.isDisco == flag) {
			height_b = 0.5f;
			particleId_a = 12;
			if (UnityEngine.Random.Range(0, 100) > 75) particleId_a = 11;
		}

		if (this.inRoomScript_.isBuecherei == flag || this.inRoomScript_.isSternenwarte == flag) {
			height_b = 0.5f;
			particleId_a = 13;
			if (UnityEngine.Random.Range(0, 100) > 75) particleId_a = 11;
			if (UnityEngine.Random.Range(0, 100) > 75) particleId_a = 4;
		}

		if (this.inRoomScript_.isSpielhalle == flag) {
			height_b = 0.5f;
			particleId_a = 14;
			if (UnityEngine.Random.Range(0, 100) > 75) particleId_a = 11;
			if (UnityEngine.Random.Range(0, 100) > 75) particleId_a = 4;
		}

		if (this.inRoomScript_.isMedicalCenter == flag) {
			height_b = 0.5f;
			particleId_a = 11;
			if (UnityEngine.Random.Range(0, 100) > 75) particleId_a = 13;
			if (UnityEngine.Random.Range(0, 100) > 75) particleId_a = 15;
		}

		if (this.inRoomScript_.isBallraum == flag) {
			height_b = 0.5f;
			particleId_a = 11;
			if (UnityEngine.Random.Range(0, 100) > 75) particleId_a = 13;
			if (UnityEngine.Random.Range(0, 100) > 75) particleId_a = 15;
			if (UnityEngine.Random.Range(0, 100) > 75) particleId_a = 11;
			if (UnityEngine.Random.Range(0, 100) > 75) particleId_a = 4;
		}

		if (this.inRoomScript_.isWohnung == flag || this.inRoomScript_.isEigentumswohnung == flag) {
			height_b = 0.5f;
			particleId_a = 11;
			if (UnityEngine.Random.Range(0, 100) > 75) particleId_a = 13;
			if (UnityEngine.Random.Range(0, 100) > 75) particleId_a = 15;
			if (UnityEngine.Random.Range(0, 100) > 75) particleId_a = 11;
			if (UnityEngine.Random.Range(0, 100) > 75) particleId_a = 4;
			if (this.slotID == 0) particleId_a = 3;
		}

		if (this.inRoomScript_.isShop == flag) {
			height_b = 0.5f;
			particleId_a = 11;
			if (UnityEngine.Random.Range(0, 100) > 75) particleId_a = 13;
		}

		if (this.inRoomScript_.isKlo == flag) {
			height_b = 0.5f;
			particleId_a = 11;
		}

		if (this.inRoomScript_.isWaschsalon == flag) {
			height_b = 0.5f;
			particleId_a = 11;
			if (UnityEngine.Random.Range(0, 100) > 75) particleId_a = 13;
		}

		if (this.inRoomScript_.isFitnessstudio == flag) {
			height_b = 0.5f;
			particleId_a = 15;
			if (UnityEngine.Random.Range(0, 100) > 75) particleId_a = 11;
		}

		if (this.security == flag) particleId_a = 13;
		if (this.feuerwehr == flag) particleId_a = 15;
		if (this.instandhaltung == flag) particleId_a = 11;
		if (this.zombie == flag) particleId_a = 15;
		if (this.seuchenschutz == flag) particleId_a = 13;
		if (this.police == flag) particleId_a = 13;
		if (this.bauarbeiter == flag) particleId_a = 11;
		if (this.recycling == flag) particleId_a = 11;
		if (this.hotelfrau == flag) particleId_a = 15;
		if (particleId_a < 0) return;
		UnityEngine.GameObject particle_c = (UnityEngine.GameObject)UnityEngine.Object.Instantiate((UnityEngine.Object)this.mS_.prefabsParticle[particleId_a], this.transform.position, UnityEngine.Quaternion.identity);
		if ((bool)(UnityEngine.Object)particle_c) {
			float num__d = particle_c.transform.position.y + height_b;
			UnityEngine.Vector3 vector__e = particle_c.transform.position;
			vector__e.y = num__d;
			UnityEngine.Vector3 position__f;
			particle_c.transform.position = position__f = vector__e;
			particle_c.transform.eulerAngles = new UnityEngine.Vector3(-90, 0, 0);
			particle_c.transform.SetParent(base.gameObject.transform, true);
		}
	}

	/// <summary>
	/// Hides an active Sprechblase when the char goes outside or becomes invisible, and counts its
	/// display time down. While unslotted and not in a lift, every 5 to 15 units there is a 49
	/// percent chance of a Sprechblase for the destination: 0 when heading for a spawn (unless the
	/// char owns an isWohnung or isEigentumswohnung room), otherwise one by the target room's type,
	/// where the first match wins.
	/// </summary>
	public virtual void UpdateSprechblase() {
		bool flag = true;
		if (!(bool)(UnityEngine.Object)this.mySprechblase_) return;
		if (this.mySprechblase_.activeSelf == flag) {
			if (this.outside == flag || !this.IsVisible()) {
				this.mySprechblase_.SetActive(false);
				this.sprechblaseTimer = 0;
				return;
			}
		} else {
			if (this.outside == flag) return;
			if (!this.IsVisible()) return;
			if (this.IsInLift((liftScript)null) == flag) return;
			if (this.slotID == -1) {
				this.randomSprechblaseTimer -= this.tickTimer;
				if (!(this.randomSprechblaseTimer <= 0)) return;
				this.randomSprechblaseTimer = (float)UnityEngine.Random.Range(5f, 15f);
				if (UnityEngine.Random.Range(0, 100) > 50) {
					if (this.IsSpawn(this.targetObject_) == flag) {
						if (!(bool)(UnityEngine.Object)this.myRoomScript_) this.ShowSprechblase(0);
						if ((bool)(UnityEngine.Object)this.myRoomScript_ && !this.myRoomScript_.isWohnung && !this.myRoomScript_.isEigentumswohnung) this.ShowSprechblase(0);
						return;
					} else if ((bool)(UnityEngine.Object)this.targetObjectScript_ && (bool)(UnityEngine.Object)this.targetObject_) {
						if (this.targetObjectScript_.isWohnung == flag || this.targetObjectScript_.isEigentumswohnung == flag) {
							this.ShowSprechblase(27);
							return;
						}

						if (this.targetObjectScript_.isParking == flag) {
							this.ShowSprechblase(4);
							return;
						}

						if (this.targetObjectScript_.isOffice == flag) {
							this.ShowSprechblase(5);
							return;
						}

						if (this.targetObjectScript_.isHotel == flag) {
							this.ShowSprechblase(6);
							return;
						}

						if (this.targetObjectScript_.isCinema == flag) {
							this.ShowSprechblase(7);
							return;
						}

						if (this.targetObjectScript_.isCasino == flag) {
							this.ShowSprechblase(33);
							return;
						}

						if (this.targetObjectScript_.isBunker == flag) {
							this.ShowSprechblase(34);
							return;
						}

						if (this.targetObjectScript_.isWaschsalon == flag) {
							this.ShowSprechblase(8);
							return;
						}

						if (this.targetObjectScript_.isRestaurant == flag) {
							this.ShowSprechblase(1);
							return;
						}

						if (this.targetObjectScript_.isSeeworld == flag) {
							this.ShowSprechblase(9);
							return;
						}

						if (this.targetObjectScript_.isKunstausstellung == flag) {
							this.ShowSprechblase(10);
							return;
						}

						if (this.targetObjectScript_.isShop == flag) {
							this.ShowSprechblase(11);
							return;
						}

						if (this.targetObjectScript_.isBank == flag) {
							this.ShowSprechblase(14);
							return;
						}

						if (this.targetObjectScript_.isSpielhalle == flag) {
							this.ShowSprechblase(15);
							return;
						}

						if (this.targetObjectScript_.isBuecherei == flag) {
							this.ShowSprechblase(16);
							return;
						}

						if (this.targetObjectScript_.isMedicalCenter == flag) {
							this.ShowSprechblase(17);
							return;
						}

						if (this.targetObjectScript_.isKlo == flag) {
							this.ShowSprechblase(18);
							return;
						}

						if (this.targetObjectScript_.isZoo == flag) {
							this.ShowSprechblase(19);
							return;
						}

						if (this.targetObjectScript_.isPool == flag) {
							this.ShowSprechblase(20);
							return;
						}

						if (this.targetObjectScript_.isFitnessstudio == flag) {
							this.ShowSprechblase(21);
							return;
						}

						if (this.targetObjectScript_.isKonferenzraum == flag) {
							this.ShowSprechblase(23);
							return;
						}

						if (this.targetObjectScript_.isRecycling == flag) {
							this.ShowSprechblase(35);
							return;
						}

						if (this.targetObjectScript_.isSecurity == flag) {
							this.ShowSprechblase(30);
							return;
						}

						if (this.targetObjectScript_.isDachterasse == flag) {
							this.ShowSprechblase(36);
							return;
						}

						if (this.targetObjectScript_.isDisco == flag) {
							this.ShowSprechblase(37);
							return;
						}

						if (this.targetObjectScript_.isKirche == flag) {
							this.ShowSprechblase(38);
							return;
						}

						if (this.targetObjectScript_.isSternenwarte == flag) {
							this.ShowSprechblase(39);
							return;
						}

						if (this.targetObjectScript_.isTheater == flag) {
							this.ShowSprechblase(40);
							return;
						}

						if (this.targetObjectScript_.isBallraum == flag) {
							this.ShowSprechblase(41);
							return;
						}

						if (this.targetObjectScript_.isMuseum == flag) {
							this.ShowSprechblase(42);
							return;
						}

						if (this.targetObjectScript_.isRiesenrad == flag) {
							this.ShowSprechblase(43);
							return;
						}

						if (this.targetObjectScript_.isFeuerwehr == flag || this.targetObjectScript_.isInstandhaltung == flag || this.targetObjectScript_.isHotelreinigung == flag || this.targetObjectScript_.isRezeption == flag) {
							this.ShowSprechblase(22);
							return;
						}
					}
				}
			}
		}

		if (!this.mySprechblase_.activeSelf) return;
		this.sprechblaseTimer -= this.tickTimer;
		if (!(this.sprechblaseTimer >= 0)) this.mySprechblase_.SetActive(false);
	}

	/// <summary>
	/// The swim animation swaps in mS_.miscMaterials[6]; the active renderer's material is saved
	/// once and put back for any other animation.
	/// </summary>
	public virtual void SetSonderMaterial(int i) {
		if (i == mainScript.ANIM_SWIM) {
			if (!(bool)(UnityEngine.Object)this.myMaterial) this.myMaterial = this.lod_MyRenderer[this.aktLod].material;
			this.lod_MyRenderer[this.aktLod].material = this.mS_.miscMaterials[6];
		} else if ((bool)(UnityEngine.Object)this.myMaterial) this.lod_MyRenderer[this.aktLod].material = this.myMaterial;
	}

	/// <summary>
	/// Walk code: feuerwehr chars run during event_fire, zombies use specialWalkAnim, seuchenschutz
	/// and police chars walk, and all other chars run during isEvakuierung.
	/// </summary>
	public virtual int AnimationWalk() {
		bool flag = true;
		if (!this.keinSpecialChar) {
			if (this.feuerwehr == flag) {
				if (this.mS_.event_fire == flag) {
					return mainScript.ANIM_RUN;
				} else return mainScript.ANIM_WALK;
			} else if (this.zombie == flag) {
				return this.specialWalkAnim;
			} else if (this.seuchenschutz == flag) {
				return mainScript.ANIM_WALK;
			} else if (this.police == flag) {
				return mainScript.ANIM_WALK;
			}
		}

		if (this.cuS_.isEvakuierung == flag) return mainScript.ANIM_RUN;
		return mainScript.ANIM_WALK;
	}

	/// <summary>
	/// Speed factor matching AnimationWalk: zombies move at 0.3 times moveSpeed (moveSpeed 2 gives
	/// 0.6), feuerwehr chars double during event_fire, and other chars double during isEvakuierung.
	/// </summary>
	public virtual float GetMoveSpeed() {
		bool flag = true;
		if (!this.keinSpecialChar) {
			if (this.zombie == flag) {
				return this.moveSpeed * 0.3f;
			} else if (this.seuchenschutz == flag) {
				return this.moveSpeed;
			} else if (this.police == flag) {
				return this.moveSpeed;
			} else if (this.feuerwehr == flag) {
				if (this.mS_.event_fire == flag) {
					return this.moveSpeed * 2f;
				} else return this.moveSpeed;
			}
		}

		if (this.cuS_.isEvakuierung == flag) return this.moveSpeed * 2f;
		return this.moveSpeed;
	}

	/// <summary>
	/// True when the own room is an isOffice, isShop, isWohnung or isEigentumswohnung room.
	/// </summary>
	public virtual bool IsMieter() {
		bool flag = true;
		if (!(bool)(UnityEngine.Object)this.myRoom_) return false;
		if ((bool)(UnityEngine.Object)this.myRoom_ && (bool)(UnityEngine.Object)this.myRoomScript_) {
			if (this.myRoomScript_.isOffice == flag) return true;
			if (this.myRoomScript_.isShop == flag) return true;
			if (this.myRoomScript_.isWohnung == flag) return true;
			if (this.myRoomScript_.isEigentumswohnung == flag) return true;
		}

		return false;
	}

	/// <summary>
	/// True with no own room, or with an isHotel or isParking room.
	/// </summary>
	public virtual bool IsBesucher() {
		bool flag = true;
		if (!(bool)(UnityEngine.Object)this.myRoom_) return true;
		if ((bool)(UnityEngine.Object)this.myRoom_ && (bool)(UnityEngine.Object)this.myRoomScript_) {
			if (this.myRoomScript_.isHotel == flag) return true;
			if (this.myRoomScript_.isParking == flag) return true;
		}

		return false;
	}

	/// <summary>
	/// True when the char has a room that makes it neither IsMieter nor IsBesucher.
	/// </summary>
	public virtual bool IsMitarbeiter() {
		if ((bool)(UnityEngine.Object)this.myRoom_) {
			if (!this.IsMieter() && !this.IsBesucher()) return true;
		}

		return false;
	}

	/// <summary>
	/// Moves the active renderer and every sonderGFX object to layer l; the hover highlight uses 10
	/// and ResetLayer uses 0.
	/// </summary>
	public virtual void SetLayer(int l) {
		if (!(bool)(UnityEngine.Object)this.lod_MyRenderer[this.aktLod]) return;
		((UnityEngine.Component)this.lod_MyRenderer[this.aktLod]).gameObject.layer = l;
		if (this.sonderGFX.Length <= 0) return;
		for (int i__a = 0; i__a < this.sonderGFX.Length; i__a++) this.sonderGFX[i__a].layer = l;
	}

	public virtual void ResetLayer() {
		this.SetLayer(0);
	}

	/// <summary>
	/// Unity calls this while the cursor is over the char's collider. It acts only when the
	/// camera's scrollTime is below mouseSelectTime and menuS_.modus is 0. Holding Ctrl or left Alt
	/// releases this char if it is picked; otherwise it becomes the picked char when none is,
	/// highlighted on layer 10.
	/// </summary>
	public virtual void OnMouseOver() {
		if (!(bool)(UnityEngine.Object)this.menuS_.cameraScript_) return;
		if (!(bool)(UnityEngine.Object)this.mS_.settings_) return;
		if (!(this.menuS_.cameraScript_.scrollTime < this.mS_.settings_.mouseSelectTime)) return;
		if (this.menuS_.modus == 0) {
			if (UnityEngine.Input.GetKey(UnityEngine.KeyCode.LeftControl) || UnityEngine.Input.GetKey(UnityEngine.KeyCode.RightControl) || UnityEngine.Input.GetKey(UnityEngine.KeyCode.LeftAlt)) if (this.menuS_.pickCharacter == this) {
				this.menuS_.pickCharacter = null;
				this.ResetLayer();
				return;
			}

			if (!UnityEngine.Input.GetKey(UnityEngine.KeyCode.LeftControl) && !UnityEngine.Input.GetKey(UnityEngine.KeyCode.RightControl) && !UnityEngine.Input.GetKey(UnityEngine.KeyCode.LeftAlt) && !(bool)(UnityEngine.Object)this.menuS_.pickCharacter) {
				this.menuS_.pickCharacter = this;
				this.SetLayer(10);
			}
		}
	}

	/// <summary>
	/// Leaving the collider removes the highlight and, if this char was picked, the pick.
	/// </summary>
	public virtual void OnMouseExit() {
		this.ResetLayer();
		if (this.menuS_.pickCharacter == this) this.menuS_.pickCharacter = null;
	}

	/// <summary>
	/// True only when the char has a room and that room is an isEigentumswohnung.
	/// </summary>
	public virtual bool HasEigentumswohnung() {
		bool flag = true;
		if ((bool)(UnityEngine.Object)this.myRoomScript_) {
			return this.myRoomScript_.isEigentumswohnung == flag;
		}

		return false;
	}
}
