// Stands in for the game server's Yellow Turban chain (黄巾连破): the stages of gs_huangjin.xml fought queue after queue, the day's counts, the chain's reward.
using System.Collections.Generic;
using System.IO;
using pEntitys.xml;
using protoc;
using protoc.error_code;
using protoc.gameproto;

namespace GameServerStandIn
{
	public sealed partial class Player
	{
		/// <summary>Yuan-bao a bought chain costs; a VIP level buys one a day.</summary>
		public const int HuangJinCountYuanBao = 20;

		/// <summary>The chain: today's starts and buys, the last stage open, the stage and queue it is at, the stage's losses, each stage's state this chain.</summary>
		public int HjUsed;
		public int HjBought;
		public int HjOpen;
		public int HjStep;
		public int HjQueue;
		public int HjFails;
		/// <summary>Why the chain ended (an ERROR_CODE), 0 while it goes on or before the first.</summary>
		public int HjEnd;
		public readonly List<ThisTimeHuangJinWar> HjWars = new List<ThisTimeHuangJinWar>();
		/// <summary>The awards (gs_huangjin.xml "kind:id:number,…") of the stages cleared and not yet taken.</summary>
		public readonly List<string> HjAwards = new List<string>();

		public bool HjRunning
		{
			get { return HjStep != 0 && HjEnd == 0; }
		}
	}

	sealed partial class GatePort
	{
		static readonly HuangJinConfig HuangJin = Xml<HuangJinConfig>("gs_huangjin.xml");

		/// <summary>The reply to one request of this area, or null when it is not one.</summary>
		byte[] HuangJinChain(ProtocType pid, byte[] body, Player player)
		{
			if (player.HjOpen == 0)
			{
				player.HjOpen = HuangJin.stepList[0].id;
			}
			switch (pid)
			{
				case ProtocType.HuangJinPanleDataReq:
					return HuangJinPanel(player);
				case ProtocType.KaiShiHuangJinLianPoReq:
					return HuangJinStart((int)Wire.Read<KaiShiHuangJinLianPoReq>(body).step, player);
				case ProtocType.ZhongZhiHuangJinLianPoReq:
					return player.HjRunning ? HuangJinEnd(player, ERROR_CODE.ERR_SHOU_DONG_JIE_SHU)
						: Wire.Frame(ProtocType.EndHuangJinWarReasonNtf, new EndHuangJinWarReasonNtf { err_no = (int)ERROR_CODE.ERR_HUANG_JIN_PO_MEI_KAI_SHI });
				case ProtocType.LingQuHuangJinLianPoJiangLiReq:
					return HuangJinReward(player);
				case ProtocType.BuyHuangJinCountReq:
					return HuangJinBuy(player);
			}
			return null;
		}

		static byte[] HuangJinPanel(Player p)
		{
			HuangJinPanleDataAck ack = new HuangJinPanleDataAck
			{
				today_use_count = p.HjUsed,
				max_today_use_count = (int)HuangJin.freeCount + p.HjBought,
				today_buy_count = p.HjBought,
				max_today_buy_count = (int)p.Base.vip_level,
				cur_last_jiesuo = p.HjOpen,
				cur_step = p.HjStep,
				cur_step_queue_index = p.HjQueue,
				end_war_reason = p.HjEnd,
				cur_step_fail_count = p.HjFails
			};
			ack.warlogs.AddRange(p.HjWars);
			return Wire.Frame(ProtocType.HuangJinPanleDataAck, ack);
		}

		/// <summary>
		/// A new chain (a count of the day) from an open stage, or the one going on, goes on: the
		/// campaign formation (0) fights the stage's queues in turn (each queue's name, the stage's
		/// general at the queue's level); a stage won opens the next and its award waits to be
		/// taken, the last one ends the chain; a lost fight stops it there, and the stage's
		/// failCount-th loss ends it.
		/// </summary>
		byte[] HuangJinStart(int stepId, Player p)
		{
			int index = HuangJin.stepList.FindIndex(s => s.id == stepId);
			ERROR_CODE error = ERROR_CODE.ERR_SUCCESS;
			if (!p.HjRunning)
			{
				error = p.HjUsed >= HuangJin.freeCount + p.HjBought ? ERROR_CODE.ERR_MEI_YOU_ZU_GOU_CI_SHU
					: index < 0 || index > HuangJin.stepList.FindIndex(s => s.id == p.HjOpen) ? ERROR_CODE.ERR_GUAN_KA_FEI_FA : ERROR_CODE.ERR_SUCCESS;
				if (error == ERROR_CODE.ERR_SUCCESS)
				{
					p.HjUsed++;
					p.HjWars.Clear();
					p.HjStep = stepId;
					p.HjQueue = 0;
					p.HjFails = 0;
					p.HjEnd = 0;
				}
			}
			List<byte[]> frames = new List<byte[]> { Wire.Frame(ProtocType.KaiShiHuangJinLianPoAck, new KaiShiHuangJinLianPoAck { err_no = (int)error }) };
			while (error == ERROR_CODE.ERR_SUCCESS)
			{
				HuangJinConfig.stepItem step = HuangJin.stepList.Find(s => s.id == p.HjStep);
				HuangJinConfig.QueueItem queue = step.queueItem[p.HjQueue];
				ReoprtWarLog log = War(PlayerSide(p, 0, 1, 5), EnemySide(queue.name, (uint)step.armId, queue.queue_level), E_WAR_TYPE.e_WarToHuangJin, false);
				frames.Add(Wire.Frame(ProtocType.ReoprtWarLog, log));
				ThisTimeHuangJinWar war = p.HjWars.Find(w => w.step == step.id);
				if (war == null)
				{
					p.HjWars.Add(war = new ThisTimeHuangJinWar { step = step.id });
				}
				if (log.result.winner_id != p.DigitId)
				{
					war.step_state = -1;
					p.HjFails++;
					if (p.HjFails >= HuangJin.failCount)
					{
						return Join(Join(frames.ToArray()), HuangJinEnd(p, ERROR_CODE.ERR_ZHAN_BAI_JIE_SHU));
					}
					break;
				}
				if (++p.HjQueue < step.queueItem.Count)
				{
					continue;
				}
				war.step_state = 1;
				p.HjAwards.Add(step.award);
				int next = HuangJin.stepList.IndexOf(step) + 1;
				if (next == HuangJin.stepList.Count)
				{
					return Join(Join(frames.ToArray()), HuangJinEnd(p, ERROR_CODE.ERR_TONG_GUANG_JIE_SHU));
				}
				p.HjOpen = HuangJin.stepList[System.Math.Max(next, HuangJin.stepList.FindIndex(s => s.id == p.HjOpen))].id;
				p.HjStep = HuangJin.stepList[next].id;
				p.HjQueue = 0;
				p.HjFails = 0;
			}
			frames.Add(HuangJinPanel(p));
			return Join(frames.ToArray());
		}

		static byte[] HuangJinEnd(Player p, ERROR_CODE reason)
		{
			p.HjEnd = (int)reason;
			return Join(HuangJinPanel(p), Wire.Frame(ProtocType.EndHuangJinWarReasonNtf, new EndHuangJinWarReasonNtf { err_no = (int)reason }));
		}

		/// <summary>The awards of the stages cleared (6 gold, 1 exp), once the chain has ended.</summary>
		byte[] HuangJinReward(Player p)
		{
			ERROR_CODE error = p.HjRunning ? ERROR_CODE.ERR_LIAN_PO_JIN_XING_ZHONG : p.HjAwards.Count == 0 ? ERROR_CODE.ERR_MEI_YOU_KE_YI_LINGQU_DE_JIANGLI : ERROR_CODE.ERR_SUCCESS;
			byte[] ack = Wire.Frame(ProtocType.LingQuHuangJinLianPoJiangLiAck, new LingQuHuangJinLianPoJiangLiAck { err_no = (int)error });
			if (error != ERROR_CODE.ERR_SUCCESS)
			{
				return ack;
			}
			foreach (string award in p.HjAwards)
			{
				Award(p, new TuituConfig.StepItem { award = award });
			}
			p.HjAwards.Clear();
			return Join(ack, Wire.Frame(ProtocType.UpdateExp, new UpdateExp { exp = p.Base.exp }), Wire.Frame(ProtocType.UpdateGold, new UpdateGold { gold = p.Base.gold }));
		}

		/// <summary>A chain more for yuan-bao, as many a day as the VIP level.</summary>
		byte[] HuangJinBuy(Player p)
		{
			ERROR_CODE error = p.HjBought >= p.Base.vip_level ? ERROR_CODE.ERR_DA_DAO_ZUI_DA_GOU_MAI_CI_SHU
				: p.Base.yuan_bao < Player.HuangJinCountYuanBao ? ERROR_CODE.ERR_YUANBAO_IS_NOT_ENOUGH : ERROR_CODE.ERR_SUCCESS;
			byte[] ack = Wire.Frame(ProtocType.BuyHuangJinCountAck, new BuyHuangJinCountAck { err_no = (int)error });
			if (error != ERROR_CODE.ERR_SUCCESS)
			{
				return ack;
			}
			p.Base.yuan_bao -= Player.HuangJinCountYuanBao;
			p.HjBought++;
			return Join(Wire.Frame(ProtocType.UpdateYuanBao, new UpdateYuanBao { yuan_bao = p.Base.yuan_bao }), HuangJinPanel(p), ack);
		}
	}
}
