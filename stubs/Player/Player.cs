// Stand-in for the Unity engine's player: loads Assembly-CSharp.dll, opens the first scene, runs frames and
// reads typed commands on standard input; not a copy of Unity.
//
//   mono Player.exe <asset folder> [--persistent <dir>] [--platform <RuntimePlatform>]
//   commands: send <node path> <Method> [arg] | open <prefab> | wait <seconds> | show | quit
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using UnityEngine;

public static class Player
{
	const int FRAMES_AFTER_COMMAND = 10;

	static int Main(string[] arrArg)
	{
		string strAssetFolder = null;
		string strPersistent = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "unity3d"), "CalnoLia");
		string strAssembly = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Assembly-CSharp.dll");
		RuntimePlatform ePlatform = RuntimePlatform.LinuxEditor;
		for (int i = 0; i < arrArg.Length; i++)
		{
			string strOption = arrArg[i];
			if (strOption.StartsWith("--") && i + 1 < arrArg.Length)
			{
				string strValue = arrArg[++i];
				switch (strOption)
				{
					case "--persistent": strPersistent = strValue; break;
					case "--platform": ePlatform = (RuntimePlatform)Enum.Parse(typeof(RuntimePlatform), strValue); break;
					default: return Usage();
				}
			}
			else if (strAssetFolder == null && strOption.StartsWith("--") == false)
			{
				strAssetFolder = strOption;
			}
			else
			{
				return Usage();
			}
		}
		if (strAssetFolder == null)
		{
			return Usage();
		}
		if (File.Exists(strAssembly) == false)
		{
			Console.Error.WriteLine("no game assembly at " + strAssembly);
			return 1;
		}
		LoadAssembly(strAssembly);
		EnginePlayer.Boot(strAssetFolder, strPersistent, ePlatform);
		// Unity's player opens the first scene of the build list; this stub always opens the scene
		// named IntroSplash.
		EnginePlayer.LoadScene("IntroSplash");
		EnginePlayer.RunFrames(FRAMES_AFTER_COMMAND);
		string strLine;
		while ((strLine = Console.In.ReadLine()) != null)
		{
			List<string> listToken = Tokenize(strLine);
			if (listToken.Count == 0 || listToken[0].StartsWith("#"))
			{
				continue;
			}
			if (listToken[0] == "quit")
			{
				break;
			}
			RunCommand(listToken);
			// Unlike the Unity player, which runs frames continuously in real time, this stub runs
			// frames only in batches: ten after the first scene and ten after each command, so
			// nothing advances while it waits for input.
			EnginePlayer.RunFrames(FRAMES_AFTER_COMMAND);
		}
		return 0;
	}

	static int Usage()
	{
		Console.Error.WriteLine("usage: Player.exe <asset folder> [--persistent <dir>] [--platform <RuntimePlatform>]");
		return 2;
	}

	// The game's assembly and those beside it (firstpass, GameDataCommon).
	static void LoadAssembly(string strAssembly)
	{
		string strFolder = Path.GetDirectoryName(strAssembly);
		AppDomain.CurrentDomain.AssemblyResolve += (sender, args) =>
		{
			string strFile = Path.Combine(strFolder, new AssemblyName(args.Name).Name + ".dll");
			return File.Exists(strFile) ? Assembly.LoadFrom(strFile) : null;
		};
		Assembly.LoadFrom(strAssembly);
	}

	static void RunCommand(List<string> listToken)
	{
		string strCommand = listToken[0];
		if (strCommand == "send" && listToken.Count >= 3)
		{
			string strArg = listToken.Count > 3 ? string.Join(" ", listToken.GetRange(3, listToken.Count - 3).ToArray()) : null;
			EnginePlayer.Send(listToken[1], listToken[2], strArg);
		}
		else if (strCommand == "open" && listToken.Count == 2)
		{
			EnginePlayer.Open(listToken[1]);
		}
		else if (strCommand == "wait" && listToken.Count == 2)
		{
			float fSeconds;
			if (float.TryParse(listToken[1], NumberStyles.Float, CultureInfo.InvariantCulture, out fSeconds))
			{
				EnginePlayer.Wait(fSeconds);
			}
			else
			{
				Debug.LogError("wait: not a number '" + listToken[1] + "'");
			}
		}
		else if (strCommand == "show" && listToken.Count == 1)
		{
			Console.Out.Write(EnginePlayer.Show());
			Console.Out.Flush();
		}
		else
		{
			Debug.LogError("unknown command: " + string.Join(" ", listToken.ToArray())
				+ " (send <path> <Method> [arg], open <prefab>, wait <seconds>, show, quit)");
		}
	}

	// Words split at white space; "..." keeps spaces.
	static List<string> Tokenize(string strLine)
	{
		List<string> listToken = new List<string>();
		StringBuilder sb = new StringBuilder();
		bool bInToken = false;
		bool bQuoted = false;
		foreach (char c in strLine)
		{
			if (c == '"')
			{
				bQuoted = !bQuoted;
				bInToken = true;
			}
			else if (char.IsWhiteSpace(c) && bQuoted == false)
			{
				if (bInToken)
				{
					listToken.Add(sb.ToString());
					sb.Length = 0;
					bInToken = false;
				}
			}
			else
			{
				sb.Append(c);
				bInToken = true;
			}
		}
		if (bInToken)
		{
			listToken.Add(sb.ToString());
		}
		return listToken;
	}
}
