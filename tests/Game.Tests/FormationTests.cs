using GameServerStandIn;
using protoc.gameproto;
using Xunit;

public class FormationTests
{
	/// <summary>
	/// Scripts are newline-separated commands: click a path, wait some seconds, dump a subtree,
	/// drag one path onto another, type into a field.
	/// </summary>
	const string Open = "click 30Bg/zhujiemian/Right/002btnBianDu\nwait 2\n";
	const string Screen = "20Middle/Mid_biandui2";
	/// <summary>
	/// Save clicks the update button, then dumps the float text so the save message can be
	/// asserted.
	/// </summary>
	const string Save = "click " + Screen + "/Btn_gengxin\nwait 0.3\ndump Top0/HUDText\n";
	const string Equip = "click " + Screen + "/Btn_zhuangbei\nwait 2\n";

	/// <summary>Opens the item picker of that general's slot (1: the first) and takes its first item.</summary>
	static string Pick(int slot)
	{
		// Each pick dumps the bag's GoodsItems before taking item 0, so every Pick adds exactly
		// one GoodsItems dump that the equipping test later splits on.
		return "click 20Middle/Mid_ZhuangBei/ZBList/ZB" + slot + "\nwait 2\ndump Top/Mid_beibao/GoodsItems\n"
			+ "click Top/Mid_beibao/GoodsItems/Grid/0/0_GoodsItem\nclick Top/Mid_beibao/btnCommit\nwait 1\n";
	}

	[Fact]
	public void PlacingTwoGeneralsAndACommanderIsSavedForCampaignsAndComesBackAtTheNextLogin()
	{
		GameServer server = PlayerRun.Server();
		try
		{
			Player hero = server.AddAccount("leader", "", "Hero#0#@5000").Players[0];
			// A general's object on the formation screen is named WujiangItem plus his qwid, which
			// lets the script drag him and the assertions find him.
			string liuBei = "WujiangItem" + hero.Arms[0].qwid, guanYu = "WujiangItem" + hero.Arms[1].qwid;
			// The script first commits an empty selection to get the refusal text, then picks the
			// first two generals, drags 关羽 from P2 to P4, and makes P4 the commander. It then
			// saves, dumps the info and strength panels, and finally opens the arena formation.
			string screen = LoginTests.Play(server, LoginTests.Login("leader", "") + Open
				+ "click " + Screen + "/Btn_Select\nwait 2\nclick Top/WuJiangPreb/WujiangList2/WuJiangGrid/0/0_ArmHeadIitem1\n"
				+ "click Top/WuJiangPreb/UIGroup/BtnCommit\ndump Top0/HUDText\n"
				+ "click Top/WuJiangPreb/WujiangList2/WuJiangGrid/0/0_ArmHeadIitem1\nclick Top/WuJiangPreb/WujiangList2/WuJiangGrid/0/1_ArmHeadIitem1\n"
				+ "click Top/WuJiangPreb/UIGroup/BtnCommit\nwait 1\n"
				+ "drag " + Screen + "/Zhenxing/P2/" + guanYu + " " + Screen + "/Zhenxing/P4\n"
				+ "click " + Screen + "/Btn_selectShuai\nwait 2\ndump Top/Mid_bianduiXS/Zhenxing\n"
				+ "click Top/Mid_bianduiXS/Zhenxing/P4\nclick Top/Mid_bianduiXS/btnCommit\nwait 1\n" + Save
				+ "dump " + Screen + "/Info\nclick " + Screen + "/Btn_zhandouli\nwait 2\ndump Top/BianDuiSM\nclick Top/BianDuiSM/btnQuit\nwait 1\n"
				+ "click " + Screen + "/Btn_jingji\nwait 0.5\ndump " + Screen + "/Zhenxing\n").Replace("\r", "");
			Assert.Contains("选择为空,请重新选择.", screen);
			// Dragged from P2 to P4, as the commander's screen shows him.
			Assert.Contains("P4\n    Bg sprite=\"\"\n    " + guanYu, screen);
			Assert.Contains("编队更新成功!", screen);
			Assert.Contains("CostNumber label=\"[FFFFFF]6.5[-]/10\"", screen);
			Assert.Contains("BianDuiSM\n  Label label=\"1/8\"", screen);
			// The arena's formation still has 刘备 alone.
			Assert.Contains("P1\n    Bg sprite=\"\"\n    " + liuBei, screen.Substring(screen.LastIndexOf("Zhenxing")));
			Assert.DoesNotContain(guanYu, screen.Substring(screen.LastIndexOf("Zhenxing")));
			GetCurBianDuiAck campaign = hero.Formations[0];
			Assert.Equal(hero.Arms[1].qwid, campaign.admin_arm_id);
			// Slot indexes are zero-based, so P1 is saved as idx 0 and P4 as idx 3.
			Assert.Equal(new[] { "0:" + hero.Arms[0].qwid, "3:" + hero.Arms[1].qwid }, campaign.arm.ConvertAll(a => a.idx + ":" + a.arm_id).ToArray());
			// The arena formation keeps its single general, so editing the campaign formation did
			// not touch it.
			Assert.Single(hero.Formations[1].arm);

			string again = LoginTests.Play(server, LoginTests.Login("leader", "") + Open + "dump " + Screen + "/Zhenxing\n").Replace("\r", "");
			Assert.Contains("P4\n    Bg sprite=\"\"\n    " + guanYu, again);
			// Tongshuai is the last line nested inside P4, just before P5 begins, so the commander
			// mark came back on P4.
			Assert.Contains("      Tongshuai\n  P5", again);
		}
		finally
		{
			server.Stop();
		}
	}

	[Fact]
	public void EquippingEachGeneralIsSavedAndAnItemUsedUpIsNotOfferedAgain()
	{
		GameServer server = PlayerRun.Server();
		try
		{
			// 关羽 already placed beside 刘备 in the campaign formation (as the formation screen saves it).
			Player hero = server.AddAccount("smith", "", "Hero#0#@5000").Players[0];
			// The entry goes straight into the saved campaign formation at idx 1, so the equipment
			// screen shows two generals.
			hero.Formations[0].arm.Add(new ArmInBianDui { arm_id = hero.Arms[1].qwid, idx = 1 });
			string screen = LoginTests.Play(server, LoginTests.Login("smith", "") + Open + Equip + Pick(1) + Pick(2)
				+ "click 20Middle/Mid_ZhuangBei/btnCommit\nwait 0.3\ndump Top0/HUDText\n").Replace("\r", "");
			// Splitting on the GoodsItems header gives the text before the first dump plus one
			// part per Pick, so three parts means offers[1] is the first picker and offers[2] the
			// second.
			string[] offers = screen.Split(new[] { "GoodsItems\n" }, System.StringSplitOptions.None);
			Assert.Equal(3, offers.Length);
			Assert.Contains("青铜剑", offers[1]);
			// The sword taken in the first pick is no longer offered to the second general.
			Assert.DoesNotContain("青铜剑", offers[2]);
			Assert.Contains("Label label=\"皮甲\"", offers[2]);
			Assert.Contains("编队更新成功!", screen);
			// Each formation entry carries the item picked for it, in formation order: 1001 on the
			// first and 1002 on the second.
			Assert.Equal(new uint[] { 1001, 1002 }, hero.Formations[0].arm.ConvertAll(a => a.item_id).ToArray());

			string again = LoginTests.Play(server, LoginTests.Login("smith", "") + Open + Equip + "dump 20Middle/Mid_ZhuangBei/ZBList\n").Replace("\r", "");
			// After a new login, each equipment slot shows the item saved for it.
			Assert.Contains("ZB1\n    Bg sprite=\"\"\n    ZBCard(Clone)\n      CardName label=\"[fffce7]青铜剑[-]\"", again);
			Assert.Contains("ZB2\n    Bg sprite=\"\"\n    ZBCard(Clone)\n      CardName label=\"[fffce7]皮甲[-]\"", again);
		}
		finally
		{
			server.Stop();
		}
	}
}
