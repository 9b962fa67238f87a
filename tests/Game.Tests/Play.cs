using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Threading;
using System.Threading.Tasks;

// Runs the host (the program's start) as a player would: a fresh process, commands on standard
// input, what it prints on standard output. Each run has its own PlayerPrefs file unless one is given.
public static class Play
{
	public static readonly string Root = FindRoot();

	static string FindRoot()
	{
		foreach (var a in typeof(Play).Assembly.GetCustomAttributes<AssemblyMetadataAttribute>())
			if (a.Key == "RepoRoot") return Path.GetFullPath(a.Value);
		return null;
	}

	public static string NewPrefs()
	{
		return Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid().ToString("N") + ".txt");
	}

	// server: base URL of the server stand-in, or null for a closed port (the code's error paths run).
	public static string Host(string commands, string scene = null, string prefs = null, string server = null)
	{
		var info = new ProcessStartInfo("dotnet") { RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true, WorkingDirectory = Root };
		info.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, "Host.dll"));
		if (scene != null) info.ArgumentList.Add(scene);
		info.Environment["PLAYERPREFS_FILE"] = prefs ?? NewPrefs();
		info.Environment["UNITY_SEED"] = "1";
		info.Environment["UNITY_RESOURCES"] = Path.Combine(Root, "Resources");
		info.Environment["GAME_SERVER_URL"] = server ?? "http://127.0.0.1:" + FreePort();
		using (Process p = Process.Start(info))
		{
			var err = p.StandardError.ReadToEndAsync();
			p.StandardInput.Write(commands.Replace(";", "\n") + "\n");
			p.StandardInput.Close();
			string output = p.StandardOutput.ReadToEnd();
			p.WaitForExit();
			return output;
		}
	}

	// A new PlayerPrefs file holding the given lines ("i|f|s key value": type int, float or string, key and value).
	public static string Prefs(params string[] lines)
	{
		string file = NewPrefs();
		File.WriteAllText(file, string.Join("\n", lines.Select(l => string.Join("\t", l.Split(' ', 3)))) + "\n");
		return file;
	}

	// A copy of the server stand-in's data file (stubs/GameServer/data.json), changed as given.
	public static string ServerData(Action<JsonNode> change)
	{
		JsonNode data = JsonNode.Parse(File.ReadAllText(Path.Combine(Root, "stubs/GameServer/data.json")), null, new JsonDocumentOptions { CommentHandling = JsonCommentHandling.Skip });
		change(data);
		string file = Path.Combine(Path.GetTempPath(), "data-" + Guid.NewGuid().ToString("N") + ".json");
		File.WriteAllText(file, data.ToJsonString());
		return file;
	}

	// The same host code in the test's own process, for what only the game's statics show; each run
	// starts from the statics a new process has.
	public static string InProcess(string commands, string scene = null, string prefs = null, string server = null)
	{
		Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", prefs ?? NewPrefs());
		Environment.SetEnvironmentVariable("UNITY_SEED", "1");
		Environment.SetEnvironmentVariable("UNITY_RESOURCES", Path.Combine(Root, "Resources"));
		Environment.SetEnvironmentVariable("GAME_SERVER_URL", server ?? "http://127.0.0.1:" + FreePort());
		ResetStatics();
		StandIn.Prefs.Reload();
		HostCommands.Start(scene);
		return Run(commands);
	}

	// More commands in the same in-process run.
	public static string Run(string commands)
	{
		var output = new StringBuilder();
		foreach (string line in commands.Split(';')) output.Append(HostCommands.Run(line));
		return output.ToString();
	}

	// A saved player after the shop's first run: region 3 hunt `r3`, arrow 1 (10 of them), 500 OBucks, 100 gold, plus `more`.
	public static string Player(int r3, params string[] more)
	{
		var lines = new List<string> { "i BowHunter_ProgressionHuntNumberR3 " + r3, "i BowHunter_ArrowEquipped 1", "i BowHunter_Arrow1Number 10",
			"i BowHunter_OBuck 500", "i BowHunter_Gold 100", "i BowHunter_BowEquipped 1", "i BowHunter_SightEquipped 1" };
		lines.AddRange(more);
		return Prefs(lines.ToArray());
	}

	// From the shop into the hunt its saved region and hunt pick, then (started) past the hunt's start screen.
	public const string ToHunt = "frames 2;press LoadingScene.levelName Hunt;load LoadingScene;frames 150";
	public const string ToHuntStarted = ToHunt + ";press GameManager.isSceneStart false;frames 5";

	public static void InHunt(string prefs, bool started = true) { InProcess(started ? ToHuntStarted : ToHunt, "ProShop", prefs); }

	// The active object of that name, and the first object of a type, in the in-process run's scene.
	public static UnityEngine.GameObject Obj(string name) { return StandIn.Engine.AllObjects().First(g => g != null && g.activeInHierarchy && g.name == name); }

	public static T Only<T>() where T : UnityEngine.Object { return (T)UnityEngine.Object.FindObjectsOfType(typeof(T))[0]; }

	// The game's and the stand-ins' static fields as a new process has them (the engine's own
	// bookkeeping aside), so in-process runs do not see what an earlier one left.
	static List<KeyValuePair<FieldInfo, object>> initial;
	static void ResetStatics()
	{
		if (initial == null)
		{
			initial = new List<KeyValuePair<FieldInfo, object>>();
			foreach (Type t in typeof(GameManager).Assembly.GetTypes().Concat(typeof(UnityEngine.Object).Assembly.GetTypes()))
			{
				if (t.ContainsGenericParameters) continue;
				RuntimeHelpers.RunClassConstructor(t.TypeHandle);
				foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (!f.IsLiteral && !f.IsInitOnly && (t != typeof(StandIn.Engine) || f.FieldType.IsValueType))
						initial.Add(new KeyValuePair<FieldInfo, object>(f, Copy(f.GetValue(null))));
			}
		}
		foreach (var kv in initial) kv.Key.SetValue(null, Copy(kv.Value));
	}

	static object Copy(object v)
	{
		if (v is System.Random) return new System.Random(1);
		if (v is Array a) return a.Clone();
		if (v is System.Collections.IList && v.GetType().IsGenericType) return Activator.CreateInstance(v.GetType(), v);
		return v;
	}

	public static int FreePort()
	{
		var l = new TcpListener(IPAddress.Loopback, 0);
		l.Start();
		int port = ((IPEndPoint)l.LocalEndpoint).Port;
		l.Stop();
		return port;
	}
}

// The game's server stand-in on a free port of 127.0.0.1 (with its own data file, or another one),
// keeping the request lines it prints ("GET /path?query -> status").
public sealed class Server : IDisposable
{
	readonly Process process;
	readonly StringBuilder log = new StringBuilder();
	public readonly string Url;

	public Server(string dataFile = null)
	{
		int port = Play.FreePort();
		Url = "http://127.0.0.1:" + port;
		var info = new ProcessStartInfo("dotnet") { RedirectStandardOutput = true, WorkingDirectory = Play.Root };
		info.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, "GameServer.dll"));
		info.ArgumentList.Add(port.ToString());
		if (dataFile != null) info.ArgumentList.Add(dataFile);
		process = Process.Start(info);
		process.StandardOutput.ReadLine();
		Task.Run(() => { string line; while ((line = process.StandardOutput.ReadLine()) != null) lock (log) log.Append(line).Append('\n'); });
	}

	// The log as printed, once the last lines are read.
	public string Log { get { Thread.Sleep(200); lock (log) return log.ToString(); } }

	// The log, unescaped, once it holds the given text (or after 5 s).
	public string WaitFor(string text)
	{
		for (int i = 0; i < 100; i++)
		{
			lock (log) if (Uri.UnescapeDataString(log.ToString()).Contains(text)) break;
			Thread.Sleep(50);
		}
		lock (log) return Uri.UnescapeDataString(log.ToString());
	}

	public string[] Lines(string part) { return Array.FindAll(Log.Split('\n'), l => l.Contains(part)); }

	public string Line(string part) { return Lines(part)[0].TrimEnd(); }

	public void Dispose()
	{
		process.Kill();
		process.WaitForExit();
	}
}
