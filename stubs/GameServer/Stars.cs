// Stands in for the game server's handlers of raising a general's level and stars.
using System;
using System.Collections.Generic;
using System.IO;
using pEntitys.xml;
using protoc;
using protoc.error_code;
using protoc.gameproto;

namespace GameServerStandIn
{
	sealed partial class GatePort
	{
		/// <summary>Level exp, level-up and star-up costs and the points a level gives (gs_shengxing.xml).</summary>
		static readonly ShengxingConfig Shengxing = LoadShengxing();

		/// <summary>The reply to one request of this area, or null when it is not one.</summary>
		byte[] Stars(ProtocType pid, byte[] body, Player player)
		{
			switch (pid)
			{
				case ProtocType.ArmUpgradeReq:
					return Upgrade(Wire.Read<ArmUpgradeReq>(body), player);
				case ProtocType.ArmShengXingReq:
					return ShengXing(Wire.Read<ArmShengXingReq>(body).arm_id, player);
			}
			return null;
		}

		/// <summary>The general devours the generals and cards fed to it for their exp, up to its
		/// star's top level, for the level's gold a devoured one.</summary>
		byte[] Upgrade(ArmUpgradeReq req, Player player)
		{
			ArmRecord arm = player.Arms.Find(a => a.qwid == req.arm_id);
			List<ArmRecord> eaten = player.Arms.FindAll(a => req.tunshi_arm.Contains(a.qwid));
			List<CardItem> cards = player.Cards.FindAll(c => req.tunshi_card.Contains(c.@base.qwID));
			int fed = req.tunshi_arm.Count + req.tunshi_card.Count;
			ERROR_CODE error = ERROR_CODE.ERR_SUCCESS;
			if (arm == null)
			{
				error = ERROR_CODE.ERR_SELECT_ARM_NOT_EXIST;
			}
			else if (eaten.Contains(arm))
			{
				error = ERROR_CODE.ERR_CAN_NOT_TONSHI_SELF;
			}
			else if (fed == 0 || eaten.Count != req.tunshi_arm.Count || eaten.Exists(a => a.official_id != 0
				|| player.Courses.Exists(c => c.Arm == a) || player.Formations.Exists(f => f.arm.Exists(x => x.arm_id == a.qwid))))
			{
				error = ERROR_CODE.ERR_TUNSHI_ARM_IS_WRONG;
			}
			else if (cards.Count != new HashSet<ulong>(req.tunshi_card).Count
				|| cards.Exists(c => c.@base.number < req.tunshi_card.FindAll(id => id == c.@base.qwID).Count))
			{
				error = ERROR_CODE.ERR_CAN_NOT_FIND_THE_CARD;
			}
			else if (arm.level >= TopLevel(arm.xin))
			{
				error = ERROR_CODE.ERR_SHENGXIN_EXP_IS_FULL;
			}
			else if (player.Base.gold < Shengxing.uplevelGoldDict[(int)arm.level].gold * fed)
			{
				error = ERROR_CODE.ERR_NOT_ENOUGH_GOLD;
			}
			byte[] ack = Wire.Frame(ProtocType.ArmUpgradeAck, new ArmUpgradeAck { err_no = (int)error });
			if (error != ERROR_CODE.ERR_SUCCESS)
			{
				return ack;
			}
			List<byte[]> frames = new List<byte[]>();
			player.Base.gold -= (uint)(Shengxing.uplevelGoldDict[(int)arm.level].gold * fed);
			frames.Add(Wire.Frame(ProtocType.UpdateGold, new UpdateGold { gold = player.Base.gold }));
			long exp = arm.exp;
			foreach (ArmRecord a in eaten)
			{
				exp += TunShiExp(Cards.Find(c => c.id == a.card_id), a.level, a.xin);
				player.Arms.Remove(a);
				frames.Add(Wire.Frame(ProtocType.DelArm, new DelArm { id = a.qwid }));
			}
			foreach (ulong id in req.tunshi_card)
			{
				CardItem card = cards.Find(c => c.@base.qwID == id);
				protoc.tableconfig.CardRecord record = Cards.Find(c => c.id == card.@base.goods_id);
				exp += TunShiExp(record, record.level, record.xin) * card.card_level * (card.card_star < 1 ? 0 : 1L << (card.card_star - 1));
				card.@base.number--;
			}
			foreach (CardItem card in cards)
			{
				if (card.@base.number == 0)
				{
					player.Cards.Remove(card);
				}
				frames.Add(Wire.Frame(ProtocType.UpdateCardItemNumber, new UpdateCardItemNumber { card_id = card.@base.qwID, card_number = card.@base.number }));
			}
			int pinZhi = Cards.Find(c => c.id == arm.card_id).pin_zhi;
			uint top = TopLevel(arm.xin);
			arm.exp = (uint)Math.Min(exp, Shengxing.leveltoexpDict[pinZhi + "," + top].exp);
			uint level = arm.level;
			while (level < top && Shengxing.leveltoexpDict[pinZhi + "," + (level + 1)].exp <= arm.exp)
			{
				level++;
			}
			Grow(arm, level);
			frames.Add(Wire.Frame(ProtocType.UpdateArm, new UpdateArm { arm = arm }));
			frames.Add(ack);
			return Join(frames.ToArray());
		}

		/// <summary>One star more, at the star's top level, for the star's gold and goods: items of the bag
		/// and, from two stars on, a copy of the general one star lower that is in no formation.</summary>
		byte[] ShengXing(ulong armId, Player player)
		{
			ArmRecord arm = player.Arms.Find(a => a.qwid == armId);
			ERROR_CODE error = ERROR_CODE.ERR_SUCCESS;
			List<KeyValuePair<NormalItem, uint>> used = new List<KeyValuePair<NormalItem, uint>>();
			List<ArmRecord> copies = new List<ArmRecord>();
			if (arm == null)
			{
				return Wire.Frame(ProtocType.ArmShengXingAck, new ArmShengXingAck { err_no = (int)ERROR_CODE.ERR_SELECT_ARM_NOT_EXIST });
			}
			protoc.tableconfig.CardRecord card = Cards.Find(c => c.id == arm.card_id);
			ShengxingConfig.UpxinggoodsItem goods = null;
			if (!Shengxing.upxinGoldDict.ContainsKey((int)arm.xin) || !Shengxing.upxingGoodsDict.TryGetValue(arm.xin + "," + card.zhi_ye, out goods))
			{
				error = ERROR_CODE.ERR_SHENGXIN_LEVEL_IS_HIGHEST;
			}
			else if (arm.level < TopLevel(arm.xin))
			{
				error = ERROR_CODE.ERR_SHENXIN_LEVEL_IS_TOO_LOW;
			}
			else if (player.Base.gold < Shengxing.upxinGoldDict[(int)arm.xin].gold)
			{
				error = ERROR_CODE.ERR_NOT_ENOUGH_GOLD;
			}
			else
			{
				foreach (string entry in goods.goods.Split(','))
				{
					string[] part = entry.Trim().Split(':');
					uint id = uint.Parse(part[1]);
					uint count = uint.Parse(part[2]);
					if (part[0] == "0")
					{
						NormalItem item = player.Items.Find(i => i.@base.goods_id == id);
						if (item == null || item.@base.number < count)
						{
							error = ERROR_CODE.ERR_SHENGXIN_ITEM_NUMBER_IS_NOT_ENOUGH;
						}
						used.Add(new KeyValuePair<NormalItem, uint>(item, count));
					}
					else
					{
						List<ArmRecord> found = player.Arms.FindAll(a => a.card_id == arm.card_id && a.xin + 1 == arm.xin
							&& !player.Formations.Exists(f => f.arm.Exists(x => x.arm_id == a.qwid)));
						if (found.Count < count)
						{
							error = ERROR_CODE.ERR_SHENGXIN_ARM_NUMBER_IS_NOT_ENOUGH;
						}
						copies.AddRange(found.GetRange(0, Math.Min(found.Count, (int)count)));
					}
				}
			}
			byte[] ack = Wire.Frame(ProtocType.ArmShengXingAck, new ArmShengXingAck { err_no = (int)error });
			if (error != ERROR_CODE.ERR_SUCCESS)
			{
				return ack;
			}
			List<byte[]> frames = new List<byte[]>();
			player.Base.gold -= (uint)Shengxing.upxinGoldDict[(int)arm.xin].gold;
			frames.Add(Wire.Frame(ProtocType.UpdateGold, new UpdateGold { gold = player.Base.gold }));
			foreach (KeyValuePair<NormalItem, uint> use in used)
			{
				NormalItem item = use.Key;
				item.@base.number -= use.Value;
				if (item.@base.number == 0)
				{
					player.Items.Remove(item);
				}
				frames.Add(Wire.Frame(ProtocType.UpdateNormalItemNumber, new UpdateNormalItemNumber { item_id = item.@base.qwID, item_number = item.@base.number }));
			}
			foreach (ArmRecord copy in copies)
			{
				player.Arms.Remove(copy);
				frames.Add(Wire.Frame(ProtocType.DelArm, new DelArm { id = copy.qwid }));
			}
			arm.xin++;
			frames.Add(Wire.Frame(ProtocType.UpdateArm, new UpdateArm { arm = arm }));
			frames.Add(ack);
			return Join(frames.ToArray());
		}

		/// <summary>The top level of a star (15 a star).</summary>
		static uint TopLevel(uint xin)
		{
			ShengxingConfig.XinglevelItem top;
			return Shengxing.xingLevelDict.TryGetValue((int)xin, out top) ? (uint)top.level : 0;
		}

		/// <summary>The exp a devoured general gives, as the client shows it: its card's tongshi_exp, else
		/// 200 × the quality's rank (普 1 … 极 4, 无双 5) × level × 2^(star-1); a card item is worth that of
		/// its card's own level and star, times the item's level and 2^(its star-1).</summary>
		static long TunShiExp(protoc.tableconfig.CardRecord card, uint level, uint xin)
		{
			if (card.tongshi_exp > 0)
			{
				return card.tongshi_exp;
			}
			return xin < 1 ? 0 : 200L * new[] { 0, 4, 3, 2, 1, 5 }[card.pin_zhi] * level << (int)(xin - 1);
		}

		/// <summary>The level and what it adds: each attribute the points of its growth class
		/// (A-E, S) between the two levels, the troops' maximum too.</summary>
		static void Grow(ArmRecord arm, uint level)
		{
			protoc.tableconfig.CardRecord card = Cards.Find(c => c.id == arm.card_id);
			ShengxingConfig.AddproprivybylevelItem from = Shengxing.proprivyDict[(int)arm.level];
			ShengxingConfig.AddproprivybylevelItem to = Shengxing.proprivyDict[(int)level];
			Func<uint, uint> gain = kind => (uint)(Points(to, kind) - Points(from, kind));
			arm.wu += gain(card.wu_lvlup_kind);
			arm.fang += gain(card.fang_lvlup_kind);
			arm.minjie += gain(card.min_lvlup_kind);
			arm.zhi += gain(card.zhi_lvlup_kind);
			arm.ren += gain(card.ren_lvlup_kind);
			arm.max_binglizhi += (uint)(to.binglizhi - from.binglizhi);
			arm.level = level;
		}

		static int Points(ShengxingConfig.AddproprivybylevelItem row, uint kind)
		{
			switch ((char)kind)
			{
				case 'A': return row.base_A;
				case 'B': return row.base_B;
				case 'C': return row.base_C;
				case 'D': return row.base_D;
				case 'E': return row.base_E;
				default: return row.base_S;
			}
		}

		static ShengxingConfig LoadShengxing()
		{
			ShengxingConfig config = new ShengxingConfig();
			config.LoadXml(new List<string> { File.ReadAllText(Path.Combine(UnityEngine.Application.streamingAssetsPath, "gs_shengxing.xml")) });
			return config;
		}
	}
}
