// Stands in for the game server's handlers of the card draw (融魂), the 48-hour gift and the yao-hun exchange.
using System;
using System.Collections.Generic;
using protoc;
using protoc.error_code;
using protoc.gameproto;

namespace GameServerStandIn
{
	sealed partial class GatePort
	{
		/// <summary>A 真眼 draw's price in 将魂 (PlayerBaseData.np), as RonghunUI shows it.</summary>
		const uint SoulsPerDraw = 100;
		/// <summary>The 天眼石 (the 天眼 draw's stone, the gift) and the 心眼石 (the 心眼 draw's), NormalItemList ids.</summary>
		const uint TianYanStone = 73, XinYanStone = 74;
		/// <summary>The generals 妖魂 buys, as cards: card id and price.</summary>
		static readonly PyChangeArmCard[] ForYaoHun =
		{
			new PyChangeArmCard { cardid = 6, yaohun = 50 },
			new PyChangeArmCard { cardid = 4, yaohun = 100 },
			new PyChangeArmCard { cardid = 11, yaohun = 300 }
		};

		/// <summary>The reply to one request of this area, or null when it is not one.</summary>
		byte[] Draws(PythonMsgType id, byte[] body, Player player)
		{
			switch (id)
			{
				case PythonMsgType.PyChouKaReq:
					return Draw(Wire.Read<PyChouKaReq>(body), player);
				case PythonMsgType.Py48HourInfoReq:
					return Wire.PyFrame(PythonMsgType.Py48HourInfoAck, new Py48HourInfoAck { leftTime = GiftLeft(player) });
				case PythonMsgType.Py48HourGiftReq:
					return Gift(player);
				case PythonMsgType.PyChangeArmInfoReq:
					PyChangeArmInfoAck list = new PyChangeArmInfoAck();
					list.cards.AddRange(ForYaoHun);
					return Wire.PyFrame(PythonMsgType.PyChangeArmInfoAck, list);
				case PythonMsgType.PyChangeArmCardReq:
					return Exchange(Wire.Read<PyChangeArmCardReq>(body).cardid, player);
			}
			return null;
		}

		/// <summary>One or ten cards that the player's luck picks from tableconfig.CardList (its rows with a
		/// description: the atlas's placeholder rows have none) join the card store. Kind 1 (真眼) costs 100 将魂 a card, kinds 2 and 3 (天眼, 心眼) a stone a card, a ten-draw
		/// one stone less; too little is refused.</summary>
		byte[] Draw(PyChouKaReq req, Player player)
		{
			int count = req.is_one ? 1 : 10;
			NormalItem stones = player.Items.Find(i => i.@base.goods_id == (req.id == 2 ? TianYanStone : XinYanStone));
			uint price = req.id == 1 ? SoulsPerDraw * (uint)count : (uint)(req.is_one ? 1 : 9);
			uint held = req.id == 1 ? player.Base.np : stones == null ? 0 : stones.@base.number;
			if (held < price)
			{
				ERROR_CODE error = req.id == 1 ? ERROR_CODE.ERR_NP_IS_NOT_ENOUGH : ERROR_CODE.ERR_CHOUKA_MONEY_IS_NOT_ENOUGH;
				return Wire.PyFrame(PythonMsgType.PyChouKaAck, new PyChouKaAck { error_no = (int)error });
			}
			List<byte[]> frames = new List<byte[]>();
			if (req.id == 1)
			{
				player.Base.np -= price;
				frames.Add(Wire.Frame(ProtocType.UpdateNP, new UpdateNP { np = player.Base.np }));
			}
			else
			{
				stones.@base.number -= price;
				if (stones.@base.number == 0)
				{
					player.Items.Remove(stones);
				}
				frames.Add(Wire.Frame(ProtocType.UpdateNormalItemNumber, new UpdateNormalItemNumber { item_id = stones.@base.qwID, item_number = stones.@base.number }));
			}
			PyChouKaAck ack = new PyChouKaAck();
			List<protoc.tableconfig.CardRecord> pool = Cards.FindAll(c => c.desc.Length > 0);
			for (int i = 0; i < count; i++)
			{
				protoc.tableconfig.CardRecord card = pool[player.Luck.Next(pool.Count)];
				ack.goods_ids.Add(card.id);
				ack.others.Add(new PyChouKaCardOtherInfo { level = 1, star = 1 });
				frames.Add(GiveCard(player, (uint)card.id));
			}
			frames.Add(Wire.PyFrame(PythonMsgType.PyChouKaAck, ack));
			return Join(frames.ToArray());
		}

		/// <summary>Seconds until the 48-hour gift: the first is there at once, the next 48 hours after each taken.</summary>
		static double GiftLeft(Player player)
		{
			return Math.Max(0, Math.Ceiling((player.GiftDue - DateTime.Now).TotalSeconds));
		}

		/// <summary>The gift is a 天眼石; before its time it is refused.</summary>
		byte[] Gift(Player player)
		{
			if (GiftLeft(player) > 0)
			{
				return Wire.PyFrame(PythonMsgType.Py48HourGiftAck, new Py48HourGiftAck { errorCode = (int)ERROR_CODE.ERR_STILL_CD, leftTime = GiftLeft(player) });
			}
			player.GiftDue = DateTime.Now.AddHours(48);
			return Join(GiveGoods(player, TianYanStone, 2, 1), Wire.PyFrame(PythonMsgType.Py48HourGiftAck, new Py48HourGiftAck { leftTime = GiftLeft(player) }));
		}

		/// <summary>A general of the list for its 妖魂, as a card in the store; too little 妖魂 is refused.</summary>
		byte[] Exchange(int cardId, Player player)
		{
			PyChangeArmCard offer = Array.Find(ForYaoHun, c => c.cardid == cardId);
			ERROR_CODE error = offer == null ? ERROR_CODE.ERR_CAN_NOT_FIND_THE_CARD
				: player.Base.yaoHun < offer.yaohun ? ERROR_CODE.ERR_YAOHUN_IS_NOT_ENOUGH : ERROR_CODE.ERR_SUCCESS;
			byte[] ack = Wire.PyFrame(PythonMsgType.PyChangeArmCardAck, new PyChangeArmCardAck { errorCode = (int)error });
			if (error != ERROR_CODE.ERR_SUCCESS)
			{
				return ack;
			}
			player.Base.yaoHun -= (int)offer.yaohun;
			return Join(Wire.Frame(ProtocType.UpdateYaoHun, new UpdateYaoHun { cur_yaohun = player.Base.yaoHun }), GiveCard(player, offer.cardid), ack);
		}

		/// <summary>A card of level 1 and one star joins the store, stacked on a kept card of the same general.</summary>
		byte[] GiveCard(Player player, uint cardId)
		{
			CardItem kept = player.Cards.Find(c => c.@base.goods_id == cardId);
			if (kept != null)
			{
				kept.@base.number++;
				return Wire.Frame(ProtocType.UpdateCardItemNumber, new UpdateCardItemNumber { card_id = kept.@base.qwID, card_number = kept.@base.number });
			}
			CardItem card = new CardItem { @base = new goods_base { qwID = server.NewId(), goods_kind = 1, goods_id = cardId, number = 1 }, card_star = 1, card_level = 1 };
			player.Cards.Add(card);
			return Wire.Frame(ProtocType.AddCardItem, new AddCardItem { card = card });
		}
	}

	public sealed partial class Player
	{
		/// <summary>Picks the drawn cards; a test sets a seeded one.</summary>
		public Random Luck = new Random();
		/// <summary>When the 48-hour gift may be taken next (at once for a new player).</summary>
		public DateTime GiftDue;
	}
}
