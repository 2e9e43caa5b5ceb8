using GameServerStandIn;
using Xunit;

public class AchievementAtlasRewardTests
{
	/// <summary>
	/// Stops at a trailing slash inside the function panel's page, so each test appends the button
	/// to open, BtFuncChenJou or BtFuncTuJian.
	/// </summary>
	const string Funcs = "click 30Bg/zhujiemian/Right/007BtFuncGongNeng\nwait 2\nclick 20Middle/Mid_FuncUI/Panel/Tabel/Page1/";
	const string Cards = "click 30Bg/zhujiemian/001btnWuJian\nwait 3\nclick Top/WuJiangPreb/LTabBar/3\nwait 1\n";

	/// <summary>
	/// These are the steps that pick the named card under grid entry 0 and press its use button.
	/// They dump the HUD text 0.3 seconds later, so the message the use shows gets read.
	/// </summary>
	static string Use(string card)
	{
		return "wait 1\nclick Top/WuJiangPreb/WujiangList/WuJiangGrid/0/" + card + "\nclick Top/WuJiangPreb/UIGroup/btn0shiyong\nwait 0.3\ndump Top0/HUDText\n";
	}

	const string Award = "20Middle/ChengJiuReceiveDia/";

	[Fact]
	public void AchievementsShowTheirProgressAndAReachedOneIsClaimedForItsReward()
	{
		GameServer server = PlayerRun.Server();
		try
		{
			server.AddAccount("ach", "", "Hero#0#@5000");
			// Two generals: 初得良将 (1) and 初露锋芒 (3) are reached; 张飞's card makes the third, reaching 三将齐聚 (4), while 麾下五将 (2) is not.
			string screen = LoginTests.Play(server, LoginTests.Login("ach", "") + Funcs + "BtFuncChenJou\nwait 3\ndump 20Middle/ChengjiuDiaUI\n"
				+ "click 20Middle/ChengjiuDiaUI/btnQuit\nwait 1\n" + Cards + Use("1_ArmHeadIitem1") + "wait 0.5\ndump Top0/ChengJiuFX\nclick Top0/ChengJiuFX/BtnQuit\n"
				+ Funcs + "BtFuncChenJou\nwait 3\nclick 20Middle/ChengjiuDiaUI/btnShowAward\nwait 2\ndump " + Award + "AwardList\n"
				+ "click " + Award + "BtnReceive\nwait 0.3\ndump Top0/HUDText\nwait 1.2\nclick " + Award + "AwardList/Grid/1_ChnegJiuAwardItem\n"
				+ "click " + Award + "BtnReceive\nwait 0.5\ndump Top0/HUDText\nwait 1\ndump " + Award + "AwardList\nclick " + Award + "btnQuit\nwait 1\n"
				+ "dump 20Middle/ChengjiuDiaUI/ChengJiuDianTip\n").Replace("\r", "");
			Assert.Contains("AchItemName label=\"[fffce7]初得良将[-]\"", screen);
			Assert.Contains("Label label=\"征兵令x2 金币x2000\"", screen);
			Assert.Contains("ChengJiuName label=\"三将齐聚\"", screen);
			Assert.Contains("4_ChnegJiuAwardItem", screen);
			Assert.DoesNotContain("2_ChnegJiuAwardItem", screen);
			// The first BtnReceive press comes before any award item is picked and gets this
			// prompt; the second comes after 1_ChnegJiuAwardItem is clicked and gets the success
			// text.
			Assert.Contains("请选择一条奖励", screen);
			Assert.Contains("领取成就奖励成功", screen);
			Assert.Contains("ChengJiuDianTip\n  Label label=\"10\"", screen);
			Player player = server.FindAccount("ach").Players[0];
			Assert.Equal(2000u, player.Base.gold);
			Assert.Equal(new uint[] { 1, 0, 0 }, player.Achievements.ConvertAll(a => a.award).ToArray());
		}
		finally
		{
			server.Stop();
		}
	}

	/// <summary>
	/// Opens the All drop-down and picks its 点亮 entry before the list is dumped.
	/// </summary>
	const string Atlas = "wait 3\nclick 20Middle/TuJianViewWindowUI/ButtonGroups/All\nclick 20Middle/TuJianViewWindowUI/ButtonGroups/All/Drop-down List/点亮\nwait 1\n";

	[Fact]
	public void TheAtlasListsTheCodesGeneralsAndLightsTheOnesEverOwned()
	{
		GameServer server = PlayerRun.Server();
		try
		{
			server.AddAccount("atlas", "", "Hero#0#@5000");
			string screen = LoginTests.Play(server, LoginTests.Login("atlas", "") + Funcs + "BtFuncTuJian\nwait 3\ndump 20Middle/TuJianViewWindowUI/Label\n"
				+ "click 20Middle/TuJianViewWindowUI/btnQuit\nwait 1\n" + Cards + Use("1_ArmHeadIitem1") + "click Top/WuJiangPreb/btnQuit\nwait 1\n"
				+ Funcs + "BtFuncTuJian\n" + Atlas + "dump 20Middle/TuJianViewWindowUI/WujiangList\n"
				+ "click 20Middle/TuJianViewWindowUI/WujiangList/WuJiangGrid/0/0_ArmItem\nwait 2\ndump Top/WjCardInfoUI/CardZMUI/Name_xm\n"
				+ "click Top/WjCardInfoUI/btnQuit\nwait 1\ntype 20Middle/TuJianViewWindowUI/ButtonGroups/WJSearch 曹操\nwait 1\ndump 20Middle/TuJianViewWindowUI/Label\n").Replace("\r", "");
			// 24 pages of the code's generals; lit, those owned: 张飞 from his card (PlayerGetNewArmNtf), 关羽, 刘备; a name none has leaves no page.
			Assert.Contains("Label label=\"<1/24>\"", screen);
			// Each (.*\n)* lets any lines fall between entries, but the three names must come in
			// this order, each two lines below its item node.
			Assert.Matches("0_ArmItem\n.*\n.*\n *Name label=\"张飞\"\n(.*\n)*.*1_ArmItem\n.*\n.*\n *Name label=\"关羽\"\n(.*\n)*.*2_ArmItem\n.*\n.*\n *Name label=\"刘备\"", screen);
			Assert.DoesNotContain("3_ArmItem", screen);
			Assert.Contains("Name_xm label=\"张飞\"", screen);
			Assert.Contains("Label label=\"<1/0>\"", screen);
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
			// The countdown is 15 seconds. The first press comes right after login and is too
			// early; the second comes after 13 more seconds of waiting.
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
