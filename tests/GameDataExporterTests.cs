/*
 * Round-trip tests for sheet export: CSV text is exported into data files, then read back through
 * GameDataExporter.Import, and the tests check the rows that come out. Each test instance gets its
 * own empty temp folder, which is created in the constructor and deleted with its contents in
 * Dispose. ExportAndImport writes one table's CSV into that folder, exports the whole folder into
 * an "out" subfolder, and returns the imported rows keyed by ID. Other tests cover the shipped
 * sheets, culture-independent float parsing, rows that get skipped, the zero-ID failure and the
 * mapping from sheet name to data type.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;
using GameDataCommon;
using Xunit;

public class GameDataExporterTests : IDisposable
{
	/// <summary>
	/// A Guid suffix keeps concurrent or leftover runs from sharing a folder.
	/// </summary>
	readonly string m_strFolder = Path.Combine(Path.GetTempPath(), "sheets-" + Guid.NewGuid().ToString("N"));

	public GameDataExporterTests()
	{
		Directory.CreateDirectory(m_strFolder);
		TestWorld.UseLibraryFolder();
	}

	public void Dispose()
	{
		// The recursive flag also removes the "out" subfolder and every CSV the test wrote.
		Directory.Delete(m_strFolder, true);
	}

	Dictionary<long, object> ExportAndImport(string strTable, string strCsv)
	{
		// The file name without ".csv" is the table name that the exporter and the import path
		// both use.
		File.WriteAllText(Path.Combine(m_strFolder, strTable + ".csv"), strCsv);
		string strOut = Path.Combine(m_strFolder, "out");
		// The CSV stays in the folder after the call, so repeated calls in one test, as in the
		// loop below, leave earlier tables' CSVs beside the new one.
		SheetExporter.ExportFolder(m_strFolder, strOut);
		Dictionary<long, object> dicRows;
		GameDataExporter.Import(Path.Combine(strOut, strTable + SheetExporter.STR_DATA_EXTENSION), out dicRows);
		return dicRows;
	}

	[Fact]
	public void ShippedSheetsExportAndReadBack()
	{
		// Exports the repository's shipped sheets into TestWorld.DataFolder, which the imports
		// below read.
		TestWorld.ExportData();
		Dictionary<long, object> dicItems;
		GameDataExporter.Import(Path.Combine(TestWorld.DataFolder, "ITEMS" + SheetExporter.STR_DATA_EXTENSION), out dicItems);
		ITEMS kItem = (ITEMS)dicItems[1002];
		Assert.Equal(1, kItem.SuitClass);
		Assert.Equal(102, kItem.SuitID);
		Assert.Equal("Icon_Suit_102", kItem.Icon);

		Dictionary<long, object> dicList;
		GameDataExporter.Import(Path.Combine(TestWorld.DataFolder, "COLLECTION_LIST" + SheetExporter.STR_DATA_EXTENSION), out dicList);
		Assert.Equal("1001,1002", ((COLLECTION_LIST)dicList[1]).ItemID);

		// Every shipped CSV must import one row per line after the header; a blank or skipped line
		// in any sheet would break this count.
		foreach (string strFile in Directory.GetFiles(Path.Combine(TestWorld.RepoRoot, "GameDataCommon", "sheets"), "*.csv"))
		{
			Dictionary<long, object> dicRows;
			GameDataExporter.Import(Path.Combine(TestWorld.DataFolder, Path.GetFileNameWithoutExtension(strFile) + SheetExporter.STR_DATA_EXTENSION), out dicRows);
			Assert.Equal(File.ReadAllLines(strFile).Length - 1, dicRows.Count);
		}
	}

	[Fact]
	public void TableInNamespaceExports()
	{
		Dictionary<long, object> dicRows = ExportAndImport("QUESTS", "ID,Type,NpcType,RewardId,StartQuestElementId\n7,1,2,30,40\n");
		Assert.Equal(40, ((QUESTS)dicRows[7]).StartQuestElementId);
	}

	[Fact]
	public void EmptyFirstCellAndBadCellSkipTheirRows()
	{
		StringWriter kOut = new StringWriter();
		TextWriter kOld = Console.Out;
		// Console output is captured to check the exporter's error message, and the finally block
		// restores it so later output is not swallowed.
		Console.SetOut(kOut);
		Dictionary<long, object> dicRows;
		try
		{
			dicRows = ExportAndImport("CUSTOMIZE", "ID,Type,Gender,Index,ResourceName\n11,1,1,1,Face_11\n,1,1,2,Face_12\n13,x7,2,1,Face_13\n14,2,2,2,Hair_14\n");
		}
		finally
		{
			Console.SetOut(kOld);
		}
		// Row 12 has no ID and row 13 has "x7" in a numeric column; both are dropped, while 11 and
		// 14 keep their order.
		Assert.Equal(new long[] { 11, 14 }, new List<long>(dicRows.Keys).ToArray());
		Assert.Contains("[ERROR!! Check This Value] ==> x7", kOut.ToString());
	}

	[Fact]
	public void RowShorterThanItsTableIsSkipped()
	{
		string[] arrTables = { "CRAFT_INFO", "CUSTOMIZE", "DH_CONSTANT", "EFFECT_ELEMENTS", "ITEMS", "MONSTER_SKILL_SET", "RANDOM_BOX_DRAW", "DIALOG", "EFFECT_GROUPS", "LOGIN_REWARD", "RANDOM_BOX_NO", "MINION" };
		foreach (string strTable in arrTables)
		{
			// A CSV holding only an ID column must produce no rows for every listed table.
			Assert.Empty(ExportAndImport(strTable, "ID\n5\n"));
			// Looks up the row type by simple name in the assembly that defines iDataBase;
			// FromObject(null) must also report failure.
			iDataBase kRow = (iDataBase)Activator.CreateInstance(Array.Find(typeof(iDataBase).Assembly.GetTypes(), t => t.Name == strTable));
			Assert.False(kRow.FromObject(null));
		}
	}

	[Fact]
	public void DecimalPointReadsTheSameUnderACommaCulture()
	{
		CultureInfo kOld = Thread.CurrentThread.CurrentCulture;
		// de-DE uses a comma as its decimal separator, so parsing "1.5" with the current culture
		// would not give 1.5.
		Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
		try
		{
			foreach (string strTable in new string[] { "STAGES", "MONSTER_SKILL_SET", "AVATAR_LEVELUP", "DH_CONSTANT", "MINION", "RUNES" })
			{
				// One row in field order: 1.5 in every float cell, 1 in the others.
				FieldInfo[] arrFields = Array.Find(typeof(iDataBase).Assembly.GetTypes(), t => t.Name == strTable).GetFields(BindingFlags.Public | BindingFlags.Instance);
				StringBuilder sbHead = new StringBuilder();
				StringBuilder sbRow = new StringBuilder();
				foreach (FieldInfo kField in arrFields)
				{
					sbHead.Append(kField.Name).Append(',');
					sbRow.Append(kField.FieldType == typeof(float) ? "1.5" : "1").Append(',');
				}
				// Assert.Single checks that the one data row imported; only the float fields are
				// then compared against 1.5f.
				object kRow = Assert.Single(ExportAndImport(strTable, sbHead.ToString().TrimEnd(',') + "\n" + sbRow.ToString().TrimEnd(',') + "\n")).Value;
				foreach (FieldInfo kField in arrFields)
				{
					if (kField.FieldType == typeof(float))
						Assert.Equal(1.5f, (float)kField.GetValue(kRow));
				}
			}
		}
		finally
		{
			// Restored in finally so the German culture cannot leak into other tests on this
			// thread.
			Thread.CurrentThread.CurrentCulture = kOld;
		}
	}

	[Fact]
	public void ZeroIdStopsTheExportNamingTheTable()
	{
		File.WriteAllText(Path.Combine(m_strFolder, "CUSTOMIZE.csv"), "ID,Type,Gender,Index,ResourceName\n0,1,1,1,Face_0\n");
		// Assert.Throws matches the exact type, so the exporter must throw a plain Exception whose
		// message names the failing table.
		Exception e = Assert.Throws<Exception>(() => SheetExporter.ExportFolder(m_strFolder, Path.Combine(m_strFolder, "out")));
		Assert.Equal("CUSTOMIZE serializer error", e.Message);
	}

	[Fact]
	public void SheetNamesMapToDataTypes()
	{
		Assert.Equal(GameDataType.GAMEDATA_TYPE_RUNE_PREFIX, GameDataExporter.GetGameDataType("RUNE_PREFIX"));
		Assert.Equal(GameDataType.GAMEDATA_TYPE_NONE, GameDataExporter.GetGameDataType("NOT_A_SHEET"));
		// "MAX" maps to NONE just as an unknown name does.
		Assert.Equal(GameDataType.GAMEDATA_TYPE_NONE, GameDataExporter.GetGameDataType("MAX"));
	}
}
