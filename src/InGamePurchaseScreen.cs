/*
 * Runs an in-game shop panel that, every frame, redraws inventory counters and prices and then
 * carries out any purchase that other scripts have requested by setting one of its public static
 * flags. A request flag such as buy_arrow_cash is read and cleared in Update. The balance in
 * Storage is checked, the cash or gold price is deducted, and the new balance and item count are
 * written through BowHunterMemory. Arrow buys take two steps: PurchaseArrow or Purchase5Arrows
 * only deduct the price and raise a private success flag, and later in the same Update that flag
 * adds the arrows and saves them under the equipped arrow type. The two go-to-shop flags save bow
 * decay and arrow count, set ProShopManager's static screen flags and load the loading scene with
 * the pro shop as its target.
 */
using UnityEngine;


/// <summary>
/// Most request and prompt flags are static, so other scripts can set them without a reference to
/// this component. Because statics are shared, Start on any instance resets them for all. Update
/// assumes exactly one live instance consumes them.
/// </summary>
public class InGamePurchaseScreen : MonoBehaviour {
	
	/// <summary>
	/// Salt lick request flags, raised elsewhere and cleared by the next Update. The cash flag
	/// spends 100 of Storage.totalMoney and the gold flag spends 20 of Storage.totalGold. These
	/// amounts are hard-coded in Update.
	/// </summary>
	public static bool buy_saltlick_cash;
	public static bool buy_saltlick_gold;
	
	
	/// <summary>
	/// Corn request flags with the same prices as salt lick: 100 cash or 20 gold. Update handles
	/// them in a separate chain from salt lick, so a corn buy and a salt lick buy can both complete
	/// in the same frame.
	/// </summary>
	public static bool buy_corn_cash;
	public static bool buy_corn_gold;
	
	/// <summary>
	/// Single-arrow request flags. Update turns them into PurchaseArrow(1) for cash or
	/// PurchaseArrow(2) for gold, and the price comes from the Storage entry for the equipped arrow
	/// type.
	/// </summary>
	public static bool buy_arrow_cash;
	public static bool buy_arrow_gold;
	
	/// <summary>
	/// Five-arrow request flags. They are handled by Purchase5Arrows, which charges five times the
	/// single-arrow price.
	/// </summary>
	public static bool buy_5arrow_cash;
	public static bool buy_5arrow_gold;
	
	/// <summary>
	/// One-shot flag. On the next Update it sets GameManager.isPurchasePrompt to false and then
	/// clears itself.
	/// </summary>
	public static bool isCancel;
	
	
	/// <summary>
	/// Counter labels are overwritten every frame from static counts held by ThrowFood,
	/// PlayerControlScript and ProShopManager. Edits to their text made elsewhere last at most one
	/// frame.
	/// </summary>
	public tk2dTextMesh SaltLickCounterText;
	public tk2dTextMesh ArrowsCounterText;
	public tk2dTextMesh CornCounterText;
	public tk2dTextMesh ThermalBatteryCounterText;
	public tk2dTextMesh OpticsBatteryCounterText;
	
	/// <summary>
	/// Price labels. The salt lick ones get fixed strings each frame, and the arrow ones are filled
	/// by DisplayArrowPrice from Storage's price arrays.
	/// </summary>
	public tk2dTextMesh SaltLickCashPrice;
	public tk2dTextMesh ArrowsCashPrice;
	public tk2dTextMesh SaltLickGoldPrice;
	public tk2dTextMesh ArrowsGoldPrice;
	public tk2dTextMesh Arrows5CashPrice;
	public tk2dTextMesh Arrows5GoldPrice;
	
	/// <summary>
	/// Shown or hidden together with arrow5CashPurchaseButton by DisplayArrowPrice, depending on
	/// whether the cash price text is "na".
	/// </summary>
	public GameObject arrowCashPurchaseButton;
	
	/// <summary>
	/// Insufficient-funds prompts. They are hidden in Start, shown directly by a failed purchase or
	/// while isNoGold or isNoObuck is set, and hidden only through the close flags.
	/// </summary>
	public GameObject NoGoldPrompt;
	public GameObject NoObuckPrompt;
	
	public GameObject arrow5CashPurchaseButton;
	
	/// <summary>
	/// Set by PurchaseArrow after the price has been deducted. Update reads it later in the same
	/// frame to add one arrow and save the count, then clears it.
	/// </summary>
	private bool purchaseSuccess;
	/// <summary>
	/// Counterpart of purchaseSuccess for the five-arrow pack. Update adds five arrows when it is
	/// set and then clears it.
	/// </summary>
	private bool purchase5Success;
	
	/// <summary>
	/// Sticky flags. While either is true, Update re-activates the matching prompt every frame, and
	/// only the matching close flag sets it back to false.
	/// </summary>
	public static bool isNoGold;
	public static bool isNoObuck;
	
	/// <summary>
	/// One-shot close requests. Each one hides its prompt, clears its sticky flag and clears itself
	/// in the same Update.
	/// </summary>
	public static bool closeGoldPrompt;
	public static bool closeOBuckPrompt;
	
	/// <summary>
	/// Both flags save state and leave the scene for the pro shop. goToProShop opens the main shop
	/// with in-app purchase set up again, and goToProshopArrow opens the arrow selection screen
	/// without it.
	/// </summary>
	public static bool goToProShop;
	public static bool goToProshopArrow;
	
	public GameObject InGameProshopArrow;
	/// <summary>
	/// Sprite whose spriteId DisplayArrowPrice picks from 9, 10 or 16 according to the arrow
	/// counts.
	/// </summary>
	public tk2dSprite arrowAccesoryMessage;
	
	
	// Use this for initialization
	void Start () {
		// Statics keep their values across scene loads in the same run. Without this reset, a
		// request or prompt flag left set before the scene was last left would fire on the first
		// Update.
		buy_saltlick_cash = false;
		buy_saltlick_gold = false;
		
		buy_corn_cash = false;
		buy_corn_gold = false;
		
		buy_arrow_cash = false;
		buy_arrow_gold = false;
		
		buy_5arrow_cash = false;
		buy_5arrow_gold = false;
		
		isCancel = false;
		
		purchaseSuccess = false;
		purchase5Success = false;
		
		// Both prompt objects must be assigned in the inspector, because Start and the purchase
		// paths call SetActive on them without checks.
		NoObuckPrompt.SetActive(false);
		NoGoldPrompt.SetActive(false);
		
		isNoGold = false;
		isNoObuck = false;
		
		closeGoldPrompt = false;
		closeOBuckPrompt = false;
		
		goToProShop = false;
		goToProshopArrow = false;
	}
	
	/// <summary>
	/// Called from Update every frame. First it picks the message sprite, then it fills the single
	/// and five-pack price labels for the equipped arrow type, then it shows or hides the cash
	/// buttons. For an arrowEquipped value outside 1 to 18 the switch matches nothing, so the price
	/// labels keep whatever text they last had.
	/// </summary>
	public void DisplayArrowPrice () {

		// The checks run in order. A live ArrowCount above zero wins and gives 9. Otherwise, if
		// all 18 saved counters are zero the sprite is 10. Any other case gives 16. For example,
		// ArrowCount 0 with Arrow3Counter 4 gives 16.
		if (PlayerControlScript.ArrowCount > 0) {
			arrowAccesoryMessage.spriteId = 9;
		}
		else if (BowHunterMemory.GetArrow1Counter() == 0 &&
		    BowHunterMemory.GetArrow2Counter() == 0 &&
		    BowHunterMemory.GetArrow3Counter() == 0 &&
		    BowHunterMemory.GetArrow4Counter() == 0 &&
		    BowHunterMemory.GetArrow5Counter() == 0 &&
		    BowHunterMemory.GetArrow6Counter() == 0 &&
		    BowHunterMemory.GetArrow7Counter() == 0 &&
		    BowHunterMemory.GetArrow8Counter() == 0 &&
		    BowHunterMemory.GetArrow9Counter() == 0 &&
		    BowHunterMemory.GetArrow10Counter() == 0 &&
		    BowHunterMemory.GetArrow11Counter() == 0 &&
		    BowHunterMemory.GetArrow12Counter() == 0 &&
		    BowHunterMemory.GetArrow13Counter() == 0 &&
		    BowHunterMemory.GetArrow14Counter() == 0 &&
		    BowHunterMemory.GetArrow15Counter() == 0 &&
		    BowHunterMemory.GetArrow16Counter() == 0 &&
		    BowHunterMemory.GetArrow17Counter() == 0 &&
		    BowHunterMemory.GetArrow18Counter() == 0
		    )
			arrowAccesoryMessage.spriteId = 10;
		
		else
			arrowAccesoryMessage.spriteId = 16; // equip arrow

		// Case n reads index n−1 of the string arrays Storage.ArrowPrice_Cash and
		// Storage.ArrowPrice_Gold. The five-pack label is the parsed single price times five, so
		// "12" becomes "60". The cash five-pack is computed only when the cash price is not "na",
		// otherwise its label keeps its earlier text. The gold price is always parsed with
		// int.Parse, so it must be numeric.
		switch (ProShopManager.arrowEquipped)
		{
		case 1: ArrowsCashPrice.text = Storage.ArrowPrice_Cash[0].ToString();
			ArrowsGoldPrice.text = Storage.ArrowPrice_Gold[0].ToString();
			
			if (Storage.ArrowPrice_Cash[0] != "na") 
				Arrows5CashPrice.text = ((int.Parse(Storage.ArrowPrice_Cash[0])) * 5).ToString();
			
			Arrows5GoldPrice.text = ((int.Parse(Storage.ArrowPrice_Gold[0])) * 5).ToString();
			break;
		// Cases 2 to 18 repeat case 1 with the array index shifted down by one from the case
		// number.
		case 2:ArrowsCashPrice.text = Storage.ArrowPrice_Cash[1].ToString();
			ArrowsGoldPrice.text = Storage.ArrowPrice_Gold[1].ToString();
			
			if (Storage.ArrowPrice_Cash[1] != "na") 
				Arrows5CashPrice.text = ((int.Parse(Storage.ArrowPrice_Cash[1])) * 5).ToString();
			
			Arrows5GoldPrice.text = ((int.Parse(Storage.ArrowPrice_Gold[1])) * 5).ToString();
			break;
		case 3: ArrowsCashPrice.text = Storage.ArrowPrice_Cash[2].ToString();
			ArrowsGoldPrice.text = Storage.ArrowPrice_Gold[2].ToString();
			
			if (Storage.ArrowPrice_Cash[2] != "na") 
				Arrows5CashPrice.text = ((int.Parse(Storage.ArrowPrice_Cash[2])) * 5).ToString();
			
			Arrows5GoldPrice.text = ((int.Parse(Storage.ArrowPrice_Gold[2])) * 5).ToString();
			break;
		case 4: ArrowsCashPrice.text = Storage.ArrowPrice_Cash[3].ToString();
			ArrowsGoldPrice.text = Storage.ArrowPrice_Gold[3].ToString();
			
			if (Storage.ArrowPrice_Cash[3] != "na") 
				Arrows5CashPrice.text = ((int.Parse(Storage.ArrowPrice_Cash[3])) * 5).ToString();
			
			Arrows5GoldPrice.text = ((int.Parse(Storage.ArrowPrice_Gold[3])) * 5).ToString();
			break;
		case 5: ArrowsCashPrice.text = Storage.ArrowPrice_Cash[4].ToString();
			ArrowsGoldPrice.text = Storage.ArrowPrice_Gold[4].ToString();
			
			if (Storage.ArrowPrice_Cash[4] != "na") 
				Arrows5CashPrice.text = ((int.Parse(Storage.ArrowPrice_Cash[4])) * 5).ToString();
			
			Arrows5GoldPrice.text = ((int.Parse(Storage.ArrowPrice_Gold[4])) * 5).ToString();
			break;
		case 6: ArrowsCashPrice.text = Storage.ArrowPrice_Cash[5].ToString();
			ArrowsGoldPrice.text = Storage.ArrowPrice_Gold[5].ToString();
			
			if (Storage.ArrowPrice_Cash[5] != "na") 
				Arrows5CashPrice.text = ((int.Parse(Storage.ArrowPrice_Cash[5])) * 5).ToString();
			
			Arrows5GoldPrice.text = ((int.Parse(Storage.ArrowPrice_Gold[5])) * 5).ToString();
			break;
		case 7: ArrowsCashPrice.text = Storage.ArrowPrice_Cash[6].ToString();
			ArrowsGoldPrice.text = Storage.ArrowPrice_Gold[6].ToString();
			
			if (Storage.ArrowPrice_Cash[6] != "na") 
				Arrows5CashPrice.text = ((int.Parse(Storage.ArrowPrice_Cash[6])) * 5).ToString();
			
			Arrows5GoldPrice.text = ((int.Parse(Storage.ArrowPrice_Gold[6])) * 5).ToString();
			break;
		case 8: ArrowsCashPrice.text = Storage.ArrowPrice_Cash[7].ToString();
			ArrowsGoldPrice.text = Storage.ArrowPrice_Gold[7].ToString();
			
			if (Storage.ArrowPrice_Cash[7] != "na") 
				Arrows5CashPrice.text = ((int.Parse(Storage.ArrowPrice_Cash[7])) * 5).ToString();
			
			Arrows5GoldPrice.text = ((int.Parse(Storage.ArrowPrice_Gold[7])) * 5).ToString();
			break;
		case 9: ArrowsCashPrice.text = Storage.ArrowPrice_Cash[8].ToString();
			ArrowsGoldPrice.text = Storage.ArrowPrice_Gold[8].ToString();
			
			if (Storage.ArrowPrice_Cash[8] != "na") 
				Arrows5CashPrice.text = ((int.Parse(Storage.ArrowPrice_Cash[8])) * 5).ToString();
			
			Arrows5GoldPrice.text = ((int.Parse(Storage.ArrowPrice_Gold[8])) * 5).ToString();
			break;
		case 10:ArrowsCashPrice.text = Storage.ArrowPrice_Cash[9].ToString();
			ArrowsGoldPrice.text = Storage.ArrowPrice_Gold[9].ToString();
			
			if (Storage.ArrowPrice_Cash[9] != "na") 
				Arrows5CashPrice.text = ((int.Parse(Storage.ArrowPrice_Cash[9])) * 5).ToString();
			
			Arrows5GoldPrice.text = ((int.Parse(Storage.ArrowPrice_Gold[9])) * 5).ToString();
			break;
		case 11:ArrowsCashPrice.text = Storage.ArrowPrice_Cash[10].ToString();
			ArrowsGoldPrice.text = Storage.ArrowPrice_Gold[10].ToString();
			
			if (Storage.ArrowPrice_Cash[10] != "na") 
				Arrows5CashPrice.text = ((int.Parse(Storage.ArrowPrice_Cash[10])) * 5).ToString();
			
			Arrows5GoldPrice.text = ((int.Parse(Storage.ArrowPrice_Gold[10])) * 5).ToString();
			break;
		case 12:ArrowsCashPrice.text = Storage.ArrowPrice_Cash[11].ToString();
			ArrowsGoldPrice.text = Storage.ArrowPrice_Gold[11].ToString();
			
			if (Storage.ArrowPrice_Cash[11] != "na") 
				Arrows5CashPrice.text = ((int.Parse(Storage.ArrowPrice_Cash[11])) * 5).ToString();
			
			Arrows5GoldPrice.text = ((int.Parse(Storage.ArrowPrice_Gold[11])) * 5).ToString();
			break;
		case 13:ArrowsCashPrice.text = Storage.ArrowPrice_Cash[12].ToString();
			ArrowsGoldPrice.text = Storage.ArrowPrice_Gold[12].ToString();
			
			if (Storage.ArrowPrice_Cash[12] != "na") 
				Arrows5CashPrice.text = ((int.Parse(Storage.ArrowPrice_Cash[12])) * 5).ToString();
			
			Arrows5GoldPrice.text = ((int.Parse(Storage.ArrowPrice_Gold[12])) * 5).ToString();
			break;
		case 14:ArrowsCashPrice.text = Storage.ArrowPrice_Cash[13].ToString();
			ArrowsGoldPrice.text = Storage.ArrowPrice_Gold[13].ToString();
			
			if (Storage.ArrowPrice_Cash[13] != "na") 
				Arrows5CashPrice.text = ((int.Parse(Storage.ArrowPrice_Cash[13])) * 5).ToString();
			
			Arrows5GoldPrice.text = ((int.Parse(Storage.ArrowPrice_Gold[13])) * 5).ToString();
			break;
		case 15:ArrowsCashPrice.text = Storage.ArrowPrice_Cash[14].ToString();
			ArrowsGoldPrice.text = Storage.ArrowPrice_Gold[14].ToString();
			
			if (Storage.ArrowPrice_Cash[14] != "na") 
				Arrows5CashPrice.text = ((int.Parse(Storage.ArrowPrice_Cash[14])) * 5).ToString();
			
			Arrows5GoldPrice.text = ((int.Parse(Storage.ArrowPrice_Gold[14])) * 5).ToString();
			break;
		case 16:ArrowsCashPrice.text = Storage.ArrowPrice_Cash[15].ToString();
			ArrowsGoldPrice.text = Storage.ArrowPrice_Gold[15].ToString();
			
			if (Storage.ArrowPrice_Cash[15] != "na") 
				Arrows5CashPrice.text = ((int.Parse(Storage.ArrowPrice_Cash[15])) * 5).ToString();
			
			Arrows5GoldPrice.text = ((int.Parse(Storage.ArrowPrice_Gold[15])) * 5).ToString();
			break;
		case 17:ArrowsCashPrice.text = Storage.ArrowPrice_Cash[16].ToString();
			ArrowsGoldPrice.text = Storage.ArrowPrice_Gold[16].ToString();
			
			if (Storage.ArrowPrice_Cash[16] != "na") 
				Arrows5CashPrice.text = ((int.Parse(Storage.ArrowPrice_Cash[16])) * 5).ToString();
			
			Arrows5GoldPrice.text = ((int.Parse(Storage.ArrowPrice_Gold[16])) * 5).ToString();
			break;
		// The last case reads index 17, so both price arrays need at least 18 entries for every
		// arrow type to resolve.
		case 18:ArrowsCashPrice.text = Storage.ArrowPrice_Cash[17].ToString();
			ArrowsGoldPrice.text = Storage.ArrowPrice_Gold[17].ToString();
			
			if (Storage.ArrowPrice_Cash[17] != "na") 
				Arrows5CashPrice.text = ((int.Parse(Storage.ArrowPrice_Cash[17])) * 5).ToString();
			
			Arrows5GoldPrice.text = ((int.Parse(Storage.ArrowPrice_Gold[17])) * 5).ToString();
			break;
			
		}

		// This tests the label text just written rather than Storage, so it depends on the switch
		// above having run. With an unmatched arrowEquipped it tests stale text. Only the cash
		// buttons are toggled, and gold buying stays available whatever the cash price is.
		if (ArrowsCashPrice.text	== "na")
		{
			// Both the <1pc and 1pc to replenish inventory are disabled
			arrowCashPurchaseButton.SetActive (false);
			arrow5CashPurchaseButton.SetActive (false);
		}
		else
		{
			// Both the <1pc and 1pc to replenish inventory are displayed
			arrowCashPurchaseButton.SetActive (true);
			arrow5CashPurchaseButton.SetActive (true);
		}
	}

	/// <summary>
	/// purchase_type 1 pays with Storage.totalMoney and 2 with Storage.totalGold, and any other
	/// value does nothing. On enough balance it deducts the price, saves the balance and sets
	/// purchaseSuccess, and the arrow is added later by Update, not here. Example: totalMoney 50
	/// and price "30" leave 20 saved with purchaseSuccess true, and a second buy then fails and
	/// shows NoObuckPrompt. Failure activates the prompt directly without setting isNoObuck, so the
	/// prompt is not re-shown on later frames.
	/// </summary>
	public void PurchaseArrow(int purchase_type1)
	{
		int purchase_type = purchase_type1;
		
		// arrowEquipped 1 to 18 selects price index 0 to 17. Any other value charges nothing and
		// sets no success flag.
		switch (ProShopManager.arrowEquipped)
		{
		case 1:
			if (purchase_type == 1)
			{
				// The test is ≥, so a balance equal to the price succeeds and leaves zero. The
				// price string is parsed once for the test and again for the subtraction, and both
				// parses give the same value.
				if (Storage.totalMoney >= (int.Parse(Storage.ArrowPrice_Cash[0])))
				{
					Storage.totalMoney -= (int.Parse(Storage.ArrowPrice_Cash[0]));
					// The new balance is saved at once, while the arrow count for this buy is
					// saved later in Update when purchaseSuccess is consumed.
					BowHunterMemory.SetOBuck(Storage.totalMoney);
					purchaseSuccess = true;
				}
				else
					NoObuckPrompt.SetActive(true);
			}
			else if (purchase_type == 2)
			{
				// The gold branch mirrors the cash branch, using Storage.totalGold,
				// BowHunterMemory.SetGold and NoGoldPrompt.
				if (Storage.totalGold >= int.Parse(Storage.ArrowPrice_Gold[0]))
				{
					Storage.totalGold -= (int.Parse(Storage.ArrowPrice_Gold[0]));
					BowHunterMemory.SetGold(Storage.totalGold);
					purchaseSuccess = true;
				}
				else
					NoGoldPrompt.SetActive(true);
			}
			break;
		// Cases 2 to 18 repeat case 1, reading price index case−1.
		case 2:
			if (purchase_type == 1)
			{
				if (Storage.totalMoney >= (int.Parse(Storage.ArrowPrice_Cash[1])))
				{
					Storage.totalMoney -= (int.Parse(Storage.ArrowPrice_Cash[1]));
					BowHunterMemory.SetOBuck(Storage.totalMoney);
					purchaseSuccess = true;
				}
				else
					NoObuckPrompt.SetActive(true);
			}
			else if (purchase_type == 2)
			{
				if (Storage.totalGold >= int.Parse(Storage.ArrowPrice_Gold[1]))
				{
					Storage.totalGold -= (int.Parse(Storage.ArrowPrice_Gold[1]));
					BowHunterMemory.SetGold(Storage.totalGold);
					purchaseSuccess = true;
				}
				else
					NoGoldPrompt.SetActive(true);
			}
			break;
		case 3:
			if (purchase_type == 1)
			{
				if (Storage.totalMoney >= (int.Parse(Storage.ArrowPrice_Cash[2])))
				{
					Storage.totalMoney -= (int.Parse(Storage.ArrowPrice_Cash[2]));
					BowHunterMemory.SetOBuck(Storage.totalMoney);
					purchaseSuccess = true;
				}
				else
					NoObuckPrompt.SetActive(true);
			}
			else if (purchase_type == 2)
			{
				if (Storage.totalGold >= int.Parse(Storage.ArrowPrice_Gold[2]))
				{
					Storage.totalGold -= (int.Parse(Storage.ArrowPrice_Gold[2]));
					BowHunterMemory.SetGold(Storage.totalGold);
					purchaseSuccess = true;
				}
				else
					NoGoldPrompt.SetActive(true);
			}
			break;
		case 4: 
			if (purchase_type == 1)
			{
				if (Storage.totalMoney >= (int.Parse(Storage.ArrowPrice_Cash[3])))
				{
					Storage.totalMoney -= (int.Parse(Storage.ArrowPrice_Cash[3]));
					BowHunterMemory.SetOBuck(Storage.totalMoney);
					purchaseSuccess = true;
				}
				else
					NoObuckPrompt.SetActive(true);
			}
			else if (purchase_type == 2)
			{
				if (Storage.totalGold >= int.Parse(Storage.ArrowPrice_Gold[3]))
				{
					Storage.totalGold -= (int.Parse(Storage.ArrowPrice_Gold[3]));
					BowHunterMemory.SetGold(Storage.totalGold);
					purchaseSuccess = true;
				}
				else
					NoGoldPrompt.SetActive(true);
			}
			break;
		case 5:
			if (purchase_type == 1)
			{
				if (Storage.totalMoney >= (int.Parse(Storage.ArrowPrice_Cash[4])))
				{
					Storage.totalMoney -= (int.Parse(Storage.ArrowPrice_Cash[4]));
					BowHunterMemory.SetOBuck(Storage.totalMoney);
					purchaseSuccess = true;
				}
				else
					NoObuckPrompt.SetActive(true);
			}
			else if (purchase_type == 2)
			{
				if (Storage.totalGold >= int.Parse(Storage.ArrowPrice_Gold[4]))
				{
					Storage.totalGold -= (int.Parse(Storage.ArrowPrice_Gold[4]));
					BowHunterMemory.SetGold(Storage.totalGold);
					purchaseSuccess = true;
				}
				else
					NoGoldPrompt.SetActive(true);
			}
			break;
		case 6:
			if (purchase_type == 1)
			{
				if (Storage.totalMoney >= (int.Parse(Storage.ArrowPrice_Cash[5])))
				{
					Storage.totalMoney -= (int.Parse(Storage.ArrowPrice_Cash[5]));
					BowHunterMemory.SetOBuck(Storage.totalMoney);
					purchaseSuccess = true;
				}
				else
					NoObuckPrompt.SetActive(true);
			}
			else if (purchase_type == 2)
			{
				if (Storage.totalGold >= int.Parse(Storage.ArrowPrice_Gold[5]))
				{
					Storage.totalGold -= (int.Parse(Storage.ArrowPrice_Gold[5]));
					BowHunterMemory.SetGold(Storage.totalGold);
					purchaseSuccess = true;
				}
				else
					NoGoldPrompt.SetActive(true);
			}
			break;
		case 7:
			if (purchase_type == 1)
			{
				if (Storage.totalMoney >= (int.Parse(Storage.ArrowPrice_Cash[6])))
				{
					Storage.totalMoney -= (int.Parse(Storage.ArrowPrice_Cash[6]));
					BowHunterMemory.SetOBuck(Storage.totalMoney);
					purchaseSuccess = true;
				}
				else
					NoObuckPrompt.SetActive(true);
			}
			else if (purchase_type == 2)
			{
				if (Storage.totalGold >= int.Parse(Storage.ArrowPrice_Gold[6]))
				{
					Storage.totalGold -= (int.Parse(Storage.ArrowPrice_Gold[6]));
					BowHunterMemory.SetGold(Storage.totalGold);
					purchaseSuccess = true;
				}
				else
					NoGoldPrompt.SetActive(true);
			}
			break;
		case 8:
			if (purchase_type == 1)
			{
				if (Storage.totalMoney >= (int.Parse(Storage.ArrowPrice_Cash[7])))
				{
					Storage.totalMoney -= (int.Parse(Storage.ArrowPrice_Cash[7]));
					BowHunterMemory.SetOBuck(Storage.totalMoney);
					purchaseSuccess = true;
				}
				else
					NoObuckPrompt.SetActive(true);
			}
			else if (purchase_type == 2)
			{
				if (Storage.totalGold >= int.Parse(Storage.ArrowPrice_Gold[7]))
				{
					Storage.totalGold -= (int.Parse(Storage.ArrowPrice_Gold[7]));
					BowHunterMemory.SetGold(Storage.totalGold);
					purchaseSuccess = true;
				}
				else
					NoGoldPrompt.SetActive(true);
			}
			break;
		case 9: 
			if (purchase_type == 1)
			{
				if (Storage.totalMoney >= (int.Parse(Storage.ArrowPrice_Cash[8])))
				{
					Storage.totalMoney -= (int.Parse(Storage.ArrowPrice_Cash[8]));
					BowHunterMemory.SetOBuck(Storage.totalMoney);
					purchaseSuccess = true;
				}
				else
					NoObuckPrompt.SetActive(true);
			}
			else if (purchase_type == 2)
			{
				if (Storage.totalGold >= int.Parse(Storage.ArrowPrice_Gold[8]))
				{
					Storage.totalGold -= (int.Parse(Storage.ArrowPrice_Gold[8]));
					BowHunterMemory.SetGold(Storage.totalGold);
					purchaseSuccess = true;
				}
				else
					NoGoldPrompt.SetActive(true);
			}
			break;
		case 10:
			if (purchase_type == 1)
			{
				if (Storage.totalMoney >= (int.Parse(Storage.ArrowPrice_Cash[9])))
				{
					Storage.totalMoney -= (int.Parse(Storage.ArrowPrice_Cash[9]));
					BowHunterMemory.SetOBuck(Storage.totalMoney);
					purchaseSuccess = true;
				}
				else
					NoObuckPrompt.SetActive(true);
			}
			else if (purchase_type == 2)
			{
				if (Storage.totalGold >= int.Parse(Storage.ArrowPrice_Gold[9]))
				{
					Storage.totalGold -= (int.Parse(Storage.ArrowPrice_Gold[9]));
					BowHunterMemory.SetGold(Storage.totalGold);
					purchaseSuccess = true;
				}
				else
					NoGoldPrompt.SetActive(true);
			}
			break;
		case 11:
			if (purchase_type == 1)
			{
				if (Storage.totalMoney >= (int.Parse(Storage.ArrowPrice_Cash[10])))
				{
					Storage.totalMoney -= (int.Parse(Storage.ArrowPrice_Cash[10]));
					BowHunterMemory.SetOBuck(Storage.totalMoney);
					purchaseSuccess = true;
				}
				else
					NoObuckPrompt.SetActive(true);
			}
			else if (purchase_type == 2)
			{
				if (Storage.totalGold >= int.Parse(Storage.ArrowPrice_Gold[10]))
				{
					Storage.totalGold -= (int.Parse(Storage.ArrowPrice_Gold[10]));
					BowHunterMemory.SetGold(Storage.totalGold);
					purchaseSuccess = true;
				}
				else
					NoGoldPrompt.SetActive(true);
			}
			break;
		case 12:
			if (purchase_type == 1)
			{
				if (Storage.totalMoney >= (int.Parse(Storage.ArrowPrice_Cash[11])))
				{
					Storage.totalMoney -= (int.Parse(Storage.ArrowPrice_Cash[11]));
					BowHunterMemory.SetOBuck(Storage.totalMoney);
					purchaseSuccess = true;
				}
				else
					NoObuckPrompt.SetActive(true);
			}
			else if (purchase_type == 2)
			{
				if (Storage.totalGold >= int.Parse(Storage.ArrowPrice_Gold[11]))
				{
					Storage.totalGold -= (int.Parse(Storage.ArrowPrice_Gold[11]));
					BowHunterMemory.SetGold(Storage.totalGold);
					purchaseSuccess = true;
				}
				else
					NoGoldPrompt.SetActive(true);
			}
			break;
		case 13:
			if (purchase_type == 1)
			{
				if (Storage.totalMoney >= (int.Parse(Storage.ArrowPrice_Cash[12])))
				{
					Storage.totalMoney -= (int.Parse(Storage.ArrowPrice_Cash[12]));
					BowHunterMemory.SetOBuck(Storage.totalMoney);
					purchaseSuccess = true;
				}
				else
					NoObuckPrompt.SetActive(true);
			}
			else if (purchase_type == 2)
			{
				if (Storage.totalGold >= int.Parse(Storage.ArrowPrice_Gold[12]))
				{
					Storage.totalGold -= (int.Parse(Storage.ArrowPrice_Gold[12]));
					BowHunterMemory.SetGold(Storage.totalGold);
					purchaseSuccess = true;
				}
				else
					NoGoldPrompt.SetActive(true);
			}
			break;
		case 14:
			if (purchase_type == 1)
			{
				if (Storage.totalMoney >= (int.Parse(Storage.ArrowPrice_Cash[13])))
				{
					Storage.totalMoney -= (int.Parse(Storage.ArrowPrice_Cash[13]));
					BowHunterMemory.SetOBuck(Storage.totalMoney);
					purchaseSuccess = true;
				}
				else
					NoObuckPrompt.SetActive(true);
			}
			else if (purchase_type == 2)
			{
				if (Storage.totalGold >= int.Parse(Storage.ArrowPrice_Gold[13]))
				{
					Storage.totalGold -= (int.Parse(Storage.ArrowPrice_Gold[13]));
					BowHunterMemory.SetGold(Storage.totalGold);
					purchaseSuccess = true;
				}
				else
					NoGoldPrompt.SetActive(true);
			}
			break;
		case 15:
			if (purchase_type == 1)
			{
				if (Storage.totalMoney >= (int.Parse(Storage.ArrowPrice_Cash[14])))
				{
					Storage.totalMoney -= (int.Parse(Storage.ArrowPrice_Cash[14]));
					BowHunterMemory.SetOBuck(Storage.totalMoney);
					purchaseSuccess = true;
				}
				else
					NoObuckPrompt.SetActive(true);
			}
			else if (purchase_type == 2)
			{
				if (Storage.totalGold >= int.Parse(Storage.ArrowPrice_Gold[14]))
				{
					Storage.totalGold -= (int.Parse(Storage.ArrowPrice_Gold[14]));
					BowHunterMemory.SetGold(Storage.totalGold);
					purchaseSuccess = true;
				}
				else
					NoGoldPrompt.SetActive(true);
			}
			break;
		case 16:
			if (purchase_type == 1)
			{
				if (Storage.totalMoney >= (int.Parse(Storage.ArrowPrice_Cash[15])))
				{
					Storage.totalMoney -= (int.Parse(Storage.ArrowPrice_Cash[15]));
					BowHunterMemory.SetOBuck(Storage.totalMoney);
					purchaseSuccess = true;
				}
				else
					NoObuckPrompt.SetActive(true);
			}
			else if (purchase_type == 2)
			{
				if (Storage.totalGold >= int.Parse(Storage.ArrowPrice_Gold[15]))
				{
					Storage.totalGold -= (int.Parse(Storage.ArrowPrice_Gold[15]));
					BowHunterMemory.SetGold(Storage.totalGold);
					purchaseSuccess = true;
				}
				else
					NoGoldPrompt.SetActive(true);
			}
			break;
		case 17:
			if (purchase_type == 1)
			{
				if (Storage.totalMoney >= (int.Parse(Storage.ArrowPrice_Cash[16])))
				{
					Storage.totalMoney -= (int.Parse(Storage.ArrowPrice_Cash[16]));
					BowHunterMemory.SetOBuck(Storage.totalMoney);
					purchaseSuccess = true;
				}
				else
					NoObuckPrompt.SetActive(true);
			}
			else if (purchase_type == 2)
			{
				if (Storage.totalGold >= int.Parse(Storage.ArrowPrice_Gold[16]))
				{
					Storage.totalGold -= (int.Parse(Storage.ArrowPrice_Gold[16]));
					BowHunterMemory.SetGold(Storage.totalGold);
					purchaseSuccess = true;
				}
				else
					NoGoldPrompt.SetActive(true);
			}
			break;
		// The last arrow type reads index 17. It sets the same purchaseSuccess flag, so Update
		// saves the result to Arrow18Counter.
		case 18:
			if (purchase_type == 1)
			{
				if (Storage.totalMoney >= (int.Parse(Storage.ArrowPrice_Cash[17])))
				{
					Storage.totalMoney -= (int.Parse(Storage.ArrowPrice_Cash[17]));
					BowHunterMemory.SetOBuck(Storage.totalMoney);
					purchaseSuccess = true;
				}
				else
					NoObuckPrompt.SetActive(true);
			}
			else if (purchase_type == 2)
			{
				if (Storage.totalGold >= int.Parse(Storage.ArrowPrice_Gold[17]))
				{
					Storage.totalGold -= (int.Parse(Storage.ArrowPrice_Gold[17]));
					BowHunterMemory.SetGold(Storage.totalGold);
					purchaseSuccess = true;
				}
				else
					NoGoldPrompt.SetActive(true);
			}
			break;
		}
	}

	/// <summary>
	/// Works like PurchaseArrow but charges five times the single price and sets purchase5Success.
	/// The pack is all or nothing: if the balance covers fewer than five arrows, nothing is bought.
	/// Example: a gold price of "8" needs 40, so 35 gold fails and shows NoGoldPrompt, while 40
	/// gold succeeds and leaves 0.
	/// </summary>
	public void Purchase5Arrows(int purchase_type1)
	{
		int purchase_type = purchase_type1;
		
		// The same 1 to 18 mapping to price index 0 to 17 as PurchaseArrow. Unmatched values do
		// nothing.
		switch (ProShopManager.arrowEquipped)
		{
		case 1:
			if (purchase_type == 1)
			{
				// The multiplication happens after parsing, so the comparison is against the whole
				// pack price. A price of "20" is tested as 100.
				if (Storage.totalMoney >= ((int.Parse(Storage.ArrowPrice_Cash[0]))*5))
				{
					Storage.totalMoney -= ((int.Parse(Storage.ArrowPrice_Cash[0]))*5);
					// The balance is persisted immediately, and the five arrows are added and
					// saved later in Update through purchase5Success.
					BowHunterMemory.SetOBuck(Storage.totalMoney);
					purchase5Success = true;
				}
				else
					NoObuckPrompt.SetActive(true);
			}
			else if (purchase_type == 2)
			{
				// The gold branch uses the same five-times rule against Storage.totalGold and
				// shows NoGoldPrompt when the balance is short.
				if (Storage.totalGold >= (int.Parse(Storage.ArrowPrice_Gold[0])*5))
				{
					Storage.totalGold -= ((int.Parse(Storage.ArrowPrice_Gold[0]))*5);
					BowHunterMemory.SetGold(Storage.totalGold);
					purchase5Success = true;
				}
				else
					NoGoldPrompt.SetActive(true);
			}
			break;
		// Cases 2 to 18 repeat case 1 with the price index one less than the case number.
		case 2:
			if (purchase_type == 1)
			{
				if (Storage.totalMoney >= ((int.Parse(Storage.ArrowPrice_Cash[1])*5)))
				{
					Storage.totalMoney -= ((int.Parse(Storage.ArrowPrice_Cash[1]))*5);
					BowHunterMemory.SetOBuck(Storage.totalMoney);
					purchase5Success = true;
				}
				else
					NoObuckPrompt.SetActive(true);
			}
			else if (purchase_type == 2)
			{
				if (Storage.totalGold >= ((int.Parse(Storage.ArrowPrice_Gold[1]))*5))
				{
					Storage.totalGold -= ((int.Parse(Storage.ArrowPrice_Gold[1]))*5);
					BowHunterMemory.SetGold(Storage.totalGold);
					purchase5Success = true;
				}
				else
					NoGoldPrompt.SetActive(true);
			}
			break;
		case 3:
			if (purchase_type == 1)
			{
				if (Storage.totalMoney >= ((int.Parse(Storage.ArrowPrice_Cash[2])*5)))
				{
					Storage.totalMoney -= ((int.Parse(Storage.ArrowPrice_Cash[2]))*5);
					BowHunterMemory.SetOBuck(Storage.totalMoney);
					purchase5Success = true;
				}
				else
					NoObuckPrompt.SetActive(true);
			}
			else if (purchase_type == 2)
			{
				if (Storage.totalGold >= ((int.Parse(Storage.ArrowPrice_Gold[2]))*5))
				{
					Storage.totalGold -= ((int.Parse(Storage.ArrowPrice_Gold[2]))*5);
					BowHunterMemory.SetGold(Storage.totalGold);
					purchase5Success = true;
				}
				else
					NoGoldPrompt.SetActive(true);
			}
			break;
		case 4: 
			if (purchase_type == 1)
			{
				if (Storage.totalMoney >= ((int.Parse(Storage.ArrowPrice_Cash[3])*5)))
				{
					Storage.totalMoney -= ((int.Parse(Storage.ArrowPrice_Cash[3]))*5);
					BowHunterMemory.SetOBuck(Storage.totalMoney);
					purchase5Success = true;
				}
				else
					NoObuckPrompt.SetActive(true);
			}
			else if (purchase_type == 2)
			{
				if (Storage.totalGold >= ((int.Parse(Storage.ArrowPrice_Gold[3]))*5))
				{
					Storage.totalGold -= ((int.Parse(Storage.ArrowPrice_Gold[3]))*5);
					BowHunterMemory.SetGold(Storage.totalGold);
					purchase5Success = true;
				}
				else
					NoGoldPrompt.SetActive(true);
			}
			break;
		case 5:
			if (purchase_type == 1)
			{
				if (Storage.totalMoney >= ((int.Parse(Storage.ArrowPrice_Cash[4])*5)))
				{
					Storage.totalMoney -= ((int.Parse(Storage.ArrowPrice_Cash[4]))*5);
					BowHunterMemory.SetOBuck(Storage.totalMoney);
					purchase5Success = true;
				}
				else
					NoObuckPrompt.SetActive(true);
			}
			else if (purchase_type == 2)
			{
				if (Storage.totalGold >= ((int.Parse(Storage.ArrowPrice_Gold[4]))*5))
				{
					Storage.totalGold -= ((int.Parse(Storage.ArrowPrice_Gold[4]))*5);
					BowHunterMemory.SetGold(Storage.totalGold);
					purchase5Success = true;
				}
				else
					NoGoldPrompt.SetActive(true);
			}
			break;
		case 6:
			if (purchase_type == 1)
			{
				if (Storage.totalMoney >= ((int.Parse(Storage.ArrowPrice_Cash[5])*5)))
				{
					Storage.totalMoney -= ((int.Parse(Storage.ArrowPrice_Cash[5]))*5);
					BowHunterMemory.SetOBuck(Storage.totalMoney);
					purchase5Success = true;
				}
				else
					NoObuckPrompt.SetActive(true);
			}
			else if (purchase_type == 2)
			{
				if (Storage.totalGold >= ((int.Parse(Storage.ArrowPrice_Gold[5]))*5))
				{
					Storage.totalGold -= ((int.Parse(Storage.ArrowPrice_Gold[5]))*5);
					BowHunterMemory.SetGold(Storage.totalGold);
					purchase5Success = true;
				}
				else
					NoGoldPrompt.SetActive(true);
			}
			break;
		case 7:
			if (purchase_type == 1)
			{
				if (Storage.totalMoney >= ((int.Parse(Storage.ArrowPrice_Cash[6])*5)))
				{
					Storage.totalMoney -= ((int.Parse(Storage.ArrowPrice_Cash[6]))*5);
					BowHunterMemory.SetOBuck(Storage.totalMoney);
					purchase5Success = true;
				}
				else
					NoObuckPrompt.SetActive(true);
			}
			else if (purchase_type == 2)
			{
				if (Storage.totalGold >= ((int.Parse(Storage.ArrowPrice_Gold[6]))*5))
				{
					Storage.totalGold -= ((int.Parse(Storage.ArrowPrice_Gold[6]))*5);
					BowHunterMemory.SetGold(Storage.totalGold);
					purchase5Success = true;
				}
				else
					NoGoldPrompt.SetActive(true);
			}
			break;
		case 8:
			if (purchase_type == 1)
			{
				if (Storage.totalMoney >= ((int.Parse(Storage.ArrowPrice_Cash[7])*5)))
				{
					Storage.totalMoney -= ((int.Parse(Storage.ArrowPrice_Cash[7]))*5);
					BowHunterMemory.SetOBuck(Storage.totalMoney);
					purchase5Success = true;
				}
				else
					NoObuckPrompt.SetActive(true);
			}
			else if (purchase_type == 2)
			{
				if (Storage.totalGold >= ((int.Parse(Storage.ArrowPrice_Gold[7]))*5))
				{
					Storage.totalGold -= ((int.Parse(Storage.ArrowPrice_Gold[7]))*5);
					BowHunterMemory.SetGold(Storage.totalGold);
					purchase5Success = true;
				}
				else
					NoGoldPrompt.SetActive(true);
			}
			break;
		case 9: 
			if (purchase_type == 1)
			{
				if (Storage.totalMoney >= ((int.Parse(Storage.ArrowPrice_Cash[8])*5)))
				{
					Storage.totalMoney -= ((int.Parse(Storage.ArrowPrice_Cash[8]))*5);
					BowHunterMemory.SetOBuck(Storage.totalMoney);
					purchase5Success = true;
				}
				else
					NoObuckPrompt.SetActive(true);
			}
			else if (purchase_type == 2)
			{
				if (Storage.totalGold >= ((int.Parse(Storage.ArrowPrice_Gold[8]))*5))
				{
					Storage.totalGold -= ((int.Parse(Storage.ArrowPrice_Gold[8]))*5);
					BowHunterMemory.SetGold(Storage.totalGold);
					purchase5Success = true;
				}
				else
					NoGoldPrompt.SetActive(true);
			}
			break;
		case 10:
			if (purchase_type == 1)
			{
				if (Storage.totalMoney >= ((int.Parse(Storage.ArrowPrice_Cash[9])*5)))
				{
					Storage.totalMoney -= ((int.Parse(Storage.ArrowPrice_Cash[9]))*5);
					BowHunterMemory.SetOBuck(Storage.totalMoney);
					purchase5Success = true;
				}
				else
					NoObuckPrompt.SetActive(true);
			}
			else if (purchase_type == 2)
			{
				if (Storage.totalGold >= ((int.Parse(Storage.ArrowPrice_Gold[9]))*5))
				{
					Storage.totalGold -= ((int.Parse(Storage.ArrowPrice_Gold[9]))*5);
					BowHunterMemory.SetGold(Storage.totalGold);
					purchase5Success = true;
				}
				else
					NoGoldPrompt.SetActive(true);
			}
			break;
		case 11:
			if (purchase_type == 1)
			{
				if (Storage.totalMoney >= ((int.Parse(Storage.ArrowPrice_Cash[10])*5)))
				{
					Storage.totalMoney -= ((int.Parse(Storage.ArrowPrice_Cash[10]))*5);
					BowHunterMemory.SetOBuck(Storage.totalMoney);
					purchase5Success = true;
				}
				else
					NoObuckPrompt.SetActive(true);
			}
			else if (purchase_type == 2)
			{
				if (Storage.totalGold >= ((int.Parse(Storage.ArrowPrice_Gold[10]))*5))
				{
					Storage.totalGold -= ((int.Parse(Storage.ArrowPrice_Gold[10]))*5);
					BowHunterMemory.SetGold(Storage.totalGold);
					purchase5Success = true;
				}
				else
					NoGoldPrompt.SetActive(true);
			}
			break;
		case 12:
			if (purchase_type == 1)
			{
				if (Storage.totalMoney >= ((int.Parse(Storage.ArrowPrice_Cash[11])*5)))
				{
					Storage.totalMoney -= ((int.Parse(Storage.ArrowPrice_Cash[11]))*5);
					BowHunterMemory.SetOBuck(Storage.totalMoney);
					purchase5Success = true;
				}
				else
					NoObuckPrompt.SetActive(true);
			}
			else if (purchase_type == 2)
			{
				if (Storage.totalGold >= ((int.Parse(Storage.ArrowPrice_Gold[11]))*5))
				{
					Storage.totalGold -= ((int.Parse(Storage.ArrowPrice_Gold[11]))*5);
					BowHunterMemory.SetGold(Storage.totalGold);
					purchase5Success = true;
				}
				else
					NoGoldPrompt.SetActive(true);
			}
			break;
		case 13:
			if (purchase_type == 1)
			{
				if (Storage.totalMoney >= ((int.Parse(Storage.ArrowPrice_Cash[12])*5)))
				{
					Storage.totalMoney -= ((int.Parse(Storage.ArrowPrice_Cash[12]))*5);
					BowHunterMemory.SetOBuck(Storage.totalMoney);
					purchase5Success = true;
				}
				else
					NoObuckPrompt.SetActive(true);
			}
			else if (purchase_type == 2)
			{
				if (Storage.totalGold >= ((int.Parse(Storage.ArrowPrice_Gold[12]))*5))
				{
					Storage.totalGold -= ((int.Parse(Storage.ArrowPrice_Gold[12]))*5);
					BowHunterMemory.SetGold(Storage.totalGold);
					purchase5Success = true;
				}
				else
					NoGoldPrompt.SetActive(true);
			}
			break;
		case 14:
			if (purchase_type == 1)
			{
				if (Storage.totalMoney >= ((int.Parse(Storage.ArrowPrice_Cash[13])*5)))
				{
					Storage.totalMoney -= ((int.Parse(Storage.ArrowPrice_Cash[13]))*5);
					BowHunterMemory.SetOBuck(Storage.totalMoney);
					purchase5Success = true;
				}
				else
					NoObuckPrompt.SetActive(true);
			}
			else if (purchase_type == 2)
			{
				if (Storage.totalGold >= ((int.Parse(Storage.ArrowPrice_Gold[13]))*5))
				{
					Storage.totalGold -= ((int.Parse(Storage.ArrowPrice_Gold[13]))*5);
					BowHunterMemory.SetGold(Storage.totalGold);
					purchase5Success = true;
				}
				else
					NoGoldPrompt.SetActive(true);
			}
			break;
		case 15:
			if (purchase_type == 1)
			{
				if (Storage.totalMoney >= ((int.Parse(Storage.ArrowPrice_Cash[14])*5)))
				{
					Storage.totalMoney -= ((int.Parse(Storage.ArrowPrice_Cash[14]))*5);
					BowHunterMemory.SetOBuck(Storage.totalMoney);
					purchase5Success = true;
				}
				else
					NoObuckPrompt.SetActive(true);
			}
			else if (purchase_type == 2)
			{
				if (Storage.totalGold >= ((int.Parse(Storage.ArrowPrice_Gold[14]))*5))
				{
					Storage.totalGold -= ((int.Parse(Storage.ArrowPrice_Gold[14]))*5);
					BowHunterMemory.SetGold(Storage.totalGold);
					purchase5Success = true;
				}
				else
					NoGoldPrompt.SetActive(true);
			}
			break;
		case 16:
			if (purchase_type == 1)
			{
				if (Storage.totalMoney >= ((int.Parse(Storage.ArrowPrice_Cash[15])*5)))
				{
					Storage.totalMoney -= ((int.Parse(Storage.ArrowPrice_Cash[15]))*5);
					BowHunterMemory.SetOBuck(Storage.totalMoney);
					purchase5Success = true;
				}
				else
					NoObuckPrompt.SetActive(true);
			}
			else if (purchase_type == 2)
			{
				if (Storage.totalGold >= ((int.Parse(Storage.ArrowPrice_Gold[15]))*5))
				{
					Storage.totalGold -= ((int.Parse(Storage.ArrowPrice_Gold[15]))*5);
					BowHunterMemory.SetGold(Storage.totalGold);
					purchase5Success = true;
				}
				else
					NoGoldPrompt.SetActive(true);
			}
			break;
		case 17:
			if (purchase_type == 1)
			{
				if (Storage.totalMoney >= ((int.Parse(Storage.ArrowPrice_Cash[16])*5)))
				{
					Storage.totalMoney -= ((int.Parse(Storage.ArrowPrice_Cash[16]))*5);
					BowHunterMemory.SetOBuck(Storage.totalMoney);
					purchase5Success = true;
				}
				else
					NoObuckPrompt.SetActive(true);
			}
			else if (purchase_type == 2)
			{
				if (Storage.totalGold >= ((int.Parse(Storage.ArrowPrice_Gold[16]))*5))
				{
					Storage.totalGold -= ((int.Parse(Storage.ArrowPrice_Gold[16]))*5);
					BowHunterMemory.SetGold(Storage.totalGold);
					purchase5Success = true;
				}
				else
					NoGoldPrompt.SetActive(true);
			}
			break;
		// The final case uses index 17 and, through purchase5Success, saves to Arrow18Counter.
		case 18:
			if (purchase_type == 1)
			{
				if (Storage.totalMoney >= ((int.Parse(Storage.ArrowPrice_Cash[17])*5)))
				{
					Storage.totalMoney -= ((int.Parse(Storage.ArrowPrice_Cash[17]))*5);
					BowHunterMemory.SetOBuck(Storage.totalMoney);
					purchase5Success = true;
				}
				else
					NoObuckPrompt.SetActive(true);
			}
			else if (purchase_type == 2)
			{
				if (Storage.totalGold >= ((int.Parse(Storage.ArrowPrice_Gold[17]))*5))
				{
					Storage.totalGold -= ((int.Parse(Storage.ArrowPrice_Gold[17]))*5);
					BowHunterMemory.SetGold(Storage.totalGold);
					purchase5Success = true;
				}
				else
					NoGoldPrompt.SetActive(true);
			}
			break;
		}
	}
	
	
	// Update is called once per frame
	void Update () {
		
		//setting the counter to the number of saltlick we have
		SaltLickCounterText.text = ThrowFood.saltlickNumber.ToString();
		
		//set the arrow number text to the player arrow count variable;
		ArrowsCounterText.text = PlayerControlScript.ArrowCount.ToString();
		
		//set the corn number text to the corn number variable
		CornCounterText.text = ThrowFood.cornNumber.ToString();
		
		
		// Battery counters come straight from ProShopManager's static counts. This panel only
		// displays them and never changes them.
		ThermalBatteryCounterText.text = ProShopManager.thermalBatteryCount.ToString();
		OpticsBatteryCounterText.text = ProShopManager.rangeFinderBatteryCount.ToString();
		
		//Cash and gold purchasing
		//set the price of Saltlick Cash manually if we only have 1 items initially
		//set them using populator if we choose to have more than 1 in the future
		SaltLickGoldPrice.text = "20";
		// These fixed labels have to agree by hand with the constants 20 and 100 used in the salt
		// lick and corn branches below. Changing one without the other makes the shown price
		// differ from the amount charged.
		SaltLickCashPrice.text = "100";
		// Running it every frame lets the price labels and the cash buttons follow any change to
		// ProShopManager.arrowEquipped without an explicit refresh.
		DisplayArrowPrice();
		
		//the buying of saltlick
		if (buy_saltlick_cash)
		{
			// The request is cleared before the balance check, so a failed buy shows the prompt
			// once instead of retrying every frame. Cash and gold salt lick requests share an
			// if/else chain, so if both are set, cash is handled this frame and gold on the next.
			buy_saltlick_cash = false;
			
			//if we have enough money
			if (Storage.totalMoney >= 100)
			{
				//add 1 saltlick to the inventory
				ThrowFood.saltlickNumber ++;
				// The updated salt lick count is saved before the money is deducted. Both are
				// written in this same block.
				BowHunterMemory.SetSaltLickEquipped(ThrowFood.saltlickNumber);
				//subtract cash
				Storage.totalMoney -= 100;
				BowHunterMemory.SetOBuck(Storage.totalMoney);
			}
			else
			{
				// The prompt is activated directly, and isNoObuck stays false, so closing the
				// prompt needs no close flag.
				NoObuckPrompt.SetActive(true);
			}
		}
		
		else if (buy_saltlick_gold)
		{
			//if we have enough gold
			if (Storage.totalGold >= 20)
			{
				//add 1 saltlick to the inventory 
				ThrowFood.saltlickNumber ++;
				// The gold path increments and saves the count the same way as the cash path, and
				// its request flag is cleared only after the check.
				BowHunterMemory.SetSaltLickEquipped(ThrowFood.saltlickNumber);
				//subtract gold
				Storage.totalGold -= 20;
				BowHunterMemory.SetGold(Storage.totalGold);
			}
			else
			{
				// Gold shortage shows the prompt once. buy_saltlick_gold is still cleared below,
				// so the request does not repeat.
				NoGoldPrompt.SetActive(true);
			}
			//set the buying saltlick_gold to false
			buy_saltlick_gold = false;
		}
		
		//whether to buy corn cash or gold
		if (buy_corn_cash)
		{
			// Corn runs in its own chain after salt lick, so a corn request is handled even in a
			// frame that also bought salt lick.
			buy_corn_cash = false;
			
			//if we have enough money
			if (Storage.totalMoney >= 100)
			{
				//add corn to the inventory 
				ThrowFood.cornNumber ++;
				//subtract cash
				Storage.totalMoney -= 100;
				// Here the corn count is saved after the money is deducted. The order does not
				// matter because both values are written in this block.
				BowHunterMemory.SetCornEquipped(ThrowFood.cornNumber);
				BowHunterMemory.SetOBuck(Storage.totalMoney);
			}
			else
			{
				NoObuckPrompt.SetActive(true);
			}
		}
		
		else if (buy_corn_gold)
		{
			//if we have enough gold
			if (Storage.totalGold >= 20)
			{
				//add corn to the inventory 
				ThrowFood.cornNumber ++;
				//subtract gold
				Storage.totalGold -= 20;
				// The corn count and gold balance are saved together after a successful 20-gold
				// buy.
				BowHunterMemory.SetCornEquipped(ThrowFood.cornNumber);
				BowHunterMemory.SetGold(Storage.totalGold);
			}
			else
			{
				// On a gold shortage, buy_corn_gold is still reset after the prompt, so the
				// request is dropped rather than retried.
				NoGoldPrompt.SetActive(true);
			}
			
			//set the buying corn_gold to false
			buy_corn_gold = false;
		}
		
		// The four arrow requests form one chain, so at most one is handled per frame. The order
		// is single cash, single gold, five cash, then five gold, and any others stay set for
		// later frames.
		if (buy_arrow_cash)
		{
			buy_arrow_cash = false;
			
			// Each request flag is cleared before its purchase call, so a failed buy is not
			// repeated on later frames.
			PurchaseArrow(1);
			
		}
		else if (buy_arrow_gold)
		{
			buy_arrow_gold = false;
			
			PurchaseArrow(2);
		}
		//the buying of arrow
		else if (buy_5arrow_cash)
		{
			buy_5arrow_cash = false;
			
			Purchase5Arrows(1);
			
		}
		else if (buy_5arrow_gold)
		{
			buy_5arrow_gold = false;
			
			Purchase5Arrows(2);
		}
		
		//determine if purchase is successful
		if (purchaseSuccess)
		{
			// This block runs after the request chain, so a successful deduction and the arrow
			// increment land in the same frame. For example, ArrowCount 3 becomes 4.
			PlayerControlScript.ArrowCount ++;
			purchaseSuccess = false;
			
			//add the bought back arrow back to memory
			switch (ProShopManager.arrowEquipped)
			{
			// The whole live ArrowCount is written, not an increment, so the equipped type's saved
			// counter ends equal to the in-game count. Counters for other types are left alone.
			case 1: BowHunterMemory.SetArrow1Counter(PlayerControlScript.ArrowCount);
				break;
			case 2: BowHunterMemory.SetArrow2Counter(PlayerControlScript.ArrowCount);
				break;
			case 3: BowHunterMemory.SetArrow3Counter(PlayerControlScript.ArrowCount);
				break;
			case 4: BowHunterMemory.SetArrow4Counter(PlayerControlScript.ArrowCount);
				break;
			case 5: BowHunterMemory.SetArrow5Counter(PlayerControlScript.ArrowCount);
				break;
			case 6: BowHunterMemory.SetArrow6Counter(PlayerControlScript.ArrowCount);
				break;
			case 7: BowHunterMemory.SetArrow7Counter(PlayerControlScript.ArrowCount);
				break;
			case 8: BowHunterMemory.SetArrow8Counter(PlayerControlScript.ArrowCount);
				break;
			case 9: BowHunterMemory.SetArrow9Counter(PlayerControlScript.ArrowCount);
				break;
			case 10: BowHunterMemory.SetArrow10Counter(PlayerControlScript.ArrowCount);
				break;
			case 11: BowHunterMemory.SetArrow11Counter(PlayerControlScript.ArrowCount);
				break;
			case 12: BowHunterMemory.SetArrow12Counter(PlayerControlScript.ArrowCount);
				break;
			case 13: BowHunterMemory.SetArrow13Counter(PlayerControlScript.ArrowCount);
				break;
			case 14: BowHunterMemory.SetArrow14Counter(PlayerControlScript.ArrowCount);
				break;
			case 15: BowHunterMemory.SetArrow15Counter(PlayerControlScript.ArrowCount);
				break;
			case 16: BowHunterMemory.SetArrow16Counter(PlayerControlScript.ArrowCount);
				break;
			case 17: BowHunterMemory.SetArrow17Counter(PlayerControlScript.ArrowCount);
				break;
			case 18: BowHunterMemory.SetArrow18Counter(PlayerControlScript.ArrowCount);
				break;
			}
		}
		
		if (purchase5Success)
		{	
			// The pack adds five at once: ArrowCount 3 becomes 8 and 8 is saved.
			PlayerControlScript.ArrowCount = PlayerControlScript.ArrowCount + 5;
			purchase5Success = false;
			
			// This uses the same mapping from equipped type to saved counter as the single-arrow
			// block and UpdateArrowCount. An unmatched type updates ArrowCount but saves nothing.
			switch (ProShopManager.arrowEquipped)
			{
			case 1: BowHunterMemory.SetArrow1Counter(PlayerControlScript.ArrowCount);
				break;
			case 2: BowHunterMemory.SetArrow2Counter(PlayerControlScript.ArrowCount);
				break;
			case 3: BowHunterMemory.SetArrow3Counter(PlayerControlScript.ArrowCount);
				break;
			case 4: BowHunterMemory.SetArrow4Counter(PlayerControlScript.ArrowCount);
				break;
			case 5: BowHunterMemory.SetArrow5Counter(PlayerControlScript.ArrowCount);
				break;
			case 6: BowHunterMemory.SetArrow6Counter(PlayerControlScript.ArrowCount);
				break;
			case 7: BowHunterMemory.SetArrow7Counter(PlayerControlScript.ArrowCount);
				break;
			case 8: BowHunterMemory.SetArrow8Counter(PlayerControlScript.ArrowCount);
				break;
			case 9: BowHunterMemory.SetArrow9Counter(PlayerControlScript.ArrowCount);
				break;
			case 10: BowHunterMemory.SetArrow10Counter(PlayerControlScript.ArrowCount);
				break;
			case 11: BowHunterMemory.SetArrow11Counter(PlayerControlScript.ArrowCount);
				break;
			case 12: BowHunterMemory.SetArrow12Counter(PlayerControlScript.ArrowCount);
				break;
			case 13: BowHunterMemory.SetArrow13Counter(PlayerControlScript.ArrowCount);
				break;
			case 14: BowHunterMemory.SetArrow14Counter(PlayerControlScript.ArrowCount);
				break;
			case 15: BowHunterMemory.SetArrow15Counter(PlayerControlScript.ArrowCount);
				break;
			case 16: BowHunterMemory.SetArrow16Counter(PlayerControlScript.ArrowCount);
				break;
			case 17: BowHunterMemory.SetArrow17Counter(PlayerControlScript.ArrowCount);
				break;
			case 18: BowHunterMemory.SetArrow18Counter(PlayerControlScript.ArrowCount);
				break;
			}
		}
		
		//determine if player cancels purchase
		if (isCancel)
		{
			// Cancelling only closes the purchase prompt through GameManager. Any pending buy
			// flags are untouched.
			GameManager.isPurchasePrompt = false;
			isCancel = false;
		}
		
		
		//determine whether player has enough gold or obuck
		if (isNoGold)
		{
			// While isNoGold stays true, the prompt is re-activated every frame even if something
			// else hides it. Because the close block below runs later in the same frame, a frame
			// that has both isNoGold and closeGoldPrompt set ends with the prompt hidden.
			NoGoldPrompt.SetActive(true);
		}
		
		if (isNoObuck)
		{
			// The same sticky behaviour as the gold prompt, driven by isNoObuck.
			NoObuckPrompt.SetActive(true);
		}
		
		//determine to close noGold prompt
		if (closeGoldPrompt)
		{
			// Clearing isNoGold here stops the re-show above on later frames. Clearing
			// closeGoldPrompt makes the close a one-frame event.
			isNoGold = false;
			closeGoldPrompt = false;
			NoGoldPrompt.SetActive(false);
		}
		
		//determine to close noObuck prompt
		if (closeOBuckPrompt)
		{
			// Mirrors the gold close: isNoObuck and closeOBuckPrompt are cleared and the prompt is
			// hidden.
			isNoObuck = false;
			closeOBuckPrompt = false;
			NoObuckPrompt.SetActive(false);
		}
		

		
		if (goToProShop)
		{	
			// The flag is cleared first. Bow decay and the live arrow count are saved before the
			// ProShopManager statics are set and the scene changes, so the pro shop scene reads
			// up-to-date saved values and screen flags.
			goToProShop = false;
			//load the decay value and save it upon exit.
			BowDecay.SetBowDecayLevelEnd(BowHunterMemory.GetBowEquipped());
			//load, purchase, and save arrow count
			UpdateArrowCount();
			//switch the level back to proshop
			LoadingScene.levelName = "ProShop";
			// These static screen flags are read after the scene change. Here the main shop is the
			// only screen enabled, and in-app purchase and billing are set to initialize again.
			ProShopManager.isMainProShop = true;
			ProShopManager.isBowClicked = false;
			ProShopManager.isBowUpgrade = false;
			ProShopManager.isArrowSelection = false;
			ProShopManager.isAreaSelection = false;
			ProShopManager.isLevelSelection = false;
			ProShopManager.isProShopPopup = false;
			ProShopManager.isInAppPurchase = true; //this is to allow the reinitialization of billing
													//i.e. it determines to put the shop into the inapp screen or not
			ProShopManagerInAppBilling.intializeOpenIAB = true; //this is to allow the reinitialization of billing
																//i.e. it determines to reinitialize openIAB or not
			//load the loading screen
			Resources.UnloadUnusedAssets();
			// LoadingScene.levelName is set beforehand so the loading scene knows to continue to
			// "ProShop". Unused assets are released before the switch.
			Application.LoadLevel("LoadingScene");
		}
		
		if (goToProshopArrow)
		{
			// This follows the same save-then-load order as goToProShop. Only the screen and
			// billing flags differ, as marked inline.
			goToProshopArrow = false;
			//load the decay value and save it upon exit.
			BowDecay.SetBowDecayLevelEnd(BowHunterMemory.GetBowEquipped());
			//load, purchase, and save arrow count
			UpdateArrowCount();

			//switch the level back to proshop
			LoadingScene.levelName = "ProShop";
			// The main shop flag is false here and the arrow selection flag is true, so the pro
			// shop opens on arrow selection.
			ProShopManager.isMainProShop = false;
			ProShopManager.isBowClicked = false;
			ProShopManager.isBowUpgrade = false;
			ProShopManager.isArrowSelection = true; //this is different from goToProShop
			ProShopManager.isAreaSelection = false;
			ProShopManager.isLevelSelection = false;
			ProShopManager.isProShopPopup = false;
			ProShopManager.isInAppPurchase = false; //this is different from goToProShop
			ProShopManagerInAppBilling.intializeOpenIAB = false; //this is different from
																 //goToProShop
			//load the loading screen
			Resources.UnloadUnusedAssets();
			// Same exit as goToProShop: unused assets are released, then the loading scene loads
			// and goes on to the level named in LoadingScene.levelName.
			Application.LoadLevel("LoadingScene");
			
		}

	}

	/// <summary>
	/// Writes the live PlayerControlScript.ArrowCount into the saved counter for the equipped arrow
	/// type, 1 to 18. Any other type saves nothing. It is called just before each scene exit so
	/// arrows fired or bought in this scene are kept.
	/// </summary>
	private void UpdateArrowCount ()
	{
		//add the arrow count back to memory
		switch (ProShopManager.arrowEquipped)
		{
		case 1: BowHunterMemory.SetArrow1Counter(PlayerControlScript.ArrowCount);
			break;
		case 2: BowHunterMemory.SetArrow2Counter(PlayerControlScript.ArrowCount);
			break;
		case 3: BowHunterMemory.SetArrow3Counter(PlayerControlScript.ArrowCount);
			break;
		case 4: BowHunterMemory.SetArrow4Counter(PlayerControlScript.ArrowCount);
			break;
		case 5: BowHunterMemory.SetArrow5Counter(PlayerControlScript.ArrowCount);
			break;
		case 6: BowHunterMemory.SetArrow6Counter(PlayerControlScript.ArrowCount);
			break;
		case 7: BowHunterMemory.SetArrow7Counter(PlayerControlScript.ArrowCount);
			break;
		case 8: BowHunterMemory.SetArrow8Counter(PlayerControlScript.ArrowCount);
			break;
		case 9: BowHunterMemory.SetArrow9Counter(PlayerControlScript.ArrowCount);
			break;
		case 10: BowHunterMemory.SetArrow10Counter(PlayerControlScript.ArrowCount);
			break;
		case 11: BowHunterMemory.SetArrow11Counter(PlayerControlScript.ArrowCount);
			break;
		case 12: BowHunterMemory.SetArrow12Counter(PlayerControlScript.ArrowCount);
			break;
		case 13: BowHunterMemory.SetArrow13Counter(PlayerControlScript.ArrowCount);
			break;
		case 14: BowHunterMemory.SetArrow14Counter(PlayerControlScript.ArrowCount);
			break;
		case 15: BowHunterMemory.SetArrow15Counter(PlayerControlScript.ArrowCount);
			break;
		case 16: BowHunterMemory.SetArrow16Counter(PlayerControlScript.ArrowCount);
			break;
		case 17: BowHunterMemory.SetArrow17Counter(PlayerControlScript.ArrowCount);
			break;
		case 18: BowHunterMemory.SetArrow18Counter(PlayerControlScript.ArrowCount);
			break;
		}
	}
}
