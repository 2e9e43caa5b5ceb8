/*
 * Checks the draw screen: the timed gift, single and ten-card draws paid in 将魂 or stones, the
 * YaoHun exchange for a general's card, and refusals for short balances or a gift not yet due.
 * Each test sets np, items, the draw Random or the gift time on the player before logging in, so
 * the server's draws and checks read those values. The dumped widgets and the player's balances,
 * items and cards are then checked.
 */
using System;
using System.Linq;
using GameServerStandIn;
using protoc.gameproto;
using Xunit;

public class DrawTests
{
	const string Open = "click 30Bg/zhujiemian/Right/006BtnRongHun\nwait 3\n";
	const string Rh = "20Middle/Mid_ronghun/";
	const string Yh = "20Middle/YaoHunDiaUI/";
	const string FloatText = "wait 0.3\ndump Top0/HUDText\n";

	/// <summary>
	/// Clicks a draw button on the draw screen and waits for the result panel.
	/// </summary>
	static string Draw(string kind)
	{
		return "click " + Rh + kind + "\nwait 2\n";
	}

	/// <summary>
	/// Builds a stack of number stones of goods id with goods_kind 2 and qwID 900 plus the id, e.g.
	/// Stones(74, 9) is qwID 974 with 9 in it.
	/// </summary>
	static NormalItem Stones(uint id, uint number)
	{
		return new NormalItem { @base = new goods_base { qwID = 900 + id, goods_kind = 2, goods_id = id, number = number } };
	}

	[Fact]
	public void DrawsOfEachKindPayTheirPriceAndGiveCardsOfTheTable()
	{
		GameServer server = PlayerRun.Server();
		try
		{
			Player p = server.AddAccount("draw", "", "Hero#0#@5000").Players[0];
			// 1100 将魂 pays exactly the 100 single draw and the 1000 ten-card draw, leaving 0.
			p.Base.np = 1100;
			p.Items.Add(Stones(74, 9));
			// A seeded Random makes the server's card picks repeat from run to run, so the asserts
			// can name the drawn generals.
			p.Luck = new Random(5);
			// The gift is claimed, then a single Tianyan and a single Zhenyan draw. RHTenTime then
			// switches to ten-card draws, which stay on for the Xinyan and the final Zhenyan draw.
			// The first ten-card result is opened and its panel paged and closed.
			string screen = LoginTests.Play(server, LoginTests.Login("draw", "") + Open
				+ "click " + Rh + "GiftGroup/BtnGift\n" + FloatText + "wait 1\ndump " + Rh + "GiftGroup\n"
				+ Draw("btnTianyan") + "dump Top/Mid_ronghunXS/WJList\nclick Top/Mid_ronghunXS/Mask\nwait 1\n"
				+ Draw("btnZhenyan") + "dump Top/Mid_ronghunXS/WJList\nclick Top/Mid_ronghunXS/Mask\nwait 1\n"
				+ "click " + Rh + "RHTenTime\n" + Draw("btnXinyan") + "dump " + Rh + "CardGroup\nclick " + Rh + "CardGroup/CardParent\nwait 2\n"
				+ "dump Top/Mid_ronghunXS\nclick Top/Mid_ronghunXS/btnQuit\nwait 1\n"
				+ Draw("btnZhenyan") + "dump " + Rh + "CardGroup\ndump " + Rh + "infoJianghun\ndump " + Rh + "infoXinyan\n").Replace("\r", "");
			// The seed picks 貂蝉 for the gift's 天眼石, 诸葛亮 for 100 将魂, ten cards with 马腾 for nine 心眼石
			// and ten with 袁绍 for 1000 将魂.
			Assert.Contains("获得天眼石x1", screen);
			Assert.Contains("Time label=\"1天23小时\"", screen);
			Assert.Contains("Name_xm label=\"貂蝉\"", screen);
			Assert.Contains("Name_xm label=\"诸葛亮\"", screen);
			Assert.Contains("Name label=\"马腾\"", screen);
			Assert.Contains("Page label=\"页数:1/10\"", screen);
			Assert.Contains("Name label=\"袁绍\"", screen);
			Assert.Contains("Number label=\"[FFFFFF]0[-]\"", screen);
			Assert.Equal(0u, p.Base.np);
			Assert.Empty(p.Items.FindAll(i => i.@base.goods_id == 73 || i.@base.goods_id == 74));
			// The draws add 22 cards (1 + 1 + 10 + 10) to the 3 counted before them.
			Assert.Equal(3 + 22, p.Cards.Sum(c => (int)c.@base.number));
			// Goods id 5 is among the drawn cards.
			Assert.NotNull(p.Cards.Find(c => c.@base.goods_id == 5));
		}
		finally
		{
			server.Stop();
		}
	}

	[Fact]
	public void ExchangingYaoHunGivesTheGeneralsCard()
	{
		GameServer server = PlayerRun.Server();
		try
		{
			Player p = server.AddAccount("yao", "", "Hero#0#@5000").Players[0];
			// Opens the YaoHun exchange, dumps its list, picks the first general and exchanges.
			string screen = LoginTests.Play(server, LoginTests.Login("yao", "") + Open + "click " + Rh + "btnYaoHun\nwait 3\n"
				+ "dump " + Yh + "WujiangList\nclick " + Yh + "WujiangList/WuJiangGrid/0/0_YaoHunArmCrd\nclick " + Yh + "btnDuiHuan\n" + FloatText
				+ "wait 1\ndump " + Yh + "YaoHun\n").Replace("\r", "");
			Assert.Contains("Name label=\"貂蝉\"", screen);
			Assert.Contains("Info label=\"[fffce7]300[-]\"", screen);
			Assert.Contains("兑换武将成功", screen);
			Assert.Contains("Label label=\"[fffce7]50[-]\"", screen);
			// The exchange leaves 50 YaoHun and one copy of card goods id 6.
			Assert.Equal(50, p.Base.yaoHun);
			Assert.Equal(1u, p.Cards.Find(c => c.@base.goods_id == 6).@base.number);
		}
		finally
		{
			server.Stop();
		}
	}

	[Fact]
	public void TooLittleJiangHunStonesOrYaoHunAndAGiftNotDueAreRefused()
	{
		GameServer server = PlayerRun.Server();
		try
		{
			Player p = server.AddAccount("short", "", "Hero#0#@5000").Players[0];
			// A gift due in one hour shows a countdown starting 00:59 and refuses to be claimed.
			p.GiftDue = DateTime.Now.AddHours(1);
			// The not-yet-due gift is clicked first. A ten-card Zhenyan draw is then tried with
			// too little 将魂, and a Tianyan draw without stones, declining the shop offer. Next
			// come an exchange with nothing selected and one for the third general, which costs
			// more YaoHun than the player has.
			string screen = LoginTests.Play(server, LoginTests.Login("short", "") + Open + "dump " + Rh + "GiftGroup\nclick " + Rh + "GiftGroup/BtnGift\n" + FloatText
				+ "wait 1\nclick " + Rh + "RHTenTime\nclick " + Rh + "btnZhenyan\n" + FloatText + "click " + Rh + "btnTianyan\nwait 0.5\ndump Top0/TipMsgUI\n"
				+ "click Top0/TipMsgUI/btnNo\nwait 1\nclick " + Rh + "btnYaoHun\nwait 3\nclick " + Yh + "btnDuiHuan\n" + FloatText
				+ "wait 1\nclick " + Yh + "WujiangList/WuJiangGrid/0/2_YaoHunArmCrd\nclick " + Yh + "btnDuiHuan\n" + FloatText).Replace("\r", "");
			Assert.Contains("Time label=\"00:59:", screen);
			Assert.Contains("未达到领取条件", screen);
			Assert.Contains("当前将魂不足", screen);
			Assert.Contains("当前天眼石不足,是否要前往商店购买?", screen);
			Assert.Contains("选择为空,无法兑换", screen);
			Assert.Contains("妖魂不够", screen);
			// Every attempt was refused, so 将魂 and YaoHun stay at 100 and the player still holds
			// two card entries.
			Assert.Equal(100u, p.Base.np);
			Assert.Equal(100, p.Base.yaoHun);
			Assert.Equal(2, p.Cards.Count);
		}
		finally
		{
			server.Stop();
		}
	}
}
