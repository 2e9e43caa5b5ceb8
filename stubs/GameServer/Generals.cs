// Stands in for the game server's handlers of generals and card items: using, selling.
using protoc;
using protoc.error_code;
using protoc.gameproto;

namespace GameServerStandIn
{
	sealed partial class GatePort
	{
		/// <summary>将魂 (PlayerBaseData.np) a general or a card sells for, as the client shows it.</summary>
		const uint SoulsPerCard = 25;

		/// <summary>The reply to one request of this area, or null when it is not one.</summary>
		byte[] Generals(ProtocType pid, byte[] body, Player player)
		{
			switch (pid)
			{
				case ProtocType.UseGoodsReq:
					UseGoodsReq use = Wire.Read<UseGoodsReq>(body);
					return player.Cards.Exists(c => c.@base.qwID == use.id) ? UseCard(use.id, player) : null;
				case ProtocType.SellArmReq:
					return SellArm(Wire.Read<SellArmReq>(body).id, player);
				case ProtocType.SellGoodsReq:
					return SellCards(Wire.Read<SellGoodsReq>(body), player);
			}
			return null;
		}

		/// <summary>A card item becomes a general with its card's values and talent skills
		/// (tableconfig.CardList); a card whose general the player already has as often as the card's
		/// limit_number is refused.</summary>
		byte[] UseCard(ulong id, Player player)
		{
			CardItem card = player.Cards.Find(c => c.@base.qwID == id);
			if (card == null)
			{
				return Wire.Frame(ProtocType.UseGoodsAck, new UseGoodsAck { error_no = (int)ERROR_CODE.ERR_CAN_NOT_FIND_THE_GOODS, id = id });
			}
			protoc.tableconfig.CardRecord record = Cards.Find(c => c.id == card.@base.goods_id);
			if (player.Arms.FindAll(a => a.card_id == record.id).Count >= record.limit_number)
			{
				return Wire.Frame(ProtocType.UseGoodsAck, new UseGoodsAck { error_no = (int)ERROR_CODE.ERR_ARM_NUMBER_IS_UPPER, id = id });
			}
			ArmRecord arm = new ArmRecord
			{
				qwid = server.NewId(), card_id = (uint)record.id, level = (uint)card.card_level, xin = (uint)card.card_star,
				wu = record.wu, fang = record.fang, minjie = record.minjie, zhi = record.zhi, ren = record.ren,
				binglizhi = (uint)record.bing_li_zhi, max_binglizhi = (uint)record.bing_li_zhi
			};
			arm.skills.AddRange(record.skills.FindAll(s => s.level == 0).ConvertAll(s => s.skill_id));
			byte[] atlas = NewArm(player, arm.card_id);
			player.Arms.Add(arm);
			return Join(Wire.Frame(ProtocType.AddArm, new AddArm { arm = arm }), atlas, TakeCards(player, card, 1),
				Wire.Frame(ProtocType.UseGoodsAck, new UseGoodsAck { id = id }));
		}

		/// <summary>A general in no formation leaves for its 将魂.</summary>
		static byte[] SellArm(ulong id, Player player)
		{
			ArmRecord arm = player.Arms.Find(a => a.qwid == id);
			ERROR_CODE error = arm == null ? ERROR_CODE.ERR_SELECT_ARM_NOT_EXIST
				: player.Formations.Exists(f => f.arm.Exists(a => a.arm_id == id)) ? ERROR_CODE.ERR_CAN_NOT_SELL_ARM : ERROR_CODE.ERR_SUCCESS;
			if (error != ERROR_CODE.ERR_SUCCESS)
			{
				return Wire.Frame(ProtocType.SellArmAck, new SellArmAck { error_no = (int)error });
			}
			player.Arms.Remove(arm);
			player.Base.np += SoulsPerCard;
			return Join(Wire.Frame(ProtocType.SellArmAck, new SellArmAck()), Wire.Frame(ProtocType.DelArm, new DelArm { id = id }),
				Wire.Frame(ProtocType.UpdateNP, new UpdateNP { np = player.Base.np }));
		}

		/// <summary>Some of a stack of cards leave for their 将魂; not a card item: not this area's.</summary>
		static byte[] SellCards(SellGoodsReq req, Player player)
		{
			CardItem card = player.Cards.Find(c => c.@base.qwID == req.id);
			if (card == null)
			{
				return null;
			}
			if (req.number == 0 || req.number > card.@base.number)
			{
				return Wire.Frame(ProtocType.SellGoodsAck, new SellGoodsAck { error_no = (int)ERROR_CODE.ERR_SELL_GOODS_FAIL });
			}
			player.Base.np += SoulsPerCard * req.number;
			return Join(Wire.Frame(ProtocType.SellGoodsAck, new SellGoodsAck()), TakeCards(player, card, req.number),
				Wire.Frame(ProtocType.UpdateNP, new UpdateNP { np = player.Base.np }));
		}

		/// <summary>The stack less that many; an emptied stack leaves the bag.</summary>
		static byte[] TakeCards(Player player, CardItem card, uint number)
		{
			card.@base.number -= number;
			if (card.@base.number == 0)
			{
				player.Cards.Remove(card);
			}
			return Wire.Frame(ProtocType.UpdateCardItemNumber, new UpdateCardItemNumber { card_id = card.@base.qwID, card_number = card.@base.number });
		}
	}
}
