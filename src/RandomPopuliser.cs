/*
 * Spawns deer prefabs onto terrain inside a 5 by 5 grid laid over this object's collider bounds.
 * Start first resolves the current hunt's deer type and stores two candidate prefabs in
 * stuffToPlace. One of the two RandomDeerGenerate overloads then fills the shared
 * gridValuesPlaceX/Y arrays with target cells and starts the deergenerate coroutine. After a delay
 * the coroutine scans every cell and spawns up to two deer in each targeted one. It drops them
 * onto the terrain by raycast and registers them in ThrowFood.deers and
 * GameManager.numDeersPresent, capped by MissionControl.kill_quantity and by a limit of three deer
 * present. Update draws the bounds and the cell outlines as debug lines every frame, and
 * deersPlaced is raised when a scan finishes.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// Populates a grid like terrain with prefabs using
/// values created to define which grids the animals are to be spawned.
/// </summary>
public class RandomPopuliser : MonoBehaviour {

    // define the arrays that hold the "stuff" to populate, the deer.
    public GameObject[] AllDeerPrefab;
    /// <summary>
    /// Doe prefabs indexed directly by Start. The fixed cases reach index 7 and the capitalised
    /// "Any" cases draw indices 0 through 9, so those cases need at least ten entries here.
    /// </summary>
    public GameObject[] AllDoePrefabs;

    /// <summary>
    /// Read by Start at fixed indices 9 and 10 and at random indices 0 through 9, so the mule keys
    /// need eleven entries in this array.
    /// </summary>
    public GameObject[] AllMuleBuckPrefab;
    /// <summary>
    /// Read only by the "Mule Any" cases, at a random index 0 through 9, so those cases need ten
    /// entries.
    /// </summary>
    public GameObject[] AllMuleDoePrefab;
    /// <summary>
    /// The two prefabs deergenerate chooses between with Random.Range(0, 2), which returns 0 or 1.
    /// Start overwrites both slots when the hunt type matches a case; otherwise the entries
    /// assigned in the Inspector stay. The array must hold at least two elements or instantiation
    /// fails with an index error.
    /// </summary>
    public GameObject[] stuffToPlace;

    // as populate is a class - the grid values populated from GameController must be publicised in this class
    public int[] gridValuesPlaceX;
    /// <summary>
    /// Paired by index with gridValuesPlaceX. deergenerate compares the X entry with the grid row
    /// and the Y entry with the grid column, so element i names the cell at row X[i], column Y[i].
    /// Both RandomDeerGenerate overloads replace these arrays before starting the coroutine, and a
    /// coroutine still in its delay reads whichever arrays are current when the delay ends.
    /// </summary>
    public int[] gridValuesPlaceY;

    // the maximum number of objects to place.
    public int maxNumberOfObjectsToPlace = 10;

    // hold the number of deer required per grid location.
    public int[] deerPerGrid;

	// hold the location of these vectors and set in the game controller file.
	public List<Vector2> TS1;
	/// <summary>
	/// TS1 to TS4 serve areas 1 and 2, and TS serves areas 3 and 4. Each entry's x is truncated to
	/// int and used as a grid row, and its y as a grid column. The chosen list must hold at least
	/// start_index + length entries for the requested position; for example, TS1 needs four entries
	/// for position 2 in area 1.
	/// </summary>
	public List<Vector2> TS2;
	public List<Vector2> TS3;
	public List<Vector2> TS4;
	/// <summary>
	/// Read only through the "ts" key, which only the area 3 and area 4 tables accept.
	/// </summary>
	public List<Vector2> TS;
	/// <summary>
	/// Awake calls SetActive on this object, so it must be assigned before the scene starts.
	/// </summary>
	public GameObject miniMap;

    /// <summary>
    /// Script variables.
    /// </summary>
	private int start_index;
	private int end_index;
	/// <summary>
	/// length is how many consecutive TS entries RandomDeerGenerate copies, starting at
	/// start_index. Both are fields, so if a call matches no case they keep the previous call's
	/// values. On the very first call these are zero, which produces empty target arrays.
	/// </summary>
	private int length;

    // Global Static vars

    public static bool deersPlaced = false; //Set to true by deergenerate()

    /// <summary>
    /// Only the dimensions of this array are read. They split the collider bounds into 5 rows and 5
    /// columns, 25 cells, in both deergenerate and Update; the element values are not read.
    /// </summary>
    int[,] grid = new int[5,5];

    static Dictionary<string, int> ts1_dictR1;

    static Dictionary<string, int> ts2_dictR1;

    static Dictionary<string, int> ts3_dictR1;
	
    static Dictionary<string, int> ts4_dictR1;
	
	static Dictionary<string, int> ts1_dict;

    static Dictionary<string, int> ts2_dict;

    static Dictionary<string, int> ts3_dict;

    static Dictionary<string, int> ts4_dict;

    static Dictionary<string, int> ts_dict;


	/// <summary>
	/// Runs before Start. ThrowFood.deers and deersPlaced are static, so they keep their values
	/// across scene loads. Clearing them here stops deer from an earlier load from being listed, or
	/// reported as already placed, in this one.
	/// </summary>
	void Awake()
	{
        miniMap.SetActive(false);
        
        ThrowFood.deers.Clear();

        deersPlaced = false;
    }

	/// <summary>
	/// Picks a run of consecutive entries from one TS list and queues deer on those cells.
	/// SnapToCenter.currentArea and the key ts select a table: ts1 to ts4 in areas 1 and 2, ts in
	/// areas 3 and 4. ts_pos 1 to 5 then selects start_index and length from that table. Example:
	/// area 1, "ts1", position 3 gives start_index 4 and length 2, so TS1[4] and TS1[5] become the
	/// targets. The four area blocks are separate ifs, but only the one equal to currentArea runs.
	/// </summary>
	public void RandomDeerGenerate(string ts, int ts_pos) {

        if (SnapToCenter.currentArea == 1)
            switch (ts)
            {
                // In area 1 the ts1 positions cover TS1 indices 0 through 8 without overlap: 0,
                // then 1 to 3, then 4 to 5, then 6, then 7 to 8. TS1 therefore needs nine entries
                // for every position to work.
                case "ts1":
                    switch (ts_pos)
                    {
                        case 1:
                            start_index = 0;
                            length = 1;
                            break;
                        case 2:
                            start_index = 1;
                            length = 3;
                            break;
                        case 3:  
                            start_index = 4;
                            length = 2;
                            break;
                        case 4:
                            start_index = 6;
                            length = 1;
                            break;
                        case 5:
                            start_index = 7;
                            length = 2;
                            break;
                    }

                    break;

                // This table never reaches TS2 indices 1 and 2. Position 5 reads index 8, so TS2
                // needs nine entries.
                case "ts2":
                    switch (ts_pos)
                    {
                        case 1:
                            start_index = 0;
                            length = 1;
                            break;
                        case 2:
                            start_index = 3;
                            length = 1;
                            break;
                        case 3:
                            start_index = 4;
                            length = 2;
                            break;
                        case 4:
                            start_index = 6;
                            length = 2;
                            break;
                        case 5:
                            start_index = 8;
                            length = 1;
                            break;
                    }

                    break;

                // Positions cover TS3 indices 0 through 6 in order, so seven entries are needed.
                case "ts3":
                    switch (ts_pos)
                    {
                        case 1:
                            start_index = 0;
                            length = 1;
                            break;
                        case 2:
                            start_index = 1;
                            length = 2;
                            break;
                        case 3:
                            start_index = 3;
                            length = 1;
                            break;
                        case 4:
                            start_index = 4;
                            length = 1;
                            break;
                        case 5:
                            start_index = 5;
                            length = 2;
                            break;
                    }

                    break;

                // Each position takes exactly one entry, so position n reads TS4[n - 1] and five
                // entries suffice.
                case "ts4":
                    switch (ts_pos)
                    {
                        case 1:
                            start_index = 0;
                            length = 1;
                            break;
                        case 2:
                            start_index = 1;
                            length = 1;
                            break;
                        case 3:
                            start_index = 2;
                            length = 1;
                            break;
                        case 4:
                            start_index = 3;
                            length = 1;
                            break;
                        case 5:
                            start_index = 4;
                            length = 1;
                            break;
                    }

                    break;
            }
		
		
		// In area 2 the ranges overlap, so different positions can target the same cells. Position
		// 2 covers indices 1 to 3 and position 3 covers 2 and 3, and position 5 reads up to index
		// 5, so TS1 needs six entries.
		if (SnapToCenter.currentArea == 2)		
			switch(ts) {
				case "ts1":
					switch(ts_pos){
						case 1:
						    start_index		=	0;
						    length			=	1;
						    break;
						case 2:
							start_index		=	1;
							length   		=	3;
						    break;
						case 3:
							start_index		= 	2;
							length			= 	2;
						    break;
						case 4:
							start_index		=	3;
							length			= 	1;
							break;		 
						case 5:
							start_index 	= 	4;
							length 			= 	2;
						    break;
					}				
				
				break;
				
				// Positions 3 and 4 share index 3, and positions 4 and 5 share index 4. The
				// highest index read is 4, so five entries.
				case "ts2":
					switch(ts_pos){
						case 1:
						    start_index		=	0;
						    length			=	1;
						    break;
						case 2:
							start_index		=	1;
							length   		=	1;
						    break;
						case 3:
							start_index		= 	2;
							length			= 	2;
						    break;
						case 4:
							start_index		=	3;
							length			= 	2;
							break;		 
						case 5:
							start_index 	= 	4;
							length			=	1;
						    break;
					}					
				
				break;
				
				// Position 2 covers indices 1 and 2, and position 3 reads index 2 again. Position
				// 5 reaches index 5, so six entries.
				case "ts3":
					switch(ts_pos){
						case 1:
						    start_index		=	0;
						    length			=	1;
						    break;
						case 2:
							start_index		=	1;
							length   		=	2;
						    break;
						case 3:
							start_index		= 	2;
							length			= 	1;
						    break;
						case 4:
							start_index		=	3;
							length			= 	1;
							break;		 
						case 5:
							start_index 	= 	4;
							length			=	2;
						    break;
					}			
				
				break;
				
				// One entry per position, indices 0 to 4.
				case "ts4":
					switch(ts_pos){
						case 1:
						    start_index		=	0;
						    length			=	1;
						    break;
						case 2:
							start_index		=	1;
							length   		=	1;
						    break;
						case 3:
							start_index		= 	2;
							length			= 	1;
						    break;
						case 4:
							start_index		=	3;
							length			= 	1;
							break;		 
						case 5:
							start_index 	= 	4;
							length			=	1;
						    break;
					}					
				
				break;
			}
		
				
		// Areas 3 and 4 accept only the key "ts"; a ts1 to ts4 key matches nothing here, so
		// start_index and length keep stale values. Position 3 covers indices 2 and 3 and position
		// 4 reads index 3 again, so TS needs five entries.
		if (SnapToCenter.currentArea == 3)		
			switch(ts) {
				case "ts":
					switch(ts_pos){
						case 1:
						    start_index		=	0;
						    length			=	1;
						    break;
						case 2:
							start_index		=	1;
							length   		=	1;
						    break;
						case 3:
							start_index		= 	2;
							length			= 	2;
						    break;
						case 4:
							start_index		=	3;
							length			= 	1;
							break;		 
						case 5:
							start_index 	= 	4;
							length			=	1;
						    break;
					}				
				
				break;

			}
		
		
		// Same table as area 3, reading the same TS list.
		if (SnapToCenter.currentArea == 4)		
			switch(ts) {
				case "ts":
					switch(ts_pos){
						case 1:
						    start_index		=	0;
						    length			=	1;
						    break;
						case 2:
							start_index		=	1;
							length   		=	1;
						    break;
						case 3:
							start_index		= 	2;
							length			= 	2;
						    break;
						case 4:
							start_index		=	3;
							length			= 	1;
							break;		 
						case 5:
							start_index 	= 	4;
							length			=	1;
						    break;
					}				
				
				break;

			}
		
		
		// The arrays are replaced, not resized. Any deergenerate coroutine still waiting will scan
		// against these new targets instead of the ones it was started with.
		gridValuesPlaceX = new int[length];
		gridValuesPlaceY = new int[length];
		deerPerGrid      = new int[length];
		
		// Copies length consecutive entries, truncating each float coordinate toward zero (2.7
		// becomes 2). If ts names none of the five lists, the entries keep the default 0 and
		// target row 0, column 0.
		for (int i=0; i<length; i++) {
			
			if(ts == "ts1") {
				gridValuesPlaceX[i] = (int)TS1[start_index].x;
				gridValuesPlaceY[i] = (int)TS1[start_index].y;
			}else if (ts == "ts2") {
				gridValuesPlaceX[i] = (int)TS2[start_index].x;
				gridValuesPlaceY[i] = (int)TS2[start_index].y;				
			}else if (ts == "ts3") {
				gridValuesPlaceX[i] = (int)TS3[start_index].x;
				gridValuesPlaceY[i] = (int)TS3[start_index].y;				
			}else if (ts == "ts4") {
				gridValuesPlaceX[i] = (int)TS4[start_index].x;
				gridValuesPlaceY[i] = (int)TS4[start_index].y;				
			}else if (ts == "ts") {
				gridValuesPlaceX[i] = (int)TS[start_index].x;
				gridValuesPlaceY[i] = (int)TS[start_index].y;	
			}  
			
			deerPerGrid[i] = 2;
			// start_index is advanced in place, so after the loop it points one past the last
			// copied entry. The next matching call's switch resets it, but a call that matches no
			// case starts from this advanced value.
			start_index ++;
				
		}
		
        // The 2-second wait happens inside the coroutine. This method returns at once, and
        // deersPlaced becomes true only after the scan completes.
        StartCoroutine(deergenerate(2.0f));
    }      
	
	
	
	/// <summary>
	/// Queues deer on a single cell given directly, with gridX matched against the grid row and
	/// gridY against the column. All four direction cases store the same values. Any other
	/// direction string leaves the newly allocated arrays at their default zeros, so the deer
	/// target row 0, column 0 instead.
	/// </summary>
	public void RandomDeerGenerate(string direction, int gridX, int gridY) {
	
		gridValuesPlaceX = new int[1];
		gridValuesPlaceY = new int[1];
		deerPerGrid      = new int[1];
		
		
		switch(direction) {
		case "left":
			gridValuesPlaceX[0] = gridX;
			gridValuesPlaceY[0] = gridY;
			deerPerGrid[0] = 2;
			break;
		case "right":
			gridValuesPlaceX[0] = gridX;
			gridValuesPlaceY[0] = gridY;
			deerPerGrid[0] = 2;			
			break;
		case "up":
			gridValuesPlaceX[0] = gridX;
			gridValuesPlaceY[0] = gridY;	
			deerPerGrid[0] = 2;	
			break;
		case "down":
			gridValuesPlaceX[0] = gridX;
			gridValuesPlaceY[0] = gridY;
			deerPerGrid[0] = 2;						
			break;
			
		}		
		
		
        // Waits 1 second before placing, half the delay used by the list-based overload. The two
        // log lines report the call and the requested cell.
        StartCoroutine(deergenerate(1.0f));
        Debug.Log("Deer generate");
        Debug.Log("GRID X Y " + gridX + " " + gridY );
        
        
    }
	
	
	/// <summary>
	/// Coroutine that waits timer seconds, then walks all 25 cells and spawns deer where the cell's
	/// row and column match an entry of gridValuesPlaceX/Y. Each matching entry gets two spawn
	/// attempts. An attempt runs only while GameManager.numDeersPresent is below both kill_quantity
	/// + 1 and 3. With kill_quantity 1 at most 2 deer can be present; with kill_quantity 5 the
	/// limit of 3 applies. A target listed twice is matched once per copy, giving it four attempts.
	/// </summary>
	IEnumerator deergenerate( float timer )  {  
		
		Debug.Log("Deer Generate....");
        
        yield return new WaitForSeconds(timer);
        
        // Rows split the collider's z extent and columns split its x extent. The bounds are read
        // again for every cell, so the layout follows the collider's current size.
        for (int Row = 0; Row < grid.GetLength(0); Row++) // for each row
        {
            for (int Column = 0; Column < grid.GetLength(1); Column++)  // for each column of this row
            {
                // define grid spacing based upon x and z variables

                float cellWidth		= (collider.bounds.size.x / grid.GetLength(1)); // entire width divided by number of columns
                // Example: a collider 500 units wide on x with 5 columns gives cellWidth 100, so
                // column 2 spans local x 200 to 300. Depth splits by rows in the same way.
                float cellDepth		= (collider.bounds.size.z / grid.GetLength(0)); // entire depth divided by number of rows

                float minX			= cellWidth * Column;                       // cell size times column position, left side
                float maxX			= cellWidth * Column + cellWidth;           // cell size times this column, plus cell width (used for random range)
                float minZ			= cellDepth * Row;							// cell size * current row
                float maxZ			= cellDepth * Row + cellDepth;              // cell size per row * current cell count, used for random range

                int objectIndex		= 0;
                int objectsPlaced	= 0;
                int possibleObjects	= 0;

                // populate to place arrays that are provided at runtime using the populate.cs script.

                for(int i=0; i<gridValuesPlaceX.Length; i++) {
						
                        // The X array is compared with Row and the Y array with Column. An X value
                        // therefore selects a z band and a Y value selects an x band.
                        if (Row == gridValuesPlaceX[i] && Column == gridValuesPlaceY[i])
                        {
                            // Two spawn attempts per matching entry. Each attempt rechecks the
                            // population cap, so the second can be skipped once the first deer is
                            // counted.
                            for(int deerCount=0; deerCount < 2; deerCount++) {

                            // create a vector to store the calculated random position
                            Vector3 newPosition = new Vector3(Random.Range(minX, maxX), transform.localPosition.y , Random.Range(minZ, maxZ));

                            // The random point is built in this object's local space, with height
                            // taken from this object's localPosition.y. It is converted to world
                            // space here before the deer is instantiated.
                            newPosition = transform.TransformPoint(newPosition);

                            // instantiate random objects
                            if( GameManager.numDeersPresent < MissionControl.kill_quantity+1 && GameManager.numDeersPresent < 3) { 
                            // Integer Random.Range excludes its upper bound, so stuffToPlace[0]
                            // and stuffToPlace[1] are chosen with equal odds. When Start put the
                            // same prefab in both slots, every deer is that prefab.
                            GameObject newObject = Instantiate(stuffToPlace[Random.Range(0, 2)], newPosition, Quaternion.identity) as GameObject;
                            print (newObject.transform.position);

                            // turn object to a random direction
                            newObject.transform.RotateAroundLocal(Vector3.up, Random.value * 2 * Mathf.PI);

                            // position object on terrain
                            Ray newRay = new Ray(newObject.transform.position, Vector3.down);
                            // declare variable to store result of raycast

                            RaycastHit hit;

                            // use raycast to check for height of terrain
                            if (Physics.Raycast(newRay, out hit, 600f) && hit.transform.name == "final1_terrain")
                            {
                                // The ray starts at the spawn point and reaches 600 units
                                // downward. Only a hit on an object named final1_terrain counts as
                                // ground. Moving the deer down by hit.distance brings its pivot to
                                // the hit point.
                                newObject.transform.Translate(new Vector3(0f, -hit.distance, 0f));
                                // increase objects placed counter
                                objectsPlaced++;

                                // The deer is listed and counted together. Because the counter
                                // rises here, the cap check on the cell's second attempt already
                                // includes this deer.
                                ThrowFood.deers.Add(newObject.transform.gameObject);

                                GameManager.numDeersPresent++;

                            }
                            else
                            {

                                // Fallback when the ray misses or hits anything other than the
                                // terrain: nudge the deer sideways and cast again. Each nudge
                                // starts from the previous position, so the search drifts as a
                                // random walk rather than circling the first point.
                                bool isPlaced = false;
                                int whileCounter = 0;

                                while (!isPlaced)
                                {
                                    whileCounter++;

                                    // Integer Random.Range gives a step of -8 to 7 on each of
                                    // local x and z per try, while height stays unchanged.
                                    newObject.transform.Translate(new Vector3(Random.Range(-8, 8), 0, Random.Range(-8, 8)));
                                    newRay = new Ray(newObject.transform.position, Vector3.down);

                                    if (Physics.Raycast(newRay, out hit, 600f) && hit.transform.name == "final1_terrain")
                                    {
                                        newObject.transform.Translate(new Vector3(0f, -hit.distance, 0f));
                                        
                                        objectsPlaced++;
                                        
                                        ThrowFood.deers.Add(newObject.transform.gameObject);
                                        
                                        GameManager.numDeersPresent++;
                                        
                                        isPlaced = true;
                                    }

                                    // If this loops forever - skip and try again.

                                    if (whileCounter == 200)
                                    {
                                        // After 200 failed nudges the deer is destroyed without
                                        // being listed or counted, and setting isPlaced ends the
                                        // while loop.
                                        Destroy(newObject);
                                        whileCounter = 0;
                                        isPlaced = true;
											
										// If the cap still allows more deer, a new coroutine
										// rescans the whole grid after 1 second, using whatever
										// target arrays are current then. All four area branches
										// apply the same test, and no retry starts for any other
										// area value. The current coroutine also carries on, so
										// the cell's remaining attempt still runs.
										if(SnapToCenter.currentArea == 1) {
											if (GameManager.numDeersPresent < MissionControl.kill_quantity + 1 && GameManager.numDeersPresent < 3){
                                                StartCoroutine(deergenerate(1.0f));
                                            }
										}else if(SnapToCenter.currentArea == 2) {
											if (GameManager.numDeersPresent < MissionControl.kill_quantity + 1 && GameManager.numDeersPresent < 3){
                                                StartCoroutine(deergenerate(1.0f));
                                            }
										}else if(SnapToCenter.currentArea == 3) {
											if (GameManager.numDeersPresent < MissionControl.kill_quantity + 1 && GameManager.numDeersPresent < 3){
                                                StartCoroutine(deergenerate(1.0f));
                                            }
										} else if (SnapToCenter.currentArea == 4){
                                                if (GameManager.numDeersPresent < MissionControl.kill_quantity + 1 && GameManager.numDeersPresent < 3)
                                                {
                                                    StartCoroutine(deergenerate(1.0f));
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
		
		// Set at the end of every scan, including scans that placed nothing and each retry
		// coroutine started above.
		deersPlaced = true;

    }
    

	
    // Use this for initialization
    void Start () {

        // Resolves the hunt's deer type string, then maps it to two prefabs in stuffToPlace. If
        // the string stays empty or names no case, stuffToPlace keeps its Inspector values.
        // deergenerate reads stuffToPlace after its delay, so the prefabs it spawns are whatever
        // this method left there.
        string huntDeerType = string.Empty;

        // Every lookup is gated on ProgressionHuntNumberR3 being positive, including the area 4
        // and tournament lookups. Hunt numbers are 1-based, hence the - 1 when indexing the
        // tables.
        if (ProShopManager.ProgressionHuntNumberR3 > 0)
        {
            // Hunt types 1, 2 and 3 each read a table per area. Only areas 3 and 4 resolve a
            // value; in areas 1 and 2 the type stays empty. Trim strips surrounding whitespace so
            // the value can match the case labels.
            if (MissionManager.Hunt_type == 1)
            {
                if (SnapToCenter.currentArea == 3)
                    huntDeerType = ProgressionHuntManagerR3.DeerType[ProShopManager.ProgressionHuntNumberR3 - 1].Trim();
                else if (SnapToCenter.currentArea == 4)
                    huntDeerType = ProgressionHuntManagerR4.DeerType[ProShopManager.ProgressionHuntNumberR4 - 1].Trim();
                    
            }
            else if (MissionManager.Hunt_type == 2)
            {
                if (SnapToCenter.currentArea == 3)
                    huntDeerType = HuntListStringCSVR3.CashHuntDeerType[ProShopManager.cash_hunt_numberR3 - 1].Trim();
                else if (SnapToCenter.currentArea == 4)
                    huntDeerType =  HuntListStringCSVR4.CashHuntDeerType[ProShopManager.cash_hunt_numberR4 - 1].Trim();

            }
            else if (MissionManager.Hunt_type == 3)
            {
                if (SnapToCenter.currentArea == 3)
                    huntDeerType = HuntListStringCSVR3.InvitationalHuntDeerType[ProShopManager.Invitational_Hunt_NumberR3 - 1].Trim();
                else if (SnapToCenter.currentArea == 4)
                    huntDeerType = HuntListStringCSVR4.InvitationalHuntDeerType[ProShopManager.Invitational_Hunt_NumberR4 - 1].Trim();

            }
            else if (MissionManager.Hunt_type == 4) {
                // Tournament hunts check the day flags against the exact string "YES" and take the
                // first day that is set, whatever the area. These names are not trimmed, so they
                // must equal a case label exactly.
                if (FullTournamentInitializer.isTournamentDay1 == "YES") {
                    huntDeerType = FullTournamentParser.day1TargetNames[BowHunterMemory.GetTournamentHuntNum() - 1];
                }
                else if (FullTournamentInitializer.isTournamentDay2 == "YES") {
                    huntDeerType = FullTournamentParser.day2TargetNames[BowHunterMemory.GetTournamentHuntNum() - 1];
                }
                else if (FullTournamentInitializer.isTournamentDay3 == "YES") {
                    huntDeerType = FullTournamentParser.day3TargetNames[BowHunterMemory.GetTournamentHuntNum()- 1];
                }
            }
        }



		// Area 1 table. Matching is exact and case-sensitive, so "buck" and "Buck" are different
		// keys. The capitalised and mule keys have no case here, so they keep the Inspector
		// prefabs. The fixed indices reach AllDeerPrefab[10], so that array needs eleven entries.
		if(SnapToCenter.currentArea == 1) {	
		
            switch (huntDeerType)
            {
                // Two different doe prefabs, so each spawn is one or the other with equal odds.
                case "any":
                    stuffToPlace[0] = AllDoePrefabs[0];
                    stuffToPlace[1] = AllDoePrefabs[1];
                    break;

                // Doe cases pair a doe prefab with an AllDeerPrefab entry, so about half the
                // spawns come from each. For example, "r1-doe-04" pairs doe index 3 with deer
                // index 4.
                case "r1-doe-01":
                    stuffToPlace[0] = AllDoePrefabs[0];
                    stuffToPlace[1] = AllDeerPrefab[0];
                    break;

                case "r1-doe-02":
                    stuffToPlace[0] = AllDoePrefabs[1];
                    stuffToPlace[1] = AllDeerPrefab[0];
                    break;

                case "r1-doe-03":
                    stuffToPlace[0] = AllDoePrefabs[2];
                    stuffToPlace[1] = AllDeerPrefab[2];
                    break;

                case "r1-doe-04":
                    stuffToPlace[0] = AllDoePrefabs[3];
                    stuffToPlace[1] = AllDeerPrefab[4];
                    break;

                case "r1-doe-05":
                    stuffToPlace[0] = AllDoePrefabs[4];
                    stuffToPlace[1] = AllDeerPrefab[4];
                    break;

                case "r1-doe-06":
                    stuffToPlace[0] = AllDoePrefabs[5];
                    stuffToPlace[1] = AllDeerPrefab[5];
                    break;

                case "r1-doe-07":
                    stuffToPlace[0] = AllDoePrefabs[6];
                    stuffToPlace[1] = AllDeerPrefab[6];
                    break;

                // Most buck cases put the same prefab in both slots, so every spawn is that prefab
                // whichever slot deergenerate draws.
                case "r1-buck-02":
                    stuffToPlace[0] = AllDeerPrefab[1];
                    stuffToPlace[1] = AllDeerPrefab[1];
                    break;

                case "r1-buck-03":
                    stuffToPlace[0] = AllDeerPrefab[2];
                    stuffToPlace[1] = AllDeerPrefab[2];
                    break;

                case "r1-buck-04":
                    stuffToPlace[0] = AllDeerPrefab[3];
                    stuffToPlace[1] = AllDeerPrefab[3];
                    break;

                case "r1-buck-05":
                    stuffToPlace[0] = AllDeerPrefab[4];
                    stuffToPlace[1] = AllDeerPrefab[4];
                    break;

                case "r1-buck-05b":
                    stuffToPlace[0] = AllDeerPrefab[5];
                    stuffToPlace[1] = AllDeerPrefab[5];
                    break;

                // "r1-buck-05b" above and "r1-buck-06" here both map to AllDeerPrefab[5].
                case "r1-buck-06":
                    stuffToPlace[0] = AllDeerPrefab[5];
                    stuffToPlace[1] = AllDeerPrefab[5];
                    break;

                case "r1-buck-07":
                    stuffToPlace[0] = AllDeerPrefab[6];
                    stuffToPlace[1] = AllDeerPrefab[6];
                    break;
                    
                case "r1-buck-08":
                    stuffToPlace[0] = AllDeerPrefab[7];
                    stuffToPlace[1] = AllDeerPrefab[7];
                    break;

                case "r1-doe-08":
                    stuffToPlace[0] = AllDoePrefabs[7];
                    stuffToPlace[1] = AllDeerPrefab[7];
                    break;

                case "r1-buck-08a":
                    stuffToPlace[0] = AllDeerPrefab[8];
                    stuffToPlace[1] = AllDeerPrefab[8];
                    break;

                case "r1-buck-09":
                    stuffToPlace[0] = AllDeerPrefab[9];
                    stuffToPlace[1] = AllDeerPrefab[9];
                    break;

                // "mature", "12-point buck" and "16-point buck" all map to AllDeerPrefab[10], the
                // highest index this table reads.
                case "mature":
                    stuffToPlace[0] = AllDeerPrefab[10];
                    stuffToPlace[1] = AllDeerPrefab[10];
                    break;

                // "buck" pairs index 1 with index 0, so spawns mix two prefabs, unlike the buck
                // cases that repeat one.
                case "buck":
                    stuffToPlace[0] = AllDeerPrefab[1];
                    stuffToPlace[1] = AllDeerPrefab[0];
                    break;

                case "6-point buck":
                    stuffToPlace[0] = AllDeerPrefab[5];
                    stuffToPlace[1] = AllDeerPrefab[5];
                    break;

                case "8-point buck":
                    stuffToPlace[0] = AllDeerPrefab[7];
                    stuffToPlace[1] = AllDeerPrefab[7];
                    break;

                case "10-point buck":
                    stuffToPlace[0] = AllDeerPrefab[9];
                    stuffToPlace[1] = AllDeerPrefab[9];
                    break;


                case "12-point buck":
                    stuffToPlace[0] = AllDeerPrefab[10];
                    stuffToPlace[1] = AllDeerPrefab[10];
                    // Logs the resolved type for this case only.
                    Debug.Log("Within Switch Deer Type:" + huntDeerType);
                    break;


                case "16-point buck":
                    stuffToPlace[0] = AllDeerPrefab[10];
                    stuffToPlace[1] = AllDeerPrefab[10];
                    break;

            }
		}
		
		else
		
		if(SnapToCenter.currentArea == 2) {
            // Area 2 table: the lower-case keys of area 1 plus capitalised and mule keys. Unlike
            // areas 3 and 4, there is no "0" to "any" conversion, so "0" matches nothing here.
            switch (huntDeerType)
            {
                case "any":
                    stuffToPlace[0] = AllDoePrefabs[0];
                    stuffToPlace[1] = AllDoePrefabs[1];
                    break;

                case "r1-doe-01":
                    stuffToPlace[0] = AllDoePrefabs[0];
                    stuffToPlace[1] = AllDeerPrefab[0];
                    break;

                case "r1-doe-02":
                    stuffToPlace[0] = AllDoePrefabs[1];
                    stuffToPlace[1] = AllDeerPrefab[0];
                    break;

                case "r1-doe-03":
                    stuffToPlace[0] = AllDoePrefabs[2];
                    stuffToPlace[1] = AllDeerPrefab[2];
                    break;

                case "r1-doe-04":
                    stuffToPlace[0] = AllDoePrefabs[3];
                    stuffToPlace[1] = AllDeerPrefab[4];
                    break;

                case "r1-doe-05":
                    stuffToPlace[0] = AllDoePrefabs[4];
                    stuffToPlace[1] = AllDeerPrefab[4];
                    break;

                case "r1-doe-06":
                    stuffToPlace[0] = AllDoePrefabs[5];
                    stuffToPlace[1] = AllDeerPrefab[5];
                    break;

                case "r1-doe-07":
                    stuffToPlace[0] = AllDoePrefabs[6];
                    stuffToPlace[1] = AllDeerPrefab[6];
                    break;

                case "r1-buck-02":
                    stuffToPlace[0] = AllDeerPrefab[1];
                    stuffToPlace[1] = AllDeerPrefab[1];
                    break;

                case "r1-buck-03":
                    stuffToPlace[0] = AllDeerPrefab[2];
                    stuffToPlace[1] = AllDeerPrefab[2];
                    break;

                case "r1-buck-04":
                    stuffToPlace[0] = AllDeerPrefab[3];
                    stuffToPlace[1] = AllDeerPrefab[3];
                    break;

                case "r1-buck-05":
                    stuffToPlace[0] = AllDeerPrefab[4];
                    stuffToPlace[1] = AllDeerPrefab[4];
                    break;

                case "r1-buck-05b":
                    stuffToPlace[0] = AllDeerPrefab[5];
                    stuffToPlace[1] = AllDeerPrefab[5];
                    break;

                case "r1-buck-06":
                    stuffToPlace[0] = AllDeerPrefab[5];
                    stuffToPlace[1] = AllDeerPrefab[5];
                    break;

                case "r1-buck-07":
                    stuffToPlace[0] = AllDeerPrefab[6];
                    stuffToPlace[1] = AllDeerPrefab[6];
                    break;

                case "r1-buck-08":
                    stuffToPlace[0] = AllDeerPrefab[7];
                    stuffToPlace[1] = AllDeerPrefab[7];
                    break;

                case "r1-doe-08":
                    stuffToPlace[0] = AllDoePrefabs[7];
                    stuffToPlace[1] = AllDeerPrefab[7];
                    break;

                case "r1-buck-08a":
                    stuffToPlace[0] = AllDeerPrefab[8];
                    stuffToPlace[1] = AllDeerPrefab[8];
                    break;

                case "r1-buck-09":
                    stuffToPlace[0] = AllDeerPrefab[9];
                    stuffToPlace[1] = AllDeerPrefab[9];
                    break;

                case "mature":
                    stuffToPlace[0] = AllDeerPrefab[10];
                    stuffToPlace[1] = AllDeerPrefab[10];
                    break;

                case "buck":
                    stuffToPlace[0] = AllDeerPrefab[1];
                    stuffToPlace[1] = AllDeerPrefab[0];
                    break;

                case "6-point buck":
                    stuffToPlace[0] = AllDeerPrefab[5];
                    stuffToPlace[1] = AllDeerPrefab[5];
                    break;

                case "8-point buck":
                    stuffToPlace[0] = AllDeerPrefab[7];
                    stuffToPlace[1] = AllDeerPrefab[7];
                    break;

                case "10-point buck":
                    stuffToPlace[0] = AllDeerPrefab[9];
                    stuffToPlace[1] = AllDeerPrefab[9];
                    break;

                case "12-point buck":
                    stuffToPlace[0] = AllDeerPrefab[10];
                    stuffToPlace[1] = AllDeerPrefab[10];
                    break;

                case "16-point buck":
                    stuffToPlace[0] = AllDeerPrefab[10];
                    stuffToPlace[1] = AllDeerPrefab[10];
                    break;

                // Random.Range(0, 10) draws an index from 0 to 9 once, when Start runs. Every deer
                // spawned afterwards uses that same pair. Both mule arrays need ten entries.
                case "Mule Any":
                    stuffToPlace[0] = AllMuleDoePrefab[Random.Range(0, 10)];
                    stuffToPlace[1] = AllMuleBuckPrefab[Random.Range(0, 10)];
                    break;

                // Capitalised "Any" pairs a random deer prefab (0 to 9) with a random doe prefab
                // (0 to 9), so AllDoePrefabs needs ten entries for this case.
                case "Any":
                    stuffToPlace[0] = AllDeerPrefab[Random.Range(0, 10)];
                    stuffToPlace[1] = AllDoePrefabs[Random.Range(0, 10)];
                    break;

                // Each slot draws index 0 or 1 independently, so both slots may end up with the
                // same prefab.
                case "Mule Buck":
                    stuffToPlace[0] = AllMuleBuckPrefab[Random.Range(0, 2)];
                    stuffToPlace[1] = AllMuleBuckPrefab[Random.Range(0, 2)];
                    break;

                case "Buck":
                    stuffToPlace[0] = AllDeerPrefab[Random.Range(0, 2)];
                    stuffToPlace[1] = AllDeerPrefab[Random.Range(0, 2)];
                    break;

                case "6-point Buck":
                    stuffToPlace[0] = AllDeerPrefab[5];
                    stuffToPlace[1] = AllDeerPrefab[5];
                    break;

                // Mule keys are written with spaces around the hyphen and must match that form.
                // The 12-, 14- and 16-point mule keys below all use AllMuleBuckPrefab[10].
                case "10 - point Mule Buck":
                    stuffToPlace[0] =  AllMuleBuckPrefab[9];
                    stuffToPlace[1] =  AllMuleBuckPrefab[9];
                    break;

                case "10-point Buck":
                    stuffToPlace[0] = AllDeerPrefab[9];
                    stuffToPlace[1] = AllDeerPrefab[9];
                    break;

                case "12-point Buck":
                    stuffToPlace[0] = AllDeerPrefab[10];
                    stuffToPlace[1] = AllDeerPrefab[10];
                    break;

                // "14-point Buck" shares AllDeerPrefab[10] with the 12- and 16-point keys.
                case "14-point Buck":
                    stuffToPlace[0] = AllDeerPrefab[10];
                    stuffToPlace[1] = AllDeerPrefab[10];
                    break;

                case "14 - point Mule Buck":
                    stuffToPlace[0] = AllMuleBuckPrefab[10];
                    stuffToPlace[1] = AllMuleBuckPrefab[10];
                    break;


                case "12 - point Mule Buck":
                    stuffToPlace[0] = AllMuleBuckPrefab[10];
                    stuffToPlace[1] = AllMuleBuckPrefab[10];
                    break;

                case "16-point Buck":
                    stuffToPlace[0] = AllDeerPrefab[10];
                    stuffToPlace[1] = AllDeerPrefab[10];
                    break;

                case "16 - point Mule Buck":
                    stuffToPlace[0] = AllMuleBuckPrefab[10];
                    stuffToPlace[1] = AllMuleBuckPrefab[10];
                    break;

            }

        } else

   //N e w R A N C H E S

	
	if(SnapToCenter.currentArea == 3)
    {
                // A type of "0" is treated as "any", which yields the two-doe pair below.
                if (huntDeerType == "0") {
                    huntDeerType = "any";
                }



            // Same mapping as the area 2 table, key for key.
            switch (huntDeerType)
            {
                case "any":
                    stuffToPlace[0] = AllDoePrefabs[0];
                    stuffToPlace[1] = AllDoePrefabs[1];
                    break;

                case "r1-doe-01":
                    stuffToPlace[0] = AllDoePrefabs[0];
                    stuffToPlace[1] = AllDeerPrefab[0];
                    break;

                case "r1-doe-02":
                    stuffToPlace[0] = AllDoePrefabs[1];
                    stuffToPlace[1] = AllDeerPrefab[0];
                    break;

                case "r1-doe-03":
                    stuffToPlace[0] = AllDoePrefabs[2];
                    stuffToPlace[1] = AllDeerPrefab[2];
                    break;

                case "r1-doe-04":
                    stuffToPlace[0] = AllDoePrefabs[3];
                    stuffToPlace[1] = AllDeerPrefab[4];
                    break;

                case "r1-doe-05":
                    stuffToPlace[0] = AllDoePrefabs[4];
                    stuffToPlace[1] = AllDeerPrefab[4];
                    break;

                case "r1-doe-06":
                    stuffToPlace[0] = AllDoePrefabs[5];
                    stuffToPlace[1] = AllDeerPrefab[5];
                    break;

                case "r1-doe-07":
                    stuffToPlace[0] = AllDoePrefabs[6];
                    stuffToPlace[1] = AllDeerPrefab[6];
                    break;

                case "r1-buck-02":
                    stuffToPlace[0] = AllDeerPrefab[1];
                    stuffToPlace[1] = AllDeerPrefab[1];
                    break;

                case "r1-buck-03":
                    stuffToPlace[0] = AllDeerPrefab[2];
                    stuffToPlace[1] = AllDeerPrefab[2];
                    break;

                case "r1-buck-04":
                    stuffToPlace[0] = AllDeerPrefab[3];
                    stuffToPlace[1] = AllDeerPrefab[3];
                    break;

                case "r1-buck-05":
                    stuffToPlace[0] = AllDeerPrefab[4];
                    stuffToPlace[1] = AllDeerPrefab[4];
                    break;

                case "r1-buck-05b":
                    stuffToPlace[0] = AllDeerPrefab[5];
                    stuffToPlace[1] = AllDeerPrefab[5];
                    break;

                case "r1-buck-06":
                    stuffToPlace[0] = AllDeerPrefab[5];
                    stuffToPlace[1] = AllDeerPrefab[5];
                    break;

                case "r1-buck-07":
                    stuffToPlace[0] = AllDeerPrefab[6];
                    stuffToPlace[1] = AllDeerPrefab[6];
                    break;

                case "r1-buck-08":
                    stuffToPlace[0] = AllDeerPrefab[7];
                    stuffToPlace[1] = AllDeerPrefab[7];
                    break;

                case "r1-doe-08":
                    stuffToPlace[0] = AllDoePrefabs[7];
                    stuffToPlace[1] = AllDeerPrefab[7];
                    break;

                case "r1-buck-08a":
                    stuffToPlace[0] = AllDeerPrefab[8];
                    stuffToPlace[1] = AllDeerPrefab[8];
                    break;

                case "r1-buck-09":
                    stuffToPlace[0] = AllDeerPrefab[9];
                    stuffToPlace[1] = AllDeerPrefab[9];
                    break;

                case "mature":
                    stuffToPlace[0] = AllDeerPrefab[10];
                    stuffToPlace[1] = AllDeerPrefab[10];
                    break;

                case "buck":
                    stuffToPlace[0] = AllDeerPrefab[1];
                    stuffToPlace[1] = AllDeerPrefab[0];
                    break;

                case "6-point buck":
                    stuffToPlace[0] = AllDeerPrefab[5];
                    stuffToPlace[1] = AllDeerPrefab[5];
                    break;

                case "8-point buck":
                    stuffToPlace[0] = AllDeerPrefab[7];
                    stuffToPlace[1] = AllDeerPrefab[7];
                    break;

                case "10-point buck":
                    stuffToPlace[0] = AllDeerPrefab[9];
                    stuffToPlace[1] = AllDeerPrefab[9];
                    break;

                case "12-point buck":
                    stuffToPlace[0] = AllDeerPrefab[10];
                    stuffToPlace[1] = AllDeerPrefab[10];
                    break;

                case "16-point buck":
                    stuffToPlace[0] = AllDeerPrefab[10];
                    stuffToPlace[1] = AllDeerPrefab[10];
                    break;

                case "Mule Any":
                    stuffToPlace[0] = AllMuleDoePrefab[Random.Range(0, 10)];
                    stuffToPlace[1] = AllMuleBuckPrefab[Random.Range(0, 10)];
                    break;

                case "Any":
                    stuffToPlace[0] = AllDeerPrefab[Random.Range(0, 10)];
                    stuffToPlace[1] = AllDoePrefabs[Random.Range(0, 10)];
                    break;

                case "Mule Buck":
                    stuffToPlace[0] = AllMuleBuckPrefab[Random.Range(0, 2)];
                    stuffToPlace[1] = AllMuleBuckPrefab[Random.Range(0, 2)];
                    break;

                case "Buck":
                    stuffToPlace[0] = AllDeerPrefab[Random.Range(0, 2)];
                    stuffToPlace[1] = AllDeerPrefab[Random.Range(0, 2)];
                    break;

                case "6-point Buck":
                    stuffToPlace[0] = AllDeerPrefab[5];
                    stuffToPlace[1] = AllDeerPrefab[5];
                    break;

                case "10 - point Mule Buck":
                    stuffToPlace[0] = AllMuleBuckPrefab[9];
                    stuffToPlace[1] = AllMuleBuckPrefab[9];
                    break;

                case "10-point Buck":
                    stuffToPlace[0] = AllDeerPrefab[9];
                    stuffToPlace[1] = AllDeerPrefab[9];
                    break;

                case "12-point Buck":
                    stuffToPlace[0] = AllDeerPrefab[10];
                    stuffToPlace[1] = AllDeerPrefab[10];
                    break;

                case "14-point Buck":
                    stuffToPlace[0] = AllDeerPrefab[10];
                    stuffToPlace[1] = AllDeerPrefab[10];
                    break;

                case "14 - point Mule Buck":
                    stuffToPlace[0] = AllMuleBuckPrefab[10];
                    stuffToPlace[1] = AllMuleBuckPrefab[10];
                    break;


                case "12 - point Mule Buck":
                    stuffToPlace[0] = AllMuleBuckPrefab[10];
                    stuffToPlace[1] = AllMuleBuckPrefab[10];
                    break;

                case "16-point Buck":
                    stuffToPlace[0] = AllDeerPrefab[10];
                    stuffToPlace[1] = AllDeerPrefab[10];
                    break;

                case "16 - point Mule Buck":
                    stuffToPlace[0] = AllMuleBuckPrefab[10];
                    stuffToPlace[1] = AllMuleBuckPrefab[10];
                    break;

            }
		
    }
	
	
	 //N e w R A N C H E S

	
	if(SnapToCenter.currentArea == 4)
    {
		 // Area 4 applies the same "0" fallback and the same table as area 3. This is a separate
		 // if rather than part of the else chain above, but currentArea can equal only one of the
		 // values.
		 if(huntDeerType == "0") {
			huntDeerType = "any";
		}	
		
				
		switch(huntDeerType) {
		case "any":
			stuffToPlace[0] = AllDoePrefabs[0];
			stuffToPlace[1] = AllDoePrefabs[1];
			break;

		case "r1-doe-01":
			stuffToPlace[0] = AllDoePrefabs[0];
			stuffToPlace[1] = AllDeerPrefab[0];
			break;

		case "r1-doe-02":
			stuffToPlace[0] = AllDoePrefabs[1];
			stuffToPlace[1] = AllDeerPrefab[0];
			break;

		case "r1-doe-03":
			stuffToPlace[0] = AllDoePrefabs[2];
			stuffToPlace[1] = AllDeerPrefab[2];
			break;

		case "r1-doe-04":
			stuffToPlace[0] = AllDoePrefabs[3];
			stuffToPlace[1] = AllDeerPrefab[4];
			break;

		case "r1-doe-05":
			stuffToPlace[0] = AllDoePrefabs[4];
			stuffToPlace[1] = AllDeerPrefab[4];
			break;

		case "r1-doe-06":
			stuffToPlace[0] = AllDoePrefabs[5];
			stuffToPlace[1] = AllDeerPrefab[5];
			break;

		case "r1-doe-07":
			stuffToPlace[0] = AllDoePrefabs[6];
			stuffToPlace[1] = AllDeerPrefab[6];
			break;

		case "r1-buck-02":
			stuffToPlace[0] = AllDeerPrefab[1];
			stuffToPlace[1] = AllDeerPrefab[1];
			break;

		case "r1-buck-03":
			stuffToPlace[0] = AllDeerPrefab[2];
			stuffToPlace[1] = AllDeerPrefab[2];
			break;

		case "r1-buck-04":
			stuffToPlace[0] = AllDeerPrefab[3];
			stuffToPlace[1] = AllDeerPrefab[3];
			break;

		case "r1-buck-05":
			stuffToPlace[0] = AllDeerPrefab[4];
			stuffToPlace[1] = AllDeerPrefab[4];
			break;

		case "r1-buck-05b":
			stuffToPlace[0] = AllDeerPrefab[5];
			stuffToPlace[1] = AllDeerPrefab[5];
			break;

		case "r1-buck-06":
			stuffToPlace[0] = AllDeerPrefab[5];
			stuffToPlace[1] = AllDeerPrefab[5];
			break;

		case "r1-buck-07":
			stuffToPlace[0] = AllDeerPrefab[6];
			stuffToPlace[1] = AllDeerPrefab[6];
			break;
			
		case "r1-buck-08":
			stuffToPlace[0] = AllDeerPrefab[7];
			stuffToPlace[1] = AllDeerPrefab[7];
			break;

		case "r1-doe-08":
			stuffToPlace[0] = AllDoePrefabs[7];
			stuffToPlace[1] = AllDeerPrefab[7];
			break;
			
		case "r1-buck-08a":
			stuffToPlace[0] = AllDeerPrefab[8];
			stuffToPlace[1] = AllDeerPrefab[8];
			break;

		case "r1-buck-09":
			stuffToPlace[0] = AllDeerPrefab[9];
			stuffToPlace[1] = AllDeerPrefab[9];
			break;
			
		case "mature":
			stuffToPlace[0] = AllDeerPrefab[10];
			stuffToPlace[1] = AllDeerPrefab[10];
			break;
     

        case "buck":
			stuffToPlace[0] = AllDeerPrefab[1];
			stuffToPlace[1] = AllDeerPrefab[0];
			break;  

		case "6-point buck":
			stuffToPlace[0] = AllDeerPrefab[5];
			stuffToPlace[1] = AllDeerPrefab[5];
			break;

		case "8-point buck":
			stuffToPlace[0] = AllDeerPrefab[7];
			stuffToPlace[1] = AllDeerPrefab[7];
			break;

		case "10-point buck":
			stuffToPlace[0] = AllDeerPrefab[9];
			stuffToPlace[1] = AllDeerPrefab[9];
			break;

		case "12-point buck":
			stuffToPlace[0] = AllDeerPrefab[10];
			stuffToPlace[1] = AllDeerPrefab[10];
			break;

		case "16-point buck":
			stuffToPlace[0] = AllDeerPrefab[10];
			stuffToPlace[1] = AllDeerPrefab[10];
			break;

		case "Mule Any":
			stuffToPlace[0] = AllMuleDoePrefab[Random.Range(0,10)];
			stuffToPlace[1] = AllMuleBuckPrefab[Random.Range(0,10)];
			break;
			
		case "Any":
			stuffToPlace[0] = AllDeerPrefab[Random.Range(0,10)];
			stuffToPlace[1] = AllDoePrefabs[Random.Range(0,10)];
			break;

		case "Mule Buck":
			stuffToPlace[0] = AllMuleBuckPrefab[Random.Range(0,2)];
			stuffToPlace[1] = AllMuleBuckPrefab[Random.Range(0,2)];
			break;
		
		case "Buck":
			stuffToPlace[0] = AllDeerPrefab[Random.Range(0,2)];
			stuffToPlace[1] = AllDeerPrefab[Random.Range(0,2)];
			break;
			
		case "6-point Buck":
			stuffToPlace[0] = AllDeerPrefab[5];
			stuffToPlace[1] = AllDeerPrefab[5];
			break;

		case "10 - point Mule Buck":
			stuffToPlace[0] = AllMuleBuckPrefab[9];
			stuffToPlace[1] = AllMuleBuckPrefab[9];
			break;
			
		case "10-point Buck":
			stuffToPlace[0] = AllDeerPrefab[9];
			stuffToPlace[1] = AllDeerPrefab[9];
			break;

		case "12-point Buck":
			stuffToPlace[0] = AllDeerPrefab[10];
			stuffToPlace[1] = AllDeerPrefab[10];
			break;

		case "14-point Buck":
			stuffToPlace[0] = AllDeerPrefab[10];
			stuffToPlace[1] = AllDeerPrefab[10];
			break;

		case "14 - point Mule Buck":
			stuffToPlace[0] = AllMuleBuckPrefab[10];
			stuffToPlace[1] = AllMuleBuckPrefab[10];
			break;
       
		 
		 case "12 - point Mule Buck":
			stuffToPlace[0] = AllMuleBuckPrefab[10];
			stuffToPlace[1] = AllMuleBuckPrefab[10];
			break;
			
		case "16-point Buck":
			stuffToPlace[0] = AllDeerPrefab[10];
			stuffToPlace[1] = AllDeerPrefab[10];
			break;

		case "16 - point Mule Buck":
			stuffToPlace[0] = AllMuleBuckPrefab[10];
			stuffToPlace[1] = AllMuleBuckPrefab[10];
			break;
			
			}
		
	}

    }//end START



    /// <summary>
    /// Draws debug lines every frame: first the twelve edges of the collider's world bounding box
    /// in green, then each of the 25 grid cells in blue. A Debug.DrawLine without a duration lasts
    /// one frame, so the calls repeat each Update to keep the lines visible.
    /// </summary>
    void Update() // green edges of the mesh
    {
        //place the cell boundaries of the grid in the scene
		
		Vector3 _min		= collider.bounds.min;
        Vector3 _max		= collider.bounds.max;
        // Each corner takes its x, y and z from either the bounds minimum or maximum. bright holds
        // the same point as tright, and brightTop the same point as tleftTop.
        Vector3 bleft		= new Vector3(_min.x, _min.y, _max.z);
        Vector3 bleftTop	= new Vector3(_min.x, _max.y, _min.z);
        Vector3 bright		= new Vector3(_max.x, _min.y, _min.z);
        Vector3 brightTop	= new Vector3(_min.x, _max.y, _max.z);
        Vector3 tleft		= new Vector3(_max.x, _min.y, _max.z); // position 6 index 
        Vector3 tleftTop	= new Vector3(_min.x, _max.y, _max.z);//position 7 index
        Vector3 tright      = new Vector3(_max.x, _min.y, _min.z); // position 4 index
        Vector3 trightTop	= new Vector3(_max.x, _max.y, _min.z); //position 5
     
        Color lineColor		= Color.green;	// base shapes
  
  
        // These four lines connect the corners at y = max, outlining the top face.
        Debug.DrawLine(tleftTop, _max, lineColor);
        Debug.DrawLine(_max, trightTop,lineColor );
        
        Debug.DrawLine(trightTop,bleftTop, lineColor );
     
        Debug.DrawLine(bleftTop, tleftTop, lineColor );
      
        // These four outline the bottom face at y = min.
        Debug.DrawLine(bleft,tleft, lineColor );
  
        Debug.DrawLine(tleft, tright, lineColor );
    
        Debug.DrawLine(tright,_min, lineColor );
     
        Debug.DrawLine(_min, bleft,  lineColor );
        
        // Four vertical edges join each top corner to the bottom corner beneath it, for example
        // tleftTop (min.x, max.y, max.z) to bleft (min.x, min.y, max.z).
        Debug.DrawLine(tleftTop, bleft, lineColor );
      
        Debug.DrawLine(_max, tleft, lineColor );
     
        Debug.DrawLine(trightTop, tright, lineColor);
 
        Debug.DrawLine(bleftTop, _min, lineColor);
        
        
        //draw grid cells
        for (int Row = 0; Row < grid.GetLength(0); Row++) 
        {	
            for (int Column = 0; Column < grid.GetLength(1); Column++) 
            {
                // define grid spacing based upon x and z variables  

                float cellWidth		= (collider.bounds.size.x / grid.GetLength(1)); // entire width divided by number of columns
                // Same cell arithmetic as deergenerate, so the drawn cells match the bands used
                // for spawning before that method's local-to-world conversion.
                float cellDepth		= (collider.bounds.size.z / grid.GetLength(0)); // entire depth divided by number of rows

                float minX			= cellWidth * Column;                       // cell size times column position, left side
                float maxX			= cellWidth * Column + cellWidth;           // cell size times this column, plus cell width
                float minZ			= cellDepth * Row;							// cell size * current row
                float maxZ			= cellDepth * Row + cellDepth;              // cell size per row * current cell count

                //set floor height of each cell
                Vector3 cellMin			= new Vector3(minX, 0, minZ);
                // Both cell corners have y set to 0 and are used directly as world positions. Each
                // cell therefore lies on the y = 0 plane, offset from the world origin by its
                // column and row bands. Because the top and bottom points coincide, the twelve
                // lines trace one flat rectangle.
                Vector3 cellMax			= new Vector3(maxX, 0, maxZ);
                Vector3 cellBleft		= new Vector3(cellMin.x, cellMin.y, cellMax.z);
                Vector3 cellBleftTop	= new Vector3(cellMin.x, cellMax.y, cellMin.z);
                Vector3 cellTright		= new Vector3(cellMax.x, cellMin.y, cellMin.z);
                Vector3 cellTleftTop	= new Vector3(cellMin.x, cellMax.y, cellMax.z);
                Vector3 cellTleft		= new Vector3(cellMax.x, cellMin.y, cellMax.z);
                Vector3 cellTrightTop	= new Vector3(cellMax.x, cellMax.y, cellMin.z);
        
                Color cellColor		= Color.blue;
				
                // Rectangle edges for the cell. With every point at y = 0, the four vertical lines
                // at the end have zero length.
                Debug.DrawLine(cellTleftTop, cellMax, cellColor);//1-2
                Debug.DrawLine(cellMax, cellTrightTop, cellColor);//2-3
                Debug.DrawLine(cellTrightTop, cellBleftTop, cellColor); // 3-1 join together, close the poly

                Debug.DrawLine(cellBleftTop, cellTleftTop, cellColor);
                Debug.DrawLine(cellBleft, cellTleft, cellColor);
                Debug.DrawLine(cellTleft, cellTright, cellColor);

                Debug.DrawLine(cellTright, cellMin, cellColor);
                Debug.DrawLine(cellMin, cellBleft, cellColor);

                Debug.DrawLine(cellTleftTop, cellBleft, cellColor);
                Debug.DrawLine(cellMax, cellTleft, cellColor);
                Debug.DrawLine(cellTrightTop, cellTright, cellColor);
                Debug.DrawLine(cellBleftTop, cellMin, cellColor);
        
            }// end column loop
        }// end row loop


    }// end update

}// end of class
