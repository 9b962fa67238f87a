/*
 * Turns one pro shop selection number from 1 to 35 into a bow model index and a texture number. It
 * shows that model from the passed array and writes the texture number into the shared static
 * BowTextureStatus.BowTextureNumber. The index is then passed to SetOtherBowsInactive, so that
 * method gets the same index that was just activated.
 */
using UnityEngine;

public partial class ProShopManager : MonoBehaviour
{
	// sets a proshop bow active
	public void ActiveBow (GameObject[] allBows, int bow_select)
	{
		// Any value outside 1 to 35, including 0 or a negative number, matches no case, so nothing
		// is activated and the stored texture number stays as it was. The highest case reads
		// allBows[10], so the array needs at least 11 elements or the higher selections throw
		// IndexOutOfRangeException.
		switch (bow_select) {
			// Selections 1 to 4 all use model 0 and set texture numbers 0 to 3, so selection 3
			// gives model 0 with texture 2.
			case 1:
				allBows [0].SetActive (true);
				BowTextureStatus.BowTextureNumber = 0;
				SetOtherBowsInactive (0, allBows);
				break;

			case 2:
				allBows [0].SetActive (true);
				BowTextureStatus.BowTextureNumber = 1;
				SetOtherBowsInactive (0, allBows);
				break;

			case 3:
				allBows [0].SetActive (true);
				BowTextureStatus.BowTextureNumber = 2;
				SetOtherBowsInactive (0, allBows);
				break;

			case 4:
				allBows [0].SetActive (true);
				BowTextureStatus.BowTextureNumber = 3;
				SetOtherBowsInactive (0, allBows);
				break;

			// From here each model's texture numbering restarts at 0; selections 5 and 6 give
			// model 1 with textures 0 and 1.
			case 5:
				allBows [1].SetActive (true);
				BowTextureStatus.BowTextureNumber = 0;
				SetOtherBowsInactive (1, allBows);
				break;

			case 6:
				allBows [1].SetActive (true);
				BowTextureStatus.BowTextureNumber = 1;
				SetOtherBowsInactive (1, allBows);
				break;

			// Model 2 covers selections 7 to 10, with texture number equal to selection minus 7,
			// so selection 9 gives texture 2.
			case 7:
				allBows [2].SetActive (true);
				BowTextureStatus.BowTextureNumber = 0;
				SetOtherBowsInactive (2, allBows);
				break;

			case 8:
				allBows [2].SetActive (true);
				BowTextureStatus.BowTextureNumber = 1;
				SetOtherBowsInactive (2, allBows);
				break;

			case 9:
				allBows [2].SetActive (true);
				BowTextureStatus.BowTextureNumber = 2;
				SetOtherBowsInactive (2, allBows);
				break;

			case 10:
				allBows [2].SetActive (true);
				BowTextureStatus.BowTextureNumber = 3;
				SetOtherBowsInactive (2, allBows);
				break;

			// Model 3 has three selections, 11 to 13, with textures 0 to 2.
			case 11:
				allBows [3].SetActive (true);
				BowTextureStatus.BowTextureNumber = 0;
				SetOtherBowsInactive (3, allBows);
				break;

			case 12:
				allBows [3].SetActive (true);
				BowTextureStatus.BowTextureNumber = 1;
				SetOtherBowsInactive (3, allBows);
				break;

			case 13:
				allBows [3].SetActive (true);
				BowTextureStatus.BowTextureNumber = 2;
				SetOtherBowsInactive (3, allBows);
				break;

			// Model 4 is reached by selections 14, 15 and 17, with textures 0, 1 and 2.
			case 14:
				allBows [4].SetActive (true);
				BowTextureStatus.BowTextureNumber = 0;
				SetOtherBowsInactive (4, allBows);
				break;

			case 15:
				allBows [4].SetActive (true);
				BowTextureStatus.BowTextureNumber = 1;
				SetOtherBowsInactive (4, allBows);
				break;

			// Model 5 is reached by selections 16 and 18, with textures 0 and 1, so this range
			// alternates between models 4 and 5.
			case 16:
				allBows [5].SetActive (true);
				BowTextureStatus.BowTextureNumber = 0;
				SetOtherBowsInactive (5, allBows);
				break;

			case 17:
				allBows [4].SetActive (true);
				BowTextureStatus.BowTextureNumber = 2;
				SetOtherBowsInactive (4, allBows);
				break;

			case 18:
				allBows [5].SetActive (true);
				BowTextureStatus.BowTextureNumber = 1;
				SetOtherBowsInactive (5, allBows);
				break;

			// Models 6, 7 and 8 each take four selections with textures 0 to 3: 19 to 22, 23 to 26
			// and 27 to 30.
			case 19:
				allBows [6].SetActive (true);
				BowTextureStatus.BowTextureNumber = 0;
				SetOtherBowsInactive (6, allBows);
				break;

			case 20:
				allBows [6].SetActive (true);
				BowTextureStatus.BowTextureNumber = 1;
				SetOtherBowsInactive (6, allBows);
				break;

			case 21:
				allBows [6].SetActive (true);
				BowTextureStatus.BowTextureNumber = 2;
				SetOtherBowsInactive (6, allBows);
				break;

			case 22:
				allBows [6].SetActive (true);
				BowTextureStatus.BowTextureNumber = 3;
				SetOtherBowsInactive (6, allBows);
				break;

			case 23:
				allBows [7].SetActive (true);
				BowTextureStatus.BowTextureNumber = 0;
				SetOtherBowsInactive (7, allBows);
				break;

			case 24:
				allBows [7].SetActive (true);
				BowTextureStatus.BowTextureNumber = 1;
				SetOtherBowsInactive (7, allBows);
				break;

			case 25:
				allBows [7].SetActive (true);
				BowTextureStatus.BowTextureNumber = 2;
				SetOtherBowsInactive (7, allBows);
				break;

			case 26:
				allBows [7].SetActive (true);
				BowTextureStatus.BowTextureNumber = 3;
				SetOtherBowsInactive (7, allBows);
				break;

			case 27:
				allBows [8].SetActive (true);
				BowTextureStatus.BowTextureNumber = 0;
				SetOtherBowsInactive (8, allBows);
				break;

			case 28:
				allBows [8].SetActive (true);
				BowTextureStatus.BowTextureNumber = 1;
				SetOtherBowsInactive (8, allBows);
				break;

			case 29:
				allBows [8].SetActive (true);
				BowTextureStatus.BowTextureNumber = 2;
				SetOtherBowsInactive (8, allBows);
				break;

			case 30:
				allBows [8].SetActive (true);
				BowTextureStatus.BowTextureNumber = 3;
				SetOtherBowsInactive (8, allBows);
				break;

			// Model 9 covers selections 31 to 33 with textures 0 to 2.
			case 31:
				allBows [9].SetActive (true);
				BowTextureStatus.BowTextureNumber = 0;
				SetOtherBowsInactive (9, allBows);
				break;

			case 32:
				allBows [9].SetActive (true);
				BowTextureStatus.BowTextureNumber = 1;
				SetOtherBowsInactive (9, allBows);
				break;

			case 33:
				allBows [9].SetActive (true);
				BowTextureStatus.BowTextureNumber = 2;
				SetOtherBowsInactive (9, allBows);
				break;

			// Model 10 is the last index used; selections 34 and 35 set textures 0 and 1.
			case 34:
				allBows [10].SetActive (true);
				BowTextureStatus.BowTextureNumber = 0;
				SetOtherBowsInactive (10, allBows);
				break;

			case 35:
				allBows [10].SetActive (true);
				BowTextureStatus.BowTextureNumber = 1;
				SetOtherBowsInactive (10, allBows);
				break;
		} // weapon select		

	}
}
