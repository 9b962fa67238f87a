/*
 * Runs the game's CSV readers on small hand-written text, then runs the game in-process into the
 * shop and checks the static tables it fills from the shipped data. The first test calls the grid
 * splitter directly. The second points UNITY_RESOURCES at a temporary folder. Each test that
 * changes process-wide state (an environment variable, Console.Error, the current culture)
 * restores it in a finally block, so later tests in the same process see the earlier value.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Xunit;

// The parsing rules of the CSV readers; the shipped data reaching the game's tables when the shop is entered.
public class DataTests
{
	[Fact]
	public void CsvGridKeepsQuotedCellsAndBlankLinesAndLoopsReachTheLastRowAndColumn()
	{
		// The grid is indexed [column, row]. The quoted "Bow, 7" keeps its comma in one cell, and
		// a doubled quote inside quotes becomes one quote. The blank line is row 2, \r\n ends row
		// 3 like \n, and the unterminated x is row 4.
		string[,] grid = CSVReader.SplitCsvGrid("name,price\n\"Bow, 7\",\"say \"\"hi\"\"\"\n\nlast,9\r\nx");
		Assert.Equal("Bow, 7", grid[0, 1]);
		Assert.Equal("say \"hi\"", grid[1, 1]);
		Assert.Null(grid[0, 2]);
		Assert.Equal("x", grid[0, 4]);

		// The game's loops stop before GetUpperBound, and still reach the last column and the last line.
		LevelCSV.grid = grid;
		Assert.Equal(1, LevelCSV.FindColoumnNumber("price"));
		List<string> price = new List<string>();
		// Reads column 1 of every row after the header, giving row 1's text, null for the blank
		// row 2, 9 from row 3, and null for row 4, whose only cell is column 0. Four entries show
		// the loop reached the last line.
		LevelCSV.CreateItemList(price, 1);
		Assert.Equal(new[] { "say \"hi\"", null, "9", null }, price);
	}

	[Fact]
	public void BwCsvRowsAreKeyedByHeaderWithNumbersTypedAndBlankRowsSkipped()
	{
		string dir = Path.Combine(Path.GetTempPath(), "res-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(Path.Combine(dir, "CSV"));
		// The header's second cell is quoted and holds a comma, the second data line is blank, and
		// the last row is one cell short.
		File.WriteAllText(Path.Combine(dir, "CSV", "camo.csv"), "camo name,\"camo, id\",region\r\nCamo 1,7,0\r\n\r\n\"Camo, 2\",2.5\r\n");
		string before = Environment.GetEnvironmentVariable("UNITY_RESOURCES");
		// Read finds CSV/camo.csv under this folder.
		Environment.SetEnvironmentVariable("UNITY_RESOURCES", dir);
		try
		{
			List<Dictionary<string, object>> rows = BWCSVReader.Read("CSV/camo");
			Assert.Equal(2, rows.Count);
			Assert.Equal("Camo 1", rows[0]["camo name"]);
			// Whole numbers come back boxed as int and 2.5 as float, while text stays string;
			// IsType checks the exact boxed type.
			Assert.Equal(7, Assert.IsType<int>(rows[0]["camo, id"]));
			Assert.Equal(0, Assert.IsType<int>(rows[0]["region"]));
			Assert.Equal("Camo, 2", rows[1]["camo name"]);
			Assert.Equal(2.5f, Assert.IsType<float>(rows[1]["camo, id"]));
			// A short row lacks the keys of the headers it doesn't reach, rather than holding them
			// with null.
			Assert.False(rows[1].ContainsKey("region"));
		}
		finally
		{
			Environment.SetEnvironmentVariable("UNITY_RESOURCES", before);
			Directory.Delete(dir, true);
		}
	}

	// The job: entering the shop (a fresh player, the server stand-in up) loads every table, with no exception.
	[Fact]
	public void EnteringTheShopFillsStorageAndBothRegionsHuntTables()
	{
		// Catches anything the run writes to Console.Error, so a logged exception fails the test
		// as well as a thrown one.
		TextWriter stderr = Console.Error;
		StringWriter errors = new StringWriter();
		Console.SetError(errors);
		string shown;
		using (Server server = new Server())
		{
			try { shown = Play.InProcess("load ProShop;frames 2;show", "MainMenu", null, server.Url); }
			finally { Console.SetError(stderr); }
		}
		Assert.Contains("scene: ProShop", shown);
		Assert.Contains("HuntName: #1 Day Hunt", shown);
		Assert.DoesNotContain("Exception", errors.ToString());

		Assert.Equal(new[] { 35, 35, 18, 18, 14, 7, 6, 6, 5, 5 }, new[] {
			Storage.BowName.Count, Storage.BowFPS.Count, Storage.ArrowName.Count, Storage.Arrow_wt.Count, Storage.SightName.Count,
			Storage.QuiverName.Count, Storage.StabilizerName.Count, Storage.OpticsPrice_Cash.Count, Storage.CamoName.Count, CammoCSVReader.CammoList.Count });
		Assert.Equal("Bow 35", Storage.BowName[34]);
		Assert.Equal(new[] { 40, 40, 40, 40, 40, 40, 40, 40 }, new[] {
			ProgressionHuntManagerR3.KillType.Count, ProgressionHuntManagerR3.LevelTimeLimit.Count, ProgressionHuntManagerR3.Prog_Hunt_Recommended_Utility.Count,
			ProgressionHuntManagerR4.KillType.Count, ProgressionHuntManagerR4.LevelTimeLimit.Count, ProgressionHuntManagerR4.Prog_Hunt_Recommended_Utility.Count,
			HuntListStringCSVR3.ProgressionHuntLevelName.Count, HuntListStringCSVR4.ProgressionHuntLevelName.Count });
		Assert.Equal(new[] { 15, 15, 4, 4 }, new[] {
			HuntListStringCSVR3.CashHuntName.Count, HuntListStringCSVR4.CashHuntName.Count,
			HuntListStringCSVR3.InvitationalHuntName.Count, HuntListStringCSVR4.InvitationalHuntName.Count });
		Assert.Equal(new[] { 2, 2, 5, 50 }, new[] {
			ProgressionHuntManagerR3.TreestandPlayerPos.Count, ProgressionHuntManagerR4.TreestandPlayerPos.Count,
			ProgressionHuntManager.Treestand4Pos.Count, XPLevelManager.XPLevelList.Count });

		// The R3 time limits, written in the file as decimal minutes (3.75, 4, 3.5 ...), come out as M:SS.
		Assert.Equal(new[] { "3:45", "4:00" }, ProgressionHuntManagerR3.LevelTimeLimit.GetRange(0, 2));
		Assert.All(ProgressionHuntManagerR3.LevelTimeLimit, t => Assert.Matches("^[0-9]:[0-9][0-9]$", t));
	}

	// A phone set to German (decimal comma) reads the decimal-minute time limits alike: 3.75 is 3:45, not 3:4500.
	[Fact]
	public void TimeLimitsKeepTheirSecondsOnAPhoneSetToADecimalCommaLanguage()
	{
		System.Globalization.CultureInfo before = System.Globalization.CultureInfo.CurrentCulture;
		System.Globalization.CultureInfo.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
		try { Play.InProcess("frames 2", "ProShop", Play.Player(5)); }
		finally { System.Globalization.CultureInfo.CurrentCulture = before; }
		// 3.75, 4 and 4.25 minutes give 3:45, 4:00 and 4:15, since the fraction times 60 gives the
		// seconds (0.75 × 60 = 45).
		Assert.Equal(new[] { "3:45", "4:00", "4:15" }, ProgressionHuntManagerR3.LevelTimeLimit.GetRange(0, 3));
		Assert.Equal(new[] { "3:45", "4:00", "4:15" }, ProgressionHuntManagerR4.LevelTimeLimit.GetRange(0, 3));
		// Cash and invitational hunt times go through the same conversion: 5.5 minutes is 5:30.
		Assert.Equal(new[] { "4:00", "5:30" }, HuntListStringCSVR4.CashHuntCashTime.GetRange(0, 2));
		Assert.Equal("6:30", HuntListStringCSVR3.InvitationalHuntTime[1]);
	}
}
