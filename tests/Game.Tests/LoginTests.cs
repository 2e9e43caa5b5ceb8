/*
 * Drives the game client through text scripts, one command per line (wait, type, click, dump),
 * against a fresh server per test. The tests then check the dumped UI text and the server's state.
 * Login builds the shared opening with a {port} placeholder that Play fills from the server, so a
 * script must go through Play or make that swap itself. The other test classes reuse both helpers.
 */
using System.Text.RegularExpressions;
using GameServerStandIn;
using Xunit;

public class LoginTests
{
	/// <summary>
	/// The trailing "wait 3\n" lets the login finish. AWrongPasswordShowsTheErrorText replaces
	/// exactly that text, so changing it leaves that test's Replace with nothing to match.
	/// </summary>
	internal static string Login(string name, string password)
	{
		return "wait 4\ntype Top0/LoginUI/iptUserName " + name + "\ntype Top0/LoginUI/iptPwd " + password
			+ "\ntype Top0/LoginUI/iptFreeSer 127.0.0.1\ntype Top0/LoginUI/iptFreePort {port}\nclick Top0/LoginUI/btnLogin\nwait 3\n";
	}

	internal static string Play(GameServer server, string actions)
	{
		return PlayerRun.Play(server, actions.Replace("{port}", server.LoginPort.ToString()));
	}

	/// <summary>
	/// Opens the portrait from the city's top bar and dumps the info panel, whose name label shows
	/// which player got in.
	/// </summary>
	const string Profile = "click 30Bg/zhujiemian/Top/Touxiang\nwait 2\ndump 20Middle/PlayerInfoUI/HeadImg\n";

	[Fact]
	public void ANewAccountCreatesItsPlayerAndEntersTheCity()
	{
		GameServer server = PlayerRun.Server();
		try
		{
			// The first name typed draws the HUD text checked below. A second name is typed over
			// it and committed after one btnRight click, and the server then holds head_pic_id 12
			// for the new player.
			string screen = Play(server, Login("newcomer", "")
				+ "type Top0/CreatePlayerName/PlayerName/InputPlayerName 管理员\nclick Top0/CreatePlayerName/btn_Commit\nwait 0.3\ndump Top0/HUDText\n"
				+ "type Top0/CreatePlayerName/PlayerName/InputPlayerName SunFuRen\nclick Top0/CreatePlayerName/btnRight\n"
				+ "click Top0/CreatePlayerName/btn_Commit\nwait 2\n"
				+ "click Top0/CreatePlayerName/LabTips/Btn\nwait 2\nclick Top0/CreatePlayerName/LabTips/Btn\nwait 3\n" + Profile);
			Assert.Contains("用户名中含有非法关键字", screen);
			Assert.Contains("PlyaerNameLab label=\"SunFuRen\"", screen);
			Assert.Equal(12u, server.FindAccount("newcomer").Players[0].Base.head_pic_id);
		}
		finally
		{
			server.Stop();
		}
	}

	[Fact]
	public void AnAccountWithTwoPlayersEntersAsTheOneChosen()
	{
		GameServer server = PlayerRun.Server();
		try
		{
			// Rows are named by the players' standing, so the user finds Bob's row by its name.
			server.AddAccount("two", "", "Alice", "Bob").Players[1].Base.exp = 100;
			string rows = Play(server, Login("two", "") + "dump Top/SelectPlayer/PlayerLayer/PlayerTab0");
			// Takes the ItemN row whose next dumped line is Bob's name label. \r?\n accepts either
			// line ending, and a failed match yields "" for the group, which the next line
			// rejects.
			string bobRow = Regex.Match(rows, @"(Item\d)\r?\n\s*PlayerName label=""Bob""").Groups[1].Value;
			Assert.NotEqual("", bobRow);

			// Needs a second session on the same server, because the row's name is known only
			// after the first dump.
			string screen = Play(server, Login("two", "") + "click Top/SelectPlayer/PlayerLayer/PlayerTab0/" + bobRow + "\nwait 3\n" + Profile);
			Assert.Contains("PlyaerNameLab label=\"Bob\"", screen);
		}
		finally
		{
			server.Stop();
		}
	}

	[Fact]
	public void AWrongPasswordShowsTheErrorText()
	{
		GameServer server = PlayerRun.Server();
		try
		{
			server.AddAccount("carol", "secret", "Carol");
			string watch = "";
			for (int i = 0; i < 12; i++)
			{
				// Twelve dumps 0.25 apart fill the same 3 that the replaced wait gave, so the
				// short-lived error text is caught while it shows.
				watch += "dump Top0/HUDText\nwait 0.25\n";
			}
			string screen = Play(server, Login("carol", "guess").Replace("wait 3\n", watch));
			Assert.Contains("账号或密码错误", screen);
			// Shows that the login stopped before the gate step.
			Assert.DoesNotContain("ClientLoginGateReq", server.ReceivedNames());
		}
		finally
		{
			server.Stop();
		}
	}

	[Fact]
	public void TheCityShowsThePlayersResourcesAndBuildings()
	{
		GameServer server = PlayerRun.Server();
		try
		{
			Account account = server.AddAccount("dave", "", "Dave");
			account.Players[0].Base.gold = 4321;
			account.Players[0].Base.food = 765;
			string screen = Play(server, Login("dave", "") + "dump 30Bg/zhujiemian/Top\ndump LingDiLayer/lingdi/Bg_lingdi/Building");
			// Carriage returns are stripped so that the two-space-indented child lines match on
			// either line ending.
			Assert.Contains("GoldGroup\n    Number label=\"[fffec7]4321[-]\"", screen.Replace("\r", ""));
			Assert.Contains("FoodGroup\n    Number label=\"[fffec7]765[-]\"", screen.Replace("\r", ""));
			foreach (string building in new[] { "Pos1\n    b1", "Pos2\n    b2", "Pos11\n    b11", "Pos12\n    b12" })
			{
				Assert.Contains(building, screen.Replace("\r", ""));
			}
		}
		finally
		{
			server.Stop();
		}
	}
}
