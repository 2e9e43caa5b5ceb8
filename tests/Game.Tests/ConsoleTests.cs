/*
 * Checks the client's debug console, opened from the quit dialog's title. The checks cover its
 * tabs of sent and received packets, the speed line, clearing the log, exporting logs, and
 * quitting the app. Play adds account u and substitutes the server's login port for {port} in the
 * script. It can also pass a data folder, under which the client writes its log files.
 */
using System.IO;
using GameServerStandIn;
using Xunit;

public class ConsoleTests
{
	// Escape opens the quit dialog (NoFight); its Title opens the debug console.
	const string Open = "key Escape\nwait 2\nclick Top0/QuitWindow/Title\nwait 0.5\n";

	static string Play(GameServer server, string actions, string data = null)
	{
		server.AddAccount("u", "", "Hero#0#@5000");
		// Carriage returns are stripped so the dumps can be matched with plain newlines.
		return PlayerRun.Play(server, (LoginTests.Login("u", "") + actions).Replace("{port}", server.LoginPort.ToString()), data).Replace("\r", "");
	}

	[Fact]
	public void TheConsoleListsTheLoggedPacketsAndTheLogFilesAreWrittenUnderTheDataFolder()
	{
		GameServer server = PlayerRun.Server();
		// A fresh folder under the temp path per run keeps log files from earlier runs out of the
		// file checks; it is deleted in finally.
		string data = Path.Combine(Path.GetTempPath(), "console-" + System.Guid.NewGuid().ToString("N"));
		try
		{
			string screen = Play(server, "wait 10\ndump Top0/lab26p2\n" + Open + "dump OnGUI\nclick OnGUI/Recive\nwait 0.5\ndump OnGUI\n"
				+ "click OnGUI/speed\nwait 0.5\ndump OnGUI\nclick OnGUI/清除缓存\nwait 0.5\ndump OnGUI\nclick OnGUI/导出日志\nwait 0.5\n", data);
			// Each dump ends with a "--" line, so splitting on it gives the dumps in script order:
			// the speed label, the console's Send tab, the Recive tab, the speed tab, and the
			// console after 清除缓存.
			string[] dumps = screen.Split(new[] { "--\n" }, System.StringSplitOptions.None);
			// The speed line after the first heartbeat's ping.
			Assert.Matches("lab26p2 label=\"ver 1.0.* 发：总=\\d+b .*ping:\\d+ms fps:", dumps[0]);
			// The Send tab is selected when the console opens, as the bracketed toolbar entry
			// shows.
			Assert.Contains("  window 控制台\n", dumps[1]);
			Assert.Contains("发送数据:ClientLoginGateReq\"", dumps[1]);
			Assert.Contains("toolbar [Send] Recive SysError SysLog resource view speed\n    button 退出应用\n    button 清除缓存\n    button 导出日志", dumps[1]);
			Assert.Contains("接收到=PlayerBaseData的数据包\"", dumps[2]);
			Assert.Contains("toolbar Send [Recive] SysError", dumps[2]);
			Assert.Matches("label \".* 发：总=\\d+b .*ping:\\d+ms", dumps[3]);
			// 清除缓存 empties the log.
			Assert.Contains("OnGUI\n  window 控制台\n    toolbar Send Recive SysError SysLog resource view [speed]\n", dumps[4]);
			Assert.Contains("发送数据:ClientLoginGateReq", File.ReadAllText(Path.Combine(data, "assets/pack.txt")));
			Assert.True(File.Exists(Path.Combine(data, "assets/error.txt")));
			Assert.Contains("<LogRecord", File.ReadAllText(Path.Combine(data, "assets/log.xml")));
		}
		finally
		{
			server.Stop();
			if (Directory.Exists(data)) Directory.Delete(data, true);
		}
	}

	[Fact]
	public void EscapeClosesTheConsole()
	{
		GameServer server = PlayerRun.Server();
		try
		{
			string screen = Play(server, Open + "key Escape\nwait 0.5\ndump OnGUI\nclick OnGUI/退出应用\n");
			// After Escape the OnGUI dump is empty, so the console is closed and its quit button
			// is no longer touchable.
			Assert.Contains("OnGUI\n--", screen);
			Assert.Contains("not touchable OnGUI/退出应用", screen);
			// Clicking the closed console's quit button does not quit the game.
			Assert.DoesNotContain("application quit", screen);
		}
		finally
		{
			server.Stop();
		}
	}

	[Fact]
	public void ExitAppQuitsTheGame()
	{
		GameServer server = PlayerRun.Server();
		try
		{
			Assert.Contains("application quit", Play(server, Open + "click OnGUI/退出应用\nwait 1\n"));
		}
		finally
		{
			server.Stop();
		}
	}
}
