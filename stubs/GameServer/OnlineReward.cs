// Stands in for the game server's daily online reward (每日累计在线): a gift of gold after each stretch of time online.
using System;
using protoc;
using protoc.error_code;
using protoc.gameproto;

namespace GameServerStandIn
{
	sealed partial class GatePort
	{
		/// <summary>Gold of each of the day's gifts (activity ids 1, 2, 3); after the last the button hides.</summary>
		static readonly int[] OnlineGifts = { 1000, 2000, 3000 };

		byte[] OnlineReward(PythonMsgType id, byte[] body, Player player)
		{
			switch (id)
			{
				case PythonMsgType.PyMeiRiLeiJiZaiXianGiftInfoReq:
					return OnlineRewardInfo(player);
				case PythonMsgType.PyMeiRiLeiJiZaiXianGetGiftReq:
					return OnlineRewardTake(Wire.Read<PyMeiRiLeiJiZaiXianGetGiftReq>(body), player);
			}
			return null;
		}

		/// <summary>The next gift and when it is due: the first counts from the day's first login, each next from the claim before.</summary>
		byte[] OnlineRewardInfo(Player p)
		{
			if (p.OnlineGiftDue == DateTime.MinValue)
			{
				p.OnlineGiftDue = DateTime.UtcNow.AddSeconds(server.OnlineGiftSeconds);
			}
			PyMeiRiLeiJiZaiXianGiftInfoAck info = new PyMeiRiLeiJiZaiXianGiftInfoAck();
			if (p.OnlineGiftsTaken < OnlineGifts.Length)
			{
				uint now = (uint)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds;
				info.activity_id = (uint)p.OnlineGiftsTaken + 1;
				info.server_time = now;
				info.next_time = now + (uint)Player.SecondsLeft(p.OnlineGiftDue);
				info.gift_info = new BattleAward { awardtype = 1, itemnumber = OnlineGifts[p.OnlineGiftsTaken] };
			}
			return Wire.PyFrame(PythonMsgType.PyMeiRiLeiJiZaiXianGiftInfoAck, info);
		}

		/// <summary>The gift's gold once its time is up; before it, or for another gift than the next, 冷却时间未到.</summary>
		byte[] OnlineRewardTake(PyMeiRiLeiJiZaiXianGetGiftReq req, Player p)
		{
			if (req.activity_id != p.OnlineGiftsTaken + 1 || p.OnlineGiftsTaken >= OnlineGifts.Length || Player.SecondsLeft(p.OnlineGiftDue) > 0)
			{
				return Wire.PyFrame(PythonMsgType.PyMeiRiLeiJiZaiXianGetGiftAck, new PyMeiRiLeiJiZaiXianGetGiftAck { error_code = (int)ERROR_CODE.ERR_STILL_CD });
			}
			p.Base.gold += (uint)OnlineGifts[p.OnlineGiftsTaken++];
			p.OnlineGiftDue = DateTime.UtcNow.AddSeconds(server.OnlineGiftSeconds);
			return Join(Wire.Frame(ProtocType.UpdateGold, new UpdateGold { gold = p.Base.gold }),
				Wire.PyFrame(PythonMsgType.PyMeiRiLeiJiZaiXianGetGiftAck, new PyMeiRiLeiJiZaiXianGetGiftAck()));
		}
	}

	public sealed partial class GameServer
	{
		/// <summary>How long online each daily gift waits for (a test may shorten it).</summary>
		public int OnlineGiftSeconds = 600;
	}

	public sealed partial class Player
	{
		/// <summary>When the next online gift may be taken (MinValue: not counting yet); the gifts taken today.</summary>
		public DateTime OnlineGiftDue = DateTime.MinValue;
		public int OnlineGiftsTaken;
	}
}
