// The host: does Unity's part for the game. It loads the scene (the game's SceneBuilder.loadScene), runs
// the player loop of the stand-in engine (UnityEngine.Engine), feeds it the input typed on stdin, one
// command a line, and prints the screen (the GUI calls of the last frame). Nothing of the game lives here.
//   dotnet run --project host -- [--server URL] [--prefs FILE] [--seed N]
// Commands: frames N | seconds S | screen | tap X Y | press TEXT | drag X1 Y1 X2 Y2 FRAMES | key NAME |
//           type TEXT | quit   (GUI coordinates, origin top left; a line starting with # is a comment)
using System;
using System.Globalization;
using System.IO;
using UnityEngine;

public static class Program
{
	private static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

	public static int Main(string[] args)
	{
		string server = null, prefs = null;
		int seed = 0;
		for (int i = 0; i < args.Length; i++)
		{
			string value = i + 1 < args.Length ? args[i + 1] : null;
			if (args[i] == "--server" && value != null) server = args[++i];
			else if (args[i] == "--prefs" && value != null) prefs = args[++i];
			else if (args[i] == "--seed" && value != null && int.TryParse(value, NumberStyles.Integer, Inv, out seed)) i++;
			else
			{
				Console.Error.WriteLine("usage: dotnet run --project host -- [--server URL] [--prefs FILE] [--seed N]");
				return 2;
			}
		}
		string serverBase = ServerBase(server);
		if (serverBase == null)
		{
			Console.Error.WriteLine("host: stubs/gameserver/ not found; give --server");
			return 2;
		}

		Engine.Reset();
		Engine.SetPlayerPrefsPath(prefs == null ? null : Path.GetFullPath(prefs));
		Engine.SetRandomSeed(seed);
		Engine.SetScreenSize(1280, 720);
		PointUrlsAt(serverBase);
		SceneBuilder.loadScene();

		string line;
		while ((line = Console.In.ReadLine()) != null)
		{
			line = line.TrimEnd('\r');
			if (line.Trim().Length == 0) continue;
			Console.WriteLine("> " + line);
			if (line.TrimStart().StartsWith("#")) continue;
			if (!Run(line.Trim())) break;
			if (Engine.QuitRequested)
			{
				Console.WriteLine("(the game called Application.Quit)");
				break;
			}
		}
		Engine.Quit();
		return 0;
	}

	// One command; false for quit.
	private static bool Run(string line)
	{
		int space = line.IndexOf(' ');
		string cmd = space < 0 ? line : line.Substring(0, space);
		string rest = space < 0 ? "" : line.Substring(space + 1);
		string[] a = rest.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
		float[] n = new float[a.Length];
		bool numeric = true;
		for (int i = 0; i < a.Length; i++) numeric &= float.TryParse(a[i], NumberStyles.Float, Inv, out n[i]);
		KeyCode key;
		switch (cmd)
		{
			case "quit":
				return false;
			case "frames" when a.Length == 1 && numeric && n[0] >= 0:
				Engine.RunFrames((int)n[0]);
				break;
			case "seconds" when a.Length == 1 && numeric && n[0] >= 0:
				Engine.RunSeconds(n[0]);
				break;
			case "screen" when a.Length == 0:
				foreach (GuiRecord r in Engine.GuiRecords) Console.WriteLine(Describe(r));
				break;
			case "tap" when a.Length == 2 && numeric:
				Tap(n[0], n[1]);
				break;
			case "press" when rest.Trim().Length > 0:
				Press(rest.Trim());
				break;
			case "drag" when a.Length == 5 && numeric && n[4] >= 1:
				Drag(n[0], n[1], n[2], n[3], (int)n[4]);
				break;
			case "key" when a.Length == 1 && Enum.TryParse(a[0], true, out key):
				Engine.PressKey(key);
				Engine.RunFrames(2);
				break;
			case "type" when rest.Length > 0:
				Engine.TypeText(rest);
				Engine.RunFrame();
				break;
			default:
				Console.WriteLine("error: unknown or malformed command: " + line);
				break;
		}
		return true;
	}

	private static void Tap(float x, float y)
	{
		Engine.Tap(x, y);
		Engine.RunFrames(2);
	}

	// The first element of the last frame whose text (else texture name) contains the text.
	private static void Press(string text)
	{
		foreach (bool byTexture in new[] { false, true })
		{
			foreach (GuiRecord r in Engine.GuiRecords)
			{
				string s = byTexture ? r.TextureName : r.Text;
				if (s == null || s.IndexOf(text, StringComparison.OrdinalIgnoreCase) < 0) continue;
				Tap(r.Rect.x + r.Rect.width / 2f, r.Rect.y + r.Rect.height / 2f);
				return;
			}
		}
		Console.WriteLine("error: nothing on screen shows \"" + text + "\"");
	}

	// Button 0 down at (x1, y1), moved in a straight line over the frames, up at (x2, y2).
	private static void Drag(float x1, float y1, float x2, float y2, int frames)
	{
		Engine.SetMousePosition(x1, Screen.height - y1);
		Engine.SetMouseButton(0, true);
		Engine.RunFrame();
		for (int i = 1; i <= frames; i++)
		{
			float t = (float)i / frames;
			Engine.SetMousePosition(x1 + (x2 - x1) * t, Screen.height - (y1 + (y2 - y1) * t));
			Engine.RunFrame();
		}
		Engine.SetMouseButton(0, false);
		Engine.RunFrame();
	}

	private static string Describe(GuiRecord r)
	{
		string what = string.IsNullOrEmpty(r.Text) ? "" : " \"" + r.Text.Replace("\r", "").Replace("\n", "\\n") + "\"";
		if (r.TextureName != null) what += " [" + r.TextureName + "]";
		return string.Format(Inv, "{0} {1} {2} {3} {4}{5}", r.Kind, Round(r.Rect.x), Round(r.Rect.y),
			Round(r.Rect.width), Round(r.Rect.height), what);
	}

	private static long Round(float v) { return (long)Math.Round(v, MidpointRounding.AwayFromZero); }

	// The server's base URL ending in '/': an http(s):// or file:// URL as given, a folder as a file:// URL,
	// by default the folder stubs/gameserver/ of the repo (searched up from here and from the program).
	public static string ServerBase(string server)
	{
		if (server != null && (server.StartsWith("http://") || server.StartsWith("https://") || server.StartsWith("file://")))
			return server.EndsWith("/") ? server : server + "/";
		string dir = server == null ? null : Path.GetFullPath(server);
		foreach (string start in new[] { Directory.GetCurrentDirectory(), AppContext.BaseDirectory })
		{
			for (DirectoryInfo d = new DirectoryInfo(start); dir == null && d != null; d = d.Parent)
			{
				if (Directory.Exists(Path.Combine(d.FullName, "stubs", "gameserver"))) dir = Path.Combine(d.FullName, "stubs", "gameserver");
			}
		}
		return dir == null ? null : new Uri(Path.TrimEndingDirectorySeparator(dir) + Path.DirectorySeparatorChar).AbsoluteUri;
	}

	// The game's URL settings as its code writes them, kept so that each start points them anew.
	private static string[] codeUrls;

	// Points the game's URL settings at the server (also used by the tests, which start the game several times).
	public static void PointUrlsAt(string serverBase)
	{
		if (codeUrls == null)
		{
			codeUrls = new[] { GameControl.WEBSITE_URL, GameControl.TWITTER_URL, GameControl.FACEBOOK_URL,
				GameControl.APPLICATION_STORE_URL, GameControl.ADVERTISERS_INFO_URL, GameControl.ADVERTISERS_HALFTIME_URL,
				GameControl.ADVERTISERS_BANNER_URL, GameControl.ADVERTISERS_LINK_INFO_URL, GameControl.STADIUM_ADVERTISEMENT_URL,
				GameControl.GAME_UPGRADE_VERSION_URL, GameControl.GAME_UPGRADE_INFO_URL, GameControl.GAME_UPGRADE_IMG_URL };
		}
		string[] u = new string[codeUrls.Length];
		for (int i = 0; i < u.Length; i++) u[i] = Rebase(codeUrls[i], serverBase);
		GameControl.WEBSITE_URL = u[0];
		GameControl.TWITTER_URL = u[1];
		GameControl.FACEBOOK_URL = u[2];
		GameControl.APPLICATION_STORE_URL = u[3];
		GameControl.ADVERTISERS_INFO_URL = u[4];
		GameControl.ADVERTISERS_HALFTIME_URL = u[5];
		GameControl.ADVERTISERS_BANNER_URL = u[6];
		GameControl.ADVERTISERS_LINK_INFO_URL = u[7];
		GameControl.STADIUM_ADVERTISEMENT_URL = u[8];
		GameControl.GAME_UPGRADE_VERSION_URL = u[9];
		GameControl.GAME_UPGRADE_INFO_URL = u[10];
		GameControl.GAME_UPGRADE_IMG_URL = u[11];
	}

	private static string Rebase(string url, string serverBase)
	{
		foreach (string prefix in new[] { "http://www.game-site.example/", "http://twitter.com/" })
		{
			if (url != null && url.StartsWith(prefix)) return serverBase + url.Substring(prefix.Length);
		}
		return url;
	}
}
