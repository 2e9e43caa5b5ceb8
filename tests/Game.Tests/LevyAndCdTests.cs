using System;
using GameServerStandIn;
using protoc.gameproto;
using Xunit;

public class LevyAndCdTests
{
	/// <summary>
	/// Opens building Pos1, then its levy button.
	/// </summary>
	const string OpenLevy = "click LingDiLayer/lingdi/Bg_lingdi/Building/Pos1/b1\nwait 2\nclick 20Middle/Mid_JiangZhu/Buttons/BtFuncZhenSou\nwait 2\n";
	/// <summary>
	/// Dumps the cooldown panel on the main screen, then opens the full list from it.
	/// </summary>
	const string OpenCdList = "click 30Bg/zhujiemian/ColdPanel\nwait 1\ndump 30Bg/zhujiemian/ColdPanel/Panel\nclick 30Bg/zhujiemian/ColdPanel/ColdBg/bg\nwait 2\n";

	static Player Hero(GameServer server)
	{
		return server.AddAccount("u", "", "Hero#0#@5000").Players[0];
	}

	static string Play(GameServer server, string actions)
	{
		return LoginTests.Play(server, LoginTests.Login("u", "") + actions).Replace("\r", "");
	}

	[Fact]
	public void ALevyAddsGoldByTheMainHallsLevelAndStartsItsCdDuringWhichTheLevyButtonIsOff()
	{
		GameServer server = PlayerRun.Server();
		try
		{
			Player hero = Hero(server);
			// 9000 gold covers the 8000 upgrade and leaves 1000; one levy of 400 then gives 1400.
			hero.Base.gold = 9000;
			// The levy is shown before and after the hall upgrade, taken once, then both buttons
			// are clicked during the cooldown.
			string screen = Play(server, OpenLevy + "dump 20Middle/Mid_ZhenShou\nclick 20Middle/Mid_ZhenShou/btnQuit\nwait 1\n"
				+ "click LingDiLayer/lingdi/Bg_lingdi/Building/Pos1/b1\nwait 2\nclick 20Middle/Mid_JiangZhu/Buttons/BtUpgrade\nwait 1\n"
				+ "click 20Middle/Mid_JiangZhu/Buttons/BtFuncZhenSou\nwait 2\n"
				+ "dump 20Middle/Mid_ZhenShou\nclick 20Middle/Mid_ZhenShou/Buttons/BtZhenShou\nwait 0.5\n"
				+ "dump Top0/HUDText\nwait 1\ndump 20Middle/Mid_ZhenShou\ndump 30Bg/zhujiemian/Top/GoldGroup\n"
				+ "click 20Middle/Mid_ZhenShou/Buttons/BtZhenShou\nclick 20Middle/Mid_ZhenShou/Buttons/BtQianZhen\n");
			// 200 gold a level of the main hall: 400 once it is upgraded (8000 gold) to level 2.
			Assert.Contains("ZhenShouItem1\n    Number label=\"200\"", screen);
			Assert.Contains("ZhenShouItem1\n    Number label=\"400\"", screen);
			Assert.Contains("number0 label=\"10\"", screen);
			Assert.Contains("征收成功", screen);
			// The levies left drop from 10 to 9 after one levy.
			Assert.Contains("number0 label=\"9\"", screen);
			// Ten minutes of cooldown, with the seconds digit left open for time passing during
			// the script.
			Assert.Matches("ZhenShouItem2\n    Time label=\"00:09:5\\d\"", screen);
			Assert.Contains("Number label=\"[fffec7]1400[-]\"", screen);
			// During the CD the levy button is off; without VIP the forced levy's is off too.
			Assert.Contains("not touchable 20Middle/Mid_ZhenShou/Buttons/BtZhenShou", screen);
			Assert.Contains("not touchable 20Middle/Mid_ZhenShou/Buttons/BtQianZhen", screen);
			Assert.Equal(1, hero.LevyTimes);
			Assert.Equal(1400u, hero.Base.gold);
		}
		finally
		{
			server.Stop();
		}
	}

	[Fact]
	public void AForcedLevyCostsItsYuanBaoAndIsRefusedWhenTooFewAreLeft()
	{
		GameServer server = PlayerRun.Server();
		try
		{
			Player hero = Hero(server);
			// VIP 1 makes the forced levy available; 30 yuan bao pays for one at 20 and leaves 10,
			// too few for a second.
			hero.Base.vip_level = 1;
			hero.Base.yuan_bao = 30;
			string forced = "click 20Middle/Mid_ZhenShou/Buttons/BtQianZhen\nwait 1\nclick Top0/TipMsgUI/btnYes0\nwait 0.5\ndump Top0/HUDText\nwait 1\n";
			string screen = Play(server, OpenLevy + "dump 20Middle/Mid_ZhenShou\n" + forced + "dump 30Bg/zhujiemian/Top/GoldGroup\n" + forced);
			Assert.Contains("QiangZhenItem\n    number label=\"1000\"", screen);
			Assert.Contains("TitleItem\n    number0 label=\"10\"\n    number label=\"20\"", screen);
			Assert.Contains("强征成功", screen);
			// 1000 gold plus the forced levy's 1000.
			Assert.Contains("Number label=\"[fffec7]2000[-]\"", screen);
			Assert.Contains("元宝不足,无法强征", screen);
			Assert.Equal(10u, hero.Base.yuan_bao);
			Assert.Equal(2000u, hero.Base.gold);
		}
		finally
		{
			server.Stop();
		}
	}

	[Fact]
	public void TheCdListShowsTheBuildingLevyAndTrialQueuesAndRefusesAClearWithoutYuanBao()
	{
		GameServer server = PlayerRun.Server();
		try
		{
			Player hero = Hero(server);
			// 300 seconds remaining shows as 00:04:4x or 00:04:5x, depending on how much time the
			// script took.
			hero.BuildingCds.Add(new BuildingCDItem { building_kind = 2, building_level = 1, building_pos = 2, remaining_time = 300, total_time = 600 });
			hero.LevyCdEnd = DateTime.Now.AddSeconds(600);
			// 200 seconds shows as 00:03:0x to 00:03:2x after the script's waits.
			hero.ExerciseCdEnd = DateTime.Now.AddSeconds(200);
			string screen = Play(server, OpenCdList + "dump 20Middle/Mid_CdCold\nclick 20Middle/Mid_CdCold/Panel/Table/ZhengShou/Bt\nwait 1\ndump Top0/TipMsgUI\n");
			Assert.Matches("build\\d\n\\s+icon sprite=\"ic_jianzao\"\n\\s+Label label=\"00:04:[45]\\d\"", screen);
			Assert.Matches("shilian\\d\n\\s+icon sprite=\"ic_shilian_b\"\n\\s+Label label=\"00:03:[0-2]\\d\"", screen);
			Assert.Matches("zhenshou\\d\n\\s+icon sprite=\"ic_jinbi\"\n\\s+Label label=\"00:09:[45]\\d\"", screen);
			Assert.Matches("build0\n\\s+Bt\n\\s+name label=\"建筑中\"\n\\s+LastTime label=\"00:04:[45]\\d\"", screen);
			Assert.Matches("ShiLian\n\\s+Bt\n\\s+name label=\"试炼中\"", screen);
			Assert.Matches("ZhengShou\n\\s+Bt\n\\s+name label=\"征收中\"", screen);
			// With no yuan bao, the click on the levy cooldown is refused.
			Assert.Contains("礼券和元宝不足,请充值", screen);
		}
		finally
		{
			server.Stop();
		}
	}

	[Fact]
	public void ClearingTheLevyAndTrialCdsPaysYuanBaoAndTheLevyCanBeOpenedAgainFromTheList()
	{
		GameServer server = PlayerRun.Server();
		try
		{
			Player hero = Hero(server);
			// 40 yuan bao pays 27 for the 570-second levy cooldown and 5 for the 200-second trial:
			// 40 − 27 − 5 = 8.
			hero.Base.yuan_bao = 40;
			hero.LevyCdEnd = DateTime.Now.AddSeconds(570);
			hero.ExerciseCdEnd = DateTime.Now.AddSeconds(200);
			string clear = "wait 1\ndump Top0/TipMsgUI\nclick Top0/TipMsgUI/btnYes0\nwait 0.5\ndump Top0/HUDText\nwait 1\n";
			string screen = Play(server, OpenCdList + "click 20Middle/Mid_CdCold/Panel/Table/ZhengShou/Bt\n" + clear
				+ "click 20Middle/Mid_CdCold/Panel/Table/ShiLian/Bt\n" + clear + "dump 20Middle/Mid_CdCold\n"
				+ "click 20Middle/Mid_CdCold/Panel/Table/ZhengShou/Bt2\nwait 2\ndump 20Middle/Mid_ZhenShou\n");
			Assert.Contains("使用27礼券或元宝清除CD(优先使用礼券)", screen);
			Assert.Contains("清除征收CD成功", screen);
			Assert.Contains("使用5礼券或元宝清除CD(优先使用礼券)", screen);
			Assert.Contains("清除试炼CD成功", screen);
			Assert.Matches("ShiLian\n\\s+name label=\"空闲\"", screen);
			Assert.Matches("ZhengShou\n\\s+name label=\"空闲\"", screen);
			// The levy button has its blue background again once the cooldown is cleared.
			Assert.Contains("BtZhenShou\n      Background sprite=\"btn_blue\"", screen);
			Assert.Equal(8u, hero.Base.yuan_bao);
		}
		finally
		{
			server.Stop();
		}
	}
}
