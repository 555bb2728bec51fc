using System;
using System.IO;
using System.Runtime.CompilerServices;
using Xunit;

// The engine stand-in and the game's services are global: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Shared harness: where the repository is, and the sheets exported once per run into build/data,
/// the data folder client.settings names.
/// </summary>
public static class TestWorld
{
	public static readonly string RepoRoot = FindRepoRoot();
	public static readonly string AssetFolder = Path.Combine(RepoRoot, "001_CalnoLia");
	public static readonly string DataFolder = Path.Combine(RepoRoot, "build", "data");

	static bool ms_bExported;

	static string FindRepoRoot([CallerFilePath] string strSourceFile = "")
	{
		return Path.GetFullPath(Path.Combine(Path.GetDirectoryName(strSourceFile), ".."));
	}

	/// <summary>
	/// GameDataExporter.Export reads GameDataCommon.dll from the working directory, so tests run
	/// from the folder that holds it.
	/// </summary>
	public static void UseLibraryFolder()
	{
		Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
	}

	public static void ExportData()
	{
		if (ms_bExported)
			return;
		UseLibraryFolder();
		SheetExporter.ExportFolder(Path.Combine(RepoRoot, "002_System", "sheets"), DataFolder);
		ms_bExported = true;
	}
}
