/*
 * Shows a camouflage tip panel when this object is enabled while
 * ProShopManager.ProgressionHuntNumberR4 is 11 and SnapToCenter.currentArea is 4, and hides it
 * whenever the object is disabled. The first instance enabled registers itself in the static
 * instance field. It then sets the sorting order of the panel's sprites and hides the panel. That
 * happens before the show check, so the hide cannot cancel a panel shown in the same call.
 */
using UnityEngine;
using System.Linq;
using System.Collections.Generic;

public class CheckCamoStatus : MonoBehaviour
{

    public GameObject CamoAlertGameObject;

    public static CheckCamoStatus instance;
    bool isShown;

    void OnAwake()
    {
        instance = this;
        
    }

    // Use this for initialization
    void OnEnable()
    {
        if (instance == null)
        {
            instance = this;
            ChangeSpriteRenderingOrder();
        }
        print(" i am called on on enabled");
        if (ProShopManager.ProgressionHuntNumberR4 == 11 && SnapToCenter.currentArea == 4 && !isShown)
        {
            print("here i am");
            // isShown is per instance, so the panel pops up at most once for this object, however
            // often it is re-enabled.
            isShown = true;
            CamoAlertGameObject.SetActive(true);
        }
    }
    void OnDisable()
    {
        print("i am called on on disabled");
        CamoAlertGameObject.SetActive(false);
    }
    public void HideCamoPanel()
    {
        CamoAlertGameObject.SetActive(false);
    }
    void ChangeSpriteRenderingOrder()
    {
        List<tk2dSprite> tk = new List<tk2dSprite>();
        tk = CamoAlertGameObject.GetComponentsInChildren<tk2dSprite>(true).ToList();
        foreach (var sp in tk)
        {

            // BaseImg gets order 5 and CamoAlertPrompt 4, and every other sprite gets 6, including
            // inactive ones.
            if (sp.name.Equals("BaseImg"))
                sp.SortingOrder = 5;
            else if (sp.name.Equals("CamoAlertPrompt"))
                sp.SortingOrder = 4;
            else 
                sp.SortingOrder = 6;
        }
        CamoAlertGameObject.SetActive(false);
    }
}
