/*
 * Places the player, a tree stand and deer when a hunting level wakes, driven by static game
 * state: SnapToCenter.currentArea picks the area and MissionManager.Hunt_type picks which hunt
 * table is read. Awake first takes the RandomPopuliser from the terrain object, then runs
 * PlaceLevelElement, which reads a trimmed deer behaviour and a player location ("treestand" or
 * "stalk") for the current hunt number. A treestand location draws one random index shared by
 * three parallel lists of stand position, stand rotation and player position, then calls
 * SetupTreeStand and PlayerSetUp. A stalk location draws one of ten start entries in playerPos and
 * a random direction string for deer spawning, while a "stampede" behaviour replaces spawning
 * through RandomPopuliser with the stampade component. Areas 3 and 4 follow the same plan with R3
 * and R4 data, and areas 1 and 2 place nothing.
 */
using UnityEngine;


/// <summary>
/// Must sit on a GameObject that also carries a stampade component, because PlaceLevelElement calls
/// GetComponent&lt;stampade&gt;() on this same object in areas 3 and 4 and sets its enabled flag on
/// every path through those blocks.
/// </summary>
public class LevelManager : MonoBehaviour
{
	
	/// <summary>
	/// Camera object; it must carry a ThrowFood component, which SetupTreeStand switches on or off,
	/// and ClampPlayerRotation hands its transform to the right joystick as the Y axis target.
	/// </summary>
	public GameObject FPSCamera;
	/// <summary>
	/// Left joystick object; ClampPlayerRotation makes its X input rotate its target locally within
	/// a clamped range, so it must carry an EasyJoystick component.
	/// </summary>
	public GameObject LeftJoyStick;
	public GameObject RightJoyStick;
	/// <summary>
	/// Its transform position is set directly by PlayerSetUp to the chosen stand position or stalk
	/// start.
	/// </summary>
	public GameObject Player;
	/// <summary>
	/// Terrain object from which Awake takes the RandomPopuliser; if the component is missing, rp
	/// is null and the later deer spawning calls in PlaceLevelElement throw.
	/// </summary>
	public GameObject TerrainObj;
		
	/// <summary>
	/// Overwritten in Awake from TerrainObj, so any value assigned in the inspector is replaced
	/// before use.
	/// </summary>
	public RandomPopuliser rp;
	public GameObject tree_stand1;
	public GameObject tree_stand2;
	public GameObject tree_stand3;
	public GameObject tree_stand4;
	/// <summary>
	/// Stand template handed to SetupTreeStand; areas 3 and 4 copy TreeStand into it before any
	/// stand is spawned.
	/// </summary>
	public GameObject Current_tree_stand;
	/// <summary>
	/// Position of the stand most recently spawned by SetupTreeStand, used as the spawn point of
	/// the clone.
	/// </summary>
	private Vector3 tree_stand_pos;
	/// <summary>
	/// Holds the stand template until SetupTreeStand runs, which then replaces it with the spawned
	/// clone, so after placement it refers to the stand in the scene rather than the template.
	/// </summary>
	public GameObject TreeStand;
	/// <summary>
	/// Euler angles, in degrees, applied to the spawned stand.
	/// </summary>
	private Vector3 rot;
    private GameObject Deer;
    private Vector3 deer_rot;

    public Vector3[] cameraPos;
    public Vector3[] cameraRot;
    /// <summary>
    /// Stalk start positions indexed by RandomNumberStalkHunt.currentNumber; the stalk switches
    /// read indices 0 to 9, so every case needs the array to hold at least ten entries.
    /// </summary>
    public Vector3[] playerPos;

    // Use this for initialization
    void Awake()
	{
		// Must run before PlaceLevelElement, whose treestand and stalk branches spawn deer through
		// rp.
		rp = TerrainObj.GetComponent<RandomPopuliser>();
        // Awake runs once when the level loads, so the layout is settled before any Start method
        // in the scene runs.
        PlaceLevelElement();

    }

    /// <summary>
    /// Points the right joystick's Y axis at the camera transform and makes the left joystick's X
    /// input rotate locally, clamped between MIN and MAX. Each property is set through a separate
    /// GetComponent call on the same EasyJoystick, so all four left settings land on one component.
    /// </summary>
    public void ClampPlayerRotation(float MIN, float MAX)
    {
        RightJoyStick.GetComponent<EasyJoystick>().YAxisTransform = FPSCamera.transform;

        LeftJoyStick.GetComponent<EasyJoystick>().XTI = EasyJoystick.PropertiesInfluenced.RotateLocal;
        LeftJoyStick.GetComponent<EasyJoystick>().enableXClamp = true;
        LeftJoyStick.GetComponent<EasyJoystick>().clampXMin = MIN;
        LeftJoyStick.GetComponent<EasyJoystick>().clampXMax = MAX;
    }

    /// <summary>
    /// Enables or disables food throwing on the camera, clones the given stand template at
    /// treestand_pos and turns it by treestand_rot taken as Euler angles in degrees. The parameter
    /// Current_tree_stand hides the field of the same name, so the argument is what gets cloned.
    /// Afterwards the TreeStand field holds the clone.
    /// </summary>
    public void SetupTreeStand(Vector3 treestand_pos, Vector3 treestand_rot, GameObject Current_tree_stand, bool can_throw_food)
	{
		// Set before the stand exists; only stampede treestand hunts of type 1 pass false here,
		// and every other call in PlaceLevelElement passes true.
		FPSCamera.GetComponent<ThrowFood>().enabled = can_throw_food;
		tree_stand_pos = treestand_pos;
		// Spawned with identity rotation; the wanted rotation is applied once the clone is stored
		// in TreeStand.
		TreeStand = (GameObject)Instantiate(Current_tree_stand,tree_stand_pos,Quaternion.identity);
		rot = TreeStand.transform.rotation.eulerAngles;
		rot = treestand_rot;
		// Only treestand_rot decides the final orientation; for example (0, 90, 0) turns the stand
		// 90 degrees about the world up axis.
		TreeStand.transform.rotation = Quaternion.Euler(rot.x, rot.y, rot.z);
	}

	/// <summary>
	/// Moves the player by setting its world position; its rotation is left as it was.
	/// </summary>
	public void PlayerSetUp (Vector3 Pos)
	{
		Player.transform.position = Pos;
	}

    /// <summary>
    /// Chooses and applies the layout from static state. Hunt type 1 reads ProgressionHuntManager
    /// tables, 2 the cash hunt lists, 3 the invitational lists and 4 the tournament day positions.
    /// Hunt numbers are 1-based: each list is indexed with the number minus 1, so
    /// cash_hunt_numberR3 of 2 reads element 1. Any area, type or location that matches no branch
    /// leaves the player, stand and deer unplaced.
    /// </summary>
    public void PlaceLevelElement()
    {
        //start of deer area 1  part

        if (SnapToCenter.currentArea == 1)
        {

        }



        //	end of area 1  part
        //start of deer area 2 part	

        if (SnapToCenter.currentArea == 2)
        {

		}

		//end of deer area 2 part
		//start of deer area 3 part	

		if (SnapToCenter.currentArea == 3)
		{
			// TreeStand still holds the inspector template here, so the template is what
			// SetupTreeStand clones; a second call after a stand was spawned would pass the clone
			// instead.
			Current_tree_stand = TreeStand;

            // Stays empty when Hunt_type is 1 or 4 with ProgressionHuntNumberR3 at 0, or is outside
            // 1 to 4. An empty behaviour counts as not stampede below.
            string DeerBehaviour = string.Empty;

            // Types 1 and 4 read the progression list, guarded against a hunt number of 0.
            if (MissionManager.Hunt_type == 1 && ProShopManager.ProgressionHuntNumberR3 > 0)
                DeerBehaviour = ProgressionHuntManagerR3.DeerBehaviour[ProShopManager.ProgressionHuntNumberR3 - 1].Trim();
            else if (MissionManager.Hunt_type == 2)
                DeerBehaviour = HuntListStringCSVR3.CashHuntDeerBehaviour[ProShopManager.cash_hunt_numberR3 - 1].Trim();
            else if (MissionManager.Hunt_type == 3)
                DeerBehaviour = HuntListStringCSVR3.InvitationalHuntDeerBehaviour[ProShopManager.Invitational_Hunt_NumberR3 - 1].Trim();
            else if (MissionManager.Hunt_type == 4 && ProShopManager.ProgressionHuntNumberR3 > 0)
                DeerBehaviour = ProgressionHuntManagerR3.DeerBehaviour[ProShopManager.ProgressionHuntNumberR3 - 1].Trim();

            // Exact, case-sensitive match after Trim, so "Stampede" or any other text counts as a
            // normal hunt.
            if (DeerBehaviour == "stampede")
            {
                // Both the static flag and the stampade component are set on both paths, so a
                // value left in the static field by an earlier hunt does not carry over into this
                // one.
                DeerAIScript.isStampedeHunt = true;
                GetComponent<stampade>().enabled = true;
            }
            else
            {
                DeerAIScript.isStampedeHunt = false;
                GetComponent<stampade>().enabled = false;
            }

			// Type 1 reads the player location from the progression table at the same index as the
			// behaviour; a hunt number of 0 skips this whole branch, so nothing is placed.
			if (MissionManager.Hunt_type == 1 && ProShopManager.ProgressionHuntNumberR3 > 0)
            {
				// Only "treestand" and "stalk" are handled; any other trimmed value falls through
				// the switch with no player move, stand or deer.
				switch (ProgressionHuntManagerR3.PlayerLocation[ProShopManager.ProgressionHuntNumberR3 - 1].Trim()) {		
				case "treestand":
                    // Static flag for this hunt: true for a stand, and set to false in the stalk
                    // case.
                    DeerAIScript.isPlayerOnTreestand = true;

                    // Draws an index from 0 and the stand count; the result is not returned but
                    // read back from RandomNumber.currentNumber, so that static must be read
                    // before anything else draws again.
                    RandomNumber.FindRandomRangeNumber(0, ProgressionHuntManagerR3.TreestandPos.Count);
                    var num = RandomNumber.currentNumber;
					Vector3 randomPos = new Vector3(0,0,0);
					Vector3 randomRot = new Vector3(0,0,0);
					Vector3 randomPlayerPos = new Vector3(0,0,0);
                    // Logs the stand count and the drawn index to the Unity console.
                    print(ProgressionHuntManagerR3.TreestandPos.Count);
                    print(num);
					// One index reads all three lists, so TreestandPos, TreestandRot and
					// TreestandPlayerPos must stay aligned, with the rotation and player lists at
					// least as long as the position list.
					randomPos = ProgressionHuntManagerR3.TreestandPos[RandomNumber.currentNumber];
					randomRot = ProgressionHuntManagerR3.TreestandRot[RandomNumber.currentNumber];
					randomPlayerPos = ProgressionHuntManagerR3.TreestandPlayerPos[RandomNumber.currentNumber];

                    // Stand numbers given to RandomDeerGenerate are 1-based: index 2 becomes stand
                    // 3. In a stampede no deer are spawned here; the stampade component is enabled
                    // instead, which it already is from the check above.
                    if (DeerBehaviour != "stampede")
                        rp.RandomDeerGenerate("ts", RandomNumber.currentNumber + 1);
                    else
                        GetComponent<stampade>().enabled = true;

                    // Food throwing follows the behaviour: off for a stampede, on otherwise.
                    if (DeerBehaviour != "stampede")
                        SetupTreeStand(randomPos, randomRot, Current_tree_stand, true);
                    else
                    {
                        SetupTreeStand(randomPos, randomRot, Current_tree_stand, false);
                    }

                    // The player goes to the position paired with the drawn stand, placed after
                    // the stand itself.
                    PlayerSetUp(randomPlayerPos);

					break;
				case "stalk":
                    // Static flag for this hunt, false because the player starts on foot.
                    DeerAIScript.isPlayerOnTreestand = false;

                    // Draws the stalk start, which is read back from
                    // RandomNumberStalkHunt.currentNumber further down.
                    RandomNumberStalkHunt.FindRandomNumber();
					// Integer Random.Range excludes its upper bound, so randOrient is 0 to 3 and
					// exactly one of the four direction strings is chosen.
					int randOrient = UnityEngine.Random.Range (0, 4);
					string a = string.Empty;
					if (randOrient == 0) {
						a = "left";			
					} else if (randOrient == 1) {
						a = "right";
					} else if (randOrient == 2) {
						a = "up";
					} else if (randOrient == 3) {
						a = "down";
					}

					// Copied once so the switch below reads a stable value.
					int randStalkHuntsNumber =  RandomNumberStalkHunt.currentNumber;

					Vector3 randomStalkPlayerPos = new Vector3 (0, 0, 0);

					// Each case moves the player to playerPos at the drawn index and, unless
					// stampeding, spawns deer with direction a, 3, and a last argument of 3 for
					// cases 0, 1, 3, 6, 8 or 2 for cases 2, 4, 5, 7, 9. A number outside 0 to 9
					// matches no case, so nothing moves or spawns.
					switch (randStalkHuntsNumber) {
					case 0:
                        randomStalkPlayerPos = playerPos[0];
						PlayerSetUp(randomStalkPlayerPos);
                        // In a stampede the player is still placed, but deer come only from the
                        // stampade component.
                        if (DeerBehaviour != "stampede")
						    rp.RandomDeerGenerate(a, 3, 3);

						break;
					case 1:
                        randomStalkPlayerPos = playerPos[1];
						PlayerSetUp(randomStalkPlayerPos);                        
                        if (DeerBehaviour != "stampede")
                            rp.RandomDeerGenerate(a, 3, 3);

						break;
					case 2:
                        randomStalkPlayerPos = playerPos[2];
						PlayerSetUp(randomStalkPlayerPos);
                        if (DeerBehaviour != "stampede")
                            rp.RandomDeerGenerate(a, 3, 2);

						break;
					case 3:
                        randomStalkPlayerPos = playerPos[3];
						PlayerSetUp(randomStalkPlayerPos);
                        if (DeerBehaviour != "stampede")
                            rp.RandomDeerGenerate(a, 3, 3);

						break;
					case 4:
                        randomStalkPlayerPos = playerPos[4];
						PlayerSetUp(randomStalkPlayerPos);
                        if (DeerBehaviour != "stampede")
                            rp.RandomDeerGenerate(a, 3, 2);

						break;
					case 5:
                        randomStalkPlayerPos = playerPos[5];
						PlayerSetUp(randomStalkPlayerPos);
                        if (DeerBehaviour != "stampede")
                            rp.RandomDeerGenerate(a, 3, 2);

						break;
					case 6:
                        randomStalkPlayerPos = playerPos[6];
						PlayerSetUp(randomStalkPlayerPos);
                        if (DeerBehaviour != "stampede")
                            rp.RandomDeerGenerate(a, 3, 3);

						break;
					case 7:
                        randomStalkPlayerPos = playerPos[7];
						PlayerSetUp(randomStalkPlayerPos);
                        if (DeerBehaviour != "stampede")
                            rp.RandomDeerGenerate(a, 3, 2);

						break;
					case 8:
                        randomStalkPlayerPos = playerPos[8];
						PlayerSetUp(randomStalkPlayerPos);
                        if (DeerBehaviour != "stampede")
							rp.RandomDeerGenerate(a, 3, 3);

						break;
					case 9:
                        randomStalkPlayerPos = playerPos[9];
						PlayerSetUp(randomStalkPlayerPos);
                        if (DeerBehaviour != "stampede")
                            rp.RandomDeerGenerate(a, 3, 2);

						break;
					}
					// Ends the outer stalk case; C# requires every switch section, including the
					// last, to end in a jump.
					break;
				}
			} else if (MissionManager.Hunt_type == 2) {
				// Type 2 reads the location from the cash hunt list with cash_hunt_numberR3 minus
				// 1, so that number must be at least 1 when this branch runs.
				switch (HuntListStringCSVR3.CashHuntPlayerPosition [ProShopManager.cash_hunt_numberR3 - 1].Trim()) {
					case "treestand":
                        DeerAIScript.isPlayerOnTreestand = true;

                        // Stand data come from the progression R3 lists even for this hunt type,
                        // so the three lists serve every hunt type in area 3.
                        RandomNumber.FindRandomRangeNumber(0, ProgressionHuntManagerR3.TreestandPos.Count);
						var number_cash = RandomNumber.currentNumber; ;
                        Vector3 randomPos = new Vector3(0,0,0);
						Vector3 randomRot = new Vector3(0,0,0);
						Vector3 randomPlayerPos = new Vector3(0,0,0);
						
						randomPos = ProgressionHuntManagerR3.TreestandPos[RandomNumber.currentNumber];
						randomRot = ProgressionHuntManagerR3.TreestandRot[RandomNumber.currentNumber];
						randomPlayerPos = ProgressionHuntManagerR3.TreestandPlayerPos[RandomNumber.currentNumber];

                    // Stampede or not, food throwing stays on here, since SetupTreeStand gets true
                    // on both paths.
                    if(DeerBehaviour != "stampede")
					    rp.RandomDeerGenerate("ts", RandomNumber.currentNumber +1);
                    else
                        GetComponent<stampade>().enabled = true;
                    // Stand before player, matching the order used in type 1.
                    SetupTreeStand (randomPos,randomRot,Current_tree_stand, true);
					PlayerSetUp(randomPlayerPos);

					break;
					case "stalk":
                    // Static flag for this hunt, false for a stalk start.
                    DeerAIScript.isPlayerOnTreestand = false;


                    // Stalk start drawn first; its result is read from
                    // RandomNumberStalkHunt.currentNumber after the direction is chosen.
                    RandomNumberStalkHunt.FindRandomNumber();
					// Values 0 to 3 map to "left", "right", "up" and "down" in that order.
					int randOrient = UnityEngine.Random.Range (0, 4);
					string a = string.Empty;
					if (randOrient == 0) {
						a = "left";			
					} else if (randOrient == 1) {
						a = "right";
					} else if (randOrient == 2) {
						a = "up";
					} else if (randOrient == 3) {
						a = "down";
					}

					int randStalkHuntsNumber =  RandomNumberStalkHunt.currentNumber;
					
					Vector3 randomStalkPlayerPos = new Vector3 (0, 0, 0);
				
					// Last argument per case: 2 for cases 0, 2, 3 and 3 for case 1. From case 4 on
					// the direction is fixed instead of a: "right" for 4 to 6 and "left" for 7 to
					// 9, so the random direction only matters for cases 0 to 3.
					switch (randStalkHuntsNumber) {
					case 0:
                        randomStalkPlayerPos = playerPos[0];
						PlayerSetUp(randomStalkPlayerPos);
                        if (DeerBehaviour != "stampede")
                            rp.RandomDeerGenerate(a, 3, 2);

						break;
					case 1:
                        randomStalkPlayerPos = playerPos[1];
						PlayerSetUp(randomStalkPlayerPos);
                        if (DeerBehaviour != "stampede")
                            rp.RandomDeerGenerate(a, 3, 3);

						break;
					case 2:
                        randomStalkPlayerPos = playerPos[2];
						PlayerSetUp(randomStalkPlayerPos);
                        if (DeerBehaviour != "stampede")
                            rp.RandomDeerGenerate(a, 3, 2);

						break;
					case 3:
                        randomStalkPlayerPos = playerPos[3];
						PlayerSetUp(randomStalkPlayerPos);
                        if (DeerBehaviour != "stampede")
                            rp.RandomDeerGenerate(a, 3, 2);

						break;
					case 4:
                        randomStalkPlayerPos = playerPos[4];
						PlayerSetUp(randomStalkPlayerPos);
                        // Fixed direction, so randOrient has no effect for starts 4 to 9.
                        if (DeerBehaviour != "stampede")
                            rp.RandomDeerGenerate("right", 3, 3);

						break;
					case 5:
                        randomStalkPlayerPos = playerPos[5];
						PlayerSetUp(randomStalkPlayerPos);
                        if (DeerBehaviour != "stampede")
                            rp.RandomDeerGenerate("right", 3, 2);

						break;
					case 6:
                        randomStalkPlayerPos = playerPos[6];
						PlayerSetUp(randomStalkPlayerPos);
                        if (DeerBehaviour != "stampede")
                            rp.RandomDeerGenerate("right", 3, 2);

						break;
					case 7:
                        randomStalkPlayerPos = playerPos[7];
						PlayerSetUp(randomStalkPlayerPos);
                        if (DeerBehaviour != "stampede")
                            rp.RandomDeerGenerate("left", 3, 3);

						break;
					case 8:
                        randomStalkPlayerPos = playerPos[8];
						PlayerSetUp(randomStalkPlayerPos);
                        if (DeerBehaviour != "stampede")
                            rp.RandomDeerGenerate("left", 3, 3);
						break;
					case 9:
                        randomStalkPlayerPos = playerPos[9];
						PlayerSetUp(randomStalkPlayerPos);
                        if (DeerBehaviour != "stampede")
                            rp.RandomDeerGenerate("left", 3, 3);
						break;					
					}

					break;
				}
			} else if (MissionManager.Hunt_type == 3) {
				
				// Type 3 mirrors type 2 but reads the invitational lists with
				// Invitational_Hunt_NumberR3 minus 1, which must therefore be at least 1.
				switch (HuntListStringCSVR3.InvitationalHuntPlayerPosition [ProShopManager.Invitational_Hunt_NumberR3 - 1].Trim()) {
					case "treestand":
                        DeerAIScript.isPlayerOnTreestand = true;

                        // Stand index drawn against the progression R3 stand count, as in types 1
                        // and 2.
                        RandomNumber.FindRandomRangeNumber(0, ProgressionHuntManagerR3.TreestandPos.Count);
						var number_cash = RandomNumber.currentNumber; ;

						Vector3 randomPos = new Vector3(0,0,0);
						Vector3 randomRot = new Vector3(0,0,0);
						Vector3 randomPlayerPos = new Vector3(0,0,0);
						
						randomPos = ProgressionHuntManagerR3.TreestandPos[RandomNumber.currentNumber];
						randomRot = ProgressionHuntManagerR3.TreestandRot[RandomNumber.currentNumber];
						randomPlayerPos = ProgressionHuntManagerR3.TreestandPlayerPos[RandomNumber.currentNumber];

                        if (DeerBehaviour != "stampede")
                            rp.RandomDeerGenerate("ts", RandomNumber.currentNumber + 1);
                        else
                            GetComponent<stampade>().enabled = true;
						// Food throwing on whatever the behaviour, as in type 2.
						SetupTreeStand (randomPos,randomRot,Current_tree_stand, true);
						PlayerSetUp(randomPlayerPos);
						
						break;
					case "stalk":
                        // Static flag for this hunt, false for a stalk start.
                        DeerAIScript.isPlayerOnTreestand = false;


                        // Stalk start drawn before the direction, then read back from
                        // RandomNumberStalkHunt.currentNumber.
                        RandomNumberStalkHunt.FindRandomNumber();
					int randOrient = UnityEngine.Random.Range (0, 4);
					string a = string.Empty;
					if (randOrient == 0) {
						a = "left";			
					} else if (randOrient == 1) {
						a = "right";
					} else if (randOrient == 2) {
						a = "up";
					} else if (randOrient == 3) {
						a = "down";
					}

					int randStalkHuntsNumber =  RandomNumberStalkHunt.currentNumber;
						
						Vector3 randomStalkPlayerPos = new Vector3 (0, 0, 0);
							
					// Last argument is 2 for cases 0, 1, 3 and 3 for case 2; cases 4 to 9 use
					// "right" for 4 to 6 and "left" for 7 to 9, with last arguments 3, 2, 2, 3, 3,
					// 3.
					switch (randStalkHuntsNumber) {
					case 0:
                        randomStalkPlayerPos = playerPos[0];
						PlayerSetUp(randomStalkPlayerPos);
                        if (DeerBehaviour != "stampede")
                            rp.RandomDeerGenerate(a, 3, 2);

						break;
					case 1:
                        randomStalkPlayerPos = playerPos[1];
						PlayerSetUp(randomStalkPlayerPos);
                        if (DeerBehaviour != "stampede")
                            rp.RandomDeerGenerate(a, 3, 2);

						break;
					case 2:
                        randomStalkPlayerPos = playerPos[2];
						PlayerSetUp(randomStalkPlayerPos);
                        if (DeerBehaviour != "stampede")
                            rp.RandomDeerGenerate(a, 3, 3);

						break;
					case 3:
                        randomStalkPlayerPos = playerPos[3];
						PlayerSetUp(randomStalkPlayerPos);
                        if (DeerBehaviour != "stampede")
                            rp.RandomDeerGenerate(a, 3, 2);

						break;
					case 4:
                        randomStalkPlayerPos = playerPos[4];
						PlayerSetUp(randomStalkPlayerPos);
                        if (DeerBehaviour != "stampede")
                            rp.RandomDeerGenerate("right", 3, 3);

						break;
					case 5:
                        randomStalkPlayerPos = playerPos[5];
						PlayerSetUp(randomStalkPlayerPos);
                        if (DeerBehaviour != "stampede")
                            rp.RandomDeerGenerate("right", 3, 2);

						break;
					case 6:
                        randomStalkPlayerPos = playerPos[6];
						PlayerSetUp(randomStalkPlayerPos);
                        if (DeerBehaviour != "stampede")
                            rp.RandomDeerGenerate("right", 3, 2);

						break;
					case 7:
                        randomStalkPlayerPos = playerPos[7];
						PlayerSetUp(randomStalkPlayerPos);
                        if (DeerBehaviour != "stampede")
                            rp.RandomDeerGenerate("left", 3, 3);

						break;
					case 8:
                        randomStalkPlayerPos = playerPos[8];
						PlayerSetUp(randomStalkPlayerPos);
                        if (DeerBehaviour != "stampede")
                            rp.RandomDeerGenerate("left", 3, 3);

						break;
					case 9:
                        randomStalkPlayerPos = playerPos[9];
						PlayerSetUp(randomStalkPlayerPos);
                        if (DeerBehaviour != "stampede")
                            rp.RandomDeerGenerate("left", 3, 3);
						break;					
					}
						
					break;
				}
				
			}
            else if (MissionManager.Hunt_type == 4)
                {
                // Stays empty when no tournament day flag equals "YES", which leaves the switch
                // below with no matching case and nothing placed.
                string isTreestandOrStalk = string.Empty;

                // Flags are checked in day order and the first "YES" wins, so if day 1 and day 2
                // both read "YES", day 1 positions are used. The tournament hunt number is
                // 1-based: a number of 1 reads element 0.
                if (FullTournamentInitializer.isTournamentDay1 == "YES")
                {
                    isTreestandOrStalk = FullTournamentParser.day1Positions[BowHunterMemory.GetTournamentHuntNum() - 1].Trim();
                }
                else if (FullTournamentInitializer.isTournamentDay2 == "YES")
                {
                    isTreestandOrStalk = FullTournamentParser.day2Positions[BowHunterMemory.GetTournamentHuntNum() - 1].Trim();
                }
                else if (FullTournamentInitializer.isTournamentDay3 == "YES")
                {
                    isTreestandOrStalk = FullTournamentParser.day3Positions[BowHunterMemory.GetTournamentHuntNum() - 1].Trim();
                }

                // Location string chosen above; only "treestand" and "stalk" place anything.
                switch (isTreestandOrStalk)
                {
                    case "treestand":
                        DeerAIScript.isPlayerOnTreestand = true;
                        // Stand index drawn from the R3 progression lists, shared with the other
                        // hunt types.
                        RandomNumber.FindRandomRangeNumber(0, ProgressionHuntManagerR3.TreestandPos.Count);
                        var num = RandomNumber.currentNumber;
                        Vector3 randomPos = new Vector3(0, 0, 0);
                        Vector3 randomRot = new Vector3(0, 0, 0);
                        Vector3 randomPlayerPos = new Vector3(0, 0, 0);
                        randomPos = ProgressionHuntManagerR3.TreestandPos[RandomNumber.currentNumber];
                        randomRot = ProgressionHuntManagerR3.TreestandRot[RandomNumber.currentNumber];
                        randomPlayerPos = ProgressionHuntManagerR3.TreestandPlayerPos[RandomNumber.currentNumber];

                        if (DeerBehaviour != "stampede")
                            rp.RandomDeerGenerate("ts", RandomNumber.currentNumber + 1);
                        else
                            GetComponent<stampade>().enabled = true;

                        // Food throwing on even in a stampede, unlike type 1.
                        SetupTreeStand(randomPos, randomRot, Current_tree_stand, true);
                        PlayerSetUp(randomPlayerPos);
                        break;
                    case "stalk":
                        DeerAIScript.isPlayerOnTreestand = false;

                        RandomNumberStalkHunt.FindRandomNumber();
                        // Random direction in 0 to 3, used only by stalk cases 0 to 3 below.
                        int randOrient = UnityEngine.Random.Range(0, 4);
                        string a = string.Empty;
                        if (randOrient == 0)
                        {
                            a = "left";
                        }
                        else if (randOrient == 1)
                        {
                            a = "right";
                        }
                        else if (randOrient == 2)
                        {
                            a = "up";
                        }
                        else if (randOrient == 3)
                        {
                            a = "down";
                        }

                        int randStalkHuntsNumber = RandomNumberStalkHunt.currentNumber;

                        Vector3 randomStalkPlayerPos = new Vector3(0, 0, 0);

                        // Cases 0 to 3 use the random direction a with last argument 2; cases 4 to
                        // 9 match types 2 and 3: "right" for 4 to 6 with 3, 2, 2 and "left" for 7
                        // to 9 with 3.
                        switch (randStalkHuntsNumber)
                        {
                            case 0:
                                randomStalkPlayerPos = playerPos[0];
                                PlayerSetUp(randomStalkPlayerPos);
                                if (DeerBehaviour != "stampede")
                                    rp.RandomDeerGenerate(a, 3, 2);
                                break;
                            case 1:
                                randomStalkPlayerPos = playerPos[1];
                                PlayerSetUp(randomStalkPlayerPos);
                                if (DeerBehaviour != "stampede")
                                    rp.RandomDeerGenerate(a, 3, 2);
                                break;
                            case 2:
                                randomStalkPlayerPos = playerPos[2];
                                PlayerSetUp(randomStalkPlayerPos);
                                if (DeerBehaviour != "stampede")
                                    rp.RandomDeerGenerate(a, 3, 2);
                                break;
                            case 3:
                                randomStalkPlayerPos = playerPos[3];
                                PlayerSetUp(randomStalkPlayerPos);
                                if (DeerBehaviour != "stampede")
                                    rp.RandomDeerGenerate(a, 3, 2);
                                break;
                            case 4:
                                randomStalkPlayerPos = playerPos[4];
                                PlayerSetUp(randomStalkPlayerPos);
                                if (DeerBehaviour != "stampede")
                                    rp.RandomDeerGenerate("right", 3, 3);
                                break;
                            case 5:
                                randomStalkPlayerPos = playerPos[5];
                                PlayerSetUp(randomStalkPlayerPos);
                                if (DeerBehaviour != "stampede")
                                    rp.RandomDeerGenerate("right", 3, 2);
                                break;
                            case 6:
                                randomStalkPlayerPos = playerPos[6];
                                PlayerSetUp(randomStalkPlayerPos);
                                if (DeerBehaviour != "stampede")
                                    rp.RandomDeerGenerate("right", 3, 2);
                                break;
                            case 7:
                                randomStalkPlayerPos = playerPos[7];
                                PlayerSetUp(randomStalkPlayerPos);
                                if (DeerBehaviour != "stampede")
                                    rp.RandomDeerGenerate("left", 3, 3);
                                break;
                            case 8:
                                randomStalkPlayerPos = playerPos[8];
                                PlayerSetUp(randomStalkPlayerPos);
                                if (DeerBehaviour != "stampede")
                                    rp.RandomDeerGenerate("left", 3, 3);
                                break;
                            case 9:
                                randomStalkPlayerPos = playerPos[9];
                                PlayerSetUp(randomStalkPlayerPos);
                                if (DeerBehaviour != "stampede")
                                    rp.RandomDeerGenerate("left", 3, 3);
                                break;
                        }
                        break;
                }
            }
		}


		//end of deer area 3 part
		//start of deer area 4 part	

		if (SnapToCenter.currentArea == 4)
		{
			// Same template rule as area 3: TreeStand must still hold the inspector template when
			// this copy is made.
			Current_tree_stand = TreeStand;

            string DeerBehaviour = string.Empty;

            // Type 1 reads only when ProgressionHuntNumberR4 is above 0; types 2, 3 and 4 index
            // their lists with their number minus 1 directly, so those numbers must be at least 1
            // here.
            if (MissionManager.Hunt_type == 1 && ProShopManager.ProgressionHuntNumberR4 > 0)
                DeerBehaviour = ProgressionHuntManagerR4.DeerBehaviour[ProShopManager.ProgressionHuntNumberR4 - 1].Trim();
            else if (MissionManager.Hunt_type == 2)
                DeerBehaviour = HuntListStringCSVR4.CashHuntDeerBehaviour[ProShopManager.cash_hunt_numberR4 - 1].Trim();
            else if (MissionManager.Hunt_type == 3)
                DeerBehaviour = HuntListStringCSVR4.InvitationalHuntDeerBehaviour[ProShopManager.Invitational_Hunt_NumberR4 - 1].Trim();
            else if (MissionManager.Hunt_type == 4)
                DeerBehaviour = ProgressionHuntManagerR4.DeerBehaviour[ProShopManager.ProgressionHuntNumberR4 - 1].Trim();

            // Same reset of both stampede switches as in area 3, so area 4 does not inherit the
            // setting of an earlier hunt.
            if (DeerBehaviour == "stampede")
            {
                DeerAIScript.isStampedeHunt = true;
                GetComponent<stampade>().enabled = true;
            }
            else
            {
                DeerAIScript.isStampedeHunt = false;
                GetComponent<stampade>().enabled = false;
            }

            // Mirrors area 3 type 1 but reads the R4 tables; a hunt number of 0 places nothing.
            if (MissionManager.Hunt_type == 1 && ProShopManager.ProgressionHuntNumberR4 > 0)
            {
				// Trimmed location decides the placement; any value other than the two cases
				// places nothing.
				switch (ProgressionHuntManagerR4.PlayerLocation[ProShopManager.ProgressionHuntNumberR4 - 1].Trim()) {		
				case "treestand":
                    DeerAIScript.isPlayerOnTreestand = true;

                    // Index read back from RandomNumber.currentNumber; the R4 stand lists must
                    // stay aligned in the same way as the R3 ones.
                    RandomNumber.FindRandomRangeNumber(0, ProgressionHuntManagerR4.TreestandPos.Count);							
					var num = RandomNumber.currentNumber;
					Vector3 randomPos = new Vector3(0,0,0);
					Vector3 randomRot = new Vector3(0,0,0);
					Vector3 randomPlayerPos = new Vector3(0,0,0);
                    // Logs the R4 stand count and the drawn index to the Unity console.
                    print(ProgressionHuntManagerR4.TreestandPos.Count);
                    print(num);
					randomPos = ProgressionHuntManagerR4.TreestandPos[RandomNumber.currentNumber];
					randomRot = ProgressionHuntManagerR4.TreestandRot[RandomNumber.currentNumber];
					randomPlayerPos = ProgressionHuntManagerR4.TreestandPlayerPos[RandomNumber.currentNumber];

                    // Stand number passed 1-based, so index 0 becomes stand 1; a stampede spawns
                    // no deer here.
                    if (DeerBehaviour != "stampede")
                        rp.RandomDeerGenerate("ts", RandomNumber.currentNumber + 1);
                    else
                        GetComponent<stampade>().enabled = true;

                    // Food throwing off only for a stampede, as in area 3 type 1.
                    if (DeerBehaviour != "stampede")
                        SetupTreeStand(randomPos, randomRot, Current_tree_stand, true);
                    else
                    {
                        SetupTreeStand(randomPos, randomRot, Current_tree_stand, false);
                    }

                    PlayerSetUp(randomPlayerPos);

					break;
				case "stalk":
                    // Static flag for this hunt, false for a stalk start.
                    DeerAIScript.isPlayerOnTreestand = false;

                    RandomNumberStalkHunt.FindRandomNumber();
					// Integer range 0 to 3, one direction string per value.
					int randOrient = UnityEngine.Random.Range (0, 4);
					string a = string.Empty;
					if (randOrient == 0) {
						a = "left";			
					} else if (randOrient == 1) {
						a = "right";
					} else if (randOrient == 2) {
						a = "up";
					} else if (randOrient == 3) {
						a = "down";
					}

					int randStalkHuntsNumber =  RandomNumberStalkHunt.currentNumber;

					Vector3 randomStalkPlayerPos = new Vector3 (0, 0, 0);

					// In area 4 every stalk case uses the random direction a with 2 as the second
					// argument; the last argument alternates by index, 3 for even and 2 for odd,
					// so case 4 gives (a, 2, 3) and case 7 gives (a, 2, 2).
					switch (randStalkHuntsNumber) {
					case 0:
                        randomStalkPlayerPos = playerPos[0];
						PlayerSetUp(randomStalkPlayerPos);
                        if (DeerBehaviour != "stampede")
                            rp.RandomDeerGenerate(a, 2, 3);

						break;
					case 1:
                        randomStalkPlayerPos = playerPos[1];
						PlayerSetUp(randomStalkPlayerPos);                        
                        if (DeerBehaviour != "stampede")
                            rp.RandomDeerGenerate(a, 2, 2);

						break;
					case 2:
                        randomStalkPlayerPos = playerPos[2];
						PlayerSetUp(randomStalkPlayerPos);
                        if (DeerBehaviour != "stampede")
                            rp.RandomDeerGenerate(a, 2, 3);

						break;
					case 3:
                        randomStalkPlayerPos = playerPos[3];
						PlayerSetUp(randomStalkPlayerPos);
                        if (DeerBehaviour != "stampede")
                            rp.RandomDeerGenerate(a, 2, 2);

						break;
					case 4:
                        randomStalkPlayerPos = playerPos[4];
						PlayerSetUp(randomStalkPlayerPos);
                        if (DeerBehaviour != "stampede")
                            rp.RandomDeerGenerate(a, 2, 3);

						break;
					case 5:
                        randomStalkPlayerPos = playerPos[5];
						PlayerSetUp(randomStalkPlayerPos);
                        if (DeerBehaviour != "stampede")
                            rp.RandomDeerGenerate(a, 2, 2);

						break;
					case 6:
                        randomStalkPlayerPos = playerPos[6];
						PlayerSetUp(randomStalkPlayerPos);
                        if (DeerBehaviour != "stampede")
                            rp.RandomDeerGenerate(a, 2, 3);

						break;
					case 7:
                        randomStalkPlayerPos = playerPos[7];
						PlayerSetUp(randomStalkPlayerPos);
                        if (DeerBehaviour != "stampede")
                            rp.RandomDeerGenerate(a, 2, 2);

						break;
					case 8:
                        randomStalkPlayerPos = playerPos[8];
						PlayerSetUp(randomStalkPlayerPos);
                        if (DeerBehaviour != "stampede")
							rp.RandomDeerGenerate(a, 2, 3);

						break;
					case 9:
                        randomStalkPlayerPos = playerPos[9];
						PlayerSetUp(randomStalkPlayerPos);
                        if (DeerBehaviour != "stampede")
                            rp.RandomDeerGenerate(a, 2, 2);

						break;
					}
					break;
				}
			} else if (MissionManager.Hunt_type == 2) {
				// Cash hunt location for area 4, indexed with cash_hunt_numberR4 minus 1.
				switch (HuntListStringCSVR4.CashHuntPlayerPosition [ProShopManager.cash_hunt_numberR4 - 1].Trim()) {
					case "treestand":
                        DeerAIScript.isPlayerOnTreestand = true;

                        // Stand data from the progression R4 lists even for this hunt type.
                        RandomNumber.FindRandomRangeNumber(0, ProgressionHuntManagerR4.TreestandPos.Count);
						var number_cash = RandomNumber.currentNumber; ;
                        Vector3 randomPos = new Vector3(0,0,0);
						Vector3 randomRot = new Vector3(0,0,0);
						Vector3 randomPlayerPos = new Vector3(0,0,0);
						
						randomPos = ProgressionHuntManagerR4.TreestandPos[RandomNumber.currentNumber];
						randomRot = ProgressionHuntManagerR4.TreestandRot[RandomNumber.currentNumber];
						randomPlayerPos = ProgressionHuntManagerR4.TreestandPlayerPos[RandomNumber.currentNumber];

                        if (DeerBehaviour != "stampede")
                            rp.RandomDeerGenerate("ts", RandomNumber.currentNumber + 1);
                        else
                            GetComponent<stampade>().enabled = true;
                        // Food throwing on whatever the behaviour.
                        SetupTreeStand (randomPos,randomRot,Current_tree_stand, true);
						PlayerSetUp(randomPlayerPos);

					break;
					case "stalk":
                    // Static flag for this hunt, false for a stalk start.
                    DeerAIScript.isPlayerOnTreestand = false;

                    RandomNumberStalkHunt.FindRandomNumber();
					int randOrient = UnityEngine.Random.Range (0, 4);
					string a = string.Empty;
					if (randOrient == 0) {
						a = "left";			
					} else if (randOrient == 1) {
						a = "right";
					} else if (randOrient == 2) {
						a = "up";
					} else if (randOrient == 3) {
						a = "down";
					}

					int randStalkHuntsNumber =  RandomNumberStalkHunt.currentNumber;
					
					Vector3 randomStalkPlayerPos = new Vector3 (0, 0, 0);
				
					// Same even 3, odd 2 pattern with the random direction as area 4 type 1; for
					// example case 2 spawns with (a, 2, 3).
					switch (randStalkHuntsNumber) {
					case 0:
                        randomStalkPlayerPos = playerPos[0];
						PlayerSetUp(randomStalkPlayerPos);
                        if (DeerBehaviour != "stampede")
                            rp.RandomDeerGenerate(a, 2, 3);

						break;
					case 1:
                        randomStalkPlayerPos = playerPos[1];
						PlayerSetUp(randomStalkPlayerPos);
                        if (DeerBehaviour != "stampede")
                            rp.RandomDeerGenerate(a, 2, 2);

						break;
					case 2:
                        randomStalkPlayerPos = playerPos[2];
						PlayerSetUp(randomStalkPlayerPos);
                        if (DeerBehaviour != "stampede")
                            rp.RandomDeerGenerate(a, 2, 3);

						break;
					case 3:
                        randomStalkPlayerPos = playerPos[3];
						PlayerSetUp(randomStalkPlayerPos);
                        if (DeerBehaviour != "stampede")
                            rp.RandomDeerGenerate(a, 2, 2);

						break;
					case 4:
                        randomStalkPlayerPos = playerPos[4];
						PlayerSetUp(randomStalkPlayerPos);
                        if (DeerBehaviour != "stampede")
                            rp.RandomDeerGenerate(a, 2, 3);

						break;
					case 5:
                        randomStalkPlayerPos = playerPos[5];
						PlayerSetUp(randomStalkPlayerPos);
                        if (DeerBehaviour != "stampede")
                            rp.RandomDeerGenerate(a, 2, 2);

						break;
					case 6:
                        randomStalkPlayerPos = playerPos[6];
						PlayerSetUp(randomStalkPlayerPos);
                        if (DeerBehaviour != "stampede")
                            rp.RandomDeerGenerate(a, 2, 3);

						break;
					case 7:
                        randomStalkPlayerPos = playerPos[7];
						PlayerSetUp(randomStalkPlayerPos);
                        if (DeerBehaviour != "stampede")
                            rp.RandomDeerGenerate(a, 2, 2);

						break;
					case 8:
                        randomStalkPlayerPos = playerPos[8];
						PlayerSetUp(randomStalkPlayerPos);
                        if (DeerBehaviour != "stampede")
                            rp.RandomDeerGenerate(a, 2, 3);
						break;
					case 9:
                        randomStalkPlayerPos = playerPos[9];
						PlayerSetUp(randomStalkPlayerPos);
                        if (DeerBehaviour != "stampede")
                            rp.RandomDeerGenerate(a, 2, 2);
						break;					
					}

					break;
				}
			} else if (MissionManager.Hunt_type == 3) {
				
				// Invitational location for area 4, indexed with Invitational_Hunt_NumberR4 minus
				// 1.
				switch (HuntListStringCSVR4.InvitationalHuntPlayerPosition [ProShopManager.Invitational_Hunt_NumberR4 - 1].Trim()) {
					case "treestand":
						DeerAIScript.isPlayerOnTreestand = true;

						// Index drawn against the R4 progression stand count, then read back from
						// RandomNumber.currentNumber.
						RandomNumber.FindRandomRangeNumber(0, ProgressionHuntManagerR4.TreestandPos.Count);
						var number_cash = RandomNumber.currentNumber; ;

						Vector3 randomPos = new Vector3(0,0,0);
						Vector3 randomRot = new Vector3(0,0,0);
						Vector3 randomPlayerPos = new Vector3(0,0,0);
						
						randomPos = ProgressionHuntManagerR4.TreestandPos[RandomNumber.currentNumber];
						randomRot = ProgressionHuntManagerR4.TreestandRot[RandomNumber.currentNumber];
						randomPlayerPos = ProgressionHuntManagerR4.TreestandPlayerPos[RandomNumber.currentNumber];

                        if (DeerBehaviour != "stampede")
                            rp.RandomDeerGenerate("ts", RandomNumber.currentNumber + 1);
                        else
                            GetComponent<stampade>().enabled = true;
						// Food throwing on, as for the other non-progression types.
						SetupTreeStand (randomPos,randomRot,Current_tree_stand, true);
						PlayerSetUp(randomPlayerPos);
						
						break;
					case "stalk":
						DeerAIScript.isPlayerOnTreestand = false;

						RandomNumberStalkHunt.FindRandomNumber();
					int randOrient = UnityEngine.Random.Range (0, 4);
					string a = string.Empty;
					if (randOrient == 0) {
						a = "left";			
					} else if (randOrient == 1) {
						a = "right";
					} else if (randOrient == 2) {
						a = "up";
					} else if (randOrient == 3) {
						a = "down";
					}

					int randStalkHuntsNumber =  RandomNumberStalkHunt.currentNumber;
						
						Vector3 randomStalkPlayerPos = new Vector3 (0, 0, 0);
							
					// Same alternating pattern as the other area 4 stalk switches: even cases pass
					// 3, odd cases pass 2, all with the random direction.
					switch (randStalkHuntsNumber) {
					case 0:
                        randomStalkPlayerPos = playerPos[0];
						PlayerSetUp(randomStalkPlayerPos);
                        if (DeerBehaviour != "stampede")
                            rp.RandomDeerGenerate(a, 2, 3);

						break;
					case 1:
                        randomStalkPlayerPos = playerPos[1];
						PlayerSetUp(randomStalkPlayerPos);
                        if (DeerBehaviour != "stampede")
                            rp.RandomDeerGenerate(a, 2, 2);

						break;
					case 2:
                        randomStalkPlayerPos = playerPos[2];
						PlayerSetUp(randomStalkPlayerPos);
                        if (DeerBehaviour != "stampede")
                            rp.RandomDeerGenerate(a, 2, 3);

						break;
					case 3:
                        randomStalkPlayerPos = playerPos[3];
						PlayerSetUp(randomStalkPlayerPos);
                        if (DeerBehaviour != "stampede")
                            rp.RandomDeerGenerate(a, 2, 2);

						break;
					case 4:
                        randomStalkPlayerPos = playerPos[4];
						PlayerSetUp(randomStalkPlayerPos);
                        if (DeerBehaviour != "stampede")
                            rp.RandomDeerGenerate(a, 2, 3);

						break;
					case 5:
                        randomStalkPlayerPos = playerPos[5];
						PlayerSetUp(randomStalkPlayerPos);
                        if (DeerBehaviour != "stampede")
                            rp.RandomDeerGenerate(a, 2, 2);

						break;
					case 6:
                        randomStalkPlayerPos = playerPos[6];
						PlayerSetUp(randomStalkPlayerPos);
                        if (DeerBehaviour != "stampede")
                            rp.RandomDeerGenerate(a, 2, 3);

						break;
					case 7:
                        randomStalkPlayerPos = playerPos[7];
						PlayerSetUp(randomStalkPlayerPos);
                        if (DeerBehaviour != "stampede")
                            rp.RandomDeerGenerate(a, 2, 2);

						break;
					case 8:
                        randomStalkPlayerPos = playerPos[8];
						PlayerSetUp(randomStalkPlayerPos);
                        if (DeerBehaviour != "stampede")
                            rp.RandomDeerGenerate(a, 2, 3);

						break;
					case 9:
                        randomStalkPlayerPos = playerPos[9];
						PlayerSetUp(randomStalkPlayerPos);
                        if (DeerBehaviour != "stampede")
                            rp.RandomDeerGenerate(a, 2, 2);
						break;					
					}
						
					break;
				}
				
			}
            else if (MissionManager.Hunt_type == 4)
            {
                // Same tournament day selection as area 3: the first "YES" flag in day order picks
                // the list, and none leaves this empty so nothing is placed.
                string isTreestandOrStalk = string.Empty;

                if (FullTournamentInitializer.isTournamentDay1 == "YES")
                {
                    isTreestandOrStalk = FullTournamentParser.day1Positions[BowHunterMemory.GetTournamentHuntNum() - 1].Trim();
                }
                else if (FullTournamentInitializer.isTournamentDay2 == "YES")
                {
                    isTreestandOrStalk = FullTournamentParser.day2Positions[BowHunterMemory.GetTournamentHuntNum() - 1].Trim();
                }
                else if (FullTournamentInitializer.isTournamentDay3 == "YES")
                {
                    isTreestandOrStalk = FullTournamentParser.day3Positions[BowHunterMemory.GetTournamentHuntNum() - 1].Trim();
                }

                // Trimmed tournament position for this hunt number; unmatched values place
                // nothing.
                switch (isTreestandOrStalk)
                {
                    case "treestand":
                        DeerAIScript.isPlayerOnTreestand = true;
                        // Stand index drawn against the R4 progression lists, shared with all area
                        // 4 hunt types.
                        RandomNumber.FindRandomRangeNumber(0, ProgressionHuntManagerR4.TreestandPos.Count);
                        var num = RandomNumber.currentNumber;
                        Vector3 randomPos = new Vector3(0, 0, 0);
                        Vector3 randomRot = new Vector3(0, 0, 0);
                        Vector3 randomPlayerPos = new Vector3(0, 0, 0);
                        randomPos = ProgressionHuntManagerR4.TreestandPos[RandomNumber.currentNumber];
                        randomRot = ProgressionHuntManagerR4.TreestandRot[RandomNumber.currentNumber];
                        randomPlayerPos = ProgressionHuntManagerR4.TreestandPlayerPos[RandomNumber.currentNumber];

                        if (DeerBehaviour != "stampede")
                            rp.RandomDeerGenerate("ts", RandomNumber.currentNumber + 1);
                        else
                            GetComponent<stampade>().enabled = true;

                        // Food throwing on even in a stampede.
                        SetupTreeStand(randomPos, randomRot, Current_tree_stand, true);
                        PlayerSetUp(randomPlayerPos);
                        break;
                    case "stalk":
                        DeerAIScript.isPlayerOnTreestand = false;

                        RandomNumberStalkHunt.FindRandomNumber();
                        // Random direction 0 to 3; in area 4 every stalk case uses it.
                        int randOrient = UnityEngine.Random.Range(0, 4);
                        string a = string.Empty;
                        if (randOrient == 0)
                        {
                            a = "left";
                        }
                        else if (randOrient == 1)
                        {
                            a = "right";
                        }
                        else if (randOrient == 2)
                        {
                            a = "up";
                        }
                        else if (randOrient == 3)
                        {
                            a = "down";
                        }

                        int randStalkHuntsNumber = RandomNumberStalkHunt.currentNumber;

                        Vector3 randomStalkPlayerPos = new Vector3(0, 0, 0);

                        // Even cases spawn with (a, 2, 3) and odd cases with (a, 2, 2); a number
                        // outside 0 to 9 moves nothing.
                        switch (randStalkHuntsNumber)
                        {
                            case 0:
                                randomStalkPlayerPos = playerPos[0];
                                PlayerSetUp(randomStalkPlayerPos);
                                if (DeerBehaviour != "stampede")
                                    rp.RandomDeerGenerate(a, 2, 3);
                                break;
                            case 1:
                                randomStalkPlayerPos = playerPos[1];
                                PlayerSetUp(randomStalkPlayerPos);
                                if (DeerBehaviour != "stampede")
                                    rp.RandomDeerGenerate(a, 2, 2);
                                break;
                            case 2:
                                randomStalkPlayerPos = playerPos[2];
                                PlayerSetUp(randomStalkPlayerPos);
                                if (DeerBehaviour != "stampede")
                                    rp.RandomDeerGenerate(a, 2, 3);
                                break;
                            case 3:
                                randomStalkPlayerPos = playerPos[3];
                                PlayerSetUp(randomStalkPlayerPos);
                                if (DeerBehaviour != "stampede")
                                    rp.RandomDeerGenerate(a, 2, 2);
                                break;
                            case 4:
                                randomStalkPlayerPos = playerPos[4];
                                PlayerSetUp(randomStalkPlayerPos);
                                if (DeerBehaviour != "stampede")
                                    rp.RandomDeerGenerate(a, 2, 3);
                                break;
                            case 5:
                                randomStalkPlayerPos = playerPos[5];
                                PlayerSetUp(randomStalkPlayerPos);
                                if (DeerBehaviour != "stampede")
                                    rp.RandomDeerGenerate(a, 2, 2);
                                break;
                            case 6:
                                randomStalkPlayerPos = playerPos[6];
                                PlayerSetUp(randomStalkPlayerPos);
                                if (DeerBehaviour != "stampede")
                                    rp.RandomDeerGenerate(a, 2, 3);
                                break;
                            case 7:
                                randomStalkPlayerPos = playerPos[7];
                                PlayerSetUp(randomStalkPlayerPos);
                                if (DeerBehaviour != "stampede")
                                    rp.RandomDeerGenerate(a, 2, 2);
                                break;
                            case 8:
                                randomStalkPlayerPos = playerPos[8];
                                PlayerSetUp(randomStalkPlayerPos);
                                if (DeerBehaviour != "stampede")
                                    rp.RandomDeerGenerate(a, 2, 3);
                                break;
                            case 9:
                                randomStalkPlayerPos = playerPos[9];
                                PlayerSetUp(randomStalkPlayerPos);
                                if (DeerBehaviour != "stampede")
                                    rp.RandomDeerGenerate(a, 2, 2);
                                break;
                        }
                        // Closes the stalk case of the tournament switch, the last placement path
                        // in the method.
                        break;
                }
            }
		}

		//end of deer area 4 part
	
	}

}
