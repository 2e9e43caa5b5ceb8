/*
 * Drives the game client through scripted UI sessions against a GameServer, then checks what the
 * screen showed and the player state stored on the server. Each script is a newline-separated
 * string of click, type, wait and dump commands, built from the constants and helpers here.
 * LoginTests.Play runs it after a login and returns the text of every dump. Single-player tests
 * create a server, an account and preset state, and stop the server in finally. Market tests use
 * PlayerRun.Two for a seller and a buyer, and put listings on sale either through the UI or
 * straight into server.Market.
 */
using GameServerStandIn;
using protoc.gameproto;
using Xunit;

public class TradeAndActivityTests
{
	/// <summary>
	/// Opens the activity window from the main screen; the gift-code and compensation scripts below
	/// assume this window is already open.
	/// </summary>
	const string HuoDong = "click 30Bg/zhujiemian/Left/btnHuoDong\nwait 2\n";
	const string DuiHuan = "click 20Middle/HuoDongDiaUI/LoginArea/Grid/0/btnPackDuiHuan\nwait 1\n";
	/// <summary>
	/// Types the code, posts it and dumps the floating HUD text so the reply message lands in the
	/// returned screen; the waits give the reply time to arrive before the dump.
	/// </summary>
	static string Exchange(string code)
	{
		return "type Top/DuiHuanDiaUI/InputKey " + code + "\nwait 0.5\nclick Top/DuiHuanDiaUI/btnPost\nwait 0.5\ndump Top0/HUDText\nwait 1\n";
	}

	/// <summary>
	/// Creates account u and marks the given guide step ids as done; 620 is passed in every call
	/// here, and the slot-machine test adds 646.
	/// </summary>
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
			// The same held code is posted twice and an unknown one once; the assertions need a
			// single payout (gold 6000) and the code removed from server.GiftCodes after its first
			// use.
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
			// The compensation button is clicked twice, and the first click must succeed while the
			// second finds nothing left to take. Then the JingCai tab is opened to dump the list
			// of running activities.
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
			// With one draw and one gold claim preset, the counter label reads 1 before the spin
			// and 0 after it. A second spin and a second gold claim follow, so both counters must
			// end at 0 and gold at 2500.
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

	const string Deal = "20Middle/Mid_deal/";
	const string Float = "wait 0.3\ndump Top0/HUDText\nwait 1\n";
	/// <summary>
	/// Clicks the first row of the market list, presses buy and dumps the float that answers it.
	/// </summary>
	const string Buy = "click " + Deal + "Market/WujiangList/Grid/0/0_WjMarketItem\nclick " + Deal + "Market/btnBuy\n" + Float;

	/// <summary>What the player saw: logs in as NAME and opens the market from the function menu.</summary>
	static string Play(GameServer server, string name, string actions)
	{
		return LoginTests.Play(server, LoginTests.Login(name, "") + "click 30Bg/zhujiemian/Right/007BtFuncGongNeng\nwait 2\n"
			+ "click 20Middle/Mid_FuncUI/Panel/Tabel/Page1/BtFuncJiaoYi\nwait 3\n" + actions);
	}

	static string Filter(string button, string window, string choice)
	{
		// Opens the named filter window from the market and picks one option; the scripts click
		// btnFind afterwards to run the search.
		return "click " + Deal + "Market/" + button + "\nwait 2\nclick Top/Mid_dealSX/" + window + "/" + choice + "\nwait 1\n";
	}

	static void OnSale(GameServer server, Player seller, ArmRecord arm, uint price, uint currency)
	{
		// Lists the record on the server directly, with no UI, ending 86400 seconds after now; the
		// second market test uses currency 0 for np prices and 1 for QYuanBao prices.
		server.Market.Add(new TradeGoods { Seller = seller, Arm = arm, Price = price, Currency = currency, End = Player.UnixNow() + 86400 });
	}

	[Fact]
	public void OneSellsAGeneralForJiangHunAnotherFindsAndBuysItAndTheSellerCollects()
	{
		PlayerRun.Two("Hero#0#@5000", "Buyer#0#@5000", (server, hero, buyer) =>
		{
			// Selling before any general is chosen is refused first. Then 关羽 is picked, a price of
			// 20 is turned down against the minimum of 30, and 60 is accepted.
			string sell = Play(server, "u", "click " + Deal + "Table/btnSell\nwait 2\nclick " + Deal + "Sell/btnSellWJ\n" + Float
				+ "click " + Deal + "Sell/btnSelectWJ\nwait 2\nclick Top/WuJiangPreb/WujiangList2/WuJiangGrid/0/0_ArmHeadIitem1\n"
				+ "click Top/WuJiangPreb/UIGroup/BtnCommit\nwait 1\ntype " + Deal + "Sell/Input 20\nclick " + Deal + "Sell/btnSellWJ\n" + Float
				+ "type " + Deal + "Sell/Input 60\nclick " + Deal + "Sell/btnSellWJ\n" + Float + "dump " + Deal + "Sell/WujiangList\n");
			Assert.Contains("请选择一个没有绑定的武将进行出售", sell);
			Assert.Contains("最低价格不能少于30,请重新设置", sell);
			Assert.Contains("出售关羽成功!", sell);
			Assert.Matches("Name label=\"关羽\"\\s+Price\\s+Icon sprite=\"ic_jianghun\"\\s+Number label=\"60\"", sell);
			// The first quality filter yields an empty page. The second quality and class filters
			// find 关羽, and the buyer pays 60, leaving np at 40.
			string buy = Play(server, "v", Filter("btnPinzhi", "Pinzhi", "btnPu") + "click " + Deal + "Market/btnFind\nwait 2\ndump " + Deal + "Page\n"
				+ Filter("btnPinzhi", "Pinzhi", "btnJi") + Filter("btnZhiye", "Zhiye", "btnJiang") + "click " + Deal + "Market/btnFind\nwait 2\n"
				+ "dump " + Deal + "Market/WujiangList\n" + Buy + "dump " + Deal + "Info\n");
			Assert.Contains("Page label=\"当前条件无数据\"", buy);
			Assert.Contains("Name label=\"关羽\"", buy);
			Assert.Contains("购买成功!", buy);
			Assert.Contains("Number label=\"40\"", buy);
			// btnGet is clicked once before and once after selecting the finished-sale row, and
			// the seller's np panel must then read 160.
			string collect = Play(server, "u", "click " + Deal + "Table/btnFinish\nwait 2\ndump " + Deal + "Finish\nclick " + Deal + "Finish/btnGet\n" + Float
				+ "click " + Deal + "Finish/FinishWJList/Grid/0/0_WjJiLuFinishItem\nclick " + Deal + "Finish/btnGet\n" + Float + "dump " + Deal + "Info\n");
			Assert.Contains("Model label=\"出售\"", collect);
			Assert.Contains("Name label=\"出售关羽成功\"", collect);
			Assert.Contains("领取成功", collect);
			Assert.Contains("Number label=\"160\"", collect);
			Assert.Contains(buyer.Arms, a => a.card_id == 2);
			Assert.DoesNotContain(hero.Arms, a => a.card_id == 2);
			// Both accounts hold 100 np before the sale: 100 + 60 = 160 for the seller, and 100 −
			// 60 = 40 for the buyer.
			Assert.Equal(new uint[] { 160, 40 }, new[] { hero.Base.np, buyer.Base.np });
			Assert.Empty(server.Market);
			Assert.Empty(hero.Proceeds);
		});
	}

	[Fact]
	public void ABuyerShortOfJiangHunIsRefusedAndOneGivenYuanBaoBuysForYuanBao()
	{
		PlayerRun.Two("Hero#0#@5000", "Buyer#0#@5000", (server, hero, buyer) =>
		{
			ArmRecord guanYu = hero.Arms.Find(a => a.card_id == 2), zhaoYun = new ArmRecord { qwid = 900001, card_id = 4, level = 1, xin = 1 };
			hero.Arms.Add(zhaoYun);
			OnSale(server, hero, guanYu, 150, 0);
			OnSale(server, hero, zhaoYun, 80, 1);
			buyer.QYuanBao = 100;
			// The first Buy hits 关羽 at 150 np, more than the buyer's 100. btnJiaoyiKind switches
			// the list to the QYuanBao listings, where 赵云 at 80 leaves 100 − 80 = 20 and np
			// untouched.
			string screen = Play(server, "v", Buy + "click " + Deal + "Market/btnJiaoyiKind\nwait 2\ndump " + Deal + "Market/WujiangList\n" + Buy);
			Assert.Contains("将魂不足", screen);
			Assert.Contains("Name label=\"赵云\"", screen);
			Assert.Contains("购买成功!", screen);
			Assert.Equal(new uint[] { 100, 20 }, new[] { buyer.Base.np, buyer.QYuanBao });
			Assert.Contains(buyer.Arms, a => a.card_id == 4);
			// Only the unsold listing remains, and the sale leaves exactly one proceeds record for
			// the seller carrying the 80 price.
			Assert.Same(guanYu, Assert.Single(server.Market).Arm);
			Assert.Equal(80u, Assert.Single(hero.Proceeds).sell_price);
		});
	}

	[Fact]
	public void TheSellerTakesAGeneralOffSale()
	{
		PlayerRun.Two("Hero#0#@5000", "Buyer#0#@5000", (server, hero, buyer) =>
		{
			OnSale(server, hero, hero.Arms.Find(a => a.card_id == 2), 60, 0);
			// btnRedo is refused with nothing selected. After the one listed row is selected, it
			// cancels the sale, so the last dump must hold no sell item.
			string screen = Play(server, "u", "click " + Deal + "Table/btnSell\nwait 2\nclick " + Deal + "Sell/btnRedo\n" + Float
				+ "click " + Deal + "Sell/WujiangList/Grid/0/0_WjSellItem\nclick " + Deal + "Sell/btnRedo\n" + Float + "wait 1\ndump " + Deal + "Sell/WujiangList\n");
			Assert.Contains("请选择任一要撤回的武将", screen);
			Assert.Contains("成功取消关羽出售", screen);
			Assert.DoesNotContain("WjSellItem", screen);
			Assert.Empty(server.Market);
			Assert.Contains(hero.Arms, a => a.card_id == 2);
		});
	}
}
