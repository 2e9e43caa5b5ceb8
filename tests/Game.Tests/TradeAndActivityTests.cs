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

	[Fact]
	public void TheRunningActivitiesShowAndTheCompensationIsTakenOnce()
	{
		GameServer server = PlayerRun.Server();
		try
		{
			Player player = Account(server, 620);
			const string BuChang = "click 20Middle/HuoDongDiaUI/LoginArea/Grid/0/btnGetBuChang\nwait 0.5\ndump Top0/HUDText\nwait 2\n";
			string screen = LoginTests.Play(server, LoginTests.Login("u", "") + HuoDong + BuChang + BuChang
				+ "click 20Middle/HuoDongDiaUI/TablGroup/BtnJingCai\nwait 2\ndump 20Middle/HuoDongDiaUI/JingCaiArea\n");
			Assert.Contains("领取成功", screen);
			Assert.Contains("没有可领取的奖励", screen);
			Assert.Equal(3000u, player.Base.gold);
			Assert.Contains("[fffce7]每日拉霸[-]", screen);
			Assert.Contains("Title label=\"每日拉霸\"", screen);
		}
		finally
		{
			server.Stop();
		}
	}

	[Fact]
	public void TheSlotMachineOpensByItselfAfterTask646AndItsCountersGoDown()
	{
		GameServer server = PlayerRun.Server();
		try
		{
			Player player = Account(server, 620, 646);
			player.LabaGold = 1;
			const string Laba = "20Middle/LaBaWindow/";
			const string Gold = "click " + Laba + "BtnGetGold\nwait 0.5\ndump Top0/HUDText\nwait 1.5\n";
			string screen = LoginTests.Play(server, LoginTests.Login("u", "") + "dump " + Laba + "labatimes\n"
				+ "click " + Laba + "LaGan/Start\nwait 6\ndump " + Laba + "labatimes\nclick " + Laba + "LaGan/Start\nwait 0.5\ndump Top0/HUDText\n" + Gold + Gold);
			Assert.Contains("Label label=\"1\"", screen);
			Assert.Contains("Label label=\"0\"", screen);
			Assert.Contains("领取成功", screen);
			Assert.Contains("今日已领取", screen);
			Assert.Equal(0, player.LabaDraws);
			Assert.Equal(0, player.LabaGold);
			Assert.Equal(2500u, player.Base.gold);
		}
		finally
		{
			server.Stop();
		}
	}
}
