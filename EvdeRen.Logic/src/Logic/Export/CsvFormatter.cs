using System.Collections.Generic;
using EvdeRen.Data;
using Logic.Export.Interfaces;

namespace Logic.Export
{
	/// <summary>
	/// Converts rows into one CSV block in which every cell is double-quoted and escaped. Rows are
	/// joined by "\n", and each block ends with three newlines so that consecutive blocks are
	/// separated by blank lines.
	/// </summary>
	public class CsvFormatter : ICsvFormatter
	{
		protected const string CSVSeparator = "\n\n\n";

		public string DataToCSV(IList<string[]> data, int count)
		{
			string CSV = string.Empty;
			foreach (var stringArray in data)
			{
				for (int j = 0; j < stringArray.Length; j++)
				{
					// Cells are overwritten in place in the caller's arrays, with null turned into
					// an empty string.
					stringArray[j] = string.IsNullOrEmpty(stringArray[j]) ? string.Empty : StringHelper.EscapeDoubleQuotes(stringArray[j]);
				}
				// Only the first count cells are used; a row shorter than count makes
				// string.Format throw a FormatException.
				var tempItem = string.Format(GetFormatForCSV(count), stringArray);
				CSV = string.Format("{0}\n{1}", CSV, tempItem);
			}
			CSV = CSV.Trim('\n');
			CSV += CSVSeparator;

			return CSV;
		}

		private string GetFormatForCSV(int count)
		{
			string format = string.Empty;
			for (int i = 0; i < count; i++)
			{
				// For count 3 this builds "{0}","{1}","{2}" after the trailing comma is trimmed.
				format += "\"{" + i + "}\"" + ",";
			}
			format = format.TrimEnd(',');
			return format;
		}
	}
}
