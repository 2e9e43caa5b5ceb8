// Stands in for the game server's handlers of buying and keeping items.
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
		/// <summary>The shops' goods and prices, from the game's own gs_gameshop.xml.</summary>
		static readonly GameShopConfig Shop = Xml<GameShopConfig>("gs_gameshop.xml");

		/// <summary>The reply to one request of this area, or null when it is not one.</summary>
		byte[] Items(ProtocType pid, byte[] body, Player player)
		{
			switch (pid)
			{
				case ProtocType.BuyGoodsReq:
					return BuyGoods(Wire.Read<BuyGoodsReq>(body), player);
				case ProtocType.EnterSocialReq:
					EnterSocialAck social = new EnterSocialAck();
					social.player.AddRange(player.Friends);
					return Wire.Frame(ProtocType.EnterSocialAck, social);
			}
			return null;
		}

		/// <summary>The item shop (shop 1) sells for gold at its price times the number; too little
		/// gold is refused. The goods join the bag, stacked on a kept item of the same id.</summary>
		byte[] BuyGoods(BuyGoodsReq req, Player player)
		{
			GameShopConfig.gameshopDJDItem goods;
			if (req.shop_id != 1 || !Shop.gameshopDJDDict.TryGetValue((int)req.id, out goods))
			{
				return null;
			}
			long cost = (long)goods.price * req.number;
			if (cost > player.Base.gold)
			{
				return Wire.Frame(ProtocType.BuyGoodsAck, new BuyGoodsAck { error_no = (int)ERROR_CODE.ERR_NOT_ENOUGH_GOLD });
			}
			player.Base.gold -= (uint)cost;
			byte[] bag;
			NormalItem kept = player.Items.Find(i => i.@base.goods_id == req.id);
			if (kept != null)
			{
				kept.@base.number += req.number;
				bag = Wire.Frame(ProtocType.UpdateNormalItemNumber, new UpdateNormalItemNumber { item_id = kept.@base.qwID, item_number = kept.@base.number });
			}
			else
			{
				NormalItem item = new NormalItem { @base = new goods_base { qwID = server.NewId(), goods_kind = (uint)goods.kind, goods_id = req.id, number = req.number } };
				player.Items.Add(item);
				bag = Wire.Frame(ProtocType.AddNormalItem, new AddNormalItem { item = item });
			}
			return Join(Wire.Frame(ProtocType.UpdateGold, new UpdateGold { gold = player.Base.gold }), bag,
				Wire.Frame(ProtocType.BuyGoodsAck, new BuyGoodsAck()));
		}
	}

	public sealed partial class Player
	{
		/// <summary>The friends EnterSocialAck lists.</summary>
		public readonly List<PlayerMessage> Friends = new List<PlayerMessage>();
	}
}
