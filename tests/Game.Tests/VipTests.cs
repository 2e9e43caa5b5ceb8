/*
 * Checks the VIP window and the recharge screen through scripted sessions, each on a fresh server
 * with account vip. The tests assert on dumped labels and HUD floats, and on the stored items,
 * gift count and orders. Gift clicks the gift button on one card of the VIP list and dumps the
 * float it raises.
 */
using GameServerStandIn;
using Xunit;

public class VipTests
{
	const string Vip = "click 30Bg/zhujiemian/Left/btnVip\nwait 2\n";
	static string Gift(int card)
	{
		return "click 20Middle/Mid_vip/panel/grid/" + card + "/Mid/RightModel/BtnLibao\nwait 0.5\ndump Top0/HUDText\n";
	}
	const string Recharge = "20Middle/ChongZhiDiaUIPreb/Goods/";

	[Fact]
	public void TheVipLevelsShowAndTheDailyGiftIsRefusedWithoutAVipLevel()
	{
		GameServer server = PlayerRun.Server();
		try
		{
			server.AddAccount("vip", "", "Hero#0#@5000");
			string screen = LoginTests.Play(server, LoginTests.Login("vip", "") + Vip
				+ "dump 20Middle/Mid_vip/Top\ndump 20Middle/Mid_vip/Bottom\ndump 20Middle/Mid_vip/panel/grid/2/Mid/LeftModel\n" + Gift(1));
			Assert.Contains("CurrentLevel2 label=\"0/10\"", screen);
			Assert.Contains("离VIP1还需充值10元宝。", screen);
			Assert.Contains("每日可补充兵粮3次", screen);
			Assert.Contains("非法用户无法领取", screen);
			// The refused claim must grant no item with a goods_id from 120 to 129.
			Assert.Empty(server.FindAccount("vip").Players[0].Items.FindAll(i => i.@base.goods_id >= 120 && i.@base.goods_id <= 129));
		}
		finally
		{
			server.Stop();
		}
	}

	[Fact]
	public void AVipPlayerTakesTheGiftOfTheLevelOnceADay()
	{
		GameServer server = PlayerRun.Server();
		try
		{
			server.AddAccount("vip", "", "Hero#0#@5000").Players[0].Base.vip_level = 1;
			// Gift(1) claims the level-1 gift and Gift(2) on another card is refused, so exactly
			// one goods 120 exists and VipGiftTaken is 1.
			string screen = LoginTests.Play(server, LoginTests.Login("vip", "") + Vip + Gift(1) + Gift(2));
			// The claimed card's button is disabled; another card's says today's gift is taken.
			Assert.Contains("恭喜你,领取成功!", screen);
			Assert.Contains("已领取今日礼包", screen);
			Player player = server.FindAccount("vip").Players[0];
			Assert.Single(player.Items.FindAll(i => i.@base.goods_id == 120));
			Assert.Equal(1, player.VipGiftTaken);
		}
		finally
		{
			server.Stop();
		}
	}

	[Fact]
	public void ARechargeRecordsAnUnpaidOrderAndAClickTooSoonIsRefused()
	{
		GameServer server = PlayerRun.Server();
		try
		{
			server.AddAccount("vip", "", "Hero#0#@5000");
			string screen = LoginTests.Play(server, LoginTests.Login("vip", "")
				+ "click 30Bg/zhujiemian/Left/btnChongzhi\nwait 2\nclick 20Middle/Mid_ShopUINew/LiJuanAndYuanBaoItem/YuanBao\nwait 2\n"
				+ "dump 20Middle/ChongZhiDiaUIPreb/TopInfo\nclick " + Recharge + "0030_GoodsItem/btnBuy\nwait 1\n"
				+ "click " + Recharge + "0100_GoodsItem/btnBuy\nwait 0.3\ndump Top0/HUDText\nwait 3\nclick " + Recharge + "0100_GoodsItem/btnBuy\nwait 1\n");
			Assert.Contains("CountTips label=\"10\"", screen);
			Assert.Contains("点得太快了亲！", screen);
			Player player = server.FindAccount("vip").Players[0];
			Assert.Equal(new[] { 30, 100 }, player.Orders.ConvertAll(o => o.YuanBao).ToArray());
			Assert.Equal(0u, player.Base.yuan_bao);
		}
		finally
		{
			server.Stop();
		}
	}
}
