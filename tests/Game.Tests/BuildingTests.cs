/*
 * Drives client sessions that build, upgrade and demolish buildings on the territory map, checking
 * gold costs, the build queue and its clearing. Build and Open turn a plot number into widget
 * paths. A free plot is shown as baoshi_N, and a built one as bK, where K is the building kind.
 * Each test seeds the account or player before playing the script, then checks both the dumped
 * screen and the server-side Player. The server is stopped in finally.
 */
using GameServerStandIn;
using protoc.gameproto;
using Xunit;

public class BuildingTests
{
	const string Map = "LingDiLayer/lingdi/Bg_lingdi/Building";
	/// <summary>
	/// The short wait catches the floating HUD message while it is still displayed.
	/// </summary>
	const string Hud = "wait 0.3\ndump Top0/HUDText\n";

	/// <summary>Picks the item-th kind of the free plot's list and builds it.</summary>
	static string Build(int plot, int item)
	{
		// The plot number appears twice in the path, in Pos and in baoshi, e.g. Build(6, 1) clicks
		// Pos6/baoshi_6 and then 1_BuildItem.
		return "click " + Map + "/Pos" + plot + "/baoshi_" + plot + "\nwait 2\nclick Top/AvailableBuild/BuildsItems/Grid/0/" + item
			+ "_BuildItem\nclick Top/AvailableBuild/btnCommit\n";
	}

	/// <summary>
	/// A built plot is reached through its kind, so Open(13, 7) clicks Pos13/b7; the caller must
	/// know which kind stands on the plot.
	/// </summary>
	static string Open(int plot, int kind)
	{
		return "click " + Map + "/Pos" + plot + "/b" + kind + "\nwait 2\n";
	}

	[Fact]
	public void BuildingOnFreePlotsPaysTheGoldUntilItIsShort()
	{
		GameServer server = PlayerRun.Server();
		try
		{
			server.AddAccount("builder", "", "Hero#0#@0@250000");
			// Plot 13 is clicked first to get its locked message. Plot 6's list is then dumped and
			// closed. Builds on plots 6, 7 and 8 follow, and the list left open after the failed
			// third build is closed before the map and gold are dumped.
			string screen = LoginTests.Play(server, LoginTests.Login("builder", "")
				+ "click " + Map + "/Pos13/baoshi_13\n" + Hud + "wait 1\n"
				+ "click " + Map + "/Pos6/baoshi_6\nwait 2\ndump Top/AvailableBuild/BuildsItems\nclick Top/AvailableBuild/btnQuit\nwait 1\n"
				+ Build(6, 1) + "wait 2\n" + Build(7, 0) + "wait 2\n" + Build(8, 0) + Hud
				+ "click Top/AvailableBuild/btnQuit\nwait 1\ndump " + Map + "\ndump 30Bg/zhujiemian/Top/GoldGroup\n").Replace("\r", "");
			Assert.Contains("爵位达到州牧开启", screen);
			Assert.Contains("Money label=\"100000\"", screen);
			Assert.Contains("Name label=\"防修馆\"", screen);
			Assert.Contains("Name label=\"医馆\"", screen);
			Assert.Contains("金币不足,无法新建", screen);
			// Plot 6 took list item 1 and shows b7, plot 7 took item 0 and shows b6, and plot 8
			// stayed free after the refused build.
			Assert.Contains("Pos6\n    b7\n  Pos7\n    b6\n  Pos8\n    baoshi_8", screen);
			Assert.Contains("GoldGroup\n  Number label=\"[fffec7]50000[-]\"", screen);
			// Two builds at 100000 each bring the asserted gold down to 50000, which is short of a
			// third build and gives the 金币不足 refusal.
			Assert.Equal(50000u, server.FindAccount("builder").Players[0].Base.gold);
		}
		finally
		{
			server.Stop();
		}
	}

	[Fact]
	public void UpgradesFillTheQueueAndABuildingOnAnExtraPlotIsDemolished()
	{
		GameServer server = PlayerRun.Server();
		try
		{
			server.AddAccount("mason", "", "Hero#0#@5000@250000");
			string upgrade = "click 20Middle/Mid_JiangZhu/Buttons/BtUpgrade\n";
			string quit = "click 20Middle/Mid_JiangZhu/btnQuit\nwait 1\n";
			// Upgrades of plots 2 and 3 fill the queue. The plot 1 upgrade hits the full queue and
			// the clear offer is accepted without enough currency. A build on plot 13 is then
			// demolished, and its plot and the cooling table are dumped.
			string screen = LoginTests.Play(server, LoginTests.Login("mason", "")
				+ Open(2, 2) + upgrade + Hud + "wait 1\ndump 20Middle/Mid_JiangZhu/Labels/CurrentLabel\n" + quit
				+ Open(3, 3) + upgrade + "wait 1\n" + quit
				+ Open(1, 1) + upgrade + Hud + "dump Top0/TipMsgUI\nclick Top0/TipMsgUI/btnYes0\nwait 1\n" + quit
				+ Build(13, 1) + "wait 2\n" + Open(13, 7) + "click 20Middle/Mid_JiangZhu/Buttons/BtnDel\nwait 0.5\ndump Top0/TipMsgUI\n"
				+ "click Top0/TipMsgUI/btnYes0\nwait 2\ndump " + Map + "/Pos13\ndump 30Bg/zhujiemian/ColdPanel/Panel/Table\n").Replace("\r", "");
			Assert.Contains("升级成功!", screen);
			Assert.Contains("CurrentLabel label=\"2\"", screen);
			Assert.Contains("建筑队列已满", screen);
			Assert.Contains("礼券和元宝不足,请充值", screen);
			Assert.Contains("确定要花费50000金币删除该建筑?", screen);
			// After the demolition, plot 13 shows its free baoshi marker again.
			Assert.Contains("Pos13\n  baoshi_13", screen);
			Assert.Contains("build1", screen);
			Player hero = server.FindAccount("mason").Players[0];
			// The two queued upgrades cost 4000 each, the build on plot 13 costs 100000 and the
			// demolition 50000, so 250000 ends at 92000.
			Assert.Equal(250000u - 4000 - 4000 - 100000 - 50000, hero.Base.gold);
			// Plots 2 and 3 reached level 2, while plot 1 stayed at level 1 because its upgrade
			// was refused.
			Assert.Equal(new[] { 2, 2, 1 }, new[] { hero.Buildings.Find(b => b.bd_pos == 2).bd_level,
				hero.Buildings.Find(b => b.bd_pos == 3).bd_level, hero.Buildings.Find(b => b.bd_pos == 1).bd_level });
			Assert.DoesNotContain(hero.Buildings, b => b.bd_pos == 13);
		}
		finally
		{
			server.Stop();
		}
	}

	[Fact]
	public void AFullQueueIsClearedWithYuanBao()
	{
		GameServer server = PlayerRun.Server();
		try
		{
			Player hero = server.AddAccount("hasty", "", "Hero#0#").Players[0];
			hero.Base.yuan_bao = 30;
			foreach (int pos in new[] { 2, 3 })
			{
				// Two cooling entries on plots 2 and 3 fill the queue before login, so the plot 1
				// upgrade must first offer to clear it.
				hero.BuildingCds.Add(new BuildingCDItem { building_kind = (uint)pos, building_level = 2, building_pos = pos, remaining_time = 600, total_time = 600 });
			}
			string screen = LoginTests.Play(server, LoginTests.Login("hasty", "")
				+ Open(1, 1) + "click 20Middle/Mid_JiangZhu/Buttons/BtUpgrade\nwait 0.5\ndump Top0/TipMsgUI\nclick Top0/TipMsgUI/btnYes0\n"
				+ Hud + "wait 1\ndump 30Bg/zhujiemian/Top/LiJuanGroup\n").Replace("\r", "");
			Assert.Contains("使用25礼券或元宝清除CD(优先使用礼券)", screen);
			Assert.Contains("清除建筑CD成功", screen);
			// MainUI shows yuan_bao in LiJuanGroup.
			Assert.Contains("LiJuanGroup\n  Number label=\"[fffec7]20[-]\"", screen);
			// Only the plot 3 entry is left, so the paid clear removed exactly one entry from the
			// queue.
			Assert.Equal(3, Assert.Single(hero.BuildingCds).building_pos);
		}
		finally
		{
			server.Stop();
		}
	}
}
