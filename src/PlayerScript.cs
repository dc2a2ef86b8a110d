/*
 * Drives the player ball. FixedUpdate reads axis or controller input, scales and limits it, and
 * applies it as a force to the Rigidbody. LateUpdate moves the object named "GameCamera" after the
 * player, positions any carried object and applies camera shake. The state field, which this class
 * does not declare, gates the updates: 100 and above means dying and is handled by a countdown in
 * UpdateWhenDead, and 200 and above stops the physics update. Death objects, five seconds
 * underwater and a pause-screen restart all go through HitDeathObj, which swaps the body for a
 * death prefab. ComeAliveAfterDeath later spends a life and returns the player to the last
 * checkpoint.
 */
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.SceneManagement;
using System;
using System.Linq;

public class PlayerScript : BaseGO {
    /// <summary>
    /// Counts down from playerStartTimerMax after spawn and after the opening sequence; while it is
    /// above zero, FixedUpdate multiplies movement input by a ScaleTo factor of the remaining time.
    /// </summary>
    private float playerStartTimer;
    private const float playerStartTimerMax = 2;

    /// <summary>
    /// Base scale for raw axis input; FixedUpdate applies the speed powerup, sensitivity and
    /// in-play factors to a per-step copy of it.
    /// </summary>
    public float multiplier = 10;
    public float multiplier_mobile = 10;
	public float multiplier_ice;
    /// <summary>
    /// Cap on the length of the scaled input vector.
    /// </summary>
    public float maxforce = 10;
    public float maxvel = 5;//max velocity of player when player is on surface
    public float maxvel_total=10;//Max velocity of player is player is off floor or water.
    public float cameraCatchupSpeed = 0.1f;
    public Vector3 cameraOffset=new Vector3(0,0,0);
    public float camrotMult = 0.5f;
    public float camrotCatchup=0.1f;
    public float radius=5;
    public float power=10;
	public float cameraTilt;
	private Vector3 camTiltOffset=new Vector3(0,0,0);

    public AudioMixerSnapshot audioNotInWater;
    public AudioMixerSnapshot audioInWater;
    public GameObject waterDeathPrefab;
    public GameObject CheckpointPrefab;
    public GameObject brokenPrefab;

    /// <summary>
    /// A surface normal whose y is below 0.7 counts as too steep; for a unit normal that is a slope
    /// of more than about 45 degrees.
    /// </summary>
    private float slopeTooSteepMaxMultiplier = 0.1f;
    private float slopeTooSteepMaxY = 0.7f;

    public delegate void PowerupOnStopDelegate();
    /// <summary>
    /// Callbacks combined by StartPowerup, invoked together by StopPowerup and then cleared.
    /// </summary>
    private PowerupOnStopDelegate powerupOnStopDelegate;

    [HideInInspector]
    public Vector3 externalCameraOffset;

    private float timer = 0;

    /// <summary>
    /// Set while another object moves the player; the Rigidbody is then kinematic and FixedUpdate
    /// skips input-driven movement.
    /// </summary>
    private bool controlledByOtherObject = false;

    /// <summary>
    /// True from Start until SetActiveAfterOpeningSequence; while it is set, FixedUpdate zeroes
    /// both velocities each step and only animates the face.
    /// </summary>
    private bool overridePlayerControl;

    float waitTime = 0;

    /// <summary>
    /// Death prefab instance made by HitDeathObj, parented to the player and destroyed in
    /// ComeAliveAfterDeath.
    /// </summary>
    GameObject instancedDeathObj = null;

    public void SetOverridePlayerControl(bool b) {
        overridePlayerControl = b;
    }

    /// <summary>
    /// Rotates an accelerometer vector by the calibration quaternion stored in PreferencesScript.
    /// </summary>
    Vector3 FixAcceleration(Vector3 acc) {
        return PreferencesScript.inputCalibrationQuaternion*acc;
    }

    /// <summary>
    /// Calls ResetTransition on every ResetRigidBodyOnPlayerDeath in the scene, so those objects
    /// reset along with the respawn.
    /// </summary>
    void ResetAllRigidbodiesForDeath() {
        ResetRigidBodyOnPlayerDeath[] objs = FindObjectsOfType<ResetRigidBodyOnPlayerDeath>();
        foreach (ResetRigidBodyOnPlayerDeath scr in objs) {
            scr.ResetTransition();
        }
    }

    /// <summary>
    /// Teleports the Rigidbody to the checkpoint's reset position with no rotation or motion, lets
    /// the checkpoint react through PlayerRestart, then marks the player Alive.
    /// </summary>
    void GoToCheckpoint(BaseCheckpointScript scr) {
        Vector3 resetPos=scr.GetPlayerResetPosition();

        GetComponent<Rigidbody>().position = resetPos;
        GetComponent<Rigidbody>().rotation = Quaternion.identity;
        GetComponent<Rigidbody>().velocity = Vector3.zero;
        GetComponent<Rigidbody>().angularVelocity = Vector3.zero;

        scr.PlayerRestart();

        state = (int)BaseGlobalScript.GameStateLevel.Alive;
    }

    void SetupIncontrol() {
        playerActions = new PlayerActions();
    }

	/// <summary>
	/// The scene must contain an object named "rocketBrokenObj" with a BaseCheckpointScript; it
	/// becomes the first reached checkpoint and the spawn point. The Inner child stays hidden and
	/// control stays overridden until the opening sequence ends.
	/// </summary>
	void Start () {
        // Starting distance the rocket camera may sit below the player; UpdateCameraInRocket grows
        // it by 3 per second.
        maxd = 3;
        SetupIncontrol();

        lookAtPlayer = false;
        externalCameraOffset = Vector3.zero;

        overridePlayerControl = false;
        controlledByOtherObject = false;
        cameraFirstTime = true;
        // Registers this instance in GameVars so other scripts, such as the rocket checkpoint, can
        // reach it.
        GameVars.numPlayers++;
        GameVars.playerGO = gameObject;
        GameVars.playerScr = this;

        blobuloidGO = TNUtils.GetChildGO(gameObject, "blobuloid");
        mouthGO = TNUtils.GetChildGO(gameObject, "mouthHolder");
        eyeGO = TNUtils.GetChildGO(gameObject, "eyeHolder");
        pupilGO = TNUtils.GetChildGO(gameObject, "pupilHolder");
        blinkGO = TNUtils.GetChildGO(gameObject, "blink");

        rb = GetComponentInChildren<Rigidbody>();

        GameObject go = GameObject.Find("rocketBrokenObj");
        GameVars.ReachedCheckpoint(go);
        GoToCheckpoint(go.GetComponent<BaseCheckpointScript>());

        innerGO = TNUtils.GetChildGO(gameObject, "Inner");

        SetOverridePlayerControl(true);
        innerGO.SetActive(false);

        playerStartTimer = playerStartTimerMax;
    }

    /// <summary>
    /// Called when the rocket checkpoint's countdown ends: gives control back, shows Inner and
    /// restarts the input ramp.
    /// </summary>
    public void SetActiveAfterOpeningSequence() {
        SetOverridePlayerControl(false);
        innerGO.SetActive(true);
        playerStartTimer = playerStartTimerMax;
    }

    float eyeMoveTimer = 0;
    Vector3 pupilToPos = new Vector3();
    int blinkState=0;
    float blinkTimer = 0;

    /// <summary>
    /// Returns unless all four face children exist.
    /// </summary>
    void UpdateEye() {
        if (mouthGO == null) {
            return;
        }
        if (eyeGO==null) {
            return;
        }
        if (pupilGO==null) {
            return;
        }
        if (blinkGO == null) {
            return;
        }

        // Blinking alternates an open phase of 1 to 3 seconds (blink object off) with a closed
        // phase of 0.05 to 0.1 seconds (blink object on).
        blinkTimer -= Time.deltaTime;
        if (blinkTimer <= 0) {
            if (blinkState == 0) {
                blinkState = 1;
                blinkTimer = TNRandom.RandBetweenFloat(1,3);
                blinkGO.SetActive(false);
            } else if (blinkState == 1) {
                blinkState = 0;
                blinkTimer = TNRandom.RandBetweenFloat(0.05f,0.1f);
                blinkGO.SetActive(true);
            }

        }

        // moveDir keeps its last value when speed drops below 0.1, so the face holds its heading
        // while the ball is nearly still instead of looking along a near-zero vector.
        if (rb.velocity.magnitude >= 0.1f) {
            moveDir = rb.velocity;
        }

        Quaternion toDir = Quaternion.LookRotation(moveDir);
        SetDirection(mouthGO, toDir);
        SetDirection(eyeGO, toDir);

        // Every 0.2 to 3 seconds a new random pupil offset within ±0.05 is picked, and the pupil
        // eases 10% of the way toward it on each call.
        eyeMoveTimer -= Time.deltaTime;
        if (eyeMoveTimer <= 0) {
            eyeMoveTimer = TNRandom.RandBetweenFloat(0.2f, 3);
            pupilToPos = new Vector3(TNRandom.RandBetweenFloat(-0.05f,0.05f), TNRandom.RandBetweenFloat(-0.05f, 0.05f), 0);
        }

		pupilGO.transform.localPosition = Vector3.Lerp(pupilGO.transform.localPosition,pupilToPos,0.1f);

	}

	/// <summary>
	/// Slerps 90% of the way to the target on each call, so the facing almost snaps but still
	/// smooths over a few frames.
	/// </summary>
	void SetDirection(GameObject go, Quaternion toDir) {
		go.transform.rotation=Quaternion.Slerp(go.transform.rotation, toDir, 0.9f);
    }

    /// <summary>
    /// Keeps the child Projector at the player's position and pointing straight down, so the shadow
    /// does not roll with the ball.
    /// </summary>
    void UpdateShadowHolder() {
        Projector shadowProjector = GetComponentInChildren<Projector>();
        if (shadowProjector != null) {
            shadowProjector.transform.position = transform.position;
            shadowProjector.transform.rotation = Quaternion.LookRotation(Vector3.down);
        }
    }


    public bool IsUnderControlFromOtherObject() {
        return controlledByOtherObject;
    }

    //Should obv only be used if we are the player.
    public void SetControlFromOtherObject() {
        controlledByOtherObject = true;
        // Kinematic stops physics from moving the body while the other object positions it.
        gameObject.GetComponent<Rigidbody>().isKinematic = true;
    }

    //Should obv only be used if we are the player.
    public void ReleaseControlFromOtherObject() {
        controlledByOtherObject = false;
        gameObject.GetComponent<Rigidbody>().isKinematic = false;
    }

    /// <summary>
    /// Any state of 100 or above counts as dead, including the death countdown.
    /// </summary>
    public bool IsDead() {
        return state >= 100;
    }

    void FixedUpdate() {
        // The input ramp counts down even while the player is dead or overridden.
        if (playerStartTimer > 0) {
            playerStartTimer -= Time.deltaTime;
            if (playerStartTimer <= 0) {
                playerStartTimer = 0;
            }
        }

        if (state >= 200) {
            return;
        }

        if (state >= 100) {
            UpdateWhenDead();
            return;
        }

        // During the opening sequence the body is held still, but the face still animates.
        if (overridePlayerControl == true) {
            rb.velocity = Vector3.zero;
            rb.angularVelocity = Vector3.zero;
            UpdateEye();
            return;
        }

        // C jumps to the next debug checkpoint; Debug_GoToNextCheckpoint does nothing outside
        // debug builds.
        if (Input.GetKeyDown(KeyCode.C) == true) {
            Debug_GoToNextCheckpoint();
        }

        UpdateInWater();
        UpdatePowerup();

        // Per-step copies, so the powerup and sensitivity scaling never change the inspector
        // values.
        float theMultiplier = multiplier;
        float theMaxforce = maxforce;
        float theTotalMaxVelc = maxvel_total;
        float theMaxVelc = maxvel;

        // The water timer and powerup time have already ticked by this point, so they keep running
        // while another object controls the player or the level is beaten.
        if (controlledByOtherObject == true) {
            return;
        }

        if (state == (int)BaseGlobalScript.GameStateLevel.Fall_LevelBeaten) {
            return;
        }

        float x = 0.0f;
        float z = 0.0f;

		x = Input.GetAxisRaw ("Horizontal");
		z = Input.GetAxisRaw ("Vertical");

        // On these platforms the controller move action replaces the keyboard axes.
        if ( SKUHelper.IsOUYA()) {
            x = playerActions.moveAction.X;
            z = playerActions.moveAction.Y;
		}

		if (SKUHelper.IsFireTV()) {
			x = playerActions.moveAction.X;
			z = playerActions.moveAction.Y;
		}

        if (playerStartTimer > 0) {
            float mult=TNUtils.ScaleTo(1, 0, 0, playerStartTimerMax, playerStartTimer);
            x *= mult;
            z *= mult;
        }

        if (powerupMode == PowerupMode.Speed) {
            theMultiplier *= 5.0f;
            theMaxforce *= 5.0f;
            theTotalMaxVelc *= 5.0f;
        }

        // Sensitivity is passed to ScaleTo with an output range of 0.5 to 1.5 over an input range
        // of 0 to 1.
        float sensitivityMult = TNUtils.ScaleTo(0.5f, 1.5f, 0, 1, PreferencesScript.sensitivity);
        theMultiplier *= sensitivityMult;
        
        
        // Outside play the input becomes zero, but the damping and speed clamp below still run.
        if (LevelControllerScript.IsInPlay() == false) {
            theMultiplier = 0;
        }
        

        x *= theMultiplier;
        z *= theMultiplier;
        
        

        Vector3 velocityToAdd = new Vector3(x, 0.0f, z);

        if (velocityToAdd.magnitude > theMaxforce) { //force is too big... shorten it.
            velocityToAdd.Normalize();
            velocityToAdd *= theMaxforce;
        }


        // Horizontal speed only, so falling does not count toward the speed limits.
        Vector3 rbVelocity = rb.velocity;
        rbVelocity.y = 0; // no y velocity.

		// With no meaningful scaled input, horizontal and angular velocity lose 10% per physics
		// step, so the ball rolls to a stop.
		float min_vel=0.1f;
		if (Mathf.Abs(x)< min_vel && Mathf.Abs(z)<min_vel) {
			//dampen this axis.
			float sp = 0.9f;
			Vector3 v=rb.velocity;
			v.x *= sp;
			v.z *= sp;
            rb.velocity = v;
            
            rb.angularVelocity *= sp;

        }

        float rbMag = rbVelocity.magnitude;
        // When horizontal speed passes the total limit, the whole velocity, vertical part
        // included, is rescaled to that length.
        if (rbMag > theTotalMaxVelc) { 
            velocityToAdd = new Vector3(rb.velocity.x, rb.velocity.y, rb.velocity.z);
            velocityToAdd.Normalize();

            velocityToAdd *= theTotalMaxVelc;
            rb.velocity = velocityToAdd;
        }

        // The force actually applied is the scaled input times the step length.
        Vector3 velocityToAdd2 = new Vector3(x * Time.deltaTime, 0.0f, z * Time.deltaTime);

        RaycastHit hit;
        // Steering force is dropped on a steep surface below the player, or once horizontal speed
        // reaches maxvel; gravity and existing momentum still act.
        if (Physics.Raycast(transform.position,Vector3.down, out hit)) {
            if (hit.normal.y < slopeTooSteepMaxY) {
                velocityToAdd2 = Vector3.zero;  
            }
        }

		float rbMagAfter = rbVelocity.magnitude;
		if (rbMagAfter >= theMaxVelc) {
			velocityToAdd2 = Vector3.zero;
		}

		rb.AddForce(velocityToAdd2);

        UpdateShadowHolder();
        UpdateEye();

        // On FireTV and OUYA, pause comes from the controller action; OUYA debug builds also map
        // two buttons to the collect-all-stars and invulnerable debug buttons.
        if (SKUHelper.IsFireTV()) {
            if (playerActions.pauseAction.WasPressed == true) {
                HUDControllerScript.script.PausePressed();
            }
        }

        if (SKUHelper.IsOUYA() == true) {
            if (playerActions.pauseAction.WasPressed == true) {
                HUDControllerScript.script.PausePressed();
            }

            if (Debug.isDebugBuild == true) {
                if (playerActions.debug1Action.WasPressed == true) {
                    UI_DebugButton_CollectAllStars script = FindObjectOfType<UI_DebugButton_CollectAllStars>();
                    if (script != null) {
                        script.buttonPressed(gameObject);
                    }
                }

                if (playerActions.debug2Action.WasPressed == true) {
                    UI_DebugButton_Invulnerable script = FindObjectOfType<UI_DebugButton_Invulnerable>();
                    if (script != null) {
                        script.buttonPressed(gameObject);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Camera work runs after physics so it follows the final position; lookAtPlayer selects the
    /// rocket camera.
    /// </summary>
    void LateUpdate () {	
		UpdateCarryObject();
        UpdateShadowHolder();

        if (lookAtPlayer == false) {
            UpdateCameraNormal();
        } else {
            UpdateCameraInRocket();
        }
    }

    /// <summary>
    /// Every camera method here looks up the camera by the name "GameCamera" on each call.
    /// </summary>
    public void SetCameraPos(Vector3 pos) {
        GameObject cameraGO = GameObject.Find("GameCamera");
        cameraGO.transform.position = pos;
    }

    [HideInInspector]
    public bool lookAtPlayer;

    float maxd;

    /// <summary>
    /// The camera stays where it is but aims at the player, and is only dragged down so it is never
    /// more than maxd below. maxd grows by 3 per second, for example from 3 to 6 after one second,
    /// so the player pulls away.
    /// </summary>
    void UpdateCameraInRocket() { //called from lateUpdate
        GameObject cameraGO = GameObject.Find("GameCamera");
        cameraGO.transform.LookAt(transform.position, Vector3.up);

        Vector3 camPos = cameraGO.transform.position;

        maxd += 3 * Time.deltaTime;

        if (camPos.y<transform.position.y-maxd) {
            camPos.y = transform.position.y-maxd;
        }
        cameraGO.transform.position = camPos;
    }

    bool cameraFirstTime;
    /// <summary>
    /// The target is the player position plus cameraOffset. The first call places the camera 2
    /// units above the target. Later calls Lerp with cameraCatchupSpeed, which this method sets to
    /// 1, so the camera lands on the target each frame before aiming at the player and shaking.
    /// </summary>
    void UpdateCameraNormal() { //called from lateUpdate
        GameObject cameraGO = GameObject.Find("GameCamera");
        Vector3 newPos = new Vector3(transform.position.x + cameraOffset.x, transform.position.y + cameraOffset.y, transform.position.z + cameraOffset.z);
        cameraCatchupSpeed = 1;
        if (cameraFirstTime) {
            cameraFirstTime = false;
            cameraGO.transform.position = newPos + Vector3.up * 2;
        } else {
            cameraGO.transform.position = Vector3.Lerp(cameraGO.transform.position, newPos, cameraCatchupSpeed);
        }
        cameraGO.transform.LookAt(transform.position, Vector3.up);

        UpdateCameraShake(cameraGO);
    }

    float camShakeTimer;
    float camShakeTimerMax;
    float camShakeAmt;
    void ResetCameraShake() {
        camShakeTimer = 0;
        camShakeTimerMax = 0;
    }
    

    /// <summary>
    /// Shake from a point more than 5 units from the player is ignored. Closer, amt and time are
    /// passed to ScaleTo against the distance over the range 0 to 5.
    /// </summary>
    public void StartCameraShake(Vector3 pos,float time=1,float amt=2, bool useDistToPlayer=true) {
        if (useDistToPlayer == true) {
            float dist = Vector3.Distance(pos, transform.position);
            float maxDist = 5;
            if (dist > maxDist) {
                return;
            }
            amt = TNUtils.ScaleTo(amt, 0, 0, maxDist, dist);
            time = TNUtils.ScaleTo(time, 0, 0, maxDist, dist);
        }
        camShakeTimer = camShakeTimerMax= time;
        camShakeAmt = amt;
    }

    /// <summary>
    /// Adds a random rotation of up to currAmt degrees per axis on top of the LookAt. currAmt comes
    /// from ScaleTo over the remaining shake time. Because LookAt resets the rotation every frame,
    /// these offsets do not build up.
    /// </summary>
    void UpdateCameraShake(GameObject cameraGO) {
    	if (camShakeTimer<=0) {
    		return;
    	}

		float currAmt=TNUtils.ScaleTo(0,camShakeAmt, 0,camShakeTimerMax, camShakeTimer);
		camShakeTimer -= Time.deltaTime;
		float x=TNRandom.RandBetweenFloat(-currAmt, currAmt);
		float y=TNRandom.RandBetweenFloat(-currAmt, currAmt);
		float z=TNRandom.RandBetweenFloat(-currAmt, currAmt);
		Vector3 eulerAngles=new Vector3(x,y,z);
		Quaternion q = Quaternion.Euler(eulerAngles);
        
        cameraGO.transform.rotation = cameraGO.transform.rotation * q;
    }

    Rigidbody rb;

    PlayerActions playerActions;

    void OnCollisionStay(Collision collision) {
        // Each call clears the flag first, so the last reported collision decides it: it is true
        // if any Terrain contact normal has y under 0.7.
        slopeTooSteep = false;
        if (collision.gameObject.tag == "Terrain") {
            ContactPoint[] points = collision.contacts;
            for (int i = 0; i < points.Length; i++) {
                ContactPoint cp = points[i];
                if (cp.normal.y < slopeTooSteepMaxY) {
                    slopeTooSteep = true;
                }
            }
        }
    }

    GameObject innerGO;

    /// <summary>
    /// Trampoline sounds and death hits only react while the player is alive and the level is in
    /// play.
    /// </summary>
    void OnCollisionEnter(Collision collision) {
        if (state >= 100) {
            return;
        }
        if (LevelControllerScript.IsInPlay() == false) {
            return;
        }

        if (collision.gameObject.tag == "Trampoline") {
            AudioHolderScript.OneShotAt("sfx_trampoline", gameObject.transform.position, 1.0f);
        }

        if (collision.gameObject.tag == "DeathObj") {
            HitDeathObj(collision.gameObject) ;
        }
    }

	GameObject attachedObject=null;

	/// <summary>
	/// Keeps the carried object upright, half a unit ahead of the player along moveDir, on every
	/// LateUpdate.
	/// </summary>
	void UpdateCarryObject() {
		if (attachedObject==null) {
			return;
		}
		attachedObject.transform.localPosition = Vector3.zero;
		attachedObject.transform.position=transform.position+moveDir.normalized*0.5f;
		attachedObject.transform.rotation=Quaternion.identity;
    }

    [HideInInspector]
    public Vector3 moveDir = Vector3.forward;

    /// <summary>
    /// Carries only one object at a time and returns false if one is already held. The new object
    /// loses its Rigidbody, colliders and Animation so it just follows the player; the animation is
    /// stopped and sampled first to fix its pose.
    /// </summary>
    public bool AttachCarryObject(GameObject go) {
        if (attachedObject != null) {
            return false;
        }

        Debug.Log("AttachCarryObject");
		attachedObject=go;
		Rigidbody childRB=go.GetComponentInChildren<Rigidbody>();
		Destroy(childRB);

		Animation anim = go.GetComponentInChildren<Animation>();
		anim.Stop();
		anim.Sample();
		Destroy (anim);

		Collider[] cols=go.GetComponentsInChildren<Collider>();
		foreach(Collider col in cols) {
			Destroy(col);
		}

        return true;
	}

	public GameObject GetCarryObject() {
		return attachedObject;
	}

	/// <summary>
	/// Only clears the reference; the removed components are not restored.
	/// </summary>
	public void UnattachCarryObject() {
		attachedObject=null;
	}




    private GameObject mouthGO;
    private GameObject eyeGO;
    private GameObject pupilGO;
    private GameObject blinkGO;
    private GameObject blobuloidGO;


    bool slopeTooSteep=false;

    /// <summary>
    /// Underwater means below the water object's y position; the enter sound plays only on the
    /// change from out of water to in.
    /// </summary>
    void OnTriggerStay(Collider other) {
        if (other.gameObject.tag == "Water") {
            float wy = other.gameObject.transform.position.y;
            if (transform.position.y < wy) {
                if (isInWater == false) {
                    AudioHolderScript.OneShot("sfx_enter_water");
                }
                isInWater = true;
            } else {
                isInWater = false;
            }
        }
    }

    void OnTriggerEnter(Collider other) {
        if (other.gameObject.tag == "DeathObj") {
            HitDeathObj(other.gameObject);
        }
    }

    /// <summary>
    /// Leaving a water trigger always clears the flag, whatever the height.
    /// </summary>
    void OnTriggerExit(Collider other) {
        if (other.gameObject.tag == "Water") {
            isInWater = false;
        }
    }

    bool isInWater=false;
    float inWaterTimer;
    float inWaterTimerMax;

    GameObject powerupObj;

    public enum PowerupMode {
        None=0,
        Speed,
        StarMagnet,
        Smelly,
    }

    PowerupMode powerupMode=PowerupMode.None;
    float powerupTime;

    /// <summary>
    /// Clears the remaining time and stops the powerup, running its callbacks, when the player
    /// dies.
    /// </summary>
    void PowerupOnDie() {
        powerupTime = 0;
        StopPowerup();
    }

    void UpdatePowerup() {
        if (powerupMode == PowerupMode.None) {
            return;
        }
        powerupTime -= Time.deltaTime;
        if (powerupTime <= 0) {
            StopPowerup();
        }

    }

    /// <summary>
    /// Does nothing when no powerup is active; otherwise it invokes all queued callbacks and clears
    /// them.
    /// </summary>
    void StopPowerup() {
        if (powerupMode==PowerupMode.None) {
            return;
        }
        powerupMode = PowerupMode.None;
        powerupOnStopDelegate();
        powerupOnStopDelegate = null;
    }

    /// <summary>
    /// A new call replaces the mode and time, but callbacks add up: an earlier callback still fires
    /// alongside the new one on stop.
    /// </summary>
    public void StartPowerup(PowerupMode mode,float time,PowerupOnStopDelegate callback) {
        powerupMode = mode;
        powerupTime = time;
        powerupOnStopDelegate += callback;
    }

    public PowerupMode GetActivePowerup() {
        return powerupMode;
    }

    /// <summary>
    /// Out of water the counter resets to zero. In water the HUD shows the time left as whole
    /// seconds and tenths: after 1.37 seconds, 3.63 remain and it shows 3 and 6. At 5 seconds the
    /// player dies with no hitter, which selects the water death prefab.
    /// </summary>
    void UpdateInWater() {
        inWaterTimerMax = 5;
        if (isInWater == false) {
            HUDControllerScript.inWaterHolder.SetActive(false);
            inWaterTimer = 0;
            audioNotInWater.TransitionTo(.1f);
        } else {
			audioInWater.TransitionTo(.1f);
            float leftTime = inWaterTimerMax-inWaterTimer;
            if (leftTime < 0) {
                leftTime = 0;
            }
            HUDControllerScript.inWaterHolder.SetActive(true);

            float seconds = Mathf.Floor(leftTime);
            float fraction = leftTime - seconds;
            float tenths = Mathf.Floor(fraction * 10);



            HUDControllerScript.inWaterText.text = seconds.ToString();
            HUDControllerScript.inWaterText2.text = tenths.ToString();

            inWaterTimer += Time.deltaTime;
            if (inWaterTimer >= inWaterTimerMax) {
                HitDeathObj(null);
            }

            
        }
    }

    /// <summary>
    /// Climbs at most 10 parent levels and stops at the first object that has GameObjPrefabDBScript
    /// or no parent; HitDeathObj looks up that object's name in the prefab database.
    /// </summary>
    GameObject FindDBItemParent(GameObject go) {
        int n = 10;
        do {
            if (go.transform.parent == null) {
                return go;
            }
            if (go.GetComponent<GameObjPrefabDBScript>() != null) {
                return go;
            }
            go = go.transform.parent.gameObject;
            n--;
        } while (n>0);

        return go;
    }

    /// <summary>
    /// Ignored while the player is already dying or when debug invulnerability is on. Otherwise it
    /// enters the death state, hides the HUD and body, freezes physics, and spawns a death prefab
    /// facing back. The hitter's database entry supplies the prefab when found; otherwise
    /// waterDeathPrefab is used.
    /// </summary>
    void HitDeathObj(GameObject hitter) {
        if (state >= 100) {
            return;
        }
        if (GameVars.debugInvulnerable == true) {
            return;
        }

        GameObjDBItem gameObjDBItem=null;
        if (hitter != null) {
            hitter = FindDBItemParent(hitter);
            gameObjDBItem = GameVars.gameObjDB.GetByName(hitter.name);
        }


        HUDControllerScript.script.SetVisible(false);
        state = (int)BaseGlobalScript.GameStateLevel.DeathObjHit;

        isInWater = false;

        AudioHolderScript.OneShotAt("sfx_rock_smash", transform.position, 1.0f);

        PowerupOnDie();

        blobuloidGO.SetActive(false);
        mouthGO.SetActive(false);
        eyeGO.SetActive(false);
        blinkGO.SetActive(false);

        rb.isKinematic = true;

        GameObject prefab = waterDeathPrefab;
        if (gameObjDBItem != null) {
            prefab = gameObjDBItem.playerDeathPrefab;
        }


        instancedDeathObj = (GameObject) Instantiate(prefab, transform.position, Quaternion.LookRotation(Vector3.back));

        instancedDeathObj.transform.parent = gameObject.transform;
        instancedDeathObj.name = prefab.name;

        // An extra death sound is picked by the spawned prefab's name.
        if (prefab.name == "PlayerAngelObj") {
            AudioHolderScript.OneShot("sfx_death_exploded");
        }
        if (prefab.name == "playerDrownedObj") {
            AudioHolderScript.OneShot("sfx_death_drowning");
        }
        if (prefab.name == "PlayerLaseredObj") {
            AudioHolderScript.OneShot("sfx_death_lasered");
        }
        if (prefab.name == "PlayerSlicedObj") {
            AudioHolderScript.OneShot("sfx_death_sliced");
        }
        if (prefab.name == "PlayerSquashedObj") {
            AudioHolderScript.OneShot("sfx_death_squashed");
        }

        String[] deathSounds=new String[6] { "sfx_dead_1", "sfx_dead_2", "sfx_dead_3", "sfx_dead_4", "sfx_dead_5", "sfx_dead_6" };
        AudioHolderScript.OneShotAtRandom(deathSounds, transform.position);

        // Starts the 2-second countdown that UpdateWhenDead reads.
        timer = playerStartTimerMax;
    }

    /// <summary>
    /// Returns the player to the last checkpoint, if there is one, without spending a life, and
    /// sets Alive even when no checkpoint exists.
    /// </summary>
    public void RestartAfterWatchingVideo() {
        BaseCheckpointScript scr=GameVars.GetLastReachedCheckpoint();
        if (scr != null) {
            GoToCheckpoint(scr);
            ResetAllRigidbodiesForDeath();
        }

        state = (int)BaseGlobalScript.GameStateLevel.Alive;       
    }

    /// <summary>
    /// Undoes what HitDeathObj hid and counts the lost life. It then shows the no-lives overlay, or
    /// respawns at the last checkpoint; with no checkpoint, the level switches to its YouDied
    /// state.
    /// </summary>
    void ComeAliveAfterDeath() {
        HUDControllerScript.script.SetVisible(true);
        Destroy(instancedDeathObj);
        blobuloidGO.SetActive(true);
        mouthGO.SetActive(true);
        eyeGO.SetActive(true);
        rb.isKinematic = false;

        GameVars.numLivesLostOnLevel++;
        GameVars.numLivesRemaining--;
        if (GameVars.numLivesRemaining <= 0) {
            //show "no lives left" dialog.. end game.
            HUDControllerScript.script.StartNoLivesLeftOverlay();
        } else {
            BaseCheckpointScript scr=GameVars.GetLastReachedCheckpoint();
            if (scr != null) {
                GoToCheckpoint(scr);
                ResetAllRigidbodiesForDeath();
            } else {
                LevelControllerScript.Inst().SetState( (int)BaseGlobalScript.GameState.YouDied,"You Died!");
            }
        }


        isInWater = false;
    }

    /// <summary>
    /// Runs each physics step while dying; when the timer ends, state becomes Dead before the
    /// respawn logic runs.
    /// </summary>
    void UpdateWhenDead() {
        timer -= Time.deltaTime;
        if (timer <= 0) {
            state = (int)BaseGlobalScript.GameStateLevel.Dead;
            ComeAliveAfterDeath();
        }
    }

    /// <summary>
    /// Reuses the death path, so a restart from the pause screen costs a life and plays the death
    /// effects.
    /// </summary>
    public void RestartAtlastCheckpointFromPauseScreen() {
        HitDeathObj(null);
    }

    public void Debug_GoToNextCheckpoint() {
        if (Debug.isDebugBuild == true) {
            GoToCheckpoint(GameVars.GetNextDebugCheckpoint());
        }
    }
}
