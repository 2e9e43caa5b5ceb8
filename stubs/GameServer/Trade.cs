// Stands in for the game server's trade market (交易): generals put on sale for 将魂 or 元宝 and taken off, the search with its filters, buying, the trades done and the seller collecting the proceeds.
using System.Collections.Generic;
using System.Linq;
using protoc;
using protoc.error_code;
using protoc.gameproto;

namespace GameServerStandIn
{
	public sealed partial class GameServer
	{
		/// <summary>The generals on sale, server-wide, in the order they were put on sale.</summary>
		public readonly List<TradeGoods> Market = new List<TradeGoods>();
	}

	/// <summary>A general on sale: its seller (who keeps it till it is bought), the price in the currency (0 将魂, 1 元宝) and the end of the sale (unix seconds).</summary>
	public sealed class TradeGoods
	{
		public Player Seller;
		public ArmRecord Arm;
		public uint Price;
		public uint Currency;
		public long End;
	}

	public sealed partial class Player
	{
		/// <summary>The 元宝 the trade screens and the main bar show (the client's qYuanBao; Base.yuan_bao is the 礼券). Starts at 0.</summary>
		public uint QYuanBao;
		/// <summary>The trades done, newest first: trade_state 0 bought, 1 sold.</summary>
		public readonly List<FinishTradeData> Trades = new List<FinishTradeData>();
		/// <summary>The proceeds of sales not yet collected.</summary>
		public readonly List<AwardData> Proceeds = new List<AwardData>();
	}

	sealed partial class GatePort
	{
		/// <summary>The client's pages hold three rows.</summary>
		const int TradePage = 3;

		/// <summary>The reply to one request of this area, or null when it is not one.</summary>
		byte[] Trade(ProtocType pid, byte[] body, Player player)
		{
			switch (pid)
			{
				case ProtocType.GetTradingGoodsReq:
					GetTradeingGoodsAck mine = new GetTradeingGoodsAck { curpage = 1, pagesum = 1 };
					mine.tradegoods.AddRange(server.Market.Where(g => g.Seller == player).Select(g =>
						new TradingGoodsData { id = g.Arm.qwid, price = g.Price, currency_kind = g.Currency, end_time = g.End - Player.UnixNow() }));
					mine.datasum = (uint)mine.tradegoods.Count;
					return Wire.Frame(ProtocType.GetTradeingGoodsAck, mine);
				case ProtocType.PutArmOnSellReq:
					return PutOnSale(Wire.Read<PutArmOnSellReq>(body), player);
				case ProtocType.PutArmOffSellReq:
					ulong id = Wire.Read<PutArmOffSellReq>(body).arm_id;
					int removed = server.Market.RemoveAll(g => g.Seller == player && g.Arm.qwid == id);
					return Wire.Frame(ProtocType.PutArmOffSellAck, new PutArmOffSellAck { arm_id = id,
						err_no = removed == 0 ? (int)ERROR_CODE.ERR_NOT_FIND_ARM_IN_SELL : 0 });
				case ProtocType.SearchTradeGoodsReq:
					return Search(Wire.Read<SearchTradeGoodsReq>(body), player);
				case ProtocType.BuyArmInExchangeReq:
					return Buy(Wire.Read<BuyArmInExchangeReq>(body).arm_id, player);
				case ProtocType.GetFinishTradeGoodsReq:
					uint page, pages;
					GetFinishTradeGoodsAck done = new GetFinishTradeGoodsAck();
					done.tradedata.AddRange(Pages(player.Trades, Wire.Read<GetFinishTradeGoodsReq>(body).pagenumber, out page, out pages));
					done.curpage = page;
					done.pagesum = pages;
					return Wire.Frame(ProtocType.GetFinishTradeGoodsAck, done);
				case ProtocType.GetSellGoodsAwardReq:
					GetSellGoodsAwardAck proceeds = new GetSellGoodsAwardAck();
					proceeds.data.AddRange(player.Proceeds);
					return Wire.Frame(ProtocType.GetSellGoodsAwardAck, proceeds);
				case ProtocType.GetTradeGoodsAwardReq:
					return Collect(Wire.Read<GetTradeGoodsAwardReq>(body).goodsid, player);
			}
			return null;
		}

		/// <summary>The 元宝 the client holds (sent at login).</summary>
		static byte[] TradePushes(Player p)
		{
			return Wire.Frame(ProtocType.UpdateQYuanBao, new UpdateQYuanBao { qYuanBao = p.QYuanBao });
		}

		/// <summary>A general of one's own, in no formation and not on sale yet, at 30 or more, for keep_sell_time days.</summary>
		byte[] PutOnSale(PutArmOnSellReq req, Player player)
		{
			ArmRecord arm = player.Arms.Find(a => a.qwid == req.arm_id);
			ERROR_CODE error = arm == null ? ERROR_CODE.ERR_SELECT_ARM_NOT_EXIST
				: player.Formations.Any(f => f.arm.Any(a => a.arm_id == arm.qwid)) ? ERROR_CODE.ERR_CAN_NOT_SELL_ARM
				: server.Market.Any(g => g.Arm == arm) ? ERROR_CODE.ERR_THE_ARM_IN_SELL
				: req.sell_price < 30 || req.currency_kind < 0 || req.currency_kind > 1 ? ERROR_CODE.ERR_SET_PRICE_FOR_SELL_ERROR : ERROR_CODE.ERR_SUCCESS;
			if (error == ERROR_CODE.ERR_SUCCESS)
			{
				server.Market.Add(new TradeGoods { Seller = player, Arm = arm, Price = req.sell_price, Currency = (uint)req.currency_kind,
					End = Player.UnixNow() + req.keep_sell_time * 86400L });
			}
			return Wire.Frame(ProtocType.PutArmOnSellAck, new PutArmOnSellAck { arm_id = req.arm_id, err_no = (int)error });
		}

		/// <summary>Others' generals on sale in the currency asked for, through the filters (0: any): quality, class, troop kind, cost.</summary>
		byte[] Search(SearchTradeGoodsReq req, Player player)
		{
			long now = Player.UnixNow();
			List<TradeData> found = new List<TradeData>();
			foreach (TradeGoods g in server.Market.Where(g => g.Seller != player && g.Currency == req.currency_kind && g.End > now))
			{
				protoc.tableconfig.CardRecord card = Cards.Find(c => c.id == g.Arm.card_id);
				if ((req.pingzhi == 0 || card.pin_zhi == req.pingzhi) && (req.zhiye == 0 || card.zhi_ye == req.zhiye)
					&& (req.bingzhong == 0 || card.bing_zhong == req.bingzhong) && (req.cost == 0 || card.fcost == req.cost))
				{
					List<uint> skills = g.Arm.skills;
					found.Add(new TradeData { id = g.Arm.qwid, cardid = g.Arm.card_id, wu = g.Arm.wu, fang = g.Arm.fang, minjie = g.Arm.minjie,
						zhi = g.Arm.zhi, ren = g.Arm.ren, exploit = g.Arm.exploit, bingzhong = (uint)card.bing_zhong, zhi_ye = (uint)card.zhi_ye, fcost = card.fcost,
						skill_1 = skills.ElementAtOrDefault(0), skill_2 = skills.ElementAtOrDefault(1), skill_3 = skills.ElementAtOrDefault(2),
						sell_price = g.Price, lasttime = g.End - now });
				}
			}
			uint page, pages;
			SearchTradeGoodsAck ack = new SearchTradeGoodsAck();
			ack.tradegoods.AddRange(Pages(found, req.curpage, out page, out pages));
			ack.curpage = page;
			ack.pagesum = pages;
			return Wire.Frame(ProtocType.SearchTradeGoodsAck, ack);
		}

		/// <summary>The rows the client cuts into pages: from the page before the one asked for (1-based) to the one after it.</summary>
		static IEnumerable<T> Pages<T>(List<T> rows, uint page, out uint curpage, out uint pagesum)
		{
			pagesum = (uint)((rows.Count + TradePage - 1) / TradePage);
			curpage = System.Math.Max(1, System.Math.Min(page, pagesum));
			int first = (int)System.Math.Max(curpage, 2) - 2;
			return rows.Skip(first * TradePage).Take(3 * TradePage);
		}

		/// <summary>The buyer pays the price; the general leaves the seller (told at once if online) for the buyer; the seller's proceeds wait to be collected.</summary>
		byte[] Buy(ulong armId, Player player)
		{
			TradeGoods goods = server.Market.Find(g => g.Arm.qwid == armId && g.Seller != player);
			uint held = goods == null || goods.Currency == 0 ? player.Base.np : player.QYuanBao;
			ERROR_CODE error = goods == null ? ERROR_CODE.ERR_NOT_FIND_ARM_IN_SELL
				: goods.Price > held ? (goods.Currency == 0 ? ERROR_CODE.ERR_NP_IS_NOT_ENOUGH : ERROR_CODE.ERR_YUANBAO_IS_NOT_ENOUGH) : ERROR_CODE.ERR_SUCCESS;
			if (error != ERROR_CODE.ERR_SUCCESS)
			{
				return Wire.Frame(ProtocType.BuyArmInExchangeAck, new BuyArmInExchangeAck { arm_id = armId, err_no = (int)error });
			}
			server.Market.Remove(goods);
			Player seller = goods.Seller;
			seller.Arms.Remove(goods.Arm);
			player.Arms.Add(goods.Arm);
			ulong goodsId = server.NewId();
			seller.Proceeds.Add(new AwardData { goodsid = goodsId, card_id = goods.Arm.card_id, sell_price = goods.Price, currency_kind = goods.Currency });
			foreach (Player p in new[] { player, seller })
			{
				p.Trades.Insert(0, new FinishTradeData { goodsid = goodsId, card_id = goods.Arm.card_id, trade_state = p == player ? 0u : 1u,
					sell_price = goods.Price, currency_kind = goods.Currency, lasttime = Player.UnixNow() });
			}
			if (seller.Gate != null)
			{
				seller.Gate.Push(Wire.Frame(ProtocType.DelArm, new DelArm { id = armId }));
			}
			return Join(Pay(player, goods.Currency, -(long)goods.Price), Wire.Frame(ProtocType.AddArm, new AddArm { arm = goods.Arm }),
				Wire.Frame(ProtocType.BuyArmInExchangeAck, new BuyArmInExchangeAck { arm_id = armId }));
		}

		/// <summary>A sale's proceeds go to the seller's 将魂 or 元宝, once.</summary>
		byte[] Collect(ulong goodsId, Player player)
		{
			AwardData award = player.Proceeds.Find(a => a.goodsid == goodsId);
			if (award == null)
			{
				return Wire.Frame(ProtocType.GetTradeGoodsAwardAck, new GetTradeGoodsAwardAck { goodsid = goodsId, err_no = (int)ERROR_CODE.ERR_NOT_FIND_ARM_IN_SELL });
			}
			player.Proceeds.Remove(award);
			return Join(Pay(player, award.currency_kind, award.sell_price), Wire.Frame(ProtocType.GetTradeGoodsAwardAck, new GetTradeGoodsAwardAck { goodsid = goodsId }));
		}

		/// <summary>Adds (or takes) an amount of 将魂 (0) or 元宝 (1); the client's update.</summary>
		static byte[] Pay(Player p, uint currency, long amount)
		{
			if (currency == 0)
			{
				p.Base.np = (uint)(p.Base.np + amount);
				return Wire.Frame(ProtocType.UpdateNP, new UpdateNP { np = p.Base.np });
			}
			p.QYuanBao = (uint)(p.QYuanBao + amount);
			return TradePushes(p);
		}
	}
}
