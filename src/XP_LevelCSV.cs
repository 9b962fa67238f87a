using UnityEngine;
using System.Collections.Generic;


/// <summary>
/// Loads the XP level table from a CSV TextAsset into the static lists of XPLevelManager. It must
/// run before XPLevelManager.Awake reads those lists.
/// </summary>
public class XP_LevelCSV : MonoBehaviour
{

    public TextAsset csvFile;


    //The variable that recieves the sorted data
    //it is assigned in Awake()
    private string[,] grid;
    private XPLevelManager xpobj;

    void Awake()
    {
        //SplitCsvGrid() model
        grid = CSVReader.SplitCsvGrid(csvFile.text);
        XPLevelManager.XPLevelList = new List<string>();
        // Column 1 holds the XP thresholds and column 8 holds the badge sprite IDs.
        CreateItemList(XPLevelManager.XPLevelList, 1);

        XPLevelManager.XPLevelSpriteID = new List<string>();
        CreateItemList(XPLevelManager.XPLevelSpriteID, 8);
    }

    public void CreateItemList(List<string> ItemList, int coloumn_number)
    {
        // The grid is indexed as [column, row]. Both loops stop before GetUpperBound, so the last
        // index in each dimension is never read.
        for (int i = 1; i < grid.GetUpperBound(1); i++)//rows //i starts from 1 to avoid header row in the cvs sheet
        {
            for (int j = 0; j < grid.GetUpperBound(0); j++)//coloumns
            {
                if (j == coloumn_number)
                {
                    ItemList.Add(grid[j, i]);
                }
            }
        }
    }

    void Update()
    {

    }
}
