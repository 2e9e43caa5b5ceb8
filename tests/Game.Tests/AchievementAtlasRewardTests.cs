using GameServerStandIn;
using Xunit;

public class AchievementAtlasRewardTests
{
	const string Funcs = "click 30Bg/zhujiemian/Right/007BtFuncGongNeng\nwait 2\nclick 20Middle/Mid_FuncUI/Panel/Tabel/Page1/";
	const string TuJian = "20Middle/TuJianViewWindowUI/";
	const string Lit = Funcs + "BtFuncTuJian\nwait 3\nclick " + TuJian + "ButtonGroups/All\npress " + TuJian + "ButtonGroups/All/Drop-down List/点亮\nwait 1\n"
		+ "dump " + TuJian + "WujiangList\n";
	const string Cards = "click 30Bg/zhujiemian/001btnWuJian\nwait 3\nclick Top/WuJiangPreb/LTabBar/3\nwait 1\n";

	static string Use(string card)
	{
		return "wait 1\nclick Top/WuJiangPreb/WujiangList/WuJiangGrid/0/" + card + "\nclick Top/WuJiangPreb/UIGroup/btn0shiyong\nwait 0.3\ndump Top0/HUDText\n";
	}

	[Fact]
	public void TheAtlasLightsTheGeneralsEverOwnedAndShowsAGeneralsCard()
	{
		GameServer server = PlayerRun.Server();
		try
		{
			server.AddAccount("atlas", "", "Hero#0#@5000");
			// 刘备 and 关羽 are owned; 刘备's card is refused (he is there already), 张飞's makes a general, who lights up.
			string screen = LoginTests.Play(server, LoginTests.Login("atlas", "") + Lit + "click " + TuJian + "btnQuit\nwait 1\n"
				+ Cards + Use("0_ArmHeadIitem1") + Use("1_ArmHeadIitem1") + Lit
				+ "click " + TuJian + "WujiangList/WuJiangGrid/0/0_ArmItem\nwait 2\ndump Top/WjCardInfoUI/CardZMUI\n").Replace("\r", "");
			int second = screen.IndexOf("使用武将成功!");
			Assert.True(second > 0);
			Assert.Contains("该武将数量已达上限", screen);
			Assert.DoesNotContain("张飞", screen.Substring(0, screen.IndexOf("该武将数量已达上限")));
			Assert.Contains("Name label=\"刘备\"", screen);
			Assert.Contains("Name label=\"关羽\"", screen);
			Assert.DoesNotContain("袁绍", screen);
			Assert.Contains("Name label=\"张飞\"", screen.Substring(second));
			Assert.Contains("Name_xm label=\"张飞\"", screen);
			Assert.Equal(new uint[] { 1, 2, 3 }, server.FindAccount("atlas").Players[0].ArmsOwned.ToArray());
		}
		finally
		{
			server.Stop();
		}
	}

	const string JiangLi = "click 30Bg/zhujiemian/Left/btnJiangLi\nwait 0.3\ndump Top0/HUDText\n";

	[Fact]
	public void TheOnlineRewardCountsDownAndIsTakenWhenItReachesZero()
	{
		GameServer server = PlayerRun.Server();
		try
		{
			server.OnlineGiftSeconds = 15;
			server.AddAccount("gift", "", "Hero#0#@5000@100");
			string screen = LoginTests.Play(server, LoginTests.Login("gift", "") + "dump 30Bg/zhujiemian/Left/btnJiangLi\n"
				+ JiangLi + "wait 13\ndump 30Bg/zhujiemian/Left/btnJiangLi\n" + JiangLi + "wait 2\ndump 30Bg/zhujiemian/Left/btnJiangLi\n");
			// Too soon the click is refused by the client; at zero the gold is paid and the second gift counts down.
			Assert.Matches("Label label=\"00:00:(0[5-9]|1[0-4])\"", screen);
			Assert.Contains("条件不够", screen);
			Assert.Contains("领取奖励成功", screen);
			Player player = server.FindAccount("gift").Players[0];
			Assert.Equal(1100u, player.Base.gold);
			Assert.Equal(1, player.OnlineGiftsTaken);
		}
		finally
		{
			server.Stop();
		}
	}
}
