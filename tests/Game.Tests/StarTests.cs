/*
 * Tests the XingJi screen: devouring a general to level one up, and a star-up that costs gold plus
 * three shop items. Scripts open the screen, choose generals through the WuJiangPreb picker, and
 * go out to the shop building to buy items and come back. The screen dumps are split on their root
 * headings to check each stage. The account's stored generals, stars, gold and items are checked
 * afterwards.
 */
using GameServerStandIn;
using Xunit;

public class StarTests
{
	const string XingJi = "click 30Bg/zhujiemian/Right/008BtnXingJi\nwait 2\n";
	const string Screen = "20Middle/XingJiDia";
	/// <summary>
	/// Always takes the first card of the picker's current tab and confirms it.
	/// </summary>
	const string Pick = "click Top/WuJiangPreb/WujiangList2/WuJiangGrid/0/0_ArmHeadIitem1\nclick Top/WuJiangPreb/UIGroup/BtnCommit\nwait 1\n";
	/// <summary>刘备 to level up, 关羽 (24000 exp) from the 空闲 tab to devour.</summary>
	const string Feed = "click " + Screen + "/ShengJiGroup/ArmInfo/BtnSeleWJ/BtnCardBG\nwait 2\n" + Pick
		+ "click " + Screen + "/ShengJiGroup/CardGroup/Card1\nwait 2\nclick Top/WuJiangPreb/LTabBar/1\nwait 1\n" + Pick;
	/// <summary>The star-up tab with 刘备 chosen.</summary>
	const string StarUp = "click " + Screen + "/TabBtnGroup/BtnShengXing\nwait 1\nclick " + Screen + "/ShengXingGroup/WJCard/BtnSeleSXWJ\nwait 2\n" + Pick;
	/// <summary>
	/// Confirms and catches the float text 0.3 s later, then waits for the screen to settle.
	/// </summary>
	const string Commit = "click " + Screen + "/BtnCommit\nwait 0.3\ndump Top0/HUDText\nwait 2\n";
	/// <summary>
	/// Leaves the XingJi screen and enters the shop at the building in Pos4.
	/// </summary>
	const string Shop = "click " + Screen + "/btnQuit\nwait 1\nclick LingDiLayer/lingdi/Bg_lingdi/Building/Pos4/b4\nwait 2\nclick 20Middle/Mid_JiangZhu/Buttons/BtEnter\nwait 3\n";
	const string Back = "click Top/Mid_ShopBuy/btnQuit\nclick 20Middle/Mid_DaoJuUIT/btnQuit\nwait 1\n" + XingJi;

	/// <summary>Buys the shop's goods in that row (2: 征兵令, 3: 医疗包, 4: 将星石).</summary>
	static string Buy(int row)
	{
		return "click 20Middle/Mid_DaoJuUIT/Panel1/Tabel/0/" + row + "_DaoJuItemShop\nwait 2\nclick Top/Mid_ShopBuy/BtBuy\nwait 1\n";
	}

	[Fact]
	public void DevouringAGeneralLevelsUpAndTheStarUpPaysGoldAndItems()
	{
		GameServer server = PlayerRun.Server();
		try
		{
			server.AddAccount("stars", "", "Hero#0#@5000@8000");
			string screen = LoginTests.Play(server, LoginTests.Login("stars", "") + XingJi + Feed + "dump " + Screen + "/ShengJiGroup\n"
				+ Commit + "dump " + Screen + "/ShengJiGroup/ArmInfo\n"
				+ StarUp + "dump " + Screen + "/ShengXingGroup\n" + Commit
				+ Shop + Buy(2) + Buy(3) + Buy(4) + Back + StarUp + Commit
				+ "click " + Screen + "/ShengXingGroup/WJCard/BtnSeleSXWJ\nwait 2\n" + Pick + "dump " + Screen + "/ShengXingGroup\n"
				+ "dump 30Bg/zhujiemian/Top/GoldGroup").Replace("\r", "");
			// A dump prints its root at column 0 and its children indented, so these separators
			// match only the roots of the dumps, not nested nodes. The leading \n lets a heading
			// at the very start match as well. The five parts are: before, ShengJiGroup, ArmInfo,
			// the first ShengXingGroup, and the last ShengXingGroup.
			string[] looks = ("\n" + screen).Split(new[] { "\nShengJiGroup\n", "\nArmInfo\n", "\nShengXingGroup\n" }, System.StringSplitOptions.None);
			Assert.Equal(5, looks.Length);
			// Devouring 24000 exp takes 刘备 to level 15 with +35 武, for 120 gold.
			Assert.Contains("DengJi\n      Label label=\"15\"", looks[1]);
			Assert.Contains("LabWu label=\"+35\"", looks[1]);
			Assert.Contains("GetExp label=\"24000\"", looks[1]);
			Assert.Contains("CostJinBi label=\"120\"", looks[1]);
			Assert.Contains("恭喜您,升级成功!", looks[1]);
			Assert.Contains("LabWu label=\"35\"", looks[2]);
			Assert.Contains("MaxBingLi label=\"380\"", looks[2]);
			Assert.Contains("LabDengJi label=\"[00EC00]15[-]\"", looks[3]);
			// The star-up costs 5000 gold. The first try lacks 将星石 (0/1) and draws 道具不足; the try
			// after the three purchases succeeds.
			Assert.Contains("LabXiaoJB label=\"5000\"", looks[3]);
			Assert.Contains("Label label=\"[FF0000]0[-]/1\"\n      WaitPic\n      Desc label=\"[EEB422]将星石[-]", looks[3]);
			Assert.Contains("道具不足", looks[3]);
			Assert.Contains("恭喜您,升星成功!", looks[3]);
			Assert.Contains("xings\n        0\n        1\n  ShengXingAfter", looks[4]);
			// After one star, the level shown as required is 30, in red because 刘备 is at 15.
			Assert.Contains("LabDengJi label=\"[FF0000]30[-]\"", looks[4]);
			Assert.Contains("Number label=\"[fffec7]1880[-]\"", looks[4]);
			Player hero = server.FindAccount("stars").Players[0];
			Assert.Single(hero.Arms);
			Assert.Equal(15u, hero.Arms[0].level);
			// Stars go from 1 to 2, and no item of goods_kind 1 is left, so the star-up consumed
			// what was bought.
			Assert.Equal(2u, hero.Arms[0].xin);
			Assert.DoesNotContain(hero.Items, i => i.@base.goods_kind == 1);
		}
		finally
		{
			server.Stop();
		}
	}

	[Fact]
	public void TooLittleGoldForTheLevelUpIsRefusedByTheClient()
	{
		GameServer server = PlayerRun.Server();
		try
		{
			server.AddAccount("poor", "", "Hero#0#@5000@100");
			string screen = LoginTests.Play(server, LoginTests.Login("poor", "") + XingJi + Feed + Commit);
			Assert.Contains("主公,金币不足!", screen);
			// Gold 100 is short of the 120 cost, so the client refuses and never sends
			// ArmUpgradeReq. The general meant to be devoured stays, leaving two.
			Assert.DoesNotContain("ArmUpgradeReq", server.ReceivedNames());
			Assert.Equal(2, server.FindAccount("poor").Players[0].Arms.Count);
		}
		finally
		{
			server.Stop();
		}
	}

	[Fact]
	public void TheServerRefusesAStarUpWithOneOfItsThreeItems()
	{
		GameServer server = PlayerRun.Server();
		try
		{
			server.AddAccount("short", "", "Hero#0#@5000@8000");
			// XingJiUI lets a star-up through with any one of the items; the server wants all three.
			string screen = LoginTests.Play(server, LoginTests.Login("short", "") + XingJi + Feed + Commit
				+ Shop + Buy(2) + Back + StarUp + Commit);
			Assert.Contains("道具数量不足", screen);
			Player hero = server.FindAccount("short").Players[0];
			Assert.Equal(1u, hero.Arms[0].xin);
			// Only the level-up and the one purchase are taken from 8000. The refused star-up
			// takes none of its 5000, and the bought item stays.
			Assert.Equal(7680u, hero.Base.gold);
			Assert.Single(hero.Items, i => i.@base.goods_kind == 1);
		}
		finally
		{
			server.Stop();
		}
	}
}
