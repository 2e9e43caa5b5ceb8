using GameServerStandIn;
using Xunit;

public class HallAndShopTests
{
	/// <summary>
	/// Pos1 opens the hall and Pos4 the shop, both through the same enter button.
	/// </summary>
	const string Hall = "click LingDiLayer/lingdi/Bg_lingdi/Building/Pos1/b1\nwait 2\nclick 20Middle/Mid_JiangZhu/Buttons/BtEnter\nwait 3\n";
	const string Shop = "click LingDiLayer/lingdi/Bg_lingdi/Building/Pos4/b4\nwait 2\nclick 20Middle/Mid_JiangZhu/Buttons/BtEnter\nwait 3\n";
	const string Offices = "20Middle/GuanZhiUI/Panel1/Tabel/";
	const string Goods = "20Middle/Mid_DaoJuUIT/Panel1/Tabel/0/";

	/// <summary>Watches the float text for about a second.</summary>
	const string FloatText = "wait 0.2\ndump Top0/HUDText\nwait 0.2\ndump Top0/HUDText\nwait 0.2\ndump Top0/HUDText\n";

	static string Appoint(string rank, string slot, string general)
	{
		// Appoint selects a rank row on Panel2, then an office slot such as W0 on Panel1, then a
		// general from the picker, and commits.
		return "click 20Middle/GuanZhiUI/Panel2/Tabel/" + rank + "\nclick " + Offices + slot + "\nwait 2\n"
			+ "click Top/WuJiangPreb/WujiangList2/WuJiangGrid/0/" + general + "\nclick Top/WuJiangPreb/UIGroup/BtnCommit\n";
	}

	static string Buy(string goods, string more)
	{
		// more runs once the purchase dialog is open and before the buy button, for example typing
		// a count.
		return "click " + Goods + goods + "\nwait 2\n" + more + "click Top/Mid_ShopBuy/BtBuy\n";
	}

	[Fact]
	public void OfficesAreSavedAndShownAfterReopeningAndANewLogin()
	{
		GameServer server = PlayerRun.Server();
		try
		{
			server.AddAccount("hall", "", "Hero#0#@5000");
			// 白身's offices (row Zhi5) need exploit 100, 亭侯's (Zhi4) 300: a new player's generals have 100.
			string screen = LoginTests.Play(server, LoginTests.Login("hall", "") + Hall
				+ Appoint("Zhi5", "W0", "1_ArmHeadIitem1") + Appoint("Zhi5", "W1", "0_ArmHeadIitem1")
				+ Appoint("Zhi4", "W0", "0_ArmHeadIitem1") + FloatText
				+ "click 20Middle/GuanZhiUI/Panel2/Tabel/Zhi5\nclick 20Middle/GuanZhiUI/SaveBg\n" + FloatText
				// An edit after the save is asked about at the quit, and dropped with 否.
				+ "click 20Middle/GuanZhiUI/AutoBg\nwait 1\nclick 20Middle/GuanZhiUI/btnQuit\nwait 1\ndump Top0/TipMsgUI\nclick Top0/TipMsgUI/btnNo\nwait 1\n"
				+ Hall + "dump 20Middle/GuanZhiUI/Labels\n"
				+ "click 20Middle/GuanZhiUI/Panel2/Tabel/Zhi5\nclick " + Offices + "W0\nwait 2\ndump Top/GuanZhiWJInfoUI");
			Assert.Contains("武将功勋不足", screen);
			Assert.Contains("保存成功", screen);
			Assert.Contains("官职有变化，是否保存", screen);
			// Exp 5000 reaches 乡侯 (title 3): (11 - 3) × 8 offices.
			Assert.Contains("Labels\n  da label=\"乡侯\"\n  20 label=\"2/64\"", screen.Replace("\r", ""));
			Assert.Contains("Label1 label=\"主簿\"", screen);
			Assert.Contains("Label2 label=\"关羽\"", screen);
			// In Arms order, 刘备 holds office 2 from W1 and 关羽 office 1 from W0.
			Assert.Equal(new uint[] { 2, 1 }, server.FindAccount("hall").Players[0].Arms.ConvertAll(a => a.official_id).ToArray());

			screen = LoginTests.Play(server, LoginTests.Login("hall", "") + Hall
				+ "click 20Middle/GuanZhiUI/Panel2/Tabel/Zhi5\nclick " + Offices + "W1\nwait 2\ndump Top/GuanZhiWJInfoUI");
			Assert.Contains("Label1 label=\"县尉\"", screen);
			Assert.Contains("Label2 label=\"刘备\"", screen);
		}
		finally
		{
			server.Stop();
		}
	}

	[Fact]
	public void TheItemShopSellsForGoldIntoTheBagAndRefusesTooLittleGold()
	{
		GameServer server = PlayerRun.Server();
		try
		{
			server.AddAccount("shop", "", "Hero#0#@5000");
			// 1000 gold: two 征兵令 at 200 (the count typed) and a 医疗包 at 300 leave 300, too little for a 青铜剑 at 2000.
			string screen = LoginTests.Play(server, LoginTests.Login("shop", "") + Shop
				+ Buy("2_DaoJuItemShop", "type Top/Mid_ShopBuy/NumberInput abc\ntype Top/Mid_ShopBuy/NumberInput 2\ndump Top/Mid_ShopBuy/Labels/Label6\n") + FloatText
				+ Buy("3_DaoJuItemShop", "") + "wait 1\n"
				+ "click 20Middle/Mid_DaoJuUIT/Buttons/BtnSelect\nwait 2\nclick Top/DaoJuSelectTYPEUI/Type1\nwait 1\ndump " + Goods.TrimEnd('/') + "\n"
				+ Buy("0_DaoJuItemShop", "") + FloatText
				+ "dump 30Bg/zhujiemian/Top/GoldGroup\nclick Top/Mid_ShopBuy/btnQuit\nclick 20Middle/Mid_DaoJuUIT/btnQuit\nwait 1\n"
				+ "click 30Bg/zhujiemian/010BtnBeiBao\nwait 3\ndump 20Middle/Mid_beibao/GoodsItems").Replace("\r", "");
			Assert.Contains("请输入正确的数量", screen);
			Assert.Contains("Label6 label=\"400\"", screen);
			Assert.Contains("购买商品成功", screen);
			Assert.Contains("0_DaoJuItemShop\n    WaitPic\n    Label label=\"青铜剑\"", screen);
			Assert.DoesNotContain("Label label=\"皮甲\"", screen);
			Assert.Contains("金币不足", screen);
			// 1000 − 400 − 300 = 300 gold, shown and saved, because the 2000 purchase is refused.
			Assert.Contains("Number label=\"[fffec7]300[-]\"", screen);
			Assert.Contains("Label label=\"征兵令\"\n        Number label=\"2\"", screen);
			Assert.Contains("Label label=\"医疗包\"\n        Number label=\"1\"", screen);
			Assert.Equal(300u, server.FindAccount("shop").Players[0].Base.gold);
		}
		finally
		{
			server.Stop();
		}
	}
}
