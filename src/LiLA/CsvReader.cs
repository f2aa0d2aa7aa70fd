/*
 * Reads a delimited text file in the given encoding into a list of rows, where each row is a list
 * of trimmed field strings.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Csv;
using System.IO;

namespace LiLA
{
    class CsvReader : List<List<string>>
	{
		internal char Delimiter { get; set; }
		
		internal CsvReader(string filename, char delimiter, Encoding enc)
		{
			Delimiter = delimiter;
			using (var csv = new Csv.CsvReader(new StreamReader(filename, enc), false, Delimiter))
			{
				// The field count is read once before the loop, so every row gets the same number
				// of fields.
				int fieldCount = csv.FieldCount;
				while (csv.ReadNextRecord())
				{
					var row = new List<string>();
					for (int i = 0; i < fieldCount; i++)
						row.Add(csv[i].Trim());
					Add(row);
				}
			}
		}
    }
}
