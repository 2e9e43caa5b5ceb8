// Stands in for the game server's handlers of the bag: using, selling and abandoning items.
using System.Collections.Generic;
using System.Linq;
using pEntitys.xml;
using protoc;
using protoc.error_code;
using protoc.gameproto;

namespace GameServerStandIn
{
	sealed partial class GatePort
	{
		static readonly List<protoc.tableconfig.NormalItemRecord> ItemTable = Table<protoc.tableconfig.NormalItemList>("NormalItemList").record;

		/// <summary>兵力值 each 征兵令 restores (tableconfig.NormalItemList's desc).</summary>
		static readonly Dictionary<uint, uint> Troops = new Dictionary<uint, uint> { { 79, 500 }, { 96, 2000 }, { 97, 5000 } };

		/// <summary>The reply to one request of this area, or null when it is not one.</summary>
		byte[] Bag(ProtocType pid, byte[] body, Player player)
		{
			switch (pid)
			{
				case ProtocType.UseGoodsReq:
					return UseGoods(Wire.Read<UseGoodsReq>(body).id, player);
				case ProtocType.UseYiBaoKa:
					return Heal(Wire.Read<UseYiBaoKa>(body).armid, player);
				case ProtocType.Clear_Arm_Prop_Req:
					return ClearTraining(Wire.Read<Clear_Arm_Prop_Req>(body), player);
				case ProtocType.SellGoodsReq:
					return SellGoods(Wire.Read<SellGoodsReq>(body), player);
				case ProtocType.AbandonGoodsReq:
					AbandonGoodsReq abandon = Wire.Read<AbandonGoodsReq>(body);
					NormalItem dropped = player.Items.Find(i => i.@base.qwID == abandon.id);
					if (dropped == null || abandon.number == 0 || abandon.number > dropped.@base.number)
					{
						return Wire.Frame(ProtocType.AbandonGoodsAck, new AbandonGoodsAck { error_no = (int)ERROR_CODE.ERR_CAN_NOT_FIND_THE_GOODS });
					}
					return Join(TakeItems(player, dropped, abandon.number), Wire.Frame(ProtocType.AbandonGoodsAck, new AbandonGoodsAck()));
			}
			return null;
		}

		/// <summary>A 征兵令 restores 兵力值 up to the maximum; a gift (VIP礼包, its desc e.g. "元宝x20，征兵令x2，
		/// 金币x10000") gives what it names, refused with PacketFullNtf when an item of it needs a slot the
		/// full bag (Player.BagSize stacks) lacks.</summary>
		byte[] UseGoods(ulong id, Player player)
		{
			NormalItem item = player.Items.Find(i => i.@base.qwID == id);
			uint goods = item == null ? 0 : item.@base.goods_id;
			List<byte[]> frames = new List<byte[]>();
			if (Troops.ContainsKey(goods))
			{
				player.Base.binglizhi = System.Math.Min(player.Base.maxbinglizhi, player.Base.binglizhi + Troops[goods]);
				frames.Add(Wire.Frame(ProtocType.UpdateBingLiZhi, new UpdateBingLiZhi { binglizhi = player.Base.binglizhi, maxbinglizhi = player.Base.maxbinglizhi }));
			}
			else if (goods >= 120 && goods <= 129)
			{
				string[][] gift = ItemTable.Find(r => r.id == goods).desc.Split('，').Select(part => part.Split('x')).ToArray();
				if (gift.Any(g => ItemTable.Exists(r => r.name == g[0] && !player.Items.Exists(i => i.@base.goods_id == r.id)))
					&& player.Items.Count >= player.BagSize)
				{
					return Join(Wire.Frame(ProtocType.PacketFullNtf, new PacketFullNtf { err_no = (int)ERROR_CODE.ERR_ITEM_PACKET_FULL }),
						Wire.Frame(ProtocType.UseGoodsAck, new UseGoodsAck { error_no = (int)ERROR_CODE.ERR_ITEM_PACKET_FULL, id = id }));
				}
				foreach (string[] part in gift)
				{
					uint number = uint.Parse(part[1]);
					if (part[0] == "元宝")
					{
						player.Base.yuan_bao += number;
						frames.Add(Wire.Frame(ProtocType.UpdateYuanBao, new UpdateYuanBao { yuan_bao = player.Base.yuan_bao }));
					}
					else if (part[0] == "金币")
					{
						player.Base.gold += number;
						frames.Add(Wire.Frame(ProtocType.UpdateGold, new UpdateGold { gold = player.Base.gold }));
					}
					else
					{
						frames.Add(GiveGoods(player, (uint)ItemTable.Find(r => r.name == part[0]).id, 2, number));
					}
				}
			}
			else
			{
				return Wire.Frame(ProtocType.UseGoodsAck, new UseGoodsAck { error_no = (int)ERROR_CODE.ERR_CAN_NOT_FIND_THE_GOODS, id = id });
			}
			// The ack first: the item's popup closes when its last one goes.
			frames.Insert(0, Wire.Frame(ProtocType.UseGoodsAck, new UseGoodsAck { id = id }));
			frames.Add(TakeItems(player, item, 1));
			return Join(frames.ToArray());
		}

		/// <summary>A 医疗包 (389) heals a hurt general at once; an unhurt one is refused.</summary>
		static byte[] Heal(ulong armId, Player player)
		{
			ArmRecord arm = player.Arms.Find(a => a.qwid == armId);
			NormalItem item = player.Items.Find(i => i.@base.goods_id == 389);
			ERROR_CODE error = item == null ? ERROR_CODE.ERR_CAN_NOT_FIND_THE_GOODS : arm == null ? ERROR_CODE.ERR_SELECT_ARM_NOT_EXIST
				: arm.is_in_hurt == 0 ? ERROR_CODE.ERR_ARM_NOT_IN_HUR : ERROR_CODE.ERR_SUCCESS;
			if (error != ERROR_CODE.ERR_SUCCESS)
			{
				return Wire.Frame(ProtocType.UseYiBaoKaAck, new UseYiBaoKaAck { errorCode = (int)error });
			}
			arm.is_in_hurt = 0;
			arm.binglizhi = arm.max_binglizhi;
			return Join(Wire.Frame(ProtocType.UpdateArm, new UpdateArm { arm = arm }), TakeItems(player, item, 1),
				Wire.Frame(ProtocType.UseYiBaoKaAck, new UseYiBaoKaAck()));
		}

		/// <summary>洗点: a 洗髓丹 (271) takes back every trained attribute of a general, a 洗武丹 (272) its 武:
		/// the levels and the points they gave (the card's growth kind, as Training raises them).</summary>
		static byte[] ClearTraining(Clear_Arm_Prop_Req req, Player player)
		{
			ArmRecord arm = player.Arms.Find(a => a.qwid == req.arm_id);
			NormalItem item = player.Items.Find(i => i.@base.qwID == req.item_id && (i.@base.goods_id == 271 || i.@base.goods_id == 272));
			if (arm == null || item == null)
			{
				return Wire.Frame(ProtocType.Clear_Arm_Prop_Ack, new Clear_Arm_Prop_Ack { err_no = (int)ERROR_CODE.ERR_CAN_NOT_FIND_THE_GOODS });
			}
			protoc.tableconfig.CardRecord card = Cards.Find(c => c.id == arm.card_id);
			uint[] growth = { card.wu_lvlup_kind, card.fang_lvlup_kind, card.min_lvlup_kind, card.zhi_lvlup_kind, card.ren_lvlup_kind };
			foreach (LEARN_KIND kind in item.@base.goods_id == 272 ? new[] { LEARN_KIND.e_wu }
				: new[] { LEARN_KIND.e_wu, LEARN_KIND.e_fang, LEARN_KIND.e_min, LEARN_KIND.e_zhi, LEARN_KIND.e_ren })
			{
				uint back = (uint)Growth.Find(g => g.quality == growth[(int)kind - 1]).level_val.Take((int)Level(arm, kind)).Sum();
				switch (kind)
				{
					case LEARN_KIND.e_wu: arm.wu_level = 0; arm.wu -= back; break;
					case LEARN_KIND.e_fang: arm.fang_level = 0; arm.fang -= back; break;
					case LEARN_KIND.e_min: arm.minjie_level = 0; arm.minjie -= back; break;
					case LEARN_KIND.e_zhi: arm.zhi_level = 0; arm.zhi -= back; break;
					default: arm.ren_level = 0; arm.ren -= back; break;
				}
			}
			return Join(Wire.Frame(ProtocType.UpdateArm, new UpdateArm { arm = arm }), TakeItems(player, item, 1),
				Wire.Frame(ProtocType.Clear_Arm_Prop_Ack, new Clear_Arm_Prop_Ack()));
		}

		/// <summary>Equipment sells for half its price in the item shop (gs_gameshop.xml), as the client shows.</summary>
		static byte[] SellGoods(SellGoodsReq req, Player player)
		{
			NormalItem item = player.Items.Find(i => i.@base.qwID == req.id);
			GameShopConfig.gameshopDJDItem goods = null;
			if (item == null || req.number == 0 || req.number > item.@base.number || !Shop.gameshopDJDDict.TryGetValue((int)item.@base.goods_id, out goods))
			{
				return Wire.Frame(ProtocType.SellGoodsAck, new SellGoodsAck { error_no = (int)ERROR_CODE.ERR_SELL_GOODS_FAIL });
			}
			player.Base.gold += (uint)(goods.price / 2 * req.number);
			return Join(Wire.Frame(ProtocType.UpdateGold, new UpdateGold { gold = player.Base.gold }), TakeItems(player, item, req.number),
				Wire.Frame(ProtocType.SellGoodsAck, new SellGoodsAck()));
		}

		/// <summary>The stack less that many; an emptied stack leaves the bag.</summary>
		static byte[] TakeItems(Player player, NormalItem item, uint number)
		{
			item.@base.number -= number;
			if (item.@base.number == 0)
			{
				player.Items.Remove(item);
			}
			return Wire.Frame(ProtocType.UpdateNormalItemNumber, new UpdateNormalItemNumber { item_id = item.@base.qwID, item_number = item.@base.number });
		}
	}

	public sealed partial class Player
	{
		/// <summary>The stacks of items the bag holds.</summary>
		public int BagSize = 40;
	}
}
