using GameServerStandIn;
using Xunit;

public class HuiZhanAndBossTests
{
	const string Funcs = "click 30Bg/zhujiemian/Right/007BtFuncGongNeng\nwait 2\nclick 20Middle/Mid_FuncUI/Panel/Tabel/Page1/";
	const string HZ = "30Bg/HuiZhanMainUI/";
	/// <summary>
	/// JoinRed opens the functions page, enters HuiZhan and joins the red side; Lane1 adds a squad
	/// to lane 1 and confirms it.
	/// </summary>
	const string JoinRed = Funcs + "BtFuncHuiZhan\nwait 3\nclick " + HZ + "other/BattleReady/RedGroup/btnAddRed\nwait 1\n";
	const string Lane1 = "click " + HZ + "Center/1/btnAdd\nclick " + HZ + "other/BattleSureGroup/btnSure\n";
	/// <summary>
	/// Skill opens the skill group, picks Skill1 and confirms the purchase.
	/// </summary>
	const string Skill = "click " + HZ + "Right/Button/btnSkill\nclick " + HZ + "other/SkillGroup/Skill1\nclick " + HZ + "other/SkillGroup/btnBossSure\nwait 1\n";
	const string Boss = Funcs + "BtFuncBossWar\nwait 3\n";
	const string Fight = "click 30Bg/BossWarUI/Bottom/BtnGroup/btnFight\nwait 1\n";

	static void Run(string player, System.Action<GameServer, Player> test)
	{
		GameServer server = PlayerRun.Server();
		try
		{
			// The account is always "u", the name Play logs in with.
			test(server, server.AddAccount("u", "", player).Players[0]);
		}
		finally
		{
			server.Stop();
		}
	}

	static string Play(GameServer server, string actions)
	{
		return LoginTests.Play(server, LoginTests.Login("u", "") + actions).Replace("\r", "");
	}

	// The fights' views open as the wars are pushed; what is asserted does not wait for them to play.
	[Fact]
	public void ASideAndALaneAreJoinedAndTheWarsFightsAreLoggedUntilADefeatAndRanked()
	{
		PlayerRun.Two("Hero#0#@6000", "Guan#0#@6000", (server, hero, guan) =>
		{
			// The 11-second wait lets the pushed fights run until a defeat ends the war for this
			// player, and the defeat prompt is then dumped.
			string screen = Play(server, JoinRed + "dump " + HZ + "other\n" + Lane1 + "wait 11\ndump " + HZ + "Left/GongGaoGroup\ndump " + HZ + "Right/Use\ndump Top0/TipMsgUI\n"
				+ "click Top0/TipMsgUI/btnYes0\nclick " + HZ + "Right/Button/btnZhanBao\nwait 2\ndump Top/HuiZhanZhanBao\n");
			Assert.DoesNotContain("BattleReady", screen);
			// Two wins over 张角 then one loss, in announcement order.
			Assert.Contains("[FF0000]Hero#0#[-]击败了[008000]张角[-],攻城大业又往前挺进一步!\n[FF0000]Hero#0#[-]击败了[008000]张角[-],攻城大业又往前挺进一步!\n[008000]张角[-]击败了你，前进的脚步停止了下来!", screen);
			Assert.Contains("JiFen label=\"20\"\n  ShengWan label=\"40\"\n  curLianSheng label=\"0\"\n  ShiSheng label=\"2\"\n  Shen label=\"2\"\n  bai label=\"1\"", screen);
			Assert.Contains("战败,退出会战.", screen);
			Assert.Contains("number label=\"3\"\n        DuiShou label=\"张角\"", screen);
			// Exp is 40 above the account's 6000.
			Assert.Equal(6040u, hero.Base.exp);
			Assert.Equal(1200u, hero.Base.gold);
			// The general has no troops left after the defeat.
			Assert.Equal(0u, hero.Arms[0].binglizhi);
			// Each win took one of the blue camps on lane 1.
			Assert.Equal(2, server.HuiZhan.yingdis.FindAll(y => y.X > 0 && y.Y == 1 && y.masterid == 1).Count);
			// A second player's war on the blue side, then the ranks: each camp's three lists and his own place.
			screen = LoginTests.Play(server, LoginTests.Login("v", "") + JoinRed.Replace("RedGroup/btnAddRed", "BlueGroup/btnAddBlue") + Lane1
				+ "wait 11\nclick Top0/TipMsgUI/btnYes0\nclick " + HZ + "Right/Button/btnPaiMin\nwait 2\ndump Top/HuiZhanPaiMinUI\nclick Top/HuiZhanPaiMinUI/btnQuit\nwait 1\ndump Top\n").Replace("\r", "");
			Assert.Contains("WuHu\n    Red\n      UiGrid\n        WuFuItem(Clone)\n          number label=\"1\"\n          name label=\"Hero#0#\"\n          score label=\"20\"\n"
				+ "    Blue\n      UiGrid\n        WuFuItem(Clone)\n          number label=\"1\"\n          name label=\"Guan#0#\"\n          score label=\"10\"", screen);
			Assert.Contains("BaLong\n    Red\n      UiGrid\n        BaLongItem(Clone)\n          number label=\"1\"\n          name label=\"Hero#0#\"\n          score label=\"2\"", screen);
			Assert.Contains("BaiLianItem(Clone)\n          number label=\"1\"\n          name label=\"Guan#0#\"\n          score label=\"1\"\n  MyRank label=\"2\"", screen);
			// After the quit, nothing dumped after MyRank names the ranks window.
			Assert.DoesNotContain("HuiZhanPaiMinUI", screen.Substring(screen.LastIndexOf("MyRank")));
		});
	}

	[Fact]
	public void AWarInTheCdAfterTheLastIsRefused()
	{
		Run("Hero#0#@6000", (server, hero) =>
		{
			// The second Lane1 comes right after the defeat, so it falls inside the cooldown that
			// the float text counts down.
			string screen = Play(server, JoinRed + Lane1 + "wait 11\nclick Top0/TipMsgUI/btnYes0\nwait 1\n" + Lane1 + "wait 0.3\ndump Top0/HUDText\n");
			Assert.Contains("正处於征战冷却中，剩余时间：00:00:5", screen);
			// A queue id of 0 shows the refused squad was not queued.
			Assert.Equal(0, hero.HuiZhan.cur_in_queueid);
		});
	}

	[Fact]
	public void ABufferIsBoughtForTheCampWithGoldAndTheNextIsRefusedWithoutEnough()
	{
		Run("Hero#0#@6000", (server, hero) =>
		{
			// The second Skill dumps the float text instead of the long wait, to catch its
			// refusal.
			string screen = Play(server, JoinRed + Skill + Skill.Replace("wait 1\n", "wait 0.3\ndump Top0/HUDText\n") + "dump " + HZ + "Left/GongGaoGroup\n");
			Assert.Contains("[FF0000]Hero#0#[-]成为了战场领袖，全体友军征讨队伍伤害 +10%", screen);
			Assert.Contains("金币不足", screen);
			Assert.Equal(0u, hero.Base.gold);
			// Only the first purchase counted: it took all the gold, and the second was refused.
			Assert.Equal(1, server.HuiZhan.camps[0].buffers[0].addcount);
		});
	}

	[Fact]
	public void TheBattleEndsAtItsTimeAndTheWarWithIt()
	{
		Run("Hero#0#@6000", (server, hero) =>
		{
			// A 6-second battle, so the 8-second wait passes its end.
			server.HuiZhanSeconds = 6;
			string screen = Play(server, JoinRed + Lane1 + "wait 8\ndump Top0/TipMsgUI\n");
			Assert.Contains("时间到了,退出会战.", screen);
			Assert.Equal(0, server.HuiZhan.battle_state);
			Assert.Equal(1, server.HuiZhan.win_master_id);
		});
	}

	[Fact]
	public void TheBossIsAttackedTwiceAndKilledAndTheDamageAwardTaken()
	{
		Run("Hero#0#@6000", (server, hero) =>
		{
			// The boss is dumped before and after one attack, then the ranks are shown; after 5
			// seconds a second attack kills him, and re-entering dumps the float text.
			string screen = Play(server, Boss + "dump 30Bg/BossWarUI/Center/Boss3\n" + Fight + "dump 30Bg/BossWarUI/Center/Boss3\nclick 30Bg/BossWarUI/Bottom/BtnGroup/btnPaiMin\nwait 2\n"
				+ "dump Top/BossWarPaiMinPP/PanelGroup\nclick Top/BossWarPaiMinPP/btnQuit\nwait 5\n" + Fight + "dump 30Bg\n" + Boss.Replace("wait 3\n", "wait 0.3\ndump Top0/HUDText\n"));
			Assert.Contains("Name label=\"张角\"\n  number label=\"130\"", screen);
			// 130 to 60 is the 70 damage ranked first below.
			Assert.Contains("Name label=\"张角\"\n  number label=\"60\"", screen);
			Assert.Contains("MinCi label=\"1\"\n        player label=\"Hero#0#\"\n        Damage label=\"70\"", screen);
			Assert.DoesNotContain("BossWarUI", screen.Substring(screen.LastIndexOf("30Bg\n")));
			Assert.Contains("BOSS战已经结束", screen);
			// 1000 gold plus the 1300 award.
			Assert.Equal(1000u + 1300, hero.Base.gold);
			// The award list is emptied once the award is taken.
			Assert.Empty(hero.BossAwards);
		});
	}

	[Fact]
	public void AnAttackInItsCdAsksForARevivalRefusedWithoutACrossAndAutoFightWithoutVip2()
	{
		Run("Hero#0#@6000", (server, hero) =>
		{
			// The second Fight falls within the cooldown and opens the revival prompt; answering
			// yes with no cross is refused, and auto fight needs VIP2.
			string screen = Play(server, Boss + Fight + "dump 30Bg/BossWarUI/nextWarTime\n" + Fight.Replace("wait 1\n", "wait 0.3\ndump Top0/TipMsgUI\nclick Top0/TipMsgUI/btnYes0\nwait 0.3\ndump Top0/HUDText\n")
				+ "click 30Bg/BossWarUI/Bottom/BtnGroup/btnAutoFight\nwait 0.3\ndump Top0/HUDText\n");
			Assert.Contains("等待复活:", screen);
			Assert.Contains("是否立即复活?\n每次消耗:十字架x1(剩余0)", screen);
			Assert.Contains("缺少道具十字架，请去商城购买", screen);
			Assert.Contains("需要达到VIP2才能开启自动战斗", screen);
			// The boss keeps 60 troops: only the first attack landed.
			Assert.Equal(60, server.Boss.bosses[0].curBingLiZhi);
		});
	}

	[Fact]
	public void ACrossRevivesAtOnceAndABoughtBuffRaisesTheDamage()
	{
		Run("Hero#0#@6000@5000", (server, hero) =>
		{
			// One item with goods_id 280 is given, and the revival uses it up.
			hero.Items.Add(new protoc.gameproto.NormalItem { @base = new protoc.gameproto.goods_base { qwID = 999, goods_kind = 2, goods_id = 280, number = 1 } });
			// Buffer Number1 is bought before the first attack; the second attack revives with the
			// item, and the third after a wait.
			string screen = Play(server, Boss + "click 30Bg/BossWarUI/Bottom/BtnGroup/btnSkill\nwait 2\nclick Top/BossWarTip/Number1\nclick Top/BossWarTip/btnUseBuffer\nwait 1\n"
				+ "dump 30Bg/BossWarUI/isGJ\n" + Fight + Fight.Replace("wait 1\n", "wait 0.3\nclick Top0/TipMsgUI/btnYes0\nwait 0.3\ndump Top0/HUDText\n") + "wait 1\n" + Fight);
			Assert.Contains("isGJ label=\"伤害提高20%\"", screen);
			Assert.Contains("清除CD成功", screen);
			Assert.Equal(0u, hero.Items.Find(i => i.@base.goods_id == 280).@base.number);
			Assert.True(server.BossOver);
			Assert.Equal(3000u + 1300, hero.Base.gold);
		});
	}

	[Fact]
	public void TheBossWarEndsAtItsTimeWithTheAwardOfTheDamageDone()
	{
		Run("Hero#0#@6000", (server, hero) =>
		{
			// A 5-second boss war, so waiting 4 seconds after one attack passes its end.
			server.BossWarSeconds = 5;
			string screen = Play(server, Boss + Fight + "wait 4\ndump 30Bg\n");
			Assert.DoesNotContain("BossWarUI", screen);
			Assert.True(server.BossOver);
			// 700 gold is awarded for the damage of the single attack.
			Assert.Equal(1000u + 700, hero.Base.gold);
		});
	}
}
