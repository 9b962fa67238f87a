/*
 * Loads the six trophy-room slot sprite IDs from BowHunterMemory into static fields and applies
 * them to the six sprites in obj. A stored room-started value of 0 chooses a first-run path that
 * uses 25 for any empty slot. That path then writes 25 into every stored slot.
 */
using UnityEngine;

public class TrophyRoomSaveScript : MonoBehaviour {
	
	/// <summary>
	/// Sprite IDs for the six trophy slots; 25 is used for a slot with no stored value.
	/// </summary>
	public static int trophyRoomPosition1Sprite;
	public static int trophyRoomPosition2Sprite;
	public static int trophyRoomPosition3Sprite;
	public static int trophyRoomPosition4Sprite;
	public static int trophyRoomPosition5Sprite;
	public static int trophyRoomPosition6Sprite;
	public GameObject[] obj;
	/// <summary>
	/// Copy of the stored room-started flag; 0 chooses the first-run path.
	/// </summary>
	int trophyAlive;
	// Use this for initialization
	void Start () {

		
		
		
		// This script only reads the started flag and never sets it.
		trophyAlive = (BowHunterMemory.GetTrophyRoomStarted() != 0 ? BowHunterMemory.GetTrophyRoomStarted() : 0);
		if(trophyAlive == 0)
		{

			// A stored 0 is replaced by 25 for this run, while any non-zero stored value is kept.
			trophyRoomPosition1Sprite = (BowHunterMemory.GetTrophyRoomPosition1() != 0 ? BowHunterMemory.GetTrophyRoomPosition1() : 25);
			trophyRoomPosition2Sprite = (BowHunterMemory.GetTrophyRoomPosition2() != 0 ? BowHunterMemory.GetTrophyRoomPosition2() : 25);
			trophyRoomPosition3Sprite = (BowHunterMemory.GetTrophyRoomPosition3() != 0 ? BowHunterMemory.GetTrophyRoomPosition3() : 25);
			trophyRoomPosition4Sprite = (BowHunterMemory.GetTrophyRoomPosition4() != 0 ? BowHunterMemory.GetTrophyRoomPosition4() : 25);
			trophyRoomPosition5Sprite = (BowHunterMemory.GetTrophyRoomPosition5() != 0 ? BowHunterMemory.GetTrophyRoomPosition5() : 25);
			trophyRoomPosition6Sprite = (BowHunterMemory.GetTrophyRoomPosition6() != 0 ? BowHunterMemory.GetTrophyRoomPosition6() : 25);

	
			// The stored slots are set to 25 after the values were read, so the statics keep what
			// was loaded while storage now holds 25 in every slot.
			BowHunterMemory.SetTrophyRoomPosition1(25);	
		  	BowHunterMemory.SetTrophyRoomPosition2(25);
			BowHunterMemory.SetTrophyRoomPosition3(25);
			BowHunterMemory.SetTrophyRoomPosition4(25);	
		  	BowHunterMemory.SetTrophyRoomPosition5(25);	
			BowHunterMemory.SetTrophyRoomPosition6(25);
				
		}
		else
		{
			// Stored values are used as they are here, 0 included.
			trophyRoomPosition1Sprite = BowHunterMemory.GetTrophyRoomPosition1();
			trophyRoomPosition2Sprite = BowHunterMemory.GetTrophyRoomPosition2();
			trophyRoomPosition3Sprite = BowHunterMemory.GetTrophyRoomPosition3();
			trophyRoomPosition4Sprite = BowHunterMemory.GetTrophyRoomPosition4();
			trophyRoomPosition5Sprite = BowHunterMemory.GetTrophyRoomPosition5();
			trophyRoomPosition6Sprite = BowHunterMemory.GetTrophyRoomPosition6();
			
		}
		
		// obj needs at least six entries, each with a tk2dSprite, matched to slots 1 to 6 in
		// order.
		obj[0].GetComponent<tk2dSprite>().spriteId = trophyRoomPosition1Sprite;
		obj[1].GetComponent<tk2dSprite>().spriteId = trophyRoomPosition2Sprite;
		obj[2].GetComponent<tk2dSprite>().spriteId = trophyRoomPosition3Sprite;
		obj[3].GetComponent<tk2dSprite>().spriteId = trophyRoomPosition4Sprite;
		obj[4].GetComponent<tk2dSprite>().spriteId = trophyRoomPosition5Sprite;
		obj[5].GetComponent<tk2dSprite>().spriteId = trophyRoomPosition6Sprite;
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
