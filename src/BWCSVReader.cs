// Reads a Resources CSV into one dictionary per data row, keyed by the header row.
/*
 * A cell that parses as an int is stored as an int, else one that parses as a float as a float,
 * else as its text. Rows with no text in any cell are skipped, and a row shorter than the header
 * has no entries for the missing columns.
 */
using UnityEngine;
using System.Collections.Generic;

public static class BWCSVReader {

	public static List<Dictionary<string, object>> Read(string file)
	{
		List<Dictionary<string, object>> list = new List<Dictionary<string, object>>();
		TextAsset data = Resources.Load(file) as TextAsset;
		string[] lines = data.text.Split('\n');
		string[] header = CSVReader.SplitCsvLine(lines[0]);

		for (int i = 1; i < lines.Length; i++)
		{
			string[] values = CSVReader.SplitCsvLine(lines[i]);
			if (string.Join("", values).Trim() == "")
				continue;

			Dictionary<string, object> entry = new Dictionary<string, object>();
			for (int j = 0; j < header.Length && j < values.Length; j++)
			{
				string value = values[j];
				int n;
				float f;
				if (int.TryParse(value, out n))
					entry[header[j]] = n;
				else if (float.TryParse(value, out f))
					entry[header[j]] = f;
				else
					entry[header[j]] = value;
			}
			list.Add(entry);
		}
		return list;
	}
}
