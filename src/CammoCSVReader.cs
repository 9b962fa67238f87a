/*
 * Loads the camo table in Start and uses each row three ways. It adds parallel string lists to
 * Storage (name, id, cash price, gold price and description share one index), adds a Cammo to
 * CammoList and, for region-0 rows, adds a cost entry to cammoCostDict keyed by a digit found in
 * the id. The static collections are null until Start runs and are rebuilt each time it runs.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class CammoCSVReader : MonoBehaviour {
    //setups up cammo csv data by seperating excel document into adequate cammo setup data values for use in game
    //set up dictionary for use in cammo purchase screen
	public static List<Cammo> CammoList;

	//make dictionary
	public static Dictionary<string, CamoCost> cammoCostDict;
	
	void Start () {
		CammoList = new List<Cammo>();
		// Each row is looked up by column header text, so the header strings used below must match
		// the table.
		var data=BWCSVReader.Read("Scripts/CSV/Region 3/camo_alert_csv");

        //make dictionary
        cammoCostDict = new Dictionary<string, CamoCost>();
		
		// New lists on every run, so entries from an earlier load are dropped.
		Storage.CamoName = new List<string>();
		Storage.CamoID = new List<string>();
		Storage.CamoPrice_Cash = new List<string>();
		Storage.CamoPrice_Gold = new List<string>();
		Storage.CamoDesc = new List<string>();

		for(int i=0;i<data.Count;i++){
			Storage.CamoName.Add(data[i]["player-facing camo name"].ToString());
			Storage.CamoID.Add(data[i]["camo id"].ToString());
			Storage.CamoPrice_Cash.Add(data[i]["obucks price"].ToString());
			Storage.CamoPrice_Gold.Add(data[i]["gold price"].ToString());
			Storage.CamoDesc.Add(data[i]["player-facing camo description"].ToString());

            Cammo camoObj  = new Cammo();
            
            // Region and the alert columns go through int.Parse, which throws on blank or
            // non-numeric text and stops the load. The prices use TryParse instead and fall back
            // to 0.
            camoObj.Region = (int.Parse(data[i]["region"].ToString()));
            camoObj.CammoId = data[i]["camo id"].ToString();
            camoObj.PlayerfacingCammoName = data[i]["player-facing camo name"].ToString();
            camoObj.PlayerfacingCammoDescription = data[i]["player-facing camo description"].ToString();

            float price1;
            float.TryParse(data[i]["obucks price"].ToString(), out price1);
            camoObj.Price = price1;

            float goldPrice1;
            float.TryParse(data[i]["gold price"].ToString(), out goldPrice1);
            camoObj.GoldPrice = goldPrice1;

            camoObj.Deer_alert1_distance = (int.Parse(data[i]["alert+1"].ToString()));
            camoObj.Deer_alert2_distance = (int.Parse(data[i]["alert+2"].ToString()));
            camoObj.Deer_alert3_distance = (int.Parse(data[i]["alert+3"].ToString()));
            camoObj.Deer_alert4_distance = (int.Parse(data[i]["alert+4"].ToString()));
            camoObj.Deer_alert5_distance = (int.Parse(data[i]["alert+5"].ToString()));
            camoObj.Deer_alert6_distance = (int.Parse(data[i]["alert+6"].ToString()));
            camoObj.Deer_alert7_distance = (int.Parse(data[i]["alert+7"].ToString()));
            camoObj.Deer_alert8_distance = (int.Parse(data[i]["alert+8"].ToString()));
            camoObj.Deer_alert9_distance = (int.Parse(data[i]["alert+9"].ToString()));
            camoObj.Deer_alert10_distance = (int.Parse(data[i]["alert+10"].ToString()));
            camoObj.Camo_Min = (int.Parse(data[i]["camo min"].ToString()));

            CammoList.Add(camoObj);

            //camoCostDict
            CamoCost camoCost;
            camoCost = new CamoCost();
            camoCost.oBuckPrice = camoObj.Price;
            camoCost.goldPrice = camoObj.GoldPrice;
            if(camoObj.Region == 0) // region3
            {
                // This check starts the else-if chain below. A matching id gets both prices
                // zeroed and is stored under "1" only.
                if (camoObj.CammoId.Contains("1"))
                {
                    camoCost.oBuckPrice = 0;
                    camoCost.goldPrice = 0;
                    // A later region-0 row whose id contains the same checked digit replaces
                    // the earlier entry.
                    cammoCostDict["1"] = camoCost;
                }
                else if (camoObj.CammoId.Contains("2"))
                {
                    cammoCostDict["2"] = camoCost;
                }
                else if (camoObj.CammoId.Contains("3"))
                {
                    cammoCostDict["3"] = camoCost;
                }
                else if (camoObj.CammoId.Contains("4"))
                {
                    cammoCostDict["4"] = camoCost;
                }
                else if (camoObj.CammoId.Contains("5"))
                {
                    cammoCostDict["5"] = camoCost;
                }
            }
        }
	}

	/// <summary>
	/// Prints one console line per loaded camo, covering the first six alert distances; CammoList
	/// must already be filled by Start.
	/// </summary>
	void tempDisplayList()
	{		
		foreach(Cammo cm in CammoList)		
			print ("region " + cm.Region +" cammoid "+cm.CammoId+" playerfacaingCammoName "+cm.PlayerfacingCammoName+" playerfacingdescr "+cm.PlayerfacingCammoDescription+" price "+cm.Price+" gold price "+cm.GoldPrice+" alert 1 "+cm.Deer_alert1_distance+" alert 2 "+cm.Deer_alert2_distance+" alert 3 "+cm.Deer_alert3_distance+" alert 4 "+cm.Deer_alert4_distance+" alert 5 "+cm.Deer_alert5_distance+" alert 6 "+cm.Deer_alert6_distance);	
	}

    public struct CamoCost
    {
        public float oBuckPrice;
        public float goldPrice;
    }
}
