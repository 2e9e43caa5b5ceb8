/*
 * Drives the client through the shop against an in-process server and checks both the purchase and
 * gift screens and the bag and yuan-bao balance the server stores. Each test seeds an account and
 * plays a script built from the path constants and Three. It then asserts on the dumped screen
 * text and on the stored Player.
 */
using GameServerStandIn;
using protoc.gameproto;
using Xunit;

public class ShopTests
{
	const string Shop = "20Middle/Mid_ShopUINew/";
	const string Open = "click 30Bg/zhujiemian/btnChongzhi\nwait 2\n";
	const string Buy = "Top/Mid_ShopBuy/";
	const string FloatText = "wait 0.2\ndump Top0/HUDText\nwait 0.2\ndump Top0/HUDText\nwait 0.2\ndump Top0/HUDText\n";

	/// <summary>
	/// Selects the goods, presses RightBt twice and dumps the labels. From the starting quantity
	/// that makes an order of three, as the 150 price and the bag count of 3 in the first test
	/// show.
	/// </summary>
	static string Three(string goods)
	{
		return "click " + Shop + goods + "\nwait 2\nclick " + Buy + "RightBt\nclick " + Buy + "RightBt\ndump " + Buy + "Labels\n";
	}

	[Fact]
	public void GoodsBoughtForYuanBaoJoinTheBagUntilTheYuanBaoRunOut()
	{
		GameServer server = PlayerRun.Server();
		try
		{
			// 200 yuan-bao pays for one order of three at 50 each (150) and leaves 50. That is too
			// little for the second, identical order, which must draw 元宝不足.
			server.AddAccount("shop", "", "Hero#0#@5000").Players[0].Base.yuan_bao = 200;
			// \r is stripped so the expected strings, written with \n, match the dump line by
			// line.
			string screen = LoginTests.Play(server, LoginTests.Login("shop", "") + Open + "dump " + Shop + "Panel1\n"
				+ Three("Panel1/Tabel/0/1_GoodsItemShop") + "click " + Buy + "Buttons/BtBuy\n" + FloatText + "wait 1\n"
				+ "dump " + Shop + "LiJuanAndYuanBaoItem\n"
				+ Three("Panel1/Tabel/0/1_GoodsItemShop") + "click " + Buy + "Buttons/BtBuy\n" + FloatText
				+ "click " + Buy + "btnQuit\nwait 1\nclick " + Shop + "ItemTabel/HuoDongTabel\nwait 1\ndump " + Shop + "Panel2\n").Replace("\r", "");
			Assert.Contains("Label label=\"征兵令\"", screen);
			Assert.Contains("Label label=\"背包扩充令\"", screen);
			Assert.Contains("Label6 label=\"150\"", screen);
			Assert.Contains("购买商品成功", screen);
			Assert.Contains("number label=\"50\"", screen);
			Assert.Contains("元宝不足", screen);
			Assert.Contains("Labe7 label=\"限购5个\"", screen);
			Player p = server.FindAccount("shop").Players[0];
			Assert.Equal(50u, p.Base.yuan_bao);
			// Only the first order reached the bag: three of goods 240.
			Assert.Equal(3u, p.Items.Find(i => i.@base.goods_id == 240).@base.number);
		}
		finally
		{
			server.Stop();
		}
	}

	[Fact]
	public void GoodsGivenToAFriendJoinTheFriendsBag()
	{
		GameServer server = PlayerRun.Server();
		try
		{
			Player pal = server.AddAccount("pal", "", "Zhang").Players[0];
			Player hero = server.AddAccount("giver", "", "Hero#0#@5000").Players[0];
			// At 10 each, the picked gift of three costs 30 and the typed gift of two costs 20. So
			// 100 ends at 50 and the friend holds 3 + 2 = 5.
			hero.Base.yuan_bao = 100;
			// This entry is what the ZenSong friend panel lists and what FriendItemMM(Clone) then
			// selects.
			hero.Friends.Add(new PlayerMessage { playerid = pal.DigitId, name = "Zhang" });
			string screen = LoginTests.Play(server, LoginTests.Login("giver", "") + Open + Three("Panel1/Tabel/0/0_GoodsItemShop")
				+ "click " + Buy + "Buttons/BtZenSong\nwait 2\nclick Top0/Mid_ShopZenSongUI/BtZenSong\n" + FloatText
				+ "click Top0/Mid_ShopZenSongUI/BtFriend\ndump Top0/Mid_ShopZenSongUI/Panel\n"
				+ "click Top0/Mid_ShopZenSongUI/Panel/table/FriendItemMM(Clone)\nclick Top0/Mid_ShopZenSongUI/BtZenSong\n" + FloatText
				+ "click " + Buy + "Buttons/BtZenSong\nwait 2\ntype Top0/Mid_ShopZenSongUI/NumberInput abc\ntype Top0/Mid_ShopZenSongUI/NumberInput 2\ntype Top0/Mid_ShopZenSongUI/NameInput2 Zhang\n"
				+ "dump Top0/Mid_ShopZenSongUI/Labels\nclick Top0/Mid_ShopZenSongUI/BtZenSong\n" + FloatText).Replace("\r", "");
			Assert.Contains("输入格式出错", screen);
			Assert.Contains("Label label=\"Zhang\"", screen);
			Assert.Contains("赠送好友成功", screen);
			// Two typed after "abc", whose exception the player logs and goes on.
			Assert.Contains("Label6 label=\"20\"", screen);
			Assert.Equal(50u, hero.Base.yuan_bao);
			Assert.Equal(5u, pal.Items.Find(i => i.@base.goods_id == 79).@base.number);
		}
		finally
		{
			server.Stop();
		}
	}
}
