using GameServerStandIn;
using Xunit;

public class TradeAndActivityTests
{
	const string HuoDong = "click 30Bg/zhujiemian/Left/btnHuoDong\nwait 2\n";
	const string DuiHuan = "click 20Middle/HuoDongDiaUI/LoginArea/Grid/0/btnPackDuiHuan\nwait 1\n";
	static string Exchange(string code)
	{
		return "type Top/DuiHuanDiaUI/InputKey " + code + "\nwait 0.5\nclick Top/DuiHuanDiaUI/btnPost\nwait 0.5\ndump Top0/HUDText\nwait 1\n";
	}

	static Player Account(GameServer server, params uint[] guide)
	{
		Player player = server.AddAccount("u", "", "Hero#0#@5000").Players[0];
		player.GuideDone.AddRange(guide);
		return player;
	}

	[Fact]
	public void AGiftCodeTheServerHoldsIsExchangedOnceAndAWrongOneRefused()
	{
		GameServer server = PlayerRun.Server();
		try
		{
			server.GiftCodes.Add("GIFT2026");
			Player player = Account(server, 620);
			string screen = LoginTests.Play(server, LoginTests.Login("u", "") + HuoDong + DuiHuan + "dump Top\n"
				+ Exchange("GIFT2026") + Exchange("GIFT2026") + Exchange("NOPE99"));
			Assert.Contains("兑换成功", screen);
			Assert.Contains("兑换key无效", screen);
			Assert.Equal(6000u, player.Base.gold);
			Assert.Empty(server.GiftCodes);
		}
		finally
		{
			server.Stop();
		}
	}
}
