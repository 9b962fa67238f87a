/*
 * Drives a hunter customisation screen: it restores a saved gender, face and hair choice, marks
 * the chosen buttons and puts the matching textures on the preview model. Start reads
 * BowHunterMemory and raises one static face flag and one static hair flag for the stored gender.
 * Update turns the raised flags into the selected_face and selected_hair numbers and sets each
 * button's HunterButtonStatus. FixedUpdate then shows the panel named by the static panelNum,
 * writes the numbers back to BowHunterMemory and applies the textures. Because the flags and
 * panelNum are static, other scripts can change the choice or the panel without a reference to
 * this component.
 */
using UnityEngine;
public class HunterSelectionManager : MonoBehaviour {
	/// <summary>
	/// CheckActivePanel reads only entries 0 and 1, so the array needs at least two panels.
	/// </summary>
	public GameObject[] HunterSelectionPanel;
	// male selection
	public Texture[] male1_face_texture;
	/// <summary>
	/// Each maleN_face_texture array belongs to face N and is indexed by hair number minus one, so
	/// every array needs four entries. Male hair has no object of its own and is part of the face
	/// texture.
	/// </summary>
	public Texture[] male2_face_texture;
	public Texture[] male3_face_texture;
	public Texture[] male4_face_texture;
	private Texture Male_face_texture;
	/// <summary>
	/// Start only ever sets these to true. Update reads them, and because they are static they are
	/// shared by every instance and are not reset when this component starts.
	/// </summary>
	public static bool male_hunter_face1;
	public static bool male_hunter_face2;
	public static bool male_hunter_face3;
	public static bool male_hunter_face4;			   
	public static bool male_hunter_hair1;
	public static bool male_hunter_hair2;
	public static bool male_hunter_hair3;
	public static bool male_hunter_hair4;	
	/// <summary>
	/// These face and hair objects act as buttons. Update writes their
	/// HunterButtonStatus.isSelected from the matching static flag, so each one needs that
	/// component.
	/// </summary>
	public GameObject male_face1;
	public GameObject male_face2;
	public GameObject male_face3;
	public GameObject male_face4;
	public GameObject male_hair1;
	public GameObject male_hair2;
	public GameObject male_hair3;
	public GameObject male_hair4;	
	/// <summary>
	/// Gets the combined face and hair texture in FixedUpdate. It is skipped while null.
	/// </summary>
	public GameObject MalePlayerFace;

	// female selection																								
	public Texture FemaleFaceTexture1;
	/// <summary>
	/// Female faces have one texture each. The hair variant goes on a separate hair object instead.
	/// </summary>
	public Texture FemaleFaceTexture2;
	public Texture FemaleFaceTexture3;
	public Texture FemaleFaceTexture4;
	/// <summary>
	/// FemaleNHair_Texture is indexed by hair number minus one and is applied to FemalePlayerHairN.
	/// For example, face 3 with hair 2 uses Female3Hair_Texture[1].
	/// </summary>
	public Texture[] Female1Hair_Texture;
	public Texture[] Female2Hair_Texture;
	public Texture[] Female3Hair_Texture;
	public Texture[] Female4Hair_Texture;
	/// <summary>
	/// These mirror the male flags for the female branch of Start and Update.
	/// </summary>
	public static bool female_hunter_face1;
	public static bool female_hunter_face2;
	public static bool female_hunter_face3;	
	public static bool female_hunter_face4;	
	public static bool female_hunter_hair1;
	public static bool female_hunter_hair2;
	public static bool female_hunter_hair3;	
	public static bool female_hunter_hair4;	
	public GameObject female_face1;
	public GameObject female_face2;
	public GameObject female_face3;
	public GameObject female_face4;	
	public GameObject female_hair1;
	public GameObject female_hair2;
	public GameObject female_hair3;	
	public GameObject female_hair4;						
	public GameObject FemalePlayerFace;	
	/// <summary>
	/// There is one hair object per face shape. FixedUpdate keeps only the one matching
	/// selected_face active.
	/// </summary>
	public GameObject FemalePlayerHair1;
	public GameObject FemalePlayerHair2;	
	public GameObject FemalePlayerHair3;	
	public GameObject FemalePlayerHair4;		
	private Texture Female_face_texture;
	private Texture Female_hair_texture;

	// default selection
	int selected_face;
	/// <summary>
	/// Both start at 0, which matches no branch in FixedUpdate, so nothing is saved or textured
	/// until Update has copied a raised flag into them.
	/// </summary>
	int selected_hair;
	/// <summary>
	/// Set once in Start: 1 means male and 2 means female. Any other stored value leaves both
	/// branches of Start, Update and FixedUpdate's save code idle.
	/// </summary>
	int gender;
	
	/// <summary>
	/// Public and static so other code can switch between the face panel (0) and the hair panel
	/// (1). It keeps its value across instances.
	/// </summary>
	public static int panelNum = 0;

	/// <summary>
	/// Start enables both lists of the chosen gender. FixedUpdate then hides one of them to match
	/// panelNum.
	/// </summary>
	public GameObject MaleFaceCustList;
	public GameObject MaleHairCustList;
	public GameObject FemaleFaceCustList;
	public GameObject FemaleHairCustList;
	
	// Use this for initialization
	void Start () {
		//initialize the selection
		gender = 
			(BowHunterMemory.GetPlayerGender() != 0)?
				BowHunterMemory.GetPlayerGender(): 1;//0=none,1=male,2=female
		
		//Load Male selection from memory
		if (gender == 1){
			// A stored 0 means no choice yet and falls back to option 1. Values outside 1 to 4
			// raise no flag.
			switch (
				(BowHunterMemory.GetMaleFace() != 0)?
				BowHunterMemory.GetMaleFace(): 1)
			{
			case 1:
					male_hunter_face1 = true;
					break;
			case 2:
					male_hunter_face2 = true;
					break;
			case 3:
					male_hunter_face3 = true;
					break;
			case 4: 
					male_hunter_face4 = true;
					break;
			}

			switch (
					(BowHunterMemory.GetMaleHair() != 0)?
					BowHunterMemory.GetMaleHair(): 1)
			{		
			case 1: 
					male_hunter_hair1 = true;
					break;
			case 2:
					male_hunter_hair2 = true;
					break;
			case 3:
					male_hunter_hair3 = true;
					break;
			case 4:
					male_hunter_hair4 = true;
					break;				
			}
			// enable male customisation list, disable female
			MaleFaceCustList.SetActive(true);
			MaleHairCustList.SetActive(true);
			FemaleFaceCustList.SetActive(false);
			// The female lists are hidden here, but FixedUpdate never touches them for a male
			// hunter, so they stay hidden.
			FemaleHairCustList.SetActive(false);
										
		}else if (gender == 2){
			//Load Female selection from memory
			switch (
					(BowHunterMemory.GetFemaleFace() != 0)?
						BowHunterMemory.GetFemaleFace(): 1)
				{	
				case 1:
						female_hunter_face1 = true;
						break;
				case 2: 
						female_hunter_face2 = true;
					break;
				case 3: 
						female_hunter_face3 = true;
					break;
				case 4: 
						female_hunter_face4 = true;
					break;					
				}
				switch (
						(BowHunterMemory.GetFemaleHair() != 0)?
						BowHunterMemory.GetFemaleHair(): 1)
				{		
				case 1: 
						female_hunter_hair1 = true;
						break;
				case 2:
						female_hunter_hair2 = true;
						break;
				case 3:
						female_hunter_hair3 = true;
						break;
				case 4:
						female_hunter_hair4 = true;
						break;				
				}	
			// enable female customisation list, disable male
			MaleFaceCustList.SetActive(false);
			MaleHairCustList.SetActive(false);
			FemaleFaceCustList.SetActive(true);
			FemaleHairCustList.SetActive(true);		
		}	
	}

	/// <summary>
	/// The parameter hides the static field of the same name. Panel i is shown only when i equals
	/// panelNum, so a value outside 0 to 1 hides both panels.
	/// </summary>
	void CheckActivePanel ( int panelNum) {						
		for (int i = 0; i < 2; i++)
		{
			if (panelNum != i)
			{
				HunterSelectionPanel[i].SetActive(false); 
			}			
			else
			{
				HunterSelectionPanel[i].SetActive(true); 
			}
		}			
	}	
	
	/// <summary>
	/// Runs on the physics step rather than each frame. It reads the selected_face and
	/// selected_hair values left by the latest Update and re-saves and re-applies them on every
	/// step, not only when they change.
	/// </summary>
	void FixedUpdate () {
		CheckActivePanel(panelNum);
		
		// The else branches below run for any gender other than 1, so they toggle the female
		// lists.
		if (panelNum == 0){
			if (gender == 1){
				// enable male custom face list, disabling hair panel
				MaleFaceCustList.SetActive(true);							
				MaleHairCustList.SetActive(false);				
			}
			else
			{
				// enable female custom face list, disabling hair panel
				FemaleFaceCustList.SetActive(true);							
				FemaleHairCustList.SetActive(false);				
			}
		}			
		else if (panelNum == 1){
			if (gender == 1){
				// disabling male custom face list, enabling hair panel
				MaleFaceCustList.SetActive(false);							
				MaleHairCustList.SetActive(true);				
			}
			else
			{
				// disabling female custom face list, enabling hair panel
				FemaleFaceCustList.SetActive(false);							
				FemaleHairCustList.SetActive(true);				
			}
		}		
		
		// Hair is saved before the face branch so a valid hair is stored even while selected_face
		// is still 0.
		if (gender == 1){
			if (selected_hair >= 1 && selected_hair <= 4){
				BowHunterMemory.SetMaleHair(selected_hair);
			}
			// Face picks the array and hair picks the index. For example, face 2 with hair 3 takes
			// male2_face_texture[2]. With no matching hair, Male_face_texture keeps its previous
			// value, which is null before any choice.
			if (selected_face == 1){
				BowHunterMemory.SetMaleFace(1);		
				if (selected_hair == 1)
				{
					Male_face_texture = male1_face_texture[0];	
				}
				else if (selected_hair == 2)
				{
					Male_face_texture = male1_face_texture[1];	
				}
				else if (selected_hair == 3)
				{
					Male_face_texture = male1_face_texture[2];	
				}
				else if (selected_hair == 4)
				{
					Male_face_texture = male1_face_texture[3];	
				}				
				
			}
			else if (selected_face == 2){
				BowHunterMemory.SetMaleFace(2);				
				if (selected_hair == 1)
				{
					Male_face_texture = male2_face_texture[0];	
				}	
				else if (selected_hair == 2)
				{
					Male_face_texture = male2_face_texture[1];	
				}
				else if (selected_hair == 3)
				{
					Male_face_texture = male2_face_texture[2];	
				}
				else if (selected_hair == 4)
				{
					Male_face_texture = male2_face_texture[3];	
				}					
			
			}
			else if (selected_face == 3){
				BowHunterMemory.SetMaleFace(3);				
				if (selected_hair == 1)
				{
					Male_face_texture = male3_face_texture[0];	
				}	
				else if (selected_hair == 2)
				{
					Male_face_texture = male3_face_texture[1];	
				}
				else if (selected_hair == 3)
				{
					Male_face_texture = male3_face_texture[2];	
				}
				else if (selected_hair == 4)
				{
					Male_face_texture = male3_face_texture[3];	
				}					
	
			}
			else if (selected_face == 4){
				BowHunterMemory.SetMaleFace(4);					
				if (selected_hair == 1)
				{
					Male_face_texture = male4_face_texture[0];	
				}	
				else if (selected_hair == 2)
				{
					Male_face_texture = male4_face_texture[1];	
				}
				else if (selected_hair == 3)
				{
					Male_face_texture = male4_face_texture[2];	
				}
				else if (selected_hair == 4)
				{
					Male_face_texture = male4_face_texture[3];	
				}									
						
			}
			// This assigns whatever Male_face_texture holds, including null if no face and hair
			// pair has matched yet.
			if (MalePlayerFace != null){
				MalePlayerFace.renderer.material.mainTexture = Male_face_texture;
			}
		}	
		// Female faces switch hair objects instead of face arrays. Each face block activates its
		// own FemalePlayerHairN, hides the other three, sets the fixed face texture and retextures
		// that hair object.
		if (gender == 2){
			if (selected_hair >= 1 && selected_hair <= 4){
				BowHunterMemory.SetFemaleHair(selected_hair);
			}
			// These are separate ifs rather than an else-if chain, but selected_face holds one
			// value, so at most one block runs. For example, face 4 with hair 1 activates
			// FemalePlayerHair4 with Female4Hair_Texture[0] and face FemaleFaceTexture4.
			if (selected_face == 1){
				BowHunterMemory.SetFemaleFace(1);						
				FemalePlayerHair1.SetActive(true);
				FemalePlayerHair2.SetActive(false);
				FemalePlayerHair3.SetActive(false);
				FemalePlayerHair4.SetActive(false);																									
				Female_face_texture = FemaleFaceTexture1;	
				if (selected_hair == 1)
				{
					FemalePlayerHair1.renderer.material.mainTexture = Female1Hair_Texture[0];
				}	
				else if (selected_hair == 2)
				{
					FemalePlayerHair1.renderer.material.mainTexture = Female1Hair_Texture[1];
				}
				else if (selected_hair == 3)
				{
					FemalePlayerHair1.renderer.material.mainTexture = Female1Hair_Texture[2];
				}	
				else if (selected_hair == 4)
				{
					FemalePlayerHair1.renderer.material.mainTexture = Female1Hair_Texture[3];
				}					
			
			}
			if (selected_face == 2){
				BowHunterMemory.SetFemaleFace(2);						
				FemalePlayerHair1.SetActive(false);
				FemalePlayerHair2.SetActive(true);
				FemalePlayerHair3.SetActive(false);
				FemalePlayerHair4.SetActive(false);																				
				Female_face_texture = FemaleFaceTexture2;	
				if (selected_hair == 1)
				{
					FemalePlayerHair2.renderer.material.mainTexture = Female2Hair_Texture[0];
				}	
				else if (selected_hair == 2)
				{
					// The female hair choice is saved to BowHunterMemory at the top of this block
					// for every face.
					BowHunterMemory.SetFemaleHair(2);
					FemalePlayerHair2.renderer.material.mainTexture = Female2Hair_Texture[1];
				}
				else if (selected_hair == 3)
				{
					FemalePlayerHair2.renderer.material.mainTexture = Female2Hair_Texture[2];
				}	
				else if (selected_hair == 4)
				{
					BowHunterMemory.SetFemaleHair(4);
					FemalePlayerHair2.renderer.material.mainTexture = Female2Hair_Texture[3];
				}						
			
			}
			if (selected_face == 3){
				BowHunterMemory.SetFemaleFace(3);						
				FemalePlayerHair1.SetActive(false);
				FemalePlayerHair2.SetActive(false);
				FemalePlayerHair3.SetActive(true);
				FemalePlayerHair4.SetActive(false);																					
				Female_face_texture = FemaleFaceTexture3;	
				if (selected_hair == 1)
				{
					FemalePlayerHair3.renderer.material.mainTexture = Female3Hair_Texture[0];
				}	
				else if (selected_hair == 2)
				{
					FemalePlayerHair3.renderer.material.mainTexture = Female3Hair_Texture[1];
				}
				else if (selected_hair == 3)
				{
					FemalePlayerHair3.renderer.material.mainTexture = Female3Hair_Texture[2];
				}	
				else if (selected_hair == 4)
				{
					FemalePlayerHair3.renderer.material.mainTexture = Female3Hair_Texture[3];
				}							
	
			}
			if (selected_face == 4){
				BowHunterMemory.SetFemaleFace(4);												
				FemalePlayerHair1.SetActive(false);
				FemalePlayerHair2.SetActive(false);
				FemalePlayerHair3.SetActive(false);
				FemalePlayerHair4.SetActive(true);																								
				Female_face_texture = FemaleFaceTexture4;	
				if (selected_hair == 1)
				{
					FemalePlayerHair4.renderer.material.mainTexture = Female4Hair_Texture[0];
				}	
				else if (selected_hair == 2)
				{
					FemalePlayerHair4.renderer.material.mainTexture = Female4Hair_Texture[1];
				}
				else if (selected_hair == 3)
				{
					FemalePlayerHair4.renderer.material.mainTexture = Female4Hair_Texture[2];
				}	
				else if (selected_hair == 4)
				{
					FemalePlayerHair4.renderer.material.mainTexture = Female4Hair_Texture[3];
				}					
	
			}			
			// Female_face_texture stays null until a face from 1 to 4 has been selected, so the
			// face may get a null texture on early steps.
			if (FemalePlayerFace != null){
				FemalePlayerFace.renderer.material.mainTexture = Female_face_texture;
			}
		}			
	}
	
	// Update is called once per frame
	void Update () {		
		// Each flag is checked in order 1 to 4 and each raised flag overwrites selected_face. If
		// several are raised, the highest number wins; if none are, selected_face keeps its last
		// value.
		if (gender == 2){
			if(female_hunter_face1){
				female_face1.GetComponent<HunterButtonStatus>().isSelected = true;
				selected_face = 1;
			}
			else
			{
				female_face1.GetComponent<HunterButtonStatus>().isSelected = false;
			}		
			if(female_hunter_face2){
				female_face2.GetComponent<HunterButtonStatus>().isSelected = true;
				selected_face = 2;
			}
			else
			{
				female_face2.GetComponent<HunterButtonStatus>().isSelected = false;
			}
			if(female_hunter_face3){
				female_face3.GetComponent<HunterButtonStatus>().isSelected = true;
				selected_face = 3;
			}
			else
			{
				female_face3.GetComponent<HunterButtonStatus>().isSelected = false;
			}						
			if(female_hunter_face4){
				female_face4.GetComponent<HunterButtonStatus>().isSelected = true;
				selected_face = 4;
			}
			else
			{
				female_face4.GetComponent<HunterButtonStatus>().isSelected = false;
			}
	
			// hair
			if(female_hunter_hair1){
				// Hair follows the same rule: each raised flag marks its button and overwrites
				// selected_hair, so the last raised flag decides.
				female_hair1.GetComponent<HunterButtonStatus>().isSelected = true;		
				selected_hair = 1;
			}
			else
			{
				female_hair1.GetComponent<HunterButtonStatus>().isSelected = false;
			}		
			if(female_hunter_hair2){
				female_hair2.GetComponent<HunterButtonStatus>().isSelected = true;	
				selected_hair = 2;
			}
			else
			{
				female_hair2.GetComponent<HunterButtonStatus>().isSelected = false;
			}
			if(female_hunter_hair3){
				female_hair3.GetComponent<HunterButtonStatus>().isSelected = true;	
				selected_hair = 3;		
			}
			else
			{
				female_hair3.GetComponent<HunterButtonStatus>().isSelected = false;
			}			
			if(female_hunter_hair4){
				female_hair4.GetComponent<HunterButtonStatus>().isSelected = true;	
				selected_hair = 4;
			}
			else
			{
				female_hair4.GetComponent<HunterButtonStatus>().isSelected = false;
			}				
		}
		
		// Same mapping for the male flags and buttons. Only the objects of the current gender are
		// touched, so the other gender's buttons need not be assigned.
		if (gender == 1){
			if(male_hunter_face1){
				male_face1.GetComponent<HunterButtonStatus>().isSelected = true;
				selected_face = 1;
			}
			else
			{
				male_face1.GetComponent<HunterButtonStatus>().isSelected = false;
			}		
			if(male_hunter_face2){
				male_face2.GetComponent<HunterButtonStatus>().isSelected = true;
				selected_face = 2;
			}
			else
			{
				male_face2.GetComponent<HunterButtonStatus>().isSelected = false;
			}
			if(male_hunter_face3){
				male_face3.GetComponent<HunterButtonStatus>().isSelected = true;
				selected_face = 3;
			}
			else
			{
				male_face3.GetComponent<HunterButtonStatus>().isSelected = false;
			}						
			if(male_hunter_face4){
				male_face4.GetComponent<HunterButtonStatus>().isSelected = true;
				selected_face = 4;
			}
			else
			{
				male_face4.GetComponent<HunterButtonStatus>().isSelected = false;
			}
	
			// hair
			if(male_hunter_hair1){
				male_hair1.GetComponent<HunterButtonStatus>().isSelected = true;		
				selected_hair = 1;
			}
			else
			{
				male_hair1.GetComponent<HunterButtonStatus>().isSelected = false;
			}		
			if(male_hunter_hair2){
				male_hair2.GetComponent<HunterButtonStatus>().isSelected = true;	
				selected_hair = 2;
			}
			else
			{
				male_hair2.GetComponent<HunterButtonStatus>().isSelected = false;
			}
			if(male_hunter_hair3){
				male_hair3.GetComponent<HunterButtonStatus>().isSelected = true;	
				selected_hair = 3;		
			}
			else
			{
				male_hair3.GetComponent<HunterButtonStatus>().isSelected = false;
			}			
			if(male_hunter_hair4){
				male_hair4.GetComponent<HunterButtonStatus>().isSelected = true;	
				selected_hair = 4;
			}
			else
			{
				male_hair4.GetComponent<HunterButtonStatus>().isSelected = false;
			}						
		}		
	}
}
