// Stands in for the game server's handlers of the shop (商城): goods, buying, gifts to friends.
using System;
using System.Collections.Generic;
using pEntitys.xml;
using protoc;
using protoc.error_code;
using protoc.gameproto;

namespace GameServerStandIn
{
	sealed partial class GatePort
	{
		/// <summary>The reply to one request of this area, or null when it is not one.</summary>
		byte[] Mall(ProtocType pid, byte[] body, Player player)
		{
			switch (pid)
			{
				case ProtocType.GetShangChengGoodsListReq:
					return Join(Wire.Frame(ProtocType.TodayBuyItemLimitNtf, LimitsLeft(player)), Wire.Frame(ProtocType.GetShangChengGoodsListAck, MallGoods()));
				case ProtocType.BuyGoodsReq:
					return BuyMallGoods(Wire.Read<BuyGoodsReq>(body), player);
				case ProtocType.SendGoodsToFriendReq:
					return SendGoodsToFriend(Wire.Read<SendGoodsToFriendReq>(body), player);
			}
			return null;
		}

		/// <summary>The 商城 (shop 2) by label, from gs_gameshop.xml; 活动商品 carry the seconds left and the daily limit.</summary>
		static GetShangChengGoodsListAck MallGoods()
		{
			GetShangChengGoodsListAck ack = new GetShangChengGoodsListAck { shop_id = 2 };
			LabelShangChengGoods yuanBao = new LabelShangChengGoods { label_name = "元宝区" };
			foreach (var g in Shop.gameshopSCYBDict.Values)
			{
				yuanBao.sellgoodslist.Add(new ShangChengGoods { id = (uint)g.id, kind = (uint)g.kind, price = (uint)g.price, sell_type = g.seltype });
			}
			LabelShangChengGoods dianQuan = new LabelShangChengGoods { label_name = "点券区" };
			foreach (var g in Shop.gameshopSCDQDict.Values)
			{
				dianQuan.sellgoodslist.Add(new ShangChengGoods { id = (uint)g.id, kind = (uint)g.kind, price = (uint)g.price, sell_type = g.seltype });
			}
			LabelShangChengGoods huoDong = new LabelShangChengGoods { label_name = "活动商品" };
			foreach (var g in Shop.gameshopHDSPDict.Values)
			{
				huoDong.sellgoodslist.Add(new ShangChengGoods { id = (uint)g.id, kind = (uint)g.kind, price = (uint)g.price, price_1 = (uint)g.price_1,
					end_time = (long)(DateTime.Parse(g.end_time) - DateTime.Now).TotalSeconds, limit_number = g.limit_number_per_day, sell_type = g.seltype });
			}
			ack.labels.Add(yuanBao);
			ack.labels.Add(dianQuan);
			ack.labels.Add(huoDong);
			return ack;
		}

		/// <summary>How many of each 活动商品 the player may still buy today.</summary>
		static TodayBuyItemLimitNtf LimitsLeft(Player player)
		{
			TodayBuyItemLimitNtf ntf = new TodayBuyItemLimitNtf();
			foreach (var g in Shop.gameshopHDSPDict.Values)
			{
				int bought;
				player.BoughtToday.TryGetValue((uint)g.id, out bought);
				ntf.limit_buy.Add(new LimitBuyItem { item_id = (uint)g.id, number = g.limit_number_per_day - bought });
			}
			return ntf;
		}

		/// <summary>The price of goods of the 商城 under that label, or 0 when it has none.</summary>
		static uint MallPrice(string label, uint id)
		{
			GameShopConfig.gameshopSCItem sc;
			GameShopConfig.gameshopHDItem hd;
			if (label == "元宝区" && Shop.gameshopSCYBDict.TryGetValue((int)id, out sc) || label == "点券区" && Shop.gameshopSCDQDict.TryGetValue((int)id, out sc))
			{
				return (uint)sc.price;
			}
			return label == "活动商品" && Shop.gameshopHDSPDict.TryGetValue((int)id, out hd) ? (uint)hd.price : 0;
		}

		/// <summary>The 商城 (shop 2) sells for yuan-bao at its price times the number; too few yuan-bao
		/// are refused. The goods join the bag; 活动商品 count against today's limit.</summary>
		byte[] BuyMallGoods(BuyGoodsReq req, Player player)
		{
			uint price = MallPrice(req.label_name, req.id);
			if (req.shop_id != 2 || price == 0)
			{
				return null;
			}
			long cost = (long)price * req.number;
			if (cost > player.Base.yuan_bao)
			{
				return Wire.Frame(ProtocType.BuyGoodsAck, new BuyGoodsAck { error_no = (int)ERROR_CODE.ERR_YUANBAO_IS_NOT_ENOUGH });
			}
			player.Base.yuan_bao -= (uint)cost;
			List<byte[]> frames = new List<byte[]> { Wire.Frame(ProtocType.UpdateYuanBao, new UpdateYuanBao { yuan_bao = player.Base.yuan_bao }), GiveGoods(player, req.id, req.kind, req.number) };
			if (req.label_name == "活动商品")
			{
				int bought;
				player.BoughtToday.TryGetValue(req.id, out bought);
				player.BoughtToday[req.id] = bought + (int)req.number;
				frames.Add(Wire.Frame(ProtocType.TodayBuyItemLimitNtf, LimitsLeft(player)));
			}
			frames.Add(Wire.Frame(ProtocType.BuyGoodsAck, new BuyGoodsAck()));
			return Join(frames.ToArray());
		}

		/// <summary>Gives goods of the 元宝区 to a friend of the player's list, paid by the giver in
		/// yuan-bao; an unknown friend or too few yuan-bao is refused.</summary>
		byte[] SendGoodsToFriend(SendGoodsToFriendReq req, Player player)
		{
			PlayerMessage friend = player.Friends.Find(f => f.name == req.player_name);
			Player to = friend == null ? null : server.FindPlayer(friend.playerid);
			if (to == null)
			{
				return Wire.Frame(ProtocType.SendGoodsToFriendAck, new SendGoodsToFriendAck { err_no = (int)ERROR_CODE.ERR_CAN_NOT_FIND_THE_PLAYER });
			}
			long cost = (long)MallPrice(req.label_name, req.id) * req.number;
			if (cost == 0 || cost > player.Base.yuan_bao)
			{
				return Wire.Frame(ProtocType.SendGoodsToFriendAck, new SendGoodsToFriendAck { err_no = (int)ERROR_CODE.ERR_YUANBAO_IS_NOT_ENOUGH });
			}
			player.Base.yuan_bao -= (uint)cost;
			GiveGoods(to, req.id, req.kind, req.number);
			return Join(Wire.Frame(ProtocType.UpdateYuanBao, new UpdateYuanBao { yuan_bao = player.Base.yuan_bao }),
				Wire.Frame(ProtocType.SendGoodsToFriendAck, new SendGoodsToFriendAck()));
		}

		/// <summary>Adds goods to a player's bag, stacked on a kept item of the same id; the push that tells it.</summary>
		byte[] GiveGoods(Player player, uint id, uint kind, uint number)
		{
			NormalItem kept = player.Items.Find(i => i.@base.goods_id == id);
			if (kept != null)
			{
				kept.@base.number += number;
				return Wire.Frame(ProtocType.UpdateNormalItemNumber, new UpdateNormalItemNumber { item_id = kept.@base.qwID, item_number = kept.@base.number });
			}
			NormalItem item = new NormalItem { @base = new goods_base { qwID = server.NewId(), goods_kind = kind, goods_id = id, number = number } };
			player.Items.Add(item);
			return Wire.Frame(ProtocType.AddNormalItem, new AddNormalItem { item = item });
		}
	}

	public sealed partial class Player
	{
		/// <summary>How many of each 活动商品 the player bought today.</summary>
		public readonly Dictionary<uint, int> BoughtToday = new Dictionary<uint, int>();
	}
}
