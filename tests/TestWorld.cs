using System;
using System.IO;
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The engine stand-in and the game's services are global: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Shared harness: the sheets exported once per run into build/data (the data folder client.settings
/// names), the game server stand-in in-process on the settings' ports, and the engine booted on the
/// first scene as the start command does.
/// </summary>
public static class TestWorld
{
	public static readonly string RepoRoot = FindRepoRoot();
	public static readonly string AssetFolder = Path.Combine(RepoRoot, "CalnoLia");
	public static readonly string DataFolder = Path.Combine(RepoRoot, "build", "data");

	public static readonly string LedgerFile = Path.Combine(RepoRoot, "build", "billing_ledger.txt");
	public const int WEB_PORT = 18080;
	public const int REALTIME_PORT = 18081;
	const int MAX_FRAMES = 3000;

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
		SheetExporter.ExportFolder(Path.Combine(RepoRoot, "GameDataCommon", "sheets"), DataFolder);
		ms_bExported = true;
	}

	public static string SceneName
	{
		get { return SceneManager.GetActiveScene().name; }
	}

	/// <summary>
	/// A fresh server (new accounts, empty ledger) and a fresh player folder, then the start scene
	/// until account select is up.
	/// </summary>
	public static void Boot(RuntimePlatform ePlatform = RuntimePlatform.LinuxEditor)
	{
		ExportData();
		string strRun = Path.Combine(Path.GetTempPath(), "calnolia-test-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(strRun);
		File.Delete(LedgerFile);
		GameServer.Stop();
		GameServer.Start(WEB_PORT, REALTIME_PORT, DataFolder, Path.Combine(strRun, "accounts.json"), LedgerFile);
		EnginePlayer.Boot(AssetFolder, Path.Combine(strRun, "persistent"), ePlatform);
		EnginePlayer.LoadScene("IntroSplash");
		RunUntil(() => SceneName == "AccountSelect");
	}

	/// <summary>
	/// Runs frames until the condition holds; fails the test after MAX_FRAMES.
	/// </summary>
	public static void RunUntil(Func<bool> funcDone)
	{
		for (int i = 0; i < MAX_FRAMES && !funcDone(); i++)
			EnginePlayer.RunFrame();
		Assert.True(funcDone(), "condition not reached; scene " + SceneName);
		// One more frame, so the scripts of a new scene have had their Start.
		EnginePlayer.RunFrame();
	}

	/// <summary>
	/// A new nickname from account select, through to the avatar select scene.
	/// </summary>
	public static void Register(string strNick)
	{
		Assert.True(EnginePlayer.Send("AccountSelect", "OnSubmitNickname", strNick));
		RunUntil(() => SceneName == "AvatarSelect");
	}

	/// <summary>
	/// After Register: picks the class in the avatar select scene, creates its avatar with the
	/// default face and hair, and runs the reveal through to the lobby.
	/// </summary>
	public static void EnterLobby(eSuitClassType eClass)
	{
		EnginePlayer.Send("UIRoot/Panel_ClassSelect/Grid_Class/HeroItem_" + eClass, "OnButtonClass", null);
		Assert.True(EnginePlayer.Send("UIRoot/Panel_ClassSelect/Panel_AvatarCustomize", "OnButtonCreate", null));
		RunUntil(() => SceneName == "Lobby");
	}
}
