using System.Diagnostics;
using System.IO;
using System.Text;
using GameServerStandIn;

// Each test runs a server and a player process whose script waits in seconds; one test at a time,
// so two players don't share the machine and fall behind their waits.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs the game as a user would: the player (stubs/Player) in its own process against a server
/// stand-in, fed the user's actions; gives back what the player printed.
/// </summary>
static class PlayerRun
{
	public static GameServer Server(GameServerSettings settings = null)
	{
		settings = settings ?? new GameServerSettings();
		settings.WebPort = settings.LoginPort = settings.GatePort = 0;
		GameServer server = new GameServer(settings);
		server.Start();
		return server;
	}

	/// <summary>Runs TEST on a new server holding the users u and v with the players given ("Name@EXP"), then stops it.</summary>
	public static void Two(string u, string v, System.Action<GameServer, Player, Player> test)
	{
		GameServer server = Server();
		try
		{
			test(server, server.AddAccount("u", "", u).Players[0], server.AddAccount("v", "", v).Players[0]);
		}
		finally
		{
			server.Stop();
		}
	}

	/// <summary>What the player printed for the user's actions (one a line).</summary>
	public static string Play(GameServer server, string actions)
	{
		return Play(server, actions, Path.Combine(Path.GetTempPath(), "player-" + System.Guid.NewGuid().ToString("N")));
	}

	/// <summary>The same with the player's data folder (PlayerPrefs) given: two runs with one folder are a restart.</summary>
	public static string Play(GameServer server, string actions, string data)
	{
		string dir = Path.GetDirectoryName(typeof(PlayerRun).Assembly.Location);
		ProcessStartInfo start = new ProcessStartInfo("mono",
			"\"" + Path.Combine(dir, "Player.exe") + "\" --webgate " + server.WebGate + " --data " + data)
		{
			UseShellExecute = false,
			RedirectStandardInput = true,
			RedirectStandardOutput = true,
			RedirectStandardError = true,
			StandardOutputEncoding = Encoding.UTF8,
		};
		StringBuilder output = new StringBuilder();
		using (Process player = Process.Start(start))
		{
			player.OutputDataReceived += (s, e) => { lock (output) output.AppendLine(e.Data); };
			player.ErrorDataReceived += (s, e) => { };
			player.BeginOutputReadLine();
			player.BeginErrorReadLine();
			player.StandardInput.WriteLine(actions);
			player.StandardInput.WriteLine("quit");
			player.StandardInput.Flush();
			if (!player.WaitForExit(60000)) player.Kill();
			player.WaitForExit();
		}
		lock (output) return output.ToString();
	}
}
