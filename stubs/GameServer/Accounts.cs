// Stands in for the game's account and player database: each account's state, in memory only.
using System;
using System.Collections.Generic;
using protoc.gameproto;

namespace GameServerStandIn
{
	/// <summary>One account; its players' state is kept in the game's own message classes, so a push is the state as it is.</summary>
	public sealed class Account
	{
		public string Name;
		/// <summary>Empty until a login or CreateUser.aspx gives one; then a login must match it.</summary>
		public string Password = "";
		public string Phone = "";
		public readonly List<Player> Players = new List<Player>();
		/// <summary>The digit id handed out for the player this account has yet to create (0: none).</summary>
		public ulong NewPlayerId;

		public Player Find(ulong digitId)
		{
			return Players.Find(p => p.DigitId == digitId);
		}
	}

	public sealed partial class Player
	{
		public ulong DigitId;
		/// <summary>The choice sent back in CreatePlayerNameReq.select_1.</summary>
		public uint StartChoice;
		public PlayerBaseData Base = new PlayerBaseData();
		public readonly List<CBuildingPro> Buildings = new List<CBuildingPro>();
		public readonly List<SpaceMsg> Spaces = new List<SpaceMsg>();
		public readonly List<ArmRecord> Arms = new List<ArmRecord>();
		public readonly List<CardItem> Cards = new List<CardItem>();
		public readonly List<NormalItem> Items = new List<NormalItem>();
		public readonly List<CurAcceptTask> AcceptedTasks = new List<CurAcceptTask>();
		public readonly List<JinJieTask> JinJieTasks = new List<JinJieTask>();
		public readonly List<BuildingCDItem> BuildingCds = new List<BuildingCDItem>();
		/// <summary>The formations: 0 for campaigns (征讨), 1 for the arena (竞技).</summary>
		public readonly List<GetCurBianDuiAck> Formations = new List<GetCurBianDuiAck>();
		/// <summary>Finished guide task ids (XingShouYingDaoFinishNtf).</summary>
		public readonly List<uint> GuideDone = new List<uint>();
		public readonly List<uint> BossAwards = new List<uint>();
		public readonly List<ChenJiuDisplayAward> Achievements = new List<ChenJiuDisplayAward>();
		public int LabaDays = 1;
		public int LabaDraws = 1;
		public int LabaGold;
		public readonly List<Order> Orders = new List<Order>();

		public string Name
		{
			get { return Base.playername; }
		}

		/// <summary>
		/// A new player: level-1 buildings on the plots whose number is their kind (main hall 1,
		/// paddy 2, granary 3, item shop 4, training hall of 武 5, recruiting office 11, barracks 12;
		/// the client reads 2 and 11 every second and minute), free plots 6-10 to build on, the
		/// five extra plots 13-17 locked by the conditions the client checks, two generals (card 1
		/// leading both formations, and 关羽 with 武 trained to level 10) with the exploit a first
		/// office needs and their cards' first skills, two pieces of equipment,
		/// card items (a 刘备 and two 张飞), some gold, food and 妖魂; newId gives the ids of its generals and items.
		/// </summary>
		public static Player New(ulong digitId, string name, uint head, Func<ulong> newId)
		{
			Player p = new Player();
			p.DigitId = digitId;
			p.Base.playername = name;
			p.Base.head_pic_id = head;
			p.Base.exp = 0;
			p.Base.gold = 1000;
			p.Base.food = 500;
			p.Base.maxfood = 1000;
			p.Base.np = 100;
			p.Base.yaoHun = 100;
			p.Base.curcity = 2;
			p.Base.title_id = 1;
			p.Base.binglizhi = 100;
			p.Base.maxbinglizhi = 100;
			p.Base.quhao = 1;
			p.Base.lianmeng = new SelfLianMengData();
			foreach (BUILDING_KIND kind in new[] { BUILDING_KIND.e_building_zhu_dian, BUILDING_KIND.e_building_shui_tian,
				BUILDING_KIND.e_building_liang_cang, BUILDING_KIND.e_building_dao_ju_dian, BUILDING_KIND.e_building_xiuliansuo_wu,
				BUILDING_KIND.e_building_mu_bing_suo, BUILDING_KIND.e_building_bing_ying })
			{
				p.Buildings.Add(new CBuildingPro { bd_kind = kind, bd_level = 1, bd_pos = (int)kind });
			}
			for (uint pos = 6; pos <= 10; pos++)
			{
				p.Spaces.Add(new SpaceMsg { pos = pos, status = SpaceStatus.NotUsed });
			}
			p.Spaces.Add(LockedSpace(13, Cond.Title, 2000));
			p.Spaces.Add(LockedSpace(14, Cond.Title, 30000));
			p.Spaces.Add(LockedSpace(15, Cond.Vip, 3));
			p.Spaces.Add(LockedSpace(16, Cond.Vip, 5));
			p.Spaces.Add(LockedSpace(17, Cond.Vip, 7));
			ArmRecord arm = new ArmRecord();
			arm.qwid = newId();
			arm.card_id = 1;
			arm.level = 1;
			arm.xin = 1;
			arm.binglizhi = 100;
			arm.max_binglizhi = 100;
			arm.exploit = 100;
			arm.skills.Add(78);
			p.Arms.Add(arm);
			p.Arms.Add(new ArmRecord { qwid = newId(), card_id = 2, level = 1, xin = 1, binglizhi = 100, max_binglizhi = 100, exploit = 100, wu_level = 10, wu = 50, skills = { 1 } });
			for (uint index = 0; index < 2; index++)
			{
				GetCurBianDuiAck formation = new GetCurBianDuiAck { index = index, zhenxing_id = 1, admin_arm_id = arm.qwid };
				formation.arm.Add(new ArmInBianDui { arm_id = arm.qwid, idx = 0 });
				p.Formations.Add(formation);
			}
			// Two pieces of equipment (青铜剑, 皮甲).
			p.Items.Add(new NormalItem { @base = new goods_base { qwID = newId(), goods_kind = 2, goods_id = 1001, number = 1 } });
			p.Items.Add(new NormalItem { @base = new goods_base { qwID = newId(), goods_kind = 2, goods_id = 1002, number = 1 } });
			p.Cards.Add(new CardItem { @base = new goods_base { qwID = newId(), goods_kind = 1, goods_id = 1, number = 1 }, card_star = 1, card_level = 1 });
			p.Cards.Add(new CardItem { @base = new goods_base { qwID = newId(), goods_kind = 1, goods_id = 3, number = 2 }, card_star = 1, card_level = 1 });
			return p;
		}

		static SpaceMsg LockedSpace(uint pos, Cond condition, uint value)
		{
			return new SpaceMsg { pos = pos, status = SpaceStatus.CanNotUsed, condition = condition, conditionValue = value };
		}
	}

	/// <summary>An order made by CreateOrder.aspx. Nothing ever pays it.</summary>
	public sealed class Order
	{
		public string Id;
		public string Account;
		public int Area;
		public int YuanBao;
		public double Money;
	}
}
