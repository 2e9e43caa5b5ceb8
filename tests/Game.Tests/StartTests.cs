using GameServerStandIn;
using Xunit;

public class StartTests
{
	[Fact]
	public void TheLoginScreenShowsAfterTheVersionCheck()
	{
		GameServer server = PlayerRun.Server();
		try
		{
			// A config URL with no version after '?' is fetched and cached as version 1.
			server.Settings.Urls = server.WebGate + "Servers.aspx";
			// Four seconds allows for the version check and for the login UI to load before the
			// dump.
			string screen = PlayerRun.Play(server, "wait 4\ndump Top0/LoginUI");
			Assert.Contains("checkVer.aspx", server.ReceivedNames());
			Assert.Contains("iptUserName", screen);
			Assert.Contains("iptFreeSer", screen);
			Assert.Contains("iptFreePort", screen);
		}
		finally
		{
			server.Stop();
		}
	}

	[Fact]
	public void AClientOlderThanTheLeastVersionIsToldSoAndQuits()
	{
		// The least version is set high enough that this client is refused.
		GameServer server = PlayerRun.Server(new GameServerSettings { MinClientVer = 200000000 });
		try
		{
			string screen = PlayerRun.Play(server, "wait 4\ndump Top0/TipMsgUI\nclick Top0/TipMsgUI/btnYes0\nwait 2\ndump Top0");
			Assert.Contains("当前游戏版本过低请升级后继续游戏.", screen);
			// Accepting the tip quits the application, so the login UI never appears.
			Assert.Contains("application quit", screen);
			Assert.DoesNotContain("LoginUI", screen);
		}
		finally
		{
			server.Stop();
		}
	}

	// The web-login path (SDKType jy91): Servers.aspx, then DengLuUI (ZhuCeDiaUI) with its pages.
	const string Web = "Top0/ZhuCeDiaUI/", Page = Web + "ZhuCePage/", Form = Web + "MainUserInfo/";

	static string WebPlay(GameServer server, string actions, string data = null)
	{
		// Each web script starts by waiting 5 s; data is passed through so a test can read the
		// player's prefs folder afterwards.
		return PlayerRun.Play(server, "wait 5\n" + actions, data, "--sdk-type jy91");
	}

	static string Register(string name, string password)
	{
		// The phone box always gets the same number, and Watch follows the register click so the
		// result message is caught.
		return "click " + Form + "btnQuickReg\nwait 0.5\ntype " + Page + "AccountInfo/Input " + name + "\ntype " + Page + "Password1/Input "
			+ password + "\ntype " + Page + "Phone/Input 13800000000\nclick " + Page + "btnReg\n" + Watch;
	}

	static string WebLogin(string name, string password)
	{
		return "type " + Form + "InputName " + name + "\ntype " + Form + "InputPwd " + password + "\nclick " + Form + "btnLogin\n";
	}

	/// <summary>The float texts of the next two seconds.</summary>
	const string Watch = "dump Top0/HUDText\nwait 0.5\ndump Top0/HUDText\nwait 0.5\ndump Top0/HUDText\nwait 1\n";

	[Fact]
	public void AnAccountRegisteredAtTheWebGateLogsInAndCreatesItsPlayer()
	{
		GameServer server = PlayerRun.Server();
		try
		{
			// A name with '_' is refused, as the login page would refuse it.
			string data = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "player-" + System.Guid.NewGuid().ToString("N"));
			// Only the name box is retyped for the second register; the password and phone left
			// from the first attempt are sent again.
			string screen = WebPlay(server, Register("zhao_1", "pw123") + "type " + Page + "AccountInfo/Input zhao\nclick " + Page + "btnReg\n" + Watch
				+ "dump " + Web + "MainUserInfo\nclick " + Form + "btnLogin\nwait 4\n"
				+ "type Top0/CreatePlayerName/PlayerName/InputPlayerName ZhaoYun\nclick Top0/CreatePlayerName/btn_Commit\nwait 2\n"
				+ "click Top0/CreatePlayerName/LabTips/Btn\nwait 2\nclick Top0/CreatePlayerName/LabTips/Btn\nwait 3\n"
				+ "click 30Bg/zhujiemian/Top/Touxiang\nwait 2\ndump 20Middle/PlayerInfoUI/HeadImg\n", data);
			Assert.Contains("label=\"账号只能包含英文或数字\"", screen);
			Assert.Null(server.FindAccount("zhao_1"));
			Assert.Contains("label=\"注册成功\"", screen);
			Assert.Contains("InputName input=\"zhao\"", screen);
			Assert.Contains("PlyaerNameLab label=\"ZhaoYun\"", screen);
			Assert.Equal("pw123", server.FindAccount("zhao").Password);
			Assert.Equal("ZhaoYun", server.FindAccount("zhao").Players[0].Name);
			// The name is remembered for the next start, the password is not.
			string prefs = System.IO.File.ReadAllText(System.IO.Path.Combine(data, "PlayerPrefs.txt"));
			// Play wrote into the folder made above, and the remembered name is stored
			// URL-encoded, with %3A for ':'.
			Assert.Contains("login_un=s%3Azhao", prefs);
			Assert.DoesNotContain("pw123", prefs);
		}
		finally
		{
			server.Stop();
		}
	}

	[Fact]
	public void ATakenNameIsRefusedAtRegistration()
	{
		GameServer server = PlayerRun.Server();
		try
		{
			server.AddAccount("u", "old", "Hero");
			string screen = WebPlay(server, Register("u", "new"));
			Assert.Contains("label=\"账号已存在\"", screen);
			// The refused registration leaves the existing password unchanged.
			Assert.Equal("old", server.FindAccount("u").Password);
		}
		finally
		{
			server.Stop();
		}
	}

	[Fact]
	public void AnEmptyPasswordIsRefusedAtRegistration()
	{
		// The page sends its one password box as both passwords, so of the web gate's
		// "empty or not the same" check the user can meet only the empty one.
		GameServer server = PlayerRun.Server();
		try
		{
			string screen = WebPlay(server, Register("wei", ""));
			Assert.Contains("label=\"密码为空或两次输入不一致\"", screen);
			// The refused registration creates no account.
			Assert.Null(server.FindAccount("wei"));
		}
		finally
		{
			server.Stop();
		}
	}

	[Fact]
	public void TheSecondServerChosenLeadsIntoTheCity()
	{
		GameServer server = PlayerRun.Server();
		try
		{
			server.AddAccount("u", "pw", "Hero@5000");
			string list = "Top0/SelectServersPreb2/fix";
			string screen = WebPlay(server, "click " + Form + "InputServer\nwait 2\ndump " + list + "\nclick " + list + "/Table/Grid/0/1_ServerItemPreb\n"
				+ "dump " + list + "/labCurrentServer\nclick Top0/SelectServersPreb2/btnEnter\nwait 1\ndump " + Form + "InputServer\n"
				+ WebLogin("u", "pw") + "wait 4\ndump 30Bg/zhujiemian/Top/ShengWangGroup\n");
			// Row 0 starts out selected; clicking row 1 makes 本机二区 current in the list and on the
			// login form.
			Assert.Contains("0_ServerItemPreb\n          Select\n          Label label=\"本机一区\"", screen.Replace("\r", ""));
			Assert.Contains("1_ServerItemPreb\n          Label label=\"本机二区\"", screen.Replace("\r", ""));
			Assert.Contains("labCurrentServer label=\"本机二区\"", screen);
			Assert.Contains("InputServer\n  Label label=\"本机二区\"", screen.Replace("\r", ""));
			Assert.Contains("Number label=\"[fffec7]5000[-]\"", screen);
			// With the second server chosen, the gate receives the account as 2_u rather than u.
			Assert.Equal("2_u", server.ReceivedMessages().Find(m => m.Name == "ClientWebLoginReq").Message<protoc.loginclient.ClientWebLoginReq>().account);
		}
		finally
		{
			server.Stop();
		}
	}

	[Fact]
	public void AWrongPasswordIsRefusedAtTheWebLoginAndTheRightOneThenEntersTheCity()
	{
		GameServer server = PlayerRun.Server();
		try
		{
			server.AddAccount("u", "pw", "Hero@5000");
			// A name refused on the client first: the button still logs in afterwards.
			string screen = WebPlay(server, WebLogin("u-1", "pw") + Watch + WebLogin("u", "guess") + Watch + WebLogin("u", "pw") + "wait 4\ndump 30Bg/zhujiemian/Top/ShengWangGroup\n");
			Assert.Contains("label=\"用户名只能包含英文或数字\"", screen);
			Assert.Contains("label=\"账号或密码错误\"", screen);
			Assert.Contains("Number label=\"[fffec7]5000[-]\"", screen);
			// u-1 is refused on the client, so only the wrong and the right password reach the
			// server, making two login requests.
			Assert.Equal(2, server.ReceivedNames().FindAll(n => n == "ClientWebLoginReq").Count);
		}
		finally
		{
			server.Stop();
		}
	}
}
