/*
 * Runs the camera once per frame. It can follow a selected lift or person, ease out to a fixed
 * zoom, glide to a target point, tilt with the middle mouse button, pan by keys, screen edges or
 * left-drag with momentum, and zoom by wheel or keys. Start must run first: it looks up the
 * EventSystem, the components on the object named Main and the ETAGEN_INFO component. Update then
 * calls the two follow methods, BuildZoom and ControllCamera in that order. lockCamera is cleared
 * at the top of each frame, so a follow method that moved the camera stops manual panning for that
 * frame only. Panning is kept as velocities in cameraRight and cameraUp, which are capped at ±50
 * and then slowed back to zero.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class cameraScript : MonoBehaviour {
	
	/// <summary>
	/// Target point for an eased move. While moveToBool is set, ControllCamera moves x and y 20% of
	/// the way here each frame and ignores all other input.
	/// </summary>
	public Vector3 moveTo;
	public bool moveToBool;
	
	public UnityEngine.EventSystems.EventSystem EventSystem;

	GameObject main_;
	mainScript mS_;
	menuScript menuScript_;
	settingsScript settings_;
	etagenInfoScript etagenInfoS_;
	
	GameObject camera_;
	/// <summary>
	/// Pan velocities in units per second, applied through Translate along negative right and up,
	/// so a positive cameraRight moves the camera left.
	/// </summary>
	[HideInInspector]public float cameraRight = 1;
	[HideInInspector]public float cameraUp = 1;
	Vector3 oldMousePosition;
    Animation myAnimation;
	
    public float scrollSpeed = 5;
    public float scrollSpeedStopping = 5;
   	/// <summary>
   	/// Limits on the camera's z position, where a less negative value is closer. ControllCamera
   	/// clamps z between maxZoomOut and maxZoomIn.
   	/// </summary>
   	public float maxZoomIn = -8;
   	public float maxZoomOut = -25;

	/// <summary>
	/// When set, BuildZoom eases z toward -27. For example, from -25 it moves to -25.4 on the next
	/// frame.
	/// </summary>
	public bool buildZoom = false;
	
    /// <summary>
    /// Seconds the current left-drag has lasted; reset to 0 when the button is released.
    /// </summary>
    [HideInInspector]public float scrollTime;
    
    /// <summary>
    /// Blocks left-drag panning until the left button is released, which clears the flag again.
    /// </summary>
    public bool scrollWithMouseDisabled;
    bool mouseOverScrollField;
    
    /// <summary>
    /// Set by FollowLift or FollowPerson when they moved the camera this frame.
    /// </summary>
    bool lockCamera;

    public virtual void  Start (){
		
		camera_ = this.gameObject;
		myAnimation = GetComponent(typeof(Animation)) as Animation;
		
		// Each component is looked up by object name, so objects named EventSystem, Main and
		// ETAGEN_INFO must exist when Start runs.
		EventSystem = GameObject.Find("EventSystem").GetComponent(typeof(UnityEngine.EventSystems.EventSystem)) as UnityEngine.EventSystems.EventSystem;
		
		// Each reference is filled only if it was not already assigned.
		if(!main_) main_ = GameObject.Find("Main");
		if(!menuScript_) menuScript_ = main_.GetComponent(typeof(menuScript)) as menuScript;
		if(!mS_) mS_ = main_.GetComponent(typeof(mainScript)) as mainScript;
		if(!settings_) settings_ = main_.GetComponent(typeof(settingsScript)) as settingsScript;
		
		etagenInfoS_ = GameObject.Find("ETAGEN_INFO").GetComponent(typeof(etagenInfoScript)) as etagenInfoScript;
		
	}

    public virtual void  Update (){

		// Reset before the follow methods run, so the lock lasts only while one of them is
		// actively following.
		lockCamera = false;
		
   		FollowLift();
		FollowPerson();	
		BuildZoom();
    	ControllCamera();
    	
    	// Runs last, so the floor info uses the camera position as it stands at the end of this
    	// frame.
    	etagenInfoS_.FollowCam();

    }

	/// <summary>
	/// Unity returns transform.position as a copy, so each setter reads it, changes one part and
	/// writes it back.
	/// </summary>
	void SetPositionX (float x){
		Vector3 pos = transform.position;
		pos.x = x;
		transform.position = pos;
	}

	void SetPositionY (float y){
		Vector3 pos = transform.position;
		pos.y = y;
		transform.position = pos;
	}

	/// <summary>
	/// camera_ is this same object, so this changes the same transform that the other setters
	/// change.
	/// </summary>
	void SetCameraZ (float z){
		Vector3 pos = camera_.transform.position;
		pos.z = z;
		camera_.transform.position = pos;
	}

	void SetEulerX (float x){
		Vector3 angles = transform.eulerAngles;
		angles.x = x;
		transform.eulerAngles = angles;
	}

	void SetEulerY (float y){
		Vector3 angles = transform.eulerAngles;
		angles.y = y;
		transform.eulerAngles = angles;
	}

	void SetEulerZ (float z){
		Vector3 angles = transform.eulerAngles;
		angles.z = z;
		transform.eulerAngles = angles;
	}
    
    public virtual void  BuildZoom (){
    	
		// After the snap the flag clears itself, so one request gives one zoom-out.
		if(!buildZoom) return;    	
    	
		SetCameraZ(Mathf.Lerp(camera_.transform.position.z, -27, 0.2f));
		if(camera_.transform.position.z < -26.9f) {
			SetCameraZ(-27);
			buildZoom = false;
		}    
    }
    
	public virtual void  JumpToRoom ( objectScript oS_  ){
		if(!oS_) return;
		GameObject go;
		go = oS_.gameObject;
		if(go) {
			// The target x is shifted right by half of mySize from the object's position.
			SetPositionX(go.transform.position.x + (oS_.mySize * 0.5f));
			SetPositionY(go.transform.position.y);
		}
	}

	public virtual void  JumpToChar ( charScript cS_  ){
		if(!cS_) return;
		GameObject go;
		go = cS_.gameObject;
		if(go) {
			SetPositionX(go.transform.position.x);
			SetPositionY(go.transform.position.y);
		}
	}

    /// <summary>
    /// Follows only while guiObjects[45] is active, the toggle on guiObjects[50] is on and a lift
    /// is selected. It moves 10% of the way each frame, so a camera at x 100 with the lift at 120
    /// goes to 102.
    /// </summary>
    public virtual void  FollowLift (){
		
		if(menuScript_.guiObjects[45].activeSelf == true) {
			if(((Toggle)menuScript_.guiObjects[50].GetComponent(typeof(Toggle))).isOn == true) {
				if(menuScript_.selected_Update_Panel_Lift) {
					GameObject go;
					go = menuScript_.selected_Update_Panel_Lift.GetMyLift(0);
					if(go) {
						SetPositionX(Mathf.Lerp(transform.position.x, go.transform.position.x, 0.1f));
						SetPositionY(Mathf.Lerp(transform.position.y, go.transform.position.y, 0.1f));
						
						lockCamera = true;
						mS_.DisableMotionBlur();						
					}
				}
			}
		}		
		
   }
   
    public virtual void  FollowPerson (){
		
		if(menuScript_.guiObjects[237].activeSelf == true) {
			if(((Toggle)menuScript_.guiObjects[253].GetComponent(typeof(Toggle))).isOn == true) {
				// People flagged as outside are not followed.
				if((menuScript_.selectedPerson_)&&(!menuScript_.selectedPerson_.outside)) {
					GameObject go;
					go = menuScript_.selectedPerson_.gameObject;
					if(go) {
						SetPositionX(Mathf.Lerp(transform.position.x, go.transform.position.x, 0.1f));
						SetPositionY(Mathf.Lerp(transform.position.y, go.transform.position.y, 0.1f));
						
						lockCamera = true;
						mS_.DisableMotionBlur();						
					}
				}
			}
		}		
		
    }

    public virtual void  ControllCamera (){
    	
		// A follow method that ran this frame keeps motion blur off; otherwise blur is switched
		// back on before any movement below turns it off again.
		if(!lockCamera) mS_.EnableMotionBlur();

		// When activateGUI is false the method returns here, so no input, momentum or bounds
		// clamping happens.
		if(!mS_.activateGUI) return;
    	
		bool activateScrolling = false;
		bool activateScrollingUp = false;

		Cursor.visible = true;
			
			if(moveToBool == true) {
				
				// The distance is checked before the lerp, so the flag clears on the first frame
				// the camera is within 1 unit, and that frame still gets one more lerp.
				if(Vector2.Distance(new Vector2(transform.position.x, transform.position.y), new Vector2(moveTo.x, moveTo.y)) < 1) moveToBool = false;
				
				SetPositionX(Mathf.Lerp(transform.position.x, moveTo.x, 0.2f));
				SetPositionY(Mathf.Lerp(transform.position.y, moveTo.y, 0.2f));
				mS_.DisableMotionBlur();
				
			} else {    	
    	
			//Schwenken
				if(settings_.schwenken == false) {
					if(Input.GetMouseButton(2) && !Input.GetMouseButton(1)) {
						float c;
						// Mouse movement in pixels times 0.1 is added to the tilt in degrees.
						c = (Input.mousePosition.x - oldMousePosition.x) * 0.1f;
						float v;
						v = (Input.mousePosition.y - oldMousePosition.y) * 0.1f;
						SetEulerX(transform.eulerAngles.x + v);
						SetEulerY(transform.eulerAngles.y - c);
						
						// eulerAngles reads back in the range 0 to 360, so tilt is kept within
						// about ±5 degrees. Values from 5 to 300 snap to 5, and values from 300 to
						// 355 snap to 355, which is -5. For example, x 4 plus a change of 3 gives
						// 7, which becomes 5.
						if(transform.eulerAngles.x > 5 && transform.eulerAngles.x < 300) SetEulerX(5);
						if(transform.eulerAngles.y > 5 && transform.eulerAngles.y < 300) SetEulerY(5);
						if(transform.eulerAngles.x < -5) SetEulerX(-5);
						if(transform.eulerAngles.y < -5) SetEulerY(-5);
						
						if(transform.eulerAngles.x < 355 && transform.eulerAngles.x > 300) SetEulerX(355);
						if(transform.eulerAngles.y < 355 && transform.eulerAngles.y > 300) SetEulerY(355);
						
						SetEulerZ(0);
						Cursor.visible = false;
						menuScript_.ShowCameraRotate(true);
						mS_.DisableMotionBlur();
						
					} 
					
				} else {
					// With settings_.schwenken on, the rotation is reset every frame, so tilting
					// is disabled.
					transform.eulerAngles = new Vector3(0,0,0);
				}
				
				if(Input.GetMouseButtonUp(2) || Input.GetMouseButton(1)) menuScript_.ShowCameraRotate(false);
				
				bool blockScrolling = false;
				if(menuScript_) {
					// While input field 68 or 73 has focus, keys, zoom and the z clamp are all
					// skipped.
					if((((InputField)menuScript_.guiObjects[68].GetComponent(typeof(InputField))).isFocused == true)||(((InputField)menuScript_.guiObjects[73].GetComponent(typeof(InputField))).isFocused == true)) blockScrolling = true;
				}
				if(!blockScrolling) {
					if(!menuScript_.IsInputFieldFocus()) {
						
	    				if(Input.GetKey ("c")) {
	    					transform.eulerAngles = new Vector3(0,0,0);
	    				}
	
						// Holding LeftAlt, or a follow lock, stops keyboard and edge panning.
						if(!lockCamera && !Input.GetKey (KeyCode.LeftAlt)) {
		    				// && binds tighter than ||, so sideScrolling gates only the
		    				// screen-edge test; the A key and the arrow key always pan.
		    				if(Input.GetKey ( KeyCode.A ) || Input.GetKey ("left") || (Input.mousePosition.x == 0) && settings_.sideScrolling == true) {
								// Adds 20 × scrollSpeed per second. With scrollSpeed 5 that is 100
								// per second, so the cap of 50 is reached in half a second.
								cameraRight = cameraRight + (Time.deltaTime * 20 * scrollSpeed);
								activateScrolling = true;
								
								etagenInfoS_.Activate();
								mS_.DisableMotionBlur();
		    				}
						    if(Input.GetKey ( KeyCode.D ) || Input.GetKey ("right") || (Input.mousePosition.x == Screen.width - 1) && settings_.sideScrolling == true) {
								cameraRight = cameraRight - (Time.deltaTime * 20 * scrollSpeed);
								activateScrolling = true;
								
								etagenInfoS_.Activate();
								mS_.DisableMotionBlur();
		    				}
						    if(Input.GetKey ( KeyCode.W ) || Input.GetKey ("up") || (Input.mousePosition.y == Screen.height - 1) && settings_.sideScrolling == true) {
								cameraUp = cameraUp - (Time.deltaTime * 20 * scrollSpeed);
								activateScrollingUp = true;
								
								etagenInfoS_.Activate();								
								mS_.DisableMotionBlur();
		    				}
						    if(Input.GetKey ( KeyCode.S ) || Input.GetKey ("down") || (Input.mousePosition.y == 0) && settings_.sideScrolling == true) {
								cameraUp = cameraUp + (Time.deltaTime * 20 * scrollSpeed);
								activateScrollingUp = true;
	
								etagenInfoS_.Activate();
								mS_.DisableMotionBlur();
		    				}
						}
	
					    // Zoom works only when the pointer is not over UI, mouseOverGUI is false
					    // and NoScrolling allows it.
					    if(EventSystem && !EventSystem.IsPointerOverGameObject() && !menuScript_.mouseOverGUI && !NoScrolling()) {
							if((Input.GetAxis("Mouse ScrollWheel") < 0)||(Input.GetKey(KeyCode.PageDown))||(Input.GetKey(KeyCode.Q))) {
			    				// Moves one unit per frame while held, then resizes every
			    				// orthographic view to match.
			    				SetCameraZ(camera_.transform.position.z - 1);
			    				SetOrthoSize();
                                mS_.DisableMotionBlur();
							}
							if((Input.GetAxis("Mouse ScrollWheel") > 0)||(Input.GetKey(KeyCode.PageUp))||(Input.GetKey(KeyCode.E))) {
			    				SetCameraZ(camera_.transform.position.z + 1);
			    				SetOrthoSize();
                                mS_.DisableMotionBlur();
							}
						}
						
					} 
					
					if(camera_.transform.position.z > maxZoomIn) SetCameraZ(maxZoomIn);
					if(camera_.transform.position.z < maxZoomOut) SetCameraZ(maxZoomOut);
				}
				
				
				//Scrollen mit Maus
				if(EventSystem && !EventSystem.IsPointerOverGameObject() && !scrollWithMouseDisabled && Input.GetMouseButton(0) && !lockCamera) {
					scrollTime = scrollTime + Time.deltaTime;
					cameraRight = cameraRight + ((Input.mousePosition.x - oldMousePosition.x) * 2);
					cameraUp = cameraUp + ((Input.mousePosition.y - oldMousePosition.y) * 2);
					camera_.transform.Translate(-Vector3.right * Time.deltaTime * cameraRight);
	    			camera_.transform.Translate(-Vector3.up * Time.deltaTime * cameraUp);
					cameraRight = 0;
					cameraUp = 0;

					Cursor.visible = false;
					menuScript_.ShowCameraScroll(true);
					etagenInfoS_.Activate();
					mS_.DisableMotionBlur();
				}
				
				if(Input.GetMouseButtonUp(0)) {
					scrollTime = 0;
					menuScript_.ShowCameraScroll(false);
					scrollWithMouseDisabled = false;
				}
				
				if(cameraRight > 50) cameraRight = 50;
				if(cameraRight < -50) cameraRight = -50;
				
				// With no pan key held this frame, the velocity moves toward zero by
				// scrollSpeedStopping per second without crossing it. For example, 10 with a frame
				// time of 0.02 and a rate of 5 becomes 9.9.
				if(activateScrolling == false) {
					if(cameraRight < 0) {
						cameraRight = cameraRight + (Time.deltaTime * scrollSpeedStopping);
						if(cameraRight > 0) cameraRight = 0;
						mS_.DisableMotionBlur();
					}
					if(cameraRight > 0) {
						cameraRight = cameraRight - (Time.deltaTime * scrollSpeedStopping);
						if(cameraRight < 0) cameraRight = 0;
						mS_.DisableMotionBlur();
					}
				}
				camera_.transform.Translate(-Vector3.right * Time.deltaTime * cameraRight);
					
				if(cameraUp > 50) cameraUp = 50;
				if(cameraUp < -50) cameraUp = -50;
				
				if(activateScrollingUp == false) {
					if(cameraUp < 0) {
						cameraUp = cameraUp + (Time.deltaTime * scrollSpeedStopping);
						if(cameraUp > 0) cameraUp = 0;
						mS_.DisableMotionBlur();
					}
					if(cameraUp > 0) {
						cameraUp = cameraUp - (Time.deltaTime * scrollSpeedStopping);
						if(cameraUp < 0) cameraUp = 0;
						mS_.DisableMotionBlur();
					}
				}
				camera_.transform.Translate(-Vector3.up * Time.deltaTime * cameraUp);
				
				// Stored after every use of the mouse position, so next frame's drag and tilt
				// amounts measure one frame of mouse movement.
				oldMousePosition = Input.mousePosition;		
				
				// Keeps x between 50 and 270 and y between 0 and 222, and zeroes the velocity on
				// any axis that hits a limit so the camera does not keep pushing against it.
				if(transform.position.x > 270) {
					SetPositionX(270);
					cameraRight = 0;
				}
				if(transform.position.x < 50) {
					SetPositionX(50);
					cameraRight = 0;
				}				
				if(transform.position.y < 0) {
					SetPositionY(0);
					cameraUp = 0;
				}
				if(transform.position.y > 222) {
					SetPositionY(222);
					cameraUp = 0;
				}
			}
    }

	/// <summary>
	/// Sets every camera's orthographicSize to half of |z|, so z -20 gives 10.
	/// </summary>
	public virtual void  SetOrthoSize (){
		Camera[] cameraObjects;
		cameraObjects = Camera.allCameras;
		for (int i = 0; i < cameraObjects.Length; i++) {
			cameraObjects[i].orthographicSize = Mathf.Abs(camera_.transform.position.z * 0.5f);
		}
	}

  public virtual void  PlayRumble (){
    	// Does nothing while any clip is playing, so repeated calls neither restart nor stack the
    	// rumble.
    	if(!myAnimation.isPlaying) myAnimation.Play("cameraRumble");
	}
	
	public virtual void PlayErdbeben()
	{
		if (!myAnimation.isPlaying)
		{
			myAnimation.Play("cameraErdbeben");
		}
	}

    /// <summary>
    /// While mS_.speed is nonzero, zooming is never blocked. When it is zero, zooming is blocked if
    /// any of the listed GUI objects is active.
    /// </summary>
    public virtual bool  NoScrolling (){
		
		if(mS_.speed != 0) {
			return false;
		} else {
			if(menuScript_.guiObjects[96].activeSelf == true) return true;
			if(menuScript_.guiObjects[104].activeSelf == true) return true;
			if(menuScript_.guiObjects[106].activeSelf == true) return true;
			if(menuScript_.guiObjects[110].activeSelf == true) return true;
			if(menuScript_.guiObjects[112].activeSelf == true) return true;
			if(menuScript_.guiObjects[114].activeSelf == true) return true;
			if(menuScript_.guiObjects[123].activeSelf == true) return true;
			if(menuScript_.guiObjects[124].activeSelf == true) return true;
			if(menuScript_.guiObjects[128].activeSelf == true) return true;
			if(menuScript_.guiObjects[171].activeSelf == true) return true;
			if(menuScript_.guiObjects[212].activeSelf == true) return true;
			if(menuScript_.guiObjects[225].activeSelf == true) return true;
			if(menuScript_.guiObjects[257].activeSelf == true) return true;
			if(menuScript_.guiObjects[282].activeSelf == true) return true;
			if(menuScript_.guiObjects[283].activeSelf == true) return true;
			if(menuScript_.guiObjects[315].activeSelf == true) return true;
			if(menuScript_.guiObjects[358].activeSelf == true) return true;
			if(menuScript_.guiObjects[359].activeSelf == true) return true;
			return false;
		}
    }
    
}
