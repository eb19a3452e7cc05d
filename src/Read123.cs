using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using dradevan.Tools;

/// <summary>
/// Reads the game's data tables into string[row, column] for Read_Data_33.
///
/// Table format: UTF-8 text (a byte-order mark is allowed), one row a line (\n or \r\n), cells
/// split by tab. Blank lines are skipped. The first line is the header: it names the columns, is
/// not returned, and its cell count is the table's column count. Every other line is a data row,
/// returned in file order, so data[0, *] is the first row under the header (Read_Data_33 parses
/// column 0 of every row as a number, and takes row 0 of the stage-star table as the teaching
/// stage). A row shorter than the header is filled up, cells past the header's count are dropped,
/// and an empty cell reads as "k", the tables' mark for "no value" (Read_Data_33 tests for it).
///
/// ReadBTB reads the table NAME from the Resources text asset NAME (Resources/NAME.txt);
/// ReadBTB_Evbelio reads the bytes of a TextAsset the caller took from the Data_Xml bundle. A
/// missing table reaches the callback as null, which Read_Data_33 reports.
/// </summary>
public static class Read123
{
	public delegate void delegate_ReadData(string[,] data, Read_Data_33.Enum_ReadType type);

	public delegate void delegate_ReadData_Evbelio(string[,] data, int iType);

	private const string strEmptyCell = "k";

	public static void ReadBTB(string fileName, delegate_ReadData callBack, Read_Data_33.Enum_ReadType type)
	{
		TextAsset asset = Resources.Load(fileName, typeof(TextAsset)) as TextAsset;
		if (asset == null)
		{
			Print.coutForce("Read123:ReadBTB() no table " + fileName, Enum_Cout_Type.Error, Enum_Author.BJ);
			callBack(null, type);
			return;
		}
		callBack(ReadTable(asset.bytes), type);
	}

	public static void ReadBTB_Evbelio(byte[] bytes, delegate_ReadData_Evbelio callBack, int iType)
	{
		if (bytes == null)
		{
			callBack(null, iType);
			return;
		}
		callBack(ReadTable(bytes), iType);
	}

	private static string[,] ReadTable(byte[] bytes)
	{
		string text = Encoding.UTF8.GetString(bytes);
		if (text.Length > 0 && text[0] == '\uFEFF')
		{
			text = text.Substring(1);
		}

		List<string[]> rows = new List<string[]>();
		foreach (string line in text.Split('\n'))
		{
			string row = line.TrimEnd('\r');
			if (row.Trim().Length == 0)
			{
				continue;
			}
			rows.Add(row.Split('\t'));
		}

		if (rows.Count == 0)
		{
			return new string[0, 0];
		}

		int iColumn = rows[0].Length;
		string[,] data = new string[rows.Count - 1, iColumn];
		for (int i = 1; i < rows.Count; i++)
		{
			string[] cells = rows[i];
			for (int j = 0; j < iColumn; j++)
			{
				string cell = j < cells.Length ? cells[j] : string.Empty;
				data[i - 1, j] = cell.Length == 0 ? strEmptyCell : cell;
			}
		}
		return data;
	}
}
