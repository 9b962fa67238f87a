/*
 * Holds one camouflage entry in private fields behind plain get/set properties that do no checks:
 * its region, id, display name and text, cash and gold prices, ten deer alert distances and a
 * minimum value. CammoCSVReader creates one of these with new for each table row, fills every
 * property from that row's columns and keeps it in its static CammoList.
 */
using UnityEngine;

public class Cammo : MonoBehaviour {
    //camo setup script, sets proper values for camo costs, gold costs, deer alert distance,  camo max distane(basically how far per level the deer alert distance increases by)
	int region;
	string cammoId;
	string playerfacingCammoName;
	string playerfacingCammoDescription;
	/// <summary>
	/// Cash price from the "obucks price" column; the reader leaves it at 0 when that text does not
	/// parse as a float.
	/// </summary>
	float price;
	float goldPrice;

	/// <summary>
	/// Filled in order from the columns "alert+1" to "alert+10" through int.Parse, so each cell
	/// must hold a whole number or the whole load stops with an exception.
	/// </summary>
	int deer_alert1_distance, deer_alert2_distance, deer_alert3_distance, deer_alert4_distance,deer_alert5_distance,deer_alert6_distance,deer_alert7_distance,deer_alert8_distance,deer_alert9_distance,deer_alert10_distance;
	/// <summary>
	/// Read as an integer from the "camo min" column, with the same whole-number rule as the alert
	/// distances.
	/// </summary>
	int camo_min;

    public int Region {
        get { return region; }
        set { region = value; }
    }

    public string CammoId {
        get { return cammoId; }
        set { cammoId = value; }
    }

    public string PlayerfacingCammoName {
        get { return playerfacingCammoName; }
        set { playerfacingCammoName = value; }
    }

    public string PlayerfacingCammoDescription {
        get { return playerfacingCammoDescription; }
        set { playerfacingCammoDescription = value; }
    }

    public float Price {
        get { return price; }
        set { price = value; }
    }

    public float GoldPrice {
        get { return goldPrice; }
        set { goldPrice = value; }
    }

    public int Deer_alert1_distance {
        get { return deer_alert1_distance; }
        set { deer_alert1_distance = value; }
    }

    public int Deer_alert2_distance {
        get { return deer_alert2_distance; }
        set { deer_alert2_distance = value; }
    }

    public int Deer_alert3_distance {
        get { return deer_alert3_distance; }
        set { deer_alert3_distance = value; }
    }

    public int Deer_alert4_distance {
        get { return deer_alert4_distance; }
        set { deer_alert4_distance = value; }
    }

    public int Deer_alert5_distance {
        get { return deer_alert5_distance; }
        set { deer_alert5_distance = value; }
    }

    public int Deer_alert6_distance {
        get { return deer_alert6_distance; }
        set { deer_alert6_distance = value; }
    }

    public int Deer_alert7_distance {
        get { return deer_alert7_distance; }
        set { deer_alert7_distance = value; }
    }

    public int Deer_alert8_distance {
        get { return deer_alert8_distance; }
        set { deer_alert8_distance = value; }
    }

    public int Deer_alert9_distance {
        get { return deer_alert9_distance; }
        set { deer_alert9_distance = value; }
    }

    public int Deer_alert10_distance {
        get { return deer_alert10_distance; }
        set { deer_alert10_distance = value; }
    }

    public int Camo_Min {
        get { return camo_min; }
        set { camo_min = value; }
    }
}
