using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using GameDataCommon;

/// <summary>
/// The game's data step and the library's short example: every CSV sheet of a folder (file name =
/// table name, first row = column names) goes through GameDataExporter.Export into a data file.
/// Usage: SheetExporter sheetFolder outputFolder
/// </summary>
public class SheetExporter
{
	public const string STR_DATA_EXTENSION = ".bytes";

	public static int Main(string[] args)
	{
		if (args.Length < 2)
		{
			Console.WriteLine("usage: SheetExporter <sheet folder> <output folder>");
			return 1;
		}
		string strSheetFolder = Path.GetFullPath(args[0]);
		string strOutFolder = Path.GetFullPath(args[1]);
		// Export reads the version of GameDataCommon.dll from the working directory.
		Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
		int iCount = ExportFolder(strSheetFolder, strOutFolder);
		Console.WriteLine(iCount + " sheets exported to " + strOutFolder);
		return 0;
	}

	public static int ExportFolder(string strSheetFolder, string strOutFolder)
	{
		Directory.CreateDirectory(strOutFolder);
		string[] strFiles = Directory.GetFiles(strSheetFolder, "*.csv");
		Array.Sort(strFiles, StringComparer.Ordinal);
		foreach (string strFile in strFiles)
		{
			GameDataExporter.Export(strOutFolder + Path.DirectorySeparatorChar, ReadSheet(strFile), STR_DATA_EXTENSION);
		}
		return strFiles.Length;
	}

	/// <summary>
	/// Reads one sheet into a DataTable named after the file. An empty cell becomes DBNull, as an
	/// empty spreadsheet cell does.
	/// </summary>
	public static DataTable ReadSheet(string strFile)
	{
		DataTable table = new DataTable(Path.GetFileNameWithoutExtension(strFile));
		List<List<string>> listRows = ParseCsv(File.ReadAllText(strFile, Encoding.UTF8));
		if (listRows.Count == 0)
			return table;

		foreach (string strColumn in listRows[0])
			table.Columns.Add(strColumn, typeof(object));

		for (int i = 1; i < listRows.Count; i++)
		{
			object[] arrCells = new object[table.Columns.Count];
			for (int k = 0; k < arrCells.Length; k++)
			{
				string strCell = k < listRows[i].Count ? listRows[i][k] : string.Empty;
				arrCells[k] = strCell.Length == 0 ? (object)DBNull.Value : strCell;
			}
			table.Rows.Add(arrCells);
		}
		return table;
	}

	/// <summary>
	/// Splits CSV text into rows of cells: commas between cells, double quotes around a cell that
	/// holds commas, quotes or line breaks, and "" for a quote inside one. Blank lines are dropped.
	/// </summary>
	static List<List<string>> ParseCsv(string strText)
	{
		List<List<string>> listRows = new List<List<string>>();
		List<string> listRow = new List<string>();
		StringBuilder sbCell = new StringBuilder();
		bool bQuoted = false;
		for (int i = 0; i < strText.Length; i++)
		{
			char c = strText[i];
			if (bQuoted)
			{
				if (c != '"')
					sbCell.Append(c);
				else if (i + 1 < strText.Length && strText[i + 1] == '"')
					sbCell.Append(strText[++i]);
				else
					bQuoted = false;
			}
			else if (c == '"')
				bQuoted = true;
			else if (c == ',')
			{
				listRow.Add(sbCell.ToString());
				sbCell.Length = 0;
			}
			else if (c == '\n')
			{
				listRow.Add(sbCell.ToString());
				sbCell.Length = 0;
				if (listRow.Count > 1 || listRow[0].Length > 0)
					listRows.Add(listRow);
				listRow = new List<string>();
			}
			else if (c != '\r')
				sbCell.Append(c);
		}
		if (sbCell.Length > 0 || listRow.Count > 0)
		{
			listRow.Add(sbCell.ToString());
			listRows.Add(listRow);
		}
		return listRows;
	}
}
