/*
 * Runs scripted client sessions against an in-process GameServer to check the bag: using items,
 * selling equipment, discarding props, and the refusals for full troops or a full bag. Each test
 * seeds the player through Hero and direct field writes before LoginTests.Play runs the script,
 * because the client reads that state when it logs in. The script is a newline-separated list of
 * click, wait and dump commands. The dumped widget trees come back as one string, and carriage
 * returns are stripped before matching. The server is stopped in finally so a failed assert does
 * not leave it running.
 */
using GameServerStandIn;
using protoc.gameproto;
using Xunit;

public class BagTests
{
	/// <summary>
	/// Opens the bag from the main screen; the 3-second wait lets the bag panel load before any
	/// cell is clicked.
	/// </summary>
	const string Open = "click 30Bg/zhujiemian/010BtnBeiBao\nwait 3\n";
	/// <summary>
	/// The short wait catches the floating HUD text while it is still on screen, so the success or
	/// refusal message appears in the dump.
	/// </summary>
	const string Float = "wait 0.3\ndump Top0/HUDText\n";
	const string Use = "click Top/Mid_daojuSM/btnUse\nwait 2\n";
	/// <summary>
	/// Opens the general picker, takes the first general in the grid, confirms the choice, then
	/// presses use in the item dialog.
	/// </summary>
	const string PickGeneral = "click Top/UseGXDiaUI/BtnSelect\nwait 2\nclick Top/WuJiangPreb/WujiangList2/WuJiangGrid/0/0_ArmHeadIitem1\n"
		+ "click Top/WuJiangPreb/UIGroup/BtnCommit\nwait 1\nclick Top/UseGXDiaUI/btnUse\n";

	/// <summary>
	/// Clicks the cell-th item of the bag grid, e.g. Item(1) clicks Grid/0/1_GoodsItem, and waits
	/// for the item's detail panel.
	/// </summary>
	static string Item(int cell)
	{
		return "click 20Middle/Mid_beibao/GoodsItems/Grid/0/" + cell + "_GoodsItem\nwait 2\n";
	}

	/// <summary>
	/// Adds the account and gives its first player one NormalItem per goods id, with qwID 90000
	/// plus the id. Goods 79 gets a stack of 2 and every other id a stack of 1. A repeated id adds
	/// a second entry with the same qwID.
	/// </summary>
	static Player Hero(GameServer server, string name, params uint[] goods)
	{
		Player hero = server.AddAccount(name, "", "Hero#0#@5000").Players[0];
		foreach (uint id in goods)
		{
			// For example, Hero(server, "user", 79, 389, 271) adds qwIDs 90079, 90389 and 90271,
			// with numbers 2, 1 and 1.
			hero.Items.Add(new NormalItem { @base = new goods_base { qwID = 90000 + id, goods_kind = 1, goods_id = id, number = id == 79 ? 2u : 1u } });
		}
		return hero;
	}

	[Fact]
	public void ItemsUsedFromTheBagRefillTroopsHealAndResetTheTrainingOfAGeneral()
	{
		GameServer server = PlayerRun.Server();
		try
		{
			// 关羽 (武 trained to level 10) hurt in a battle, the troops down to 40 of 100.
			Player hero = Hero(server, "user", 79, 389, 271);
			// Arms[1] is the general the heal and the reset are checked on. Marking it hurt and
			// dropping the troop value to 40 gives both items something to restore.
			hero.Arms[1].is_in_hurt = 1;
			hero.Base.binglizhi = 40;
			// Dumps the bag, uses cell 0 once, then uses cell 1 twice, picking the first general
			// each time; only the first use of cell 1 dumps the dialog.
			string screen = LoginTests.Play(server, LoginTests.Login("user", "") + Open + "dump 20Middle/Mid_beibao/GoodsItems\n"
				+ Item(0) + "click Top/Mid_daojuSM/btnUse\n" + Float + "wait 2\n"
				+ Item(1) + Use + "dump Top/UseGXDiaUI\n" + PickGeneral + Float + "wait 3\n"
				+ Item(1) + Use + PickGeneral + Float).Replace("\r", "");
			Assert.Contains("Label label=\"征兵令\"\n        Number label=\"2\"", screen);
			Assert.Contains("使用征兵令x1成功", screen);
			Assert.Contains("Name label=\"医疗包\"", screen);
			Assert.Contains("治疗成功", screen);
			Assert.Contains("洗点成功", screen);
			// The troop value going from 40 back to 100 shows the conscription refilled it to
			// full.
			Assert.Equal(100u, hero.Base.binglizhi);
			Assert.Equal(0, hero.Arms[1].is_in_hurt);
			// wu_level and wu both reaching 0 show the training reset took effect on the same
			// general the heal cleared.
			Assert.Equal(0u, hero.Arms[1].wu_level);
			Assert.Equal(0u, hero.Arms[1].wu);
			Assert.Equal(3, hero.Items.Count);
		}
		finally
		{
			server.Stop();
		}
	}

	[Fact]
	public void EquipmentIsSoldForHalfItsPriceAndOtherItemsAreAbandoned()
	{
		GameServer server = PlayerRun.Server();
		try
		{
			Player hero = Hero(server, "seller", 79);
			// On the equipment tab the first item is sold. On the props tab the first item's count
			// is raised once with BtnAdd and the item is discarded. The equipment tab's new first
			// item is then sold, and both the grid and the gold are dumped.
			string screen = LoginTests.Play(server, LoginTests.Login("seller", "") + Open
				+ "click 20Middle/Mid_beibao/btnZhuangBei\nwait 1\n" + Item(0) + "click Top/Mid_daojuSM/btnDel\nwait 2\n"
				+ "dump Top/DelDaoJuUI\nclick Top/DelDaoJuUI/BtnCommit\n" + Float + "wait 2\ndump 20Middle/Mid_beibao/GoodsItems\n"
				+ "click 20Middle/Mid_beibao/btnDaoju\nwait 1\n" + Item(0) + "click Top/Mid_daojuSM/btnDel\nwait 2\n"
				+ "click Top/DelDaoJuUI/CountGroup/BtnAdd\ndump Top/DelDaoJuUI\nclick Top/DelDaoJuUI/BtnCommit\n" + Float + "wait 2\n"
				+ "dump 20Middle/Mid_beibao/GoodsItems\nclick 20Middle/Mid_beibao/btnZhuangBei\nwait 1\n" + Item(0) + "click Top/Mid_daojuSM/btnDel\nwait 2\n"
				+ "click Top/DelDaoJuUI/BtnCommit\nwait 2\ndump 20Middle/Mid_beibao/GoodsItems\ndump 30Bg/zhujiemian/Top/GoldGroup\n").Replace("\r", "");
			// The sell dialog shows the refund next to the half-price warning, so the dialog text
			// is matched together with the number.
			Assert.Contains("Money label=\"1000\"\n  TipsLab label=\"是否出售该装备,装备出售只返回半价?\"", screen);
			Assert.Contains("出售成功", screen);
			Assert.Contains("0_GoodsItem\n        WaitPic\n        Label label=\"皮甲\"", screen);
			Assert.Contains("Label label=\"2\"\n    BtnAdd\n  TipsLab label=\"是否丢弃该道具?\"", screen);
			Assert.Contains("丢弃成功", screen);
			// An empty grid dumps as the Grid line followed straight by the dump's end marker.
			Assert.Contains("GoodsItems\n  Grid\n--", screen);
			Assert.Contains("GoodsItems\n  Grid\n--\nGoldGroup\n  Number label=\"[fffec7]3000[-]\"", screen);
			// Goods 79 starts as a stack of 2 and BtnAdd raised the discard count to 2, so one
			// discard removes the whole entry and the list ends empty.
			Assert.Empty(hero.Items);
		}
		finally
		{
			server.Stop();
		}
	}

	[Fact]
	public void FullTroopsRefuseAConscriptionAndAFullBagRefusesAGift()
	{
		GameServer server = PlayerRun.Server();
		try
		{
			// 大征兵令 and a VIP1礼包, whose 征兵令 needs a slot of the full bag.
			Player hero = Hero(server, "full", 96, 120);
			// Setting BagSize to the current item count (2) leaves no free slot, so a gift that
			// needs a new slot is refused.
			hero.BagSize = hero.Items.Count;
			string screen = LoginTests.Play(server, LoginTests.Login("full", "") + Open
				+ Item(0) + "click Top/Mid_daojuSM/btnUse\n" + Float + "click Top/Mid_daojuSM/Quit\nwait 1\n"
				+ Item(1) + "click Top/Mid_daojuSM/btnUse\n" + Float + "wait 0.3\n" + Float).Replace("\r", "");
			// The conscription is refused because the troop value is already at its cap.
			Assert.Contains("兵力值已达上限", screen);
			Assert.Contains("背包已满", screen);
			Assert.Equal(0u, hero.Base.yuan_bao);
			Assert.Equal(4, hero.Items.Count);
		}
		finally
		{
			server.Stop();
		}
	}
}
