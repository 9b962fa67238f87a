/*
 * Dresses the hunter model in the camouflage outfit saved in BowHunterMemory and keeps that choice
 * saved. Start reads the outfit number and gender, then raises the matching static clothN flag.
 * Every frame, Update applies that outfit's five textures to the male or female body parts.
 * Applying outfit N also sets setoutfitN. The next Update clears that flag after
 * writing N back with SetCamouflageEquipped, so any new value placed in the static OutFitNumber is
 * shown and, one frame later, saved.
 */
using UnityEngine;

public class ClothingSelectionManager : MonoBehaviour {
	
	/// <summary>
	/// Static, so shared by every instance. Start only ever sets one of them to true, and this
	/// class never clears them.
	/// </summary>
	public static bool male_hunter_cloth1  ,male_hunter_cloth2,male_hunter_cloth3,male_hunter_cloth4,male_hunter_cloth5;
	/// <summary>
	/// One-frame save requests. Update sets one after dressing the model and clears it at the
	/// top of the next Update, after storing its number.
	/// </summary>
	public bool setoutfit1,setoutfit2,setoutfit3,setoutfit4,setoutfit5;
	
	/// <summary>
	/// Body-part objects whose renderer material receives the chosen texture. Index N in each
	/// texture set below belongs to outfit N.
	/// </summary>
	public GameObject M_Shirt        ,M_Pant,M_Gloves,M_Shoes,M_Cap;
	public Texture M_Shirt_texture1 ,M_Shirt_texture2,M_Shirt_texture3,M_Shirt_texture4,M_Shirt_texture5;
	public Texture M_Pant_Texture1  ,M_Pant_Texture2 ,M_Pant_Texture3 ,M_Pant_Texture4 ,M_Pant_Texture5 ;
	public Texture M_Shoe_Texture1  ,M_Shoe_Texture2 ,M_Shoe_Texture3 ,M_Shoe_Texture4 ,M_Shoe_Texture5 ;
	public Texture M_Gloves_Texture1,M_Gloves_Texture2,M_Gloves_Texture3,M_Gloves_Texture4,M_Gloves_Texture5;
	public Texture M_Cap_Texture1	,M_Cap_Texture2	  ,M_Cap_Texture3    ,M_Cap_Texture4  ,M_Cap_Texture5   ;
	
	
	
	
	public static bool female_hunter_cloth1,female_hunter_cloth2,female_hunter_cloth3,female_hunter_cloth4,female_hunter_cloth5;
	
	public GameObject F_Shirt        ,F_Pant,F_Gloves,F_Shoes,F_Cap;
	public Texture F_Shirt_texture1 ,F_Shirt_texture2,F_Shirt_texture3,F_Shirt_texture4,F_Shirt_texture5;
	public Texture F_Pant_Texture1  ,F_Pant_Texture2 ,F_Pant_Texture3 ,F_Pant_Texture4 ,F_Pant_Texture5 ;
	public Texture F_Shoe_Texture1  ,F_Shoe_Texture2 ,F_Shoe_Texture3 ,F_Shoe_Texture4 ,F_Shoe_Texture5 ;
	public Texture F_Gloves_Texture1,F_Gloves_Texture2,F_Gloves_Texture3,F_Gloves_Texture4,F_Gloves_Texture5;
	public Texture F_Cap_Texture1	,F_Cap_Texture2	  ,F_Cap_Texture3    ,F_Cap_Texture4  ,F_Cap_Texture5  ;
	
	/// <summary>
	/// Outfit in use, from 1 to 5. Static, so one value is shared by every instance.
	/// </summary>
	public static int OutFitNumber;
	/// <summary>
	/// Values read here: 1 dresses the M_ parts and 2 the F_ parts; any other value leaves both
	/// untouched.
	/// </summary>
	public int gender;
	// Use this for initialization
	void Start () {
		
		// A stored 0 falls back to outfit 1, so a stored 3 gives 3 and a stored 0 gives 1. Values
		// above 5 match no case or branch below.
		OutFitNumber=BowHunterMemory.GetCamouflageEquipped()!=0?BowHunterMemory.GetCamouflageEquipped():1;
		gender=BowHunterMemory.GetPlayerGender();
		
		// Start only marks the saved outfit; the textures are applied in Update.
		if(gender==1)
		{
			
			switch (OutFitNumber)
			{
				
			case 1:
				male_hunter_cloth1=true;
				break;
				case 2:
				male_hunter_cloth2=true;
				break;
				case 3:
				male_hunter_cloth3=true;
				break;
				case 4:
				male_hunter_cloth4=true;
				break;
				case 5:
				male_hunter_cloth5=true;
				break;
			}
			
		}
		else if(gender==2)
		{
			switch (OutFitNumber)
			{
				
			case 1:
				female_hunter_cloth1=true;
				break;
				case 2:
				female_hunter_cloth2=true;
				break;
				case 3:
				female_hunter_cloth3=true;
				break;
				case 4:
				female_hunter_cloth4=true;
				break;
				case 5:
				female_hunter_cloth5=true;
				break;
			}
		}
	  
	 
	}
	
	// Update is called once per frame
	void Update () {
		// These checks run before the dressing code, so a flag set on one frame is saved and
		// cleared on the next. The write then repeats every frame while the outfit stays the
		// same.
		if(setoutfit1)
		{
			setoutfit1=false;
			BowHunterMemory.SetCamouflageEquipped(1);
		}
		if(setoutfit2)
		{
			
			setoutfit2=false;
			BowHunterMemory.SetCamouflageEquipped(2);
		}
		if(setoutfit3)
		{
		
			setoutfit3=false;
			BowHunterMemory.SetCamouflageEquipped(3);
		}
		if(setoutfit4)
		{
			
			setoutfit4=false;
			BowHunterMemory.SetCamouflageEquipped(4);
		}
		if(setoutfit5)
		{
			
			setoutfit5=false;
			BowHunterMemory.SetCamouflageEquipped(5);
		}
			
		// Textures are reassigned every frame, not only on change, so a new OutFitNumber shows up
		// on the next Update.
		if(gender==1)
		{
			if(OutFitNumber==1){
				// Requests that outfit 1 be saved on the next frame.
				setoutfit1=true;
				M_Shirt.renderer.material.mainTexture = M_Shirt_texture1;
				M_Cap.renderer.material.mainTexture    = M_Cap_Texture1;
				M_Pant.renderer.material.mainTexture = M_Pant_Texture1;
				M_Shoes.renderer.material.mainTexture = M_Shoe_Texture1;
				M_Gloves.renderer.material.mainTexture = M_Gloves_Texture1;
			}
			if(OutFitNumber==2){
				setoutfit2=true;
				M_Shirt.renderer.material.mainTexture = M_Shirt_texture2;
				M_Cap.renderer.material.mainTexture    = M_Cap_Texture2;
				M_Pant.renderer.material.mainTexture = M_Pant_Texture2;
				M_Shoes.renderer.material.mainTexture = M_Shoe_Texture2;
				M_Gloves.renderer.material.mainTexture = M_Gloves_Texture2;
			}
			if(OutFitNumber==3){
				setoutfit3=true;
				M_Shirt.renderer.material.mainTexture = M_Shirt_texture3;
				M_Cap.renderer.material.mainTexture    = M_Cap_Texture3;
				M_Pant.renderer.material.mainTexture = M_Pant_Texture3;
				M_Shoes.renderer.material.mainTexture = M_Shoe_Texture3;
				M_Gloves.renderer.material.mainTexture = M_Gloves_Texture3;
			}
			if(OutFitNumber==4){
				setoutfit4=true;
				M_Shirt.renderer.material.mainTexture = M_Shirt_texture4;
				M_Cap.renderer.material.mainTexture    = M_Cap_Texture4;
				M_Pant.renderer.material.mainTexture = M_Pant_Texture4;
				M_Shoes.renderer.material.mainTexture = M_Shoe_Texture4;
				M_Gloves.renderer.material.mainTexture = M_Gloves_Texture4;
			}
			if(OutFitNumber==5){
				setoutfit5=true;
				M_Shirt.renderer.material.mainTexture = M_Shirt_texture5;
				M_Cap.renderer.material.mainTexture    = M_Cap_Texture5;
				M_Pant.renderer.material.mainTexture = M_Pant_Texture5;
				M_Shoes.renderer.material.mainTexture = M_Shoe_Texture5;
				M_Gloves.renderer.material.mainTexture = M_Gloves_Texture5;
			}
		}
		else if(gender==2)
		{
			// Same texture mapping as the male branch, using the F_ parts.
			if(OutFitNumber==1){
				setoutfit1=true;
				F_Shirt.renderer.material.mainTexture = F_Shirt_texture1;
				F_Cap.renderer.material.mainTexture    = F_Cap_Texture1;
				F_Pant.renderer.material.mainTexture = F_Pant_Texture1;
				F_Shoes.renderer.material.mainTexture = F_Shoe_Texture1;
				F_Gloves.renderer.material.mainTexture = F_Gloves_Texture1;
			}
			if(OutFitNumber==2){
				setoutfit2=true;
				F_Shirt.renderer.material.mainTexture = F_Shirt_texture2;
				F_Cap.renderer.material.mainTexture    = F_Cap_Texture2;
				F_Pant.renderer.material.mainTexture = F_Pant_Texture2;
				F_Shoes.renderer.material.mainTexture = F_Shoe_Texture2;
				F_Gloves.renderer.material.mainTexture = F_Gloves_Texture2;
			}
			if(OutFitNumber==3){
				setoutfit3=true;
				F_Shirt.renderer.material.mainTexture = F_Shirt_texture3;
				F_Cap.renderer.material.mainTexture    = F_Cap_Texture3;
				F_Pant.renderer.material.mainTexture = F_Pant_Texture3;
				F_Shoes.renderer.material.mainTexture = F_Shoe_Texture3;
				F_Gloves.renderer.material.mainTexture = F_Gloves_Texture3;
			}
			if(OutFitNumber==4){
				setoutfit4=true;
				F_Shirt.renderer.material.mainTexture = F_Shirt_texture4;
				F_Cap.renderer.material.mainTexture    = F_Cap_Texture4;
				F_Pant.renderer.material.mainTexture = F_Pant_Texture4;
				F_Shoes.renderer.material.mainTexture = F_Shoe_Texture4;
				F_Gloves.renderer.material.mainTexture = F_Gloves_Texture4;
			}
			if(OutFitNumber==5){
				setoutfit5=true;
				F_Shirt.renderer.material.mainTexture = F_Shirt_texture5;
				F_Cap.renderer.material.mainTexture    = F_Cap_Texture5;
				F_Pant.renderer.material.mainTexture = F_Pant_Texture5;
				F_Shoes.renderer.material.mainTexture = F_Shoe_Texture5;
				F_Gloves.renderer.material.mainTexture = F_Gloves_Texture5;
			}
		}
	 

	   

	    
	}
}
