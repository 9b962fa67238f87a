/*
 * Drives one deer in a Unity hunting scene using physics steps. Start caches the player and an
 * animation, hangs an invisible probe cube in front of the deer, and reads the panic distances for
 * the equipped camouflage and current hunt from CSV tables. Each FixedUpdate then freezes or
 * restores the rigidbody for slow motion, keeps the deer upright and pressed down, and plays the
 * animation for the integer status. It also runs the walk, run or jump helper for that status and
 * advances frame counters that drive hit recovery, death and panic. Collisions and two coroutines
 * reset the target counters or steer the deer toward thrown food.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Component placed on each deer object. Its public fields appear in the Inspector and can be
/// reached by other scripts. The two static flags are shared by every deer.
/// </summary>
public class DeerAIScript : MonoBehaviour {

    /// <summary>
    /// When true, RunDeer steers toward targetObject and DeerDeath always picks Death4. Any health
    /// below 100 kills the deer at once, and the hit-recovery block in FixedUpdate is skipped.
    /// </summary>
    public bool follow_target = false;

    /// <summary>
    /// RunDeer heads for targetObject until it is within 10 units, then switches to targetObject2.
    /// Once both refer to the same object and a follow_target deer is within 10 units of it, the
    /// deer is destroyed.
    /// </summary>
    public GameObject targetObject, targetObject2;

    /// <summary>
    /// Set by Waitandcome. MoveDeer copies the food position into targetPosition and clears this
    /// flag, so each set gives exactly one retarget.
    /// </summary>
    public bool follow_food;

    /// <summary>
    /// Cleared by EatFood. While true, MoveDeer skips random wandering and FixedUpdate skips the
    /// random idle/walk shuffle around food.
    /// </summary>
    public bool isFollowing;

    /// <summary>
    /// Shared by all deer; when true, FixedUpdate skips the distance-based panic check.
    /// </summary>
    public static bool isStampedeHunt;

    /// <summary>
    /// Shared by all deer. When true it disables the distance panic, and in RunDeer and JumpRunDeer
    /// it also lets the deer turn toward its target, provided ThrowFood.canThrow is false.
    /// </summary>
    public static bool isPlayerOnTreestand;

	/// <summary>
	/// healthNow is copied to DeerHealthBar every step, and every death-zone status forces it to 0.
	/// Reaching minhealth or below starts the death sequence in FixedUpdate.
	/// </summary>
	public int healthNow, minhealth;

    /// <summary>
    /// When true, the movement helpers still pick targets and turn, but never call MovePosition.
    /// </summary>
    public bool stop;

    /// <summary>
    /// Once true, FixedUpdate stops the upright correction, status animations and food logic,
    /// unfreezes rotation and hides the map icon. The isDead guards make DeerDeath run once.
    /// </summary>
    public bool isDead;

    /// <summary>
    /// Cleared on hit recovery and on every death path.
    /// </summary>
    public bool arrowStuck;

    /// <summary>
    /// Shown on each physics step while the deer is alive, hidden once it is dead.
    /// </summary>
    public GameObject mapIcon;

    /// <summary>
    /// Status values are stored as plain ints in status. Member order fixes each integer value, so
    /// reordering members changes what a stored number means.
    /// </summary>
    public enum DeerStatus
    {
        Idle,
        Idle2,
        Walking,
        Running,
        JumpRun,
        /// <summary>
        /// The Death* members and DeathHeadShot force healthNow to 0 in FixedUpdate. The knee,
        /// simple, antler, attack and sharp-turn members only trigger DeerHit.
        /// </summary>
        DeathLungLeft,
        DeathHeartLeft,
        DeathLungRight,
        DeathHeartRight,
        DeathLungFront,
        DeathLungBack,
        DeathHeartFront,
        DeathHeartBack,
        FrontRightKneeHit,
        FrontLeftKneeHit,
        AntlerHit,
        SimpleHitLeft,
        SimpleHitRight,
        SimpleHitFront,
        SimpleHitBack,
        SharpTurnLeft,
        SharpTurnRight,
        DeathHeadShot,
        Attack,
        HindRightKneeHit,
        HindLeftKneeHit,
		/// <summary>
		/// Alert and InstantKill only play the animation of the same name.
		/// </summary>
		Alert,
		InstantKill

    }

    private DeerColliders[] colliders;

	private Transform myT;
	
	private Animation anim;

	/// <summary>
	/// Current behaviour as a DeerStatus int, starting at Idle2 (the feeding idle). The panic, hit,
	/// collision and movement code write it, and FixedUpdate reads it every step.
	/// </summary>
	public int status = (int)DeerStatus.Idle2;

    public Transform player;

    public GameObject terrain;
	
	/// <summary>
	/// World point the movement helpers turn toward. It is filled from a random offset, a food
	/// position or targetObject.
	/// </summary>
	public Vector3 targetPosition = Vector3.zero;

    private Vector3 offsetMoveDirection;

	private Vector3 usedMoveDirection;

	private Vector3 velocity;

	private Vector3 forward;

	private bool strechNeck = false;

    private bool running;

    private bool runPosNow = true;

    private float lastSpeed;

    public float DeerWeight;
	
    /// <summary>
    /// MoveDeer picks a new random target whenever randPosNow is false. randPosCounter counts
    /// MoveDeer calls; at 100 both are reset and status becomes Idle2.
    /// </summary>
    private bool randPosNow;

    private int randPosCounter;

    /// <summary>
    /// RunDeer picks a new random target every 25 calls, using runPosNow as the pick-again flag.
    /// </summary>
    private int runPosCounter;

    /// <summary>
    /// JumpRunDeer's pick-again flag and counter, reset every 20 calls in WildKingDom mission 9 and
    /// every 25 calls elsewhere.
    /// </summary>
    private bool jumpRunNow;

    private int jumpPosCounter;

    public LayerMask checkLayers;

    private float lastTime;

    private float nextTime;

    public bool deerHit;

    /// <summary>
    /// Physics steps since a non-fatal hit. At 90 the deer starts running; at 200 or 600 it
    /// recovers to Walking.
    /// </summary>
    private int hitCounter;

    /// <summary>
    /// Set true when a hit or dying deer starts running, and false when it recovers or dies.
    /// </summary>
    private bool startHitCount;

    /// <summary>
    /// Steps between random picks of Idle, Idle2 or Walking while thrown food exists.
    /// </summary>
    private int unscaredStateCounter;

    private int unscaredStateNum;

    private int arrowStuckCounter;

    private int deerHitCount;

    private bool deerRunning;

    private bool deerFalling;

    private int deerDeathRunCounter;

    /// <summary>
    /// Steps since health reached minhealth on a normal kill. At 80 the deer runs off, and at 200
    /// it plays its death.
    /// </summary>
    private int deerDeathCounter;
	
	/// <summary>
	/// Guards both distance checks so a running panic is not restarted. It is cleared when the
	/// panic timer finishes.
	/// </summary>
	public bool isPanicked = false;
	
	/// <summary>
	/// Makes the death path skip the 200-step run-off and play the InstantKill animation instead of
	/// a random death.
	/// </summary>
	public bool isInstantKill = false;
	
    public float alertLevel;
    
    public float stability = 0.3f;
    
    public float speed = 2f;

    /// <summary>
    /// Incremented once per panic step; Panic and ModifiedPanic map its value ranges to statuses.
    /// </summary>
    public int panicTimer;

    /// <summary>
    /// ModifiedPanic, which FixedUpdate calls, only acts on level1Panic. Panic reads levels 1 to 4,
    /// and levels 5 to 10 are only reset in Start.
    /// </summary>
    private bool level1Panic;

    private bool level2Panic;

    private bool level3Panic;

    private bool level4Panic;

    private bool level5Panic;

    private bool level6Panic;

    private bool level7Panic;

    private bool level8Panic;

    private bool level9Panic;

    private bool level10Panic;

    /// <summary>
    /// Refreshed from ThrowFood.food by each MoveDeer call. While non-null it enables the random
    /// idle shuffle, and it is the object handed to EatFood on a food collision.
    /// </summary>
    private GameObject tempFood;

    /// <summary>
    /// When true and kill_type is "non-head", the kill is not counted.
    /// </summary>
    public bool neckhit;

    /// <summary>
    /// Makes a follow_target kill increment GameManager.deerKilled only once.
    /// </summary>
    private bool increaseDeerCount;

    // global marker panic distance
    private int panic1Distance;

    /// <summary>
    /// panic1Distance to panic10Distance are copied from the Cammo row of the equipped camouflage.
    /// CheckPlayerDistance compares the player distance against bands between panic1 and panic5.
    /// </summary>
    private int panic2Distance;

    private int panic3Distance;

    private int panic4Distance;

    private int panic5Distance;

    private int panic6Distance;

    private int panic7Distance;

    private int panic8Distance;

    private int panic9Distance;

    private int panic10Distance;

    /// <summary>
    /// Copy of CammoCSVReader.CammoList made once in getDeersForParticularRegion.
    /// </summary>
    List<Cammo> privateCammoList;

    /// <summary>
    /// Radius used by ModifiedCheckPlayerDistance. It is 15 when ProgressionHuntNumberR4 is 11 or
    /// less, otherwise the Cammo distance for the hunt's alert level. If no Cammo row matches it
    /// stays 0, so panic then needs a distance of exactly 0.
    /// </summary>
    private int globalPanicDistance;

	private float acceleration = 500;
	
	private float turning = 3;

	private float maxIdleTime = 4;

    private float seekPlayerTime = 6;

    private float scaredTime = 4;

    private float fishingTime = 30;

    private float shyDistance = 10;

    private float scaredDistance = 5;

    private float walkSpeed = 1;

    private float runSpeed = 1;

    private float jumpRunSpeed = 1;

    private float walkAnimSpeed = 2f;

    private float runAnimSpeed = 9;

    private float jumpRunAnimSpeed = 9;

    private float minHeight = 34.1f;

    private float maxHeight = 42f;

    private bool isPanicAnimationPlaying;

    /// <summary>
    /// Makes GameManager.increase_deer_kill_count get raised at most once per deer.
    /// </summary>
    public bool isIncreaseCount;

    private float hitTestDistanceIncrement = 1;

    private float hitTestDistanceMax = 50;

    private float hitTestTimeIncrement = 0.2f;

    /// <summary>
    /// Invisible child object whose position is the origin of the forward obstacle ray in
    /// FixedUpdate.
    /// </summary>
    GameObject cube;

    /// <summary>
    /// Rigidbody velocity saved when time slows, restored when time scale returns to 1.
    /// </summary>
    private Vector3 deerVelocity;

    /// <summary>
    /// True while the rigidbody is held kinematic during slow motion.
    /// </summary>
    private bool isSlow;

    /// <summary>
    /// Resets all flags and counters, caches the Player-tagged transform and builds the probe cube,
    /// then loads the panic distances last. An object tagged Player must exist, because .transform
    /// is read from the lookup result directly.
    /// </summary>
    void Start ()
    {
        follow_food = false;

		forward = transform.right;

        GameObject player1 = GameObject.FindWithTag("Player");
        player = player1.transform;
        myT = transform;
        anim = GetComponentInChildren<Animation>();
        randPosNow = false;
        randPosCounter = 0;
        runPosNow = true;
        runPosCounter = 0;
        jumpRunNow = false;
        jumpPosCounter = 0;

        deerHit = false;
        hitCounter = 0;
        startHitCount = false;

        unscaredStateCounter = 0;
        unscaredStateNum = 0;

        arrowStuck = false;
        arrowStuckCounter = 0;

        deerHitCount = 0;

        deerRunning = true;
        deerFalling = false;
        deerDeathCounter = 0;
        deerDeathRunCounter = 0;

        stop = false;

        isPanicked = false;
        isInstantKill = false;
        level1Panic = false;
        level2Panic = false;
        level3Panic = false;
        level4Panic = false;
        level5Panic = false;
        level6Panic = false;
        level7Panic = false;
        level8Panic = false;
        level9Panic = false;
        level10Panic = false;

        neckhit = false;
        increaseDeerCount = false;
        isIncreaseCount = false;


        // The probe sits 1.158 up and 2.126 ahead in local space. Its renderer and collider are
        // turned off so it is invisible and the forward ray cannot hit the probe itself.
        cube = GameObject.CreatePrimitive(PrimitiveType.Cube);
        cube.transform.parent = this.transform;
        cube.transform.localPosition = new Vector3(0, 1.158f, 2.126f);
        cube.transform.localScale = new Vector3(0.1f,0.1f, 0.1f);
        cube.transform.GetComponent<MeshRenderer>().enabled = false;
        cube.transform.GetComponent<BoxCollider>().enabled = false;

        // Distances depend on the area, camouflage and hunt counters at spawn; later changes to
        // those do not update this deer.
        getDeersForParticularRegion();
    }

    /// <summary>
    /// Returns the alert-level string for the current hunt from the region's CSV tables. Hunt
    /// numbers are 1-based, so a hunt number n reads row n - 1. The Progression area, or a hunt
    /// type matching no case, returns an empty string.
    /// </summary>
    private string getDeerAlertType()
    {
        int currentHunt = 0;

        string alert = string.Empty;

        // Nothing is looked up for the Progression area, so alert stays empty.
        if (SnapToCenter.currentArea == (int)HuntArea.Progression)
        {
;
        }
        else if (SnapToCenter.currentArea == (int)HuntArea.WildKingDom)
        {
            switch (MissionManager.Hunt_type)
            {
                case (int)HuntType.Progreesion:

                    currentHunt = ProShopManager.ProgressionHuntNumberR3;
                    
                    // Hunt 0 is the tutorial, which has no row; its alert stays empty.
                    if (currentHunt > 0) alert = HuntListStringCSVR3.ProgressionHuntDeerAlert[currentHunt - 1];
   
                break;

                case (int)HuntType.Cash:

                    currentHunt = ProShopManager.cash_hunt_numberR3;
                    
                    // Cash and invitation rows are read without a zero check, so these hunt
                    // numbers must be 1 or more here.
                    alert = HuntListStringCSVR3.CashHuntDeerAlert[currentHunt - 1];
                
                break;

                case (int)HuntType.Invitation:

                    currentHunt = ProShopManager.Invitational_Hunt_NumberR3;
                    
                    alert = HuntListStringCSVR3.InvitationHuntDeerAlert[currentHunt - 1];

                break;

                // Legendary hunts reuse the progression hunt number and table.
                case (int)HuntType.Legendary:

                    currentHunt = ProShopManager.ProgressionHuntNumberR3;
                    
                    if (currentHunt > 0) alert = HuntListStringCSVR3.ProgressionHuntDeerAlert[currentHunt - 1];

                break;
            }
        }

        else if (SnapToCenter.currentArea == (int)HuntArea.Mountain)
        {
            switch (MissionManager.Hunt_type)
            {
                case (int)HuntType.Progreesion:

                    currentHunt = ProShopManager.ProgressionHuntNumberR4;

                    alert = HuntListStringCSVR4.ProgressionHuntDeerAlert[currentHunt - 1];

                    break;

                case (int)HuntType.Cash:

                    currentHunt = ProShopManager.cash_hunt_numberR4;

                    alert = HuntListStringCSVR4.CashHuntDeerAlert[currentHunt - 1];

                    break;

                case (int)HuntType.Invitation:

                    currentHunt = ProShopManager.Invitational_Hunt_NumberR4;

                    alert = HuntListStringCSVR4.InvitationHuntDeerAlert[currentHunt - 1];

                    break;

                case (int)HuntType.Legendary:

                    currentHunt = ProShopManager.ProgressionHuntNumberR4;

                    alert = HuntListStringCSVR4.ProgressionHuntDeerAlert[currentHunt - 1];

                    break;
            }
        }

         return alert;
        
    }

	// get marker parameters
	private void getDeersForParticularRegion(){

        int currentArea = SnapToCenter.currentArea;

        // If the CSV list is null, every panic distance and globalPanicDistance stays 0.
        List<Cammo> myCammoList = CammoCSVReader.CammoList;

        privateCammoList = new List<Cammo>();

		if (myCammoList!=null) {

			foreach (Cammo cammoObject in myCammoList)
            {     
                privateCammoList.Add(cammoObject);              
            }

            // Maps equipped camouflage 1 to 5 to a CammoId string built from the CammaflogerType
            // integer. Any other value, including 0, falls back to BuckWild. For example, a value
            // of 3 compares each CammoId with MossyOk's integer as text.
            string cammoIDString = "1";

            switch(ProShopManager.camouflageEquipped) {

			case 1:
				cammoIDString = (int)CammaflogerType.BuckWild+"";
				break;
			case 2:
				cammoIDString = (int)CammaflogerType.Molakai+"";
				break;
            case 3:
		
				cammoIDString = (int)CammaflogerType.MossyOk+"";
				break;
            case 4 :
				
				cammoIDString = (int)CammaflogerType.SeasonalClash+"";
				break;
            case 5:
				cammoIDString = (int)CammaflogerType.SeasonalShield+"";
				break;
			default:
				cammoIDString = (int)CammaflogerType.BuckWild+"";
				break;
			}

            // Fetched once before the loop, so each matching row uses the same alert level.
            string alertType = getDeerAlertType();

                // Each row whose CammoId matches overwrites the distances, so with duplicate IDs
                // the last matching row wins.
                foreach (Cammo cammoObject in privateCammoList)
                {
                    if (cammoObject.CammoId.Equals(cammoIDString))
                    {
                        panic1Distance = cammoObject.Deer_alert1_distance;
                        panic2Distance = cammoObject.Deer_alert2_distance;
                        panic3Distance = cammoObject.Deer_alert3_distance;
                        panic4Distance = cammoObject.Deer_alert4_distance;
                        panic5Distance = cammoObject.Deer_alert5_distance;
                        panic6Distance = cammoObject.Deer_alert6_distance;
                        panic7Distance = cammoObject.Deer_alert7_distance;
                        panic8Distance = cammoObject.Deer_alert8_distance;
                        panic9Distance = cammoObject.Deer_alert9_distance;
                        panic10Distance = cammoObject.Deer_alert10_distance;
                     
                        // This threshold checks the R4 progression number in every area. For
                        // example, ProgressionHuntNumberR4 = 5 gives 15, while 12 with alert "3"
                        // gives Deer_alert3_distance.
                        if (ProShopManager.ProgressionHuntNumberR4 <= 11)
                        {
                            globalPanicDistance = 15;
                        } else {
                            // An alertType that is not an integer, or a level outside 1 to 10,
                            // leaves globalPanicDistance unchanged.
                            int alertLevelNum;
                            int.TryParse(alertType, out alertLevelNum);
                            switch (alertLevelNum) {

                            case 1:
                                globalPanicDistance = cammoObject.Deer_alert1_distance;
                                break;
                            case 2:
                                globalPanicDistance = cammoObject.Deer_alert2_distance;
                                break;
                            case 3:
                                globalPanicDistance = cammoObject.Deer_alert3_distance;
                                break;
                            case 4:
                                globalPanicDistance = cammoObject.Deer_alert4_distance;
                                break;
                            case 5:
                                globalPanicDistance = cammoObject.Deer_alert5_distance;
                                break;
                            case 6:
                                globalPanicDistance = cammoObject.Deer_alert6_distance;
                                break;
                            case 7:
                                globalPanicDistance = cammoObject.Deer_alert7_distance;
                                break;
                            case 8:
                                globalPanicDistance = cammoObject.Deer_alert8_distance;
                                break;
                            case 9:
                                globalPanicDistance = cammoObject.Deer_alert9_distance;
                                break;
                            case 10:
                                globalPanicDistance = cammoObject.Deer_alert10_distance;
                                break;

                            }
                        }
                    }
                }
        }	 
	}
	
	void Update () {

      

       
    }

    /// <summary>
    /// Runs once per physics step, so every counter here counts fixed steps; at a 0.02 s fixed
    /// step, 50 counts is one second. The order is slow-motion handling, obstacle probe, upright
    /// correction, status dispatch, death cleanup, hit recovery, food shuffle, the three death
    /// checks, then panic.
    /// </summary>
    void FixedUpdate()
    {
        // When time slows, the velocity is saved and zeroed and the body made kinematic. isSlow
        // makes this happen once per slowdown; the restore below waits until timeScale is exactly
        // 1.
        if (Time.timeScale < 1f && !isSlow)
        {
          
            isSlow = true;

            deerVelocity = GetComponent<Rigidbody>().velocity;

            GetComponent<Rigidbody>().velocity = Vector3.zero;

            GetComponent<Rigidbody>().isKinematic = true;
        }

        if (Time.timeScale == 1f && isSlow) {
            isSlow = false;

            GetComponent<Rigidbody>().isKinematic = false;

            GetComponent<Rigidbody>().velocity = deerVelocity;
        }

        // The ray starts at the probe cube and points along the deer's local +Z. The 12 only
        // scales the direction vector; the reach is the 100 passed to Raycast.
        Vector3 fwd = new Vector3(cube.transform.position.x, cube.transform.position.y, cube.transform.position.z);
        RaycastHit hit;
        float dist = 0;

        Vector3 down = transform.TransformDirection(new Vector3(0, 0, 12));

        if (Physics.Raycast(fwd, down, out hit, 100))
        {
        
            dist = hit.distance;

            if (dist <= 6)
            {
                // When something other than final1_terrain is within 6 units ahead, all Euler
                // angles are doubled. For example, a yaw of 30° becomes 60°.
                if (!hit.collider.name.Contains("final1_terrain"))
                {
                    transform.rotation = Quaternion.Euler(transform.eulerAngles * 2f);
                }
            }
            
        }

        if (!isDead)
        {
            // Zeroing the x and z quaternion parts keeps only rotation about the vertical axis.
            // The large downward force then keeps the deer pressed to the ground.
            Quaternion originalRotation = rigidbody.rotation;
            originalRotation[0] = 0;
            originalRotation[2] = 0;
            rigidbody.rotation = originalRotation;
            transform.localRotation = originalRotation;
            rigidbody.AddForce(0, -10000, 0);
            mapIcon.SetActive(true);
        }

        gameObject.GetComponent<DeerHealthBar>().health = healthNow;

        // Each status cross-fades its clip only when that clip is not already playing, so the clip
        // is not restarted every step. Walking, Running and JumpRun also move the deer on every
        // step.
        if (!isDead)
        {
            if (status == (int)DeerStatus.Idle)
            {
                int ctr = Random.Range(0, 2);

                if (!animation.IsPlaying("Idle"))
                {
                    animation.CrossFade("Idle");
                }
            }
            else if (status == (int)DeerStatus.Idle2)
            {
                if (!animation.IsPlaying("Idle_Feed"))
                {
                    animation.CrossFade("Idle_Feed");
                }
            }
            else if (status == (int)DeerStatus.Walking)
            {
                if (!animation.IsPlaying("Walk"))
                {
                    animation.CrossFade("Walk");
                }
                MoveDeer();
            }
            else if (status == (int)DeerStatus.Running)
            {
                if (!animation.IsPlaying("Run"))
                {
                    animation.CrossFade("Run");
                }
                RunDeer();
            }
            else if (status == (int)DeerStatus.JumpRun)
            {
                if (!animation.IsPlaying("BoundingJump"))
                {
                    animation.CrossFade("BoundingJump");
                }
                JumpRunDeer();
            }
	        else if (status == (int)DeerStatus.Alert)
            {
                if (!animation.IsPlaying("Alert"))
                {
                    animation.CrossFade("Alert");
                }
            }
	        else if (status == (int)DeerStatus.InstantKill)
            {
                if (!animation.IsPlaying("InstantKill"))
                {
                    animation.CrossFade("InstantKill");
                }
            }
            else if (status == (int)DeerStatus.DeathLungLeft)
            {
                // For death-zone statuses, DeerHit runs only on the first step because deerHit
                // guards it. Forcing health to 0 lets the minhealth check below start the death in
                // the same step, provided minhealth is 0 or more.
                if (!deerHit)
                {
                    DeerHit();
                }
                deerHit = true;
                healthNow = 0;
            }
            else if (status == (int)DeerStatus.DeathLungRight)
            {
                if (!deerHit)
                {
                    DeerHit();
                }
                deerHit = true;
                healthNow = 0;
            }
            else if (status == (int)DeerStatus.DeathLungFront)
            {
                if (!deerHit)
                {
                    DeerHit();
                }
                deerHit = true;
                healthNow = 0;
            }
            else if (status == (int)DeerStatus.DeathLungBack)
            {
                if (!deerHit)
                {
                    DeerHit();
                }
                deerHit = true;
                healthNow = 0;
            }
            else if (status == (int)DeerStatus.DeathHeartLeft)
            {
                if (!deerHit)
                {
                    DeerHit();
                }
                deerHit = true;
                healthNow = 0;
            }
            else if (status == (int)DeerStatus.DeathHeartRight)
            {
                if (!deerHit)
                {
                    DeerHit();
                }
                deerHit = true;
                healthNow = 0;
            }
            else if (status == (int)DeerStatus.DeathHeartFront)
            {
                if (!deerHit)
                {
                    DeerHit();
                }
                deerHit = true;
                healthNow = 0;
            }
            else if (status == (int)DeerStatus.DeathHeartBack)
            {
                if (!deerHit)
                {
                    DeerHit();
                }
                deerHit = true;
                healthNow = 0;
            }
            else if (status == (int)DeerStatus.DeathHeadShot)
            {
                if (!deerHit)
                {
                    DeerHit();
                }
                deerHit = true;
                healthNow = 0;
            }
            else if (status == (int)DeerStatus.FrontRightKneeHit)
            {
                // Non-fatal hit statuses only trigger DeerHit once; the recovery block below then
                // counts steps.
                if (!deerHit)
                {
                    DeerHit();
                }
                deerHit = true;
            }
            else if (status == (int)DeerStatus.FrontLeftKneeHit)
            {
                if (!deerHit)
                {
                    DeerHit();
                }
                deerHit = true;
            }
            else if (status == (int)DeerStatus.HindLeftKneeHit)
            {
                if (!deerHit)
                {
                    DeerHit();
                }
                deerHit = true;
            }
            else if (status == (int)DeerStatus.HindRightKneeHit)
            {
                if (!deerHit)
                {
                    DeerHit();
                }
                deerHit = true;
            }
            else if (status == (int)DeerStatus.SimpleHitFront)
            {
                if (!deerHit)
                {
                    DeerHit();
                }
                deerHit = true;
            }
            else if (status == (int)DeerStatus.SimpleHitBack)
            {
                if (!deerHit)
                {
                    DeerHit();
                }
                deerHit = true;
            }
            else if (status == (int)DeerStatus.SimpleHitLeft)
            {
                if (!deerHit)
                {
                    DeerHit();
                }
                deerHit = true;
            }
            else if (status == (int)DeerStatus.SimpleHitRight)
            {
                if (!deerHit)
                {
                    DeerHit();
                }
                deerHit = true;
            }

            else if (status == (int)DeerStatus.AntlerHit)
            {
                if (!deerHit)
                {
                    DeerHit();
                }
                deerHit = true;
            }

            else if (status == (int)DeerStatus.Attack)
            {
                if (!deerHit)
                {
                    DeerHit();
                }
                deerHit = true;
            }

            else if (status == (int)DeerStatus.SharpTurnLeft)
            {
                if (!deerHit)
                {
                    DeerHit();
                }
                deerHit = true;
            }

            else if (status == (int)DeerStatus.SharpTurnRight)
            {
                if (!deerHit)
                {
                    DeerHit();
                }
                deerHit = true;
            }
        }

        // if deer is dead, release its rotation and hide the map icon
        if (isDead)
        {
                rigidbody.freezeRotation = false;
                mapIcon.SetActive(false);
        }

        // if deer recovers from hit, return status to walking
        if (deerHit && healthNow != 0 && !follow_target)
        {

            // Counts steps after a non-fatal hit. Step 90 switches to Running and raises the
            // prompt. Recovery to Walking happens at step 200 for a treestand progression hunt
            // when the player has not jumped, otherwise at 600; at 0.02 s steps that is 4 s or 12
            // s. With ProgressionHuntNumberR3 at 0, this block never returns the deer to Walking.
            hitCounter++;

            if (hitCounter == 90)
            {
                status = (int)DeerStatus.Running;
                startHitCount = true;
                GameManager.isPrompt = true;
            }
            if (ProShopManager.ProgressionHuntNumberR3 != 0)
            {
                // The CSV location is trimmed so surrounding spaces still match "treestand".
                if (ProgressionHuntManagerR3.PlayerLocation[ProShopManager.ProgressionHuntNumberR3 - 1].Trim().Equals("treestand")
                    && !PlayerControlScript.isJumped)
                {
                    if (hitCounter == 200)
                    {
                        deerHit = false;
                        hitCounter = 0;
                        status = (int)DeerStatus.Walking;
                        startHitCount = false;
                        arrowStuck = false;
                    }
                }
                else
                {
                    if (hitCounter == 600)
                    {
                        deerHit = false;
                        hitCounter = 0;
                        status = (int)DeerStatus.Walking;
                        startHitCount = false;
                        arrowStuck = false;
                    }
                }

            }
        }

        // if deer is not dead, not panicked and not hit, face to the throwned food

        if (!isDead && !deerHit && !isPanicked)
        {
            // While thrown food exists and the deer is not following it, the deer picks Idle,
            // Idle2 or Walking at random. In missions 1 to 3 it re-picks every 2 steps, elsewhere
            // every 200.
            if (follow_food)
            {
                MoveDeer();
            }
            else if (tempFood != null && !isFollowing)
            {
                unscaredStateCounter++;

                if (MissionControl.currentMissionNum >= 1 && MissionControl.currentMissionNum <= 3)
                {
                    if (unscaredStateCounter == 2)
                    {
                        unscaredStateNum = Random.Range(0, 3);

                        if (unscaredStateNum == 0)
                        {
                            status = (int)DeerStatus.Idle;
                        }
                        else if (unscaredStateNum == 1)
                        {
                            status = (int)DeerStatus.Idle2;
                        }
                        else if (unscaredStateNum == 2)
                        {
                            status = (int)DeerStatus.Walking;
                        }
                        else
                        {
                            status = (int)DeerStatus.Walking;
                        }

                        unscaredStateCounter = 0;
                    }
                }
                else
                {
                    if (unscaredStateCounter == 200)
                    {
                        unscaredStateNum = Random.Range(0, 3);

                        if (unscaredStateNum == 0)
                        {
                            status = (int)DeerStatus.Idle;
                        }
                        else if (unscaredStateNum == 1)
                        {
                            status = (int)DeerStatus.Idle2;
                        }
                        else if (unscaredStateNum == 2)
                        {
                            status = (int)DeerStatus.Walking;
                        }
                        else
                        {
                            status = (int)DeerStatus.Walking;
                        }

                        unscaredStateCounter = 0;
                    }
                }
            }
        }

        // if deer is following a target and gets hurt, it dies
        if (follow_target && healthNow < 100)
        {
            
            
            // The isDead guard makes DeerDeath and the prompt run only on the first qualifying
            // step; the flags after it are reset every step.
            if (!isDead)
            {
                print("1");
                GameManager.isPrompt = true;
                DeerDeath();
            }

            isDead = true;
            arrowStuck = false;
            deerHit = false;

        }

        // test hunt, not chasing any deer
        if (ProShopManager.ProgressionHuntNumberR3 == 0 && healthNow < 100)
        {
            if (!isDead)
            {
                print("2");
                GameManager.isPrompt = true;
                DeerDeath();
            }

            isDead = true;
            arrowStuck = false;
            deerHit = false;

            // Kills in hunt 0 are counted here once, whatever the kill_type.
            if (!isIncreaseCount)
            {
                GameManager.increase_deer_kill_count = true;
                isIncreaseCount = true;
            }

        }

        // check deer health and start death - head shot check

        if (healthNow <= minhealth)
        {
            if (!isDead)
            {

                // Kill counting compares exact strings. "any" and "Any" always count, "non-head"
                // counts only when neckhit is false, and any other value counts nothing here.
                if (MissionControl.kill_type == "any" || MissionControl.kill_type == "Any")
                {
                    if (!isIncreaseCount)
                    {
                        GameManager.increase_deer_kill_count = true;
                        isIncreaseCount = true;
                    }
                }
                else if (MissionControl.kill_type == "non-head")
                {
                    if (!neckhit)
                    {
                        if (!isIncreaseCount)
                        {
                            GameManager.increase_deer_kill_count = true;
                            isIncreaseCount = true;
                        }
                    }
                }
            }

            if (!follow_target)
            {
                if (!isInstantKill)
                {
                    // Normal kill timing: at step 80 the deer runs off and the prompt is raised;
                    // at step 200 it plays a death, adds to actualDeerKilled and clears the
                    // prompt. At 0.02 s steps the deer falls about 4 s after reaching minhealth.
                    deerDeathCounter++;
                    if (deerDeathCounter == 80 && !isDead)
                    {
                        status = (int)DeerStatus.Running;
                        startHitCount = true;
                        print("3");
                        GameManager.isPrompt = true;
                    }

                    if (deerDeathCounter >= 200)
                    {
                        if (!isDead)
                        {
                            DeerDeath();
                            GameManager.actualDeerKilled++;
                        }
                        
                        deerDeathCounter = 0;
                        startHitCount = false;
                        isDead = true;

                        arrowStuck = false;
                        deerHit = false;

                        GameManager.isPrompt = false;
                    }
                }
                else
                {
                    // Instant kill: the death plays in the same step with no run-off.
                    deerDeathCounter = 0;

                    if (!isDead)
                    {
                        print("4");
                        GameManager.isPrompt = true;
                        DeerDeath();
                    }

                    startHitCount = false;
                    isDead = true;

                    arrowStuck = false;
                    deerHit = false;

                }
            }

            else
            {
                // A follow_target deer dies at once and increments deerKilled once, not
                // actualDeerKilled.
                if (!isDead)
                {
                    GameManager.isPrompt = true;
                    DeerDeath();
                    
                }

                isDead = true;

                arrowStuck = false;
                deerHit = false;

                if (!increaseDeerCount)
                {
                    GameManager.deerKilled++;
                    increaseDeerCount = true;
                }


            }
        }

        // global panic hit by hit
        if (isPanicked)
        {
            // ModifiedPanic only acts when level1Panic is set; other level flags alone do nothing
            // here.
            ModifiedPanic();
        }


        // Distance panic runs only in R3 progression hunts after hunt 0, outside stampede hunts,
        // and while the player is not on a treestand.
        if (!isStampedeHunt && !isPlayerOnTreestand && ProShopManager.ProgressionHuntNumberR3 > 0)
        {
            ModifiedCheckPlayerDistance();
        }
    }

    private void DeerDeath()
    {
        // Random.Range with ints excludes the upper bound, so the pick is 1 to 5; follow_target
        // deer always use 4. ClampForever holds the last frame, so the deer stays down.
        int deerDieCtr;

        if (!follow_target)
        {
            deerDieCtr = Random.Range(1, 6);
        }
        else
        {
            deerDieCtr = 4;
        }

        if (!isInstantKill)
        {
            if (deerDieCtr == 1)
            {
                if (!animation.IsPlaying("Death1"))
                {
                    animation.CrossFade("Death1");
                }
                animation["Death1"].wrapMode = WrapMode.ClampForever;

            }
            else if (deerDieCtr == 2)
            {
                if (!animation.IsPlaying("Death2"))
                {
                    animation.CrossFade("Death2");
                }
                animation["Death2"].wrapMode = WrapMode.ClampForever;
            }
            else if (deerDieCtr == 3)
            {
                if (!animation.IsPlaying("Death3"))
                {
                    animation.CrossFade("Death3");
                }
                animation["Death3"].wrapMode = WrapMode.ClampForever;
            }
            else if (deerDieCtr == 4)
            {
                if (!animation.IsPlaying("Death4"))
                {
                    animation.CrossFade("Death4");
                }
                animation["Death4"].wrapMode = WrapMode.ClampForever;
            }
            else if (deerDieCtr == 5)
            {
                if (!animation.IsPlaying("Death5"))
                {
                    animation.CrossFade("Death5");
                }
                animation["Death5"].wrapMode = WrapMode.ClampForever;
            }
            else
            {
                if (!animation.IsPlaying("Death5"))
                {
                    animation.CrossFade("Death5");
                }
                animation["Death5"].wrapMode = WrapMode.ClampForever;
            }
        }
        else
        {
            
            if(!animation.IsPlaying("InstantKill"))
            {
                animation.CrossFade("InstantKill");
            }
            animation["InstantKill"].wrapMode = WrapMode.ClampForever;
        }
    }

    private void DeerHit()
    {
        // Each other object tagged "deer" gets level4Panic set, so every such object must carry a
        // DeerAIScript. Afterwards one of Hit1 to Hit5 plays at random.
        GameObject[] deers = GameObject.FindGameObjectsWithTag("deer");

        for(int i=0;i<deers.Length;i++)
        {
            if (deers[i]!=this.gameObject)
            {
                deers[i].GetComponent<DeerAIScript>().level4Panic = true;
            }
        }

        int deerHitCtr = Random.Range(1, 6);

        if (deerHitCtr == 1)
        {
            if (!animation.IsPlaying("Hit1"))
            {
                animation.CrossFade("Hit1");
            }
        }
        else if (deerHitCtr == 2)
        {
            if (!animation.IsPlaying("Hit2"))
            {
                animation.CrossFade("Hit2");
            }
        }
        else if (deerHitCtr == 3)
        {
            if (!animation.IsPlaying("Hit3"))
            {
                animation.CrossFade("Hit3");
            }
        }
        else if (deerHitCtr == 4)
        {
            if (!animation.IsPlaying("Hit4"))
            {
                animation.CrossFade("Hit4");
            }
        }
        else if (deerHitCtr == 5)
        {
            if (!animation.IsPlaying("Hit5"))
            {
                animation.CrossFade("Hit5");
            }
        }
        else
        {
            if (!animation.IsPlaying("Hit5"))
            {
                animation.CrossFade("Hit5");
            }
        }
    }

    // check player distance against the panic distances and start panic
    void CheckPlayerDistance()
    {
       
        // Bands assume panic1 < panic2 < … < panic5. For example, with distances 10, 20, 30, 40,
        // 50, a player 35 away falls in [30, 40) and gets level2. The [panic1, panic2) band sets
        // isPanicked without changing any level flag, and beyond panic5 nothing happens.
        if (!isPanicked && !deerHit && !isDead)
        {
            if ((Vector3.Distance(player.transform.position, transform.position) <= panic5Distance) &&
                Vector3.Distance(player.transform.position, transform.position) >= panic4Distance)
            {
                level1Panic = true;
                level2Panic = false;
                level3Panic = false;
                level4Panic = false;

                isPanicked = true;
            }
            else if ((Vector3.Distance(player.transform.position, transform.position) < panic4Distance) &&
                Vector3.Distance(player.transform.position, transform.position) >= panic3Distance)
            {
                level1Panic = false;
                level2Panic = true;
                level3Panic = false;
                level4Panic = false;

                isPanicked = true;
            }
            else if ((Vector3.Distance(player.transform.position, transform.position) < panic3Distance) &&
                Vector3.Distance(player.transform.position, transform.position) >= panic2Distance)
            {
                level1Panic = false;
                level2Panic = false;
                level3Panic = true;
                level4Panic = false;

                isPanicked = true;
            }
            else if ((Vector3.Distance(player.transform.position, transform.position) < panic2Distance) &&
                Vector3.Distance(player.transform.position, transform.position) >= panic1Distance)
            {


                isPanicked = true;
            }
            else if ((Vector3.Distance(player.transform.position, transform.position) < panic1Distance) &&
                Vector3.Distance(player.transform.position, transform.position) > 0)
            {
                level1Panic = false;
                level2Panic = false;
                level3Panic = false;
                level4Panic = true;

                isPanicked = true;
            }
        }
    }

    void Panic()
    {
        // Timer ranges per level: levels 1 and 2 show Alert for steps 1 to 49, walk for 50 to 99
        // and end at 100. Level 3 walks, leaves status as is from 100 to 199 and ends at 200 in
        // Idle2. Level 4 runs until 99 and ends at 500 in Walking. With no level set, everything
        // resets.
        if (level1Panic)
        {
            panicTimer++;

            if (panicTimer >= 0 && panicTimer < 50)
            {
                if (!animation.IsPlaying("Alert"))
                {
					status = (int)DeerStatus.Alert;
                }
                
            }

            else if (panicTimer >= 50 && panicTimer < 100)
            {
                status = (int)DeerStatus.Walking;
            }
            else if (panicTimer >= 100)
            {
                panicTimer = 0;
                level1Panic = false;
                isPanicked = false;
                status = (int)DeerStatus.Walking;
            }
        }

        else if (level2Panic)
        {
            panicTimer++;

            if (panicTimer >= 0 && panicTimer < 50)
            {
                if (!animation.IsPlaying("Alert"))
                {
                    status = (int)DeerStatus.Alert;
                }

            }

            else if (panicTimer >= 50 && panicTimer < 100)
            {
                status = (int)DeerStatus.Walking;
            }
            else if (panicTimer >= 100)
            {
                panicTimer = 0;
                level2Panic = false;
                isPanicked = false;
                status = (int)DeerStatus.Walking;
            }

        }

        else if (level3Panic)
        {
            panicTimer++;


            if (panicTimer >= 0 && panicTimer < 50)
            {
                if (!animation.IsPlaying("Walk"))
                {
                    status = (int)DeerStatus.Walking;
                }
            }

            else if (panicTimer >= 50 && panicTimer < 100)
            {
                status = (int)DeerStatus.Walking;
            }
            else if (panicTimer >= 200)
            {
                panicTimer = 0;
                level3Panic = false;
                isPanicked = false;
                status = (int)DeerStatus.Idle2;
            }

        }

        else if (level4Panic)
        {
            panicTimer++;


            if (panicTimer >= 0 && panicTimer < 50)
            {
                if (!animation.IsPlaying("Walk"))
                {
                    status = (int)DeerStatus.Running;
                }
            }

            else if (panicTimer >= 50 && panicTimer < 100)
            {
                status = (int)DeerStatus.Running;
            }

            else if (panicTimer >= 500)
            {
                panicTimer = 0;
                level4Panic = false;
                isPanicked = false;
                status = (int)DeerStatus.Walking;
            }

        }
        else
        {
            panicTimer = 0;

            level1Panic = false;
            level2Panic = false;
            level3Panic = false;
            level4Panic = false;
            isPanicked = false;
        }
    }

    // global panic methods

    void ModifiedCheckPlayerDistance()
    {

        if (!isPanicked && !deerHit && !isDead )
        {
            // For example, with globalPanicDistance 15, a player 12 units away starts a level-1
            // panic, which ModifiedPanic turns into running.
            if (Vector3.Distance(player.transform.position, transform.position) <= globalPanicDistance)
            {
                isPanicked = true;
				level1Panic = true;

                print("panicked");

			}
        }
    }

    void ModifiedPanic()
    {
        // The deer runs through step 99. From 100 to 499 this method leaves status alone, and at
        // 500 (10 s at 0.02 s steps) the panic ends in Walking.
        if (level1Panic)
        {
            panicTimer++;


            if (panicTimer >= 0 && panicTimer < 50)
            {
                if (!animation.IsPlaying("Walk"))
                {
                    status = (int)DeerStatus.Running;

                }
            }

            else if (panicTimer >= 50 && panicTimer < 100)
            {
                status = (int)DeerStatus.Running;

            }
			
	        else if (panicTimer >= 500)
            {
                level1Panic = false;
                isPanicked = false;

                panicTimer = 0;

                status = (int)DeerStatus.Walking;

            }
        }
    }


    /// <summary>
    /// Sets the same flags as a distance panic, so the next FixedUpdate makes the deer run through
    /// ModifiedPanic.
    /// </summary>
    void InitiatePanicByNearMiss(){

        isPanicked = true;
        level1Panic = true;

    }

    void Idle()
    {
        status = (int)DeerStatus.Idle;
    }

    /// <summary>
    /// Forces Walking and refreshes tempFood. The deer targets food once when follow_food is set.
    /// Without food and while not following, it picks a random target once per 100 calls, then
    /// drops to Idle2. It turns toward the target only while ThrowFood.canThrow is false, and moves
    /// 1.5 units per second along its facing.
    /// </summary>
    void MoveDeer()
    {
        status = (int)DeerStatus.Walking;
        tempFood = ThrowFood.food;

        
        if (tempFood != null && follow_food)
        {
            targetPosition = new Vector3(tempFood.transform.position.x, tempFood.transform.position.y, tempFood.transform.position.z);

            follow_food = false;
        }
        

        if (tempFood == null && !isFollowing)
        {
            randPosCounter++;

            if (!randPosNow)
            {
                if (isPanicked)
                {
                    // While panicked, the random target adds the player's x and z to the deer's
                    // own position before the random offset.
                    targetPosition = transform.position + new Vector3(player.position.x + Random.Range(-25, -50), 0, player.position.z + Random.Range(-25, -50));
                }
                else
                {
                    targetPosition = transform.position + new Vector3(Random.Range(-25, -50), 0, Random.Range(-25, -50));
                }
                randPosNow = true;
            }

            if (randPosCounter >= 100)
            {
                randPosNow = false;
                randPosCounter = 0;
                status = (int)DeerStatus.Idle2;
            }
        }
        float currentEulerAngle = 0;

        if (ThrowFood.canThrow == false)
        {

            Quaternion targetRotation = Quaternion.LookRotation(targetPosition - transform.position);
            transform.rotation = Quaternion.Slerp(transform.rotation, targetRotation, Time.deltaTime * 2f);
        }

        if (!stop)
        {
            rigidbody.MovePosition(transform.position + (transform.forward * 1.5f * Time.deltaTime));
        }

    }

    /// <summary>
    /// Two seconds after the call, the food is marked eaten. After time more seconds, throwing is
    /// re-enabled and the food flags are cleared. If the deer is then neither running nor walking,
    /// the counters reset and MoveDeer sets Walking. OnCollisionEnter passes 5, giving 7 s in
    /// total.
    /// </summary>
    IEnumerator EatFood(float time, GameObject food)
    {
        yield return new WaitForSeconds(2f);

        if (food != null)
        {
            food.GetComponent<Food>().eaten = true;
        }
        

        yield return new WaitForSeconds(time);

        ThrowFood.canThrow = true;

        isFollowing = false;

        follow_food = false;

        if (status != (int)DeerStatus.Running && status != (int)DeerStatus.Walking)
        {
            runPosNow = false;
            jumpRunNow = false;
            randPosCounter = 0;
            runPosCounter = 0;
            jumpPosCounter = 0;
            MoveDeer();
            unscaredStateCounter = 0;
        }
    }

    /// <summary>
    /// Without follow_target, a new random target is picked every 25 calls; while panicked the z
    /// offset comes from Random.Range(-50, 50). With follow_target, the deer heads for targetObject
    /// at height 0. It moves 6 units per second, but turns only when following a target, or when on
    /// a treestand while throwing is disabled.
    /// </summary>
    void RunDeer()
    {
        status = (int)DeerStatus.Running;
        if (!follow_target)
        {
            runPosCounter++;
            if (!runPosNow)
            {
                if (isPanicked)
                {
                    targetPosition = transform.position + new Vector3(player.position.x + Random.Range(-25, -50), 0, player.position.z + Random.Range(-50, 50));
                }
                else
                {
                    targetPosition = transform.position + new Vector3(Random.Range(-25, -50), 0, Random.Range(-25, -50));
                }
                runPosNow = true;

            }

            if (runPosCounter == 25)
            {
                runPosNow = false;
                runPosCounter = 0;

            }
        }
        else if (follow_target && (targetObject != targetObject2))
        {
            targetPosition = new Vector3(targetObject.transform.position.x, 0, targetObject.transform.position.z);
        }

        if ((ThrowFood.canThrow == false && isPlayerOnTreestand) || follow_target)
        {

            Quaternion targetRotation = Quaternion.LookRotation(targetPosition - transform.position);
            transform.rotation = Quaternion.Slerp(transform.rotation, targetRotation, Time.deltaTime * 1f);
        }

        if (!stop)
        {
            rigidbody.MovePosition(transform.position + (transform.forward * 6f * Time.deltaTime));
        }

        // Using the deer's own height for the target makes this a horizontal 10-unit check.
        if (Vector3.Distance(new Vector3(targetPosition.x, transform.position.y, targetPosition.z), transform.position) < 10)
        {
            if (targetObject != targetObject2)
            {
                targetObject = targetObject2;
                targetPosition = new Vector3(targetObject.transform.position.x, 0, targetObject.transform.position.z);
               
            }
        }

        if (targetObject == targetObject2 && targetObject!=null && targetObject2!=null)
        {
            // The Vector2 values convert to Vector3 with zero z, so this measures the horizontal
            // x/z distance.
            Vector2 e1 = new Vector2(transform.position.x, transform.position.z);
            Vector2 e2 = new Vector2(targetObject.transform.position.x, targetObject.transform.position.z);

            if (Vector3.Distance(e1,e2) < 10 && follow_target)
            {
                stampade.deer_destroyed++;
                Destroy(gameObject);
            }
        }

    }
    
    /// <summary>
    /// The target is offset from the player with a random x and z. It is re-picked every 20 calls
    /// in WildKingDom mission 9 and every 25 calls elsewhere, and each reset also clears runPosNow.
    /// </summary>
    void JumpRunDeer()
    {
        status = (int)DeerStatus.JumpRun;

        jumpPosCounter++;
        if (!jumpRunNow)
        {
            targetPosition = transform.position + new Vector3(player.position.x + Random.Range(-20, 20), 0, player.position.z + Random.Range(-100, 100));
            jumpRunNow = true;

        }

        if (SnapToCenter.currentArea == (int)HuntArea.WildKingDom && MissionControl.currentMissionNum == 9)
        {
            if (jumpPosCounter == 20)
            {
                runPosNow = false;
                jumpPosCounter = 0;
                jumpRunNow = false;

            }
        }
        else
        {
            if (jumpPosCounter == 25)
            {
                runPosNow = false;
                jumpPosCounter = 0;
                jumpRunNow = false;

            }
        }

        if (ThrowFood.canThrow == false && isPlayerOnTreestand)
        {

            Quaternion targetRotation = Quaternion.LookRotation(targetPosition - transform.position);
            transform.rotation = Quaternion.Slerp(transform.rotation, targetRotation, Time.deltaTime * 1f);
        }

        if (!stop)
        {
            rigidbody.MovePosition(transform.position + (transform.forward * 6f * Time.deltaTime));
        }

        // A new Waitandcome coroutine starts on every call, so while the status stays JumpRun one
        // finishes 3 s after each physics step.
        StartCoroutine(Waitandcome(3f));
    }

    /// <summary>
    /// After the delay, a deer still following existing food gets follow_food set. MoveDeer then
    /// targets that food and clears the flag again.
    /// </summary>
    IEnumerator Waitandcome(float time)
    {
        yield return new WaitForSeconds(time);

        if (isFollowing && ThrowFood.food != null)
        {
            follow_food = true;

            randPosCounter = 0;
            runPosCounter = 0;
            jumpPosCounter = 0;
            MoveDeer();
        }
    }

    void OnCollisionEnter(Collision collision)
    {

        // Hitting anything other than the terrain or food clears every target flag and counter, so
        // the next helper call picks a fresh target. While throwing is allowed, the Euler angles
        // are negated; for example, a yaw of 40° becomes -40°. A deer that is not already moving
        // is set to Walking.
        if (collision.gameObject.name != "final1_terrain" && collision.gameObject.tag!="Food")
        {

            runPosNow = false;
            jumpRunNow = false;
            randPosCounter = 0;
            runPosCounter = 0;
            jumpPosCounter = 0;

            if (ThrowFood.canThrow == true)
            {
                transform.rotation = Quaternion.Euler(transform.eulerAngles * -1f);
            }

            if (status != (int)DeerStatus.Running && status != (int)DeerStatus.Walking)
            {
                status = (int)DeerStatus.Walking;
                MoveDeer();
                unscaredStateCounter = 0;
            }
        }
        else
        {
            // Touching food stops the deer in Idle2 and starts EatFood with tempFood, the food
            // last read in MoveDeer.
            if (collision.gameObject.tag == "Food")
            {
                status = (int)DeerStatus.Idle2;
                StartCoroutine(EatFood(5f, tempFood));
                follow_food = false;
            }
            
        }
    }
}
