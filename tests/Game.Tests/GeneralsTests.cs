using GameServerStandIn;
using Xunit;

public class GeneralsTests
{
	const string List = "Top/WuJiangPreb/";
	/// <summary>
	/// Generals and Cards are the first grid rows of two lists; LTabBar tab 0 shows the first and
	/// tab 3 the second.
	/// </summary>
	const string Generals = List + "WujiangList0/WuJiangGrid/0/";
	const string Cards = List + "WujiangList/WuJiangGrid/0/";
	const string Open = "click 30Bg/zhujiemian/001btnWuJian\nwait 3\n";
	const string CardTab = "click " + List + "LTabBar/3\nwait 1\n";

	/// <summary>Watches the float text for about a second.</summary>
	const string FloatText = "wait 0.2\ndump Top0/HUDText\nwait 0.2\ndump Top0/HUDText\nwait 0.2\ndump Top0/HUDText\n";

	static string Use(string card)
	{
		// A null card skips the selection click, so the use button is pressed with nothing chosen;
		// the test relies on this to get the choose-first message.
		return "wait 1\n" + (card == null ? "" : "click " + Cards + card + "\n") + "click " + List + "UIGroup/btn0shiyong\n" + FloatText;
	}

	static string Sell(string more)
	{
		// more runs inside the sale dialog before its commit, for example dumping the tip or
		// raising the count.
		return "click Top/WjInfoUI/BtnGroups/btnSale\nwait 2\n" + more + "click Top0/SaleWJCardUIPre/BtnCommit\n" + FloatText + "wait 1\n";
	}

	[Fact]
	public void ACardItemBecomesItsGeneralUnlessThePlayerHasHimAlready()
	{
		GameServer server = PlayerRun.Server();
		try
		{
			server.AddAccount("cards", "", "Hero#0#@5000");
			// The cards tab lists 刘备 (owned already) and two 张飞.
			string screen = LoginTests.Play(server, LoginTests.Login("cards", "") + Open + CardTab + "dump " + Cards.TrimEnd('/') + "\n"
				+ Use(null) + Use("0_ArmHeadIitem1") + Use("1_ArmHeadIitem1") + "dump " + Cards.TrimEnd('/') + "\n"
				+ "click " + List + "LTabBar/0\nwait 1\nclick " + Generals + "2_ArmHeadIitem0\nwait 2\ndump Top/WjInfoUI/CardZMUI\n").Replace("\r", "");
			// The number in brackets is the card count, read before any card is used.
			Assert.Contains("Name label=\"刘备(1)\"", screen);
			Assert.Contains("Name label=\"张飞(2)\"", screen);
			Assert.Contains("请先选择一个需要使用的武将", screen);
			// Use is called with no card, then with 刘备's card, then with 张飞's, so this refusal
			// belongs to the general already owned.
			Assert.Contains("该武将数量已达上限", screen);
			Assert.Contains("使用武将成功!", screen);
			Assert.Contains("Name label=\"张飞(1)\"", screen);
			Assert.Contains("Name_xm label=\"张飞\"", screen);
			// These lines come from the info panel of the new general, the third in the list at
			// grid index 2.
			Assert.Contains("Wu\n    Label label=\"96\"", screen);
			Assert.Contains("Bingli\n    Label label=\"1250\"", screen);
			Player player = server.FindAccount("cards").Players[0];
			Assert.Equal(new uint[] { 1, 2, 3 }, player.Arms.ConvertAll(a => a.card_id).ToArray());
			// Two card stacks remain with one each: 刘备's is untouched and 张飞's went from 2 to 1.
			Assert.Equal(new uint[] { 1, 1 }, player.Cards.ConvertAll(c => c.@base.number).ToArray());
		}
		finally
		{
			server.Stop();
		}
	}

	[Fact]
	public void SellingAGeneralOrCardsGivesTwentyFiveJiangHunEachButNotTheFormationLeader()
	{
		GameServer server = PlayerRun.Server();
		try
		{
			server.AddAccount("sale", "", "Hero#0#@5000");
			// 刘备 leads both formations: his card has no sale button. 关羽 sells for 25, two 张飞 cards for 50.
			string screen = LoginTests.Play(server, LoginTests.Login("sale", "") + Open
				+ "click " + Generals + "0_ArmHeadIitem0\nwait 2\ndump Top/WjInfoUI/BtnGroups\nclick Top/WjInfoUI/btnQuit\nwait 1\n"
				+ "click " + Generals + "1_ArmHeadIitem0\nwait 2\n" + Sell("dump Top0/SaleWJCardUIPre/TipsLab\n")
				+ CardTab + "click " + Cards + "1_ArmHeadIitem1/fix/btnRm\nwait 2\n"
				+ Sell("click Top0/SaleWJCardUIPre/CountGroup/BtnAdd\ndump Top0/SaleWJCardUIPre/CountGroup\n")
				+ "dump 30Bg/zhujiemian/Top/JiangHueiGroup\ndump " + Cards.TrimEnd('/') + "\n"
				+ "click " + List + "LTabBar/0\nwait 1\ndump " + Generals.TrimEnd('/')).Replace("\r", "");
			// The BtnGroups dump has no children, so the leader's info panel offers no sale
			// button.
			Assert.Contains("BtnGroups\n--", screen);
			Assert.Contains("是否解除武将关羽?", screen);
			Assert.Contains("出售武将成功,获得将魂25", screen);
			// With the count raised to 2, the dialog shows 2 × 25 = 50.
			Assert.Contains("Label label=\"2\"\n  JiangHunCount label=\"[fffce7]50[-]\"", screen);
			Assert.Contains("出售武将成功,获得将魂50", screen);
			// Gold shown after gaining 25 and then 50 from the two sales.
			Assert.Contains("Number label=\"[fffec7]175[-]\"", screen);
			// Only the dumps after the gold bar are searched: the final card and general lists no
			// longer show the sold ones.
			Assert.DoesNotContain("张飞", screen.Substring(screen.LastIndexOf("JiangHueiGroup")));
			Assert.DoesNotContain("关羽", screen.Substring(screen.LastIndexOf("JiangHueiGroup")));
			Assert.Contains("Name label=\"刘备\"", screen);
			Player player = server.FindAccount("sale").Players[0];
			Assert.Equal(175u, player.Base.np);
			Assert.Equal(new uint[] { 1 }, player.Arms.ConvertAll(a => a.card_id).ToArray());
			Assert.Equal(new uint[] { 1 }, player.Cards.ConvertAll(c => c.@base.goods_id).ToArray());
		}
		finally
		{
			server.Stop();
		}
	}
}
