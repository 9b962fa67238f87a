// Splits CSV text into a [column, row] grid for the CSV loaders.
/*
 * SplitCsvGrid makes one row per "\n"-separated line, blank lines included, and one column per
 * comma-separated cell. A cell that starts with a quote runs to the closing quote, so it may hold
 * commas, and a doubled quote inside it stands for one quote. The grid is one column and one row
 * larger than the text, so loops that stop before GetUpperBound still reach the last column and
 * the last line. Cells a line does not have stay null.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Text;

public static class CSVReader {

	public static string[,] SplitCsvGrid(string csvText)
	{
		string[] lines = csvText.Split('\n');
		string[][] rows = new string[lines.Length][];
		int width = 0;
		for (int y = 0; y < lines.Length; y++)
		{
			rows[y] = SplitCsvLine(lines[y]);
			if (rows[y].Length > width)
				width = rows[y].Length;
		}

		string[,] grid = new string[width + 1, lines.Length + 1];
		for (int y = 0; y < lines.Length; y++)
		{
			for (int x = 0; x < rows[y].Length; x++)
			{
				grid[x, y] = rows[y][x];
			}
		}
		return grid;
	}

	/// <summary>
	/// The grid as text, one line per row with each cell followed by "|".
	/// </summary>
	public static string DebugOutputGrid(string[,] grid)
	{
		StringBuilder text = new StringBuilder();
		for (int y = 0; y < grid.GetUpperBound(1); y++)
		{
			for (int x = 0; x < grid.GetUpperBound(0); x++)
			{
				text.Append(grid[x, y]);
				text.Append("|");
			}
			text.Append("\n");
		}
		return text.ToString();
	}

	/// <summary>
	/// Cells of one line; a trailing "\r" is dropped, an empty line has no cells, and an empty
	/// cell after a last comma is not counted.
	/// </summary>
	internal static string[] SplitCsvLine(string line)
	{
		line = line.TrimEnd('\r');
		List<string> cells = new List<string>();
		StringBuilder cell = new StringBuilder();
		bool inCell = false;
		bool quoted = false;
		for (int i = 0; i < line.Length; i++)
		{
			char c = line[i];
			if (quoted)
			{
				if (c != '"')
					cell.Append(c);
				else if (i + 1 < line.Length && line[i + 1] == '"')
				{
					cell.Append('"');
					i++;
				}
				else
					quoted = false;
			}
			else if (c == ',')
			{
				cells.Add(cell.ToString());
				cell.Length = 0;
				inCell = false;
			}
			else
			{
				if (c == '"' && !inCell)
					quoted = true;
				else
					cell.Append(c);
				inCell = true;
			}
		}
		if (inCell)
			cells.Add(cell.ToString());
		return cells.ToArray();
	}
}
