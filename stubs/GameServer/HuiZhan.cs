// Stands in for the game server's faction battle (会战): the two camps, their three lanes and camps, joining a side and a lane, the fights pushed over time, buffs, war reports and ranks.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using protoc;
using protoc.error_code;
using protoc.gameproto;

namespace GameServerStandIn
{
	public sealed partial class Player
	{
		/// <summary>The player in the faction battle; playerid 0 until a side is joined.</summary>
		public BattlePersonData HuiZhan = new BattlePersonData();
		public readonly List<JunQingLog> HuiZhanLogs = new List<JunQingLog>();
		public readonly Dictionary<ulong, ReoprtWarLog> HuiZhanWars = new Dictionary<ulong, ReoprtWarLog>();
		public DateTime HuiZhanCdEnd;
		public int HuiZhanFights;
		public Timer HuiZhanTimer;
	}

	public sealed partial class GameServer
	{
		/// <summary>How long a faction battle lasts from the first look at its panel.</summary>
		public int HuiZhanSeconds = 1800;
		/// <summary>The battle: red camp (刘备, color -1) against blue (董卓, color 1); null until first asked for.</summary>
		public GetBattlePanelAck HuiZhan;
		internal DateTime HuiZhanEnd;
		internal readonly List<Player> HuiZhanMembers = new List<Player>();
	}

	sealed partial class GatePort
	{
		const int RedMaster = 1, BlueMaster = 9;
		/// <summary>Seconds between the fights of a war, and the CD after it ends.</summary>
		const int HuiZhanRound = 3, HuiZhanCd = 60;
		/// <summary>Gold a buffer costs, a time more for each one the camp has.</summary>
		const int HuiZhanBufferGold = 1000;

		/// <summary>The reply to one request of this area, or null when it is not one.</summary>
		byte[] HuiZhan(ProtocType pid, byte[] body, Player player)
		{
			switch (pid)
			{
				case ProtocType.GetBattlePanelReq:
					return Wire.Frame(ProtocType.GetBattlePanelAck, BattlePanel(player));
				case ProtocType.JoinBattleReq:
					return JoinBattle(Wire.Read<JoinBattleReq>(body).masterid, player);
				case ProtocType.JoinBattleWarStartReq:
					return StartBattleWar(Wire.Read<JoinBattleWarStartReq>(body).queueid, player);
				case ProtocType.AddBattleBufferReq:
					return AddBattleBuffer(Wire.Read<AddBattleBufferReq>(body).buffer_kind, player);
				case ProtocType.GetJunQingLogReq:
					GetJunQingLogAck logs = new GetJunQingLogAck();
					logs.logs.AddRange(player.HuiZhanLogs);
					return Wire.Frame(ProtocType.GetJunQingLogAck, logs);
				case ProtocType.ReoprtWarLogReq:
					ReoprtWarLog war;
					return player.HuiZhanWars.TryGetValue(Wire.Read<ReoprtWarLogReq>(body).uRead, out war) ? Wire.Frame(ProtocType.ReoprtWarLog, war) : null;
				case ProtocType.GetWuHuRankReq:
					GetWuHuRankAck wuHu = new GetWuHuRankAck();
					foreach (CampData camp in Battle.camps)
					{
						GetWuHuRankAck.CampWuHuRank r = new GetWuHuRankAck.CampWuHuRank { color = camp.color };
						r.wuhu.AddRange(Ranked(camp.masterid, m => m.total_score).Select((m, i) => new GetWuHuRankAck.WuHuRank { ridx = i + 1, name = m.Name, score = m.HuiZhan.total_score }));
						wuHu.camprank.Add(r);
					}
					return Wire.Frame(ProtocType.GetWuHuRankAck, wuHu);
				case ProtocType.GetBaLongRankReq:
					GetBaLongRankAck baLong = new GetBaLongRankAck();
					foreach (CampData camp in Battle.camps)
					{
						GetBaLongRankAck.CampBailongRank r = new GetBaLongRankAck.CampBailongRank { color = camp.color };
						r.balong.AddRange(Ranked(camp.masterid, m => m.shi_liansheng_count).Select((m, i) => new GetBaLongRankAck.BalongRank { ridx = i + 1, name = m.Name, score = m.HuiZhan.shi_liansheng_count }));
						baLong.camprank.Add(r);
					}
					return Wire.Frame(ProtocType.GetBaLongRankAck, baLong);
				case ProtocType.GetBaiLianRankReq:
					GetBaiLianRankAck baiLian = new GetBaiLianRankAck();
					foreach (CampData camp in Battle.camps)
					{
						GetBaiLianRankAck.CampBaiLianRank r = new GetBaiLianRankAck.CampBaiLianRank { color = camp.color };
						r.bailian.AddRange(Ranked(camp.masterid, m => m.win_count).Select((m, i) => new GetBaiLianRankAck.BaiLianRank { ridx = i + 1, name = m.Name, score = m.HuiZhan.win_count }));
						baiLian.camprank.Add(r);
					}
					return Wire.Frame(ProtocType.GetBaiLianRankAck, baiLian);
				case ProtocType.GetMyBattleRankReq:
					List<Player> all = server.HuiZhanMembers.OrderByDescending(m => m.HuiZhan.total_score).ToList();
					return Wire.Frame(ProtocType.GetMyBattleRankAck, new GetMyBattleRankAck { total_rank = all.IndexOf(player) + 1 });
			}
			return null;
		}

		/// <summary>The members of a camp, best first by that count.</summary>
		IEnumerable<Player> Ranked(int master, Func<BattlePersonData, int> by)
		{
			return server.HuiZhanMembers.Where(m => m.HuiZhan.masterid == master).OrderByDescending(m => by(m.HuiZhan));
		}

		/// <summary>
		/// The battle, made when first asked for: each camp has a queue on each of the three lanes
		/// (red queue ids 1, 4, 7 led by 关羽 张飞 赵云; blue -1, -4, -7 by 张角 袁绍 马腾) and the
		/// lane's three camps on its side (ids and X ±1..3 on lane 1, ±4..6, ±7..9; red holds the
		/// negative ones); state 2 (fighting) until the time is up, then 0 with the higher score's master as winner.
		/// </summary>
		GetBattlePanelAck Battle
		{
			get
			{
				GetBattlePanelAck b = server.HuiZhan;
				if (b == null)
				{
					b = server.HuiZhan = new GetBattlePanelAck { battle_name = "虎牢关之战", battle_state = 2, battle_step = 1 };
					server.HuiZhanEnd = DateTime.Now.AddSeconds(server.HuiZhanSeconds);
					b.camps.Add(new CampData { masterid = RedMaster, color = -1 });
					b.camps.Add(new CampData { masterid = BlueMaster, color = 1 });
					int[] red = { 2, 3, 4 }, blue = { 8, 13, 10 };
					for (int lane = 0; lane < 3; lane++)
					{
						b.queues_pair.Add(new BattleQueuePair
						{
							queue1 = new BattleQueue { id = lane * 3 + 1, cardid = red[lane], masterid = RedMaster, yingdiid = -(lane * 3 + 1), weather = lane, scene = lane * 4 + 1 },
							queue2 = new BattleQueue { id = -(lane * 3 + 1), cardid = blue[lane], masterid = BlueMaster, yingdiid = lane * 3 + 1, weather = lane, scene = lane * 4 + 1 }
						});
						for (int x = lane * 3 + 1; x <= lane * 3 + 3; x++)
						{
							b.yingdis.Add(new BattleYingDi { yingdiid = -x, X = -x, Y = lane + 1, masterid = RedMaster });
							b.yingdis.Add(new BattleYingDi { yingdiid = x, X = x, Y = lane + 1, masterid = BlueMaster });
						}
					}
				}
				if (b.battle_state == 2 && DateTime.Now >= server.HuiZhanEnd)
				{
					b.battle_state = 0;
					b.win_master_id = b.camps.OrderByDescending(c => c.total_score).First().masterid;
				}
				b.tingzhantime = (int)Math.Max(0, (server.HuiZhanEnd - DateTime.Now).TotalSeconds);
				return b;
			}
		}

		/// <summary>The battle as this player sees it (serialized at once, under server.Sync).</summary>
		GetBattlePanelAck BattlePanel(Player p)
		{
			GetBattlePanelAck b = Battle;
			p.HuiZhan.chetui_cd = (int)Player.SecondsLeft(p.HuiZhanCdEnd);
			b.person = p.HuiZhan;
			return b;
		}

		/// <summary>A side is joined once, while the battle is on.</summary>
		byte[] JoinBattle(int master, Player p)
		{
			CampData camp = Battle.camps.Find(c => c.masterid == master);
			ERROR_CODE error = Battle.battle_state != 2 ? ERROR_CODE.ERR_IN_BATTLE_WAR_END : camp == null ? ERROR_CODE.ERR_BATTLE_CAMP_NOT_FIND
				: p.HuiZhan.playerid != 0 ? ERROR_CODE.ERR_HAS_IN_BATTLE : ERROR_CODE.ERR_SUCCESS;
			if (error != ERROR_CODE.ERR_SUCCESS)
			{
				return Wire.Frame(ProtocType.JoinBattleAck, new JoinBattleAck { masterid = (int)p.HuiZhan.masterid, err_no = (int)error });
			}
			p.HuiZhan.playerid = p.DigitId;
			p.HuiZhan.masterid = master;
			p.HuiZhan.is_signup = true;
			server.HuiZhanMembers.Add(p);
			camp.join_number++;
			return Join(Wire.Frame(ProtocType.JoinBattleAck, new JoinBattleAck { masterid = master }),
				Wire.Frame(ProtocType.BattleJoinMemberNumberChangeNtf, new BattleJoinMemberNumberChangeNtf { master_id = master, number = camp.join_number }),
				Wire.Frame(ProtocType.BattleMemberInfoNtf, new BattleMemberInfoNtf { member = p.HuiZhan }));
		}

		/// <summary>
		/// A war on a lane of the player's side: refused in the CD after the last one (-426, the time
		/// left) or with a general without troops (-676); then a fight every HuiZhanRound seconds.
		/// </summary>
		byte[] StartBattleWar(int queueId, Player p)
		{
			BattleQueue queue = Battle.queues_pair.SelectMany(q => new[] { q.queue1, q.queue2 }).FirstOrDefault(q => q.id == queueId);
			long cd = Player.SecondsLeft(p.HuiZhanCdEnd);
			ERROR_CODE error = p.HuiZhan.playerid == 0 ? ERROR_CODE.ERR_YOU_DONT_JOIN_IN_BATTLE : Battle.battle_state != 2 ? ERROR_CODE.ERR_IN_BATTLE_WAR_END
				: queue == null || queue.masterid != p.HuiZhan.masterid ? ERROR_CODE.ERR_CANNOT_FIND_TARGET_JUN_TUAN
				: p.HuiZhan.cur_in_queueid != 0 ? ERROR_CODE.ERR_HAS_BEGIN_BATTLE_WAR : cd > 0 ? ERROR_CODE.ERR_IN_BATTLE_CHE_TUI
				: FormationArms(p).Any(a => a.binglizhi == 0) ? ERROR_CODE.ERR_BING_LI_0 : ERROR_CODE.ERR_SUCCESS;
			JoinBattleWarStartAck ack = new JoinBattleWarStartAck { queueid = queueId, err_no = (int)error, remainder_time = (int)cd };
			if (error != ERROR_CODE.ERR_SUCCESS)
			{
				return Wire.Frame(ProtocType.JoinBattleWarStartAck, ack);
			}
			p.HuiZhan.cur_in_queueid = queueId;
			p.HuiZhan.cur_liansheng = 0;
			p.HuiZhanFights = 0;
			queue.member_number++;
			p.HuiZhanTimer = new Timer(_ => BattleRound(p, queue), null, HuiZhanRound * 1000, HuiZhanRound * 1000);
			return Join(Wire.Frame(ProtocType.JoinBattleWarStartAck, ack), Wire.Frame(ProtocType.BattleStepNtf, new BattleStepNtf { battle_state = Battle.battle_state }),
				Wire.Frame(ProtocType.BattleQueueMemberNumberChangeNtf, new BattleQueueMemberNumberChangeNtf { queue_id = queue.id, number = queue.member_number, yingdiid = queue.yingdiid }),
				Wire.Frame(ProtocType.BattleMemberInfoNtf, new BattleMemberInfoNtf { member = p.HuiZhan }));
		}

		/// <summary>
		/// One fight: the campaign formation against the other camp's queue leader at level 2 × the
		/// fight's number with troops 10 × that level (ours lost stay lost). A win scores 10 (and the
		/// score buffers) for the player, the queue and the camp, brings 20 exp and 100 gold and takes
		/// the other camp's nearest camp on the lane; a defeat, 10 wins in a row or the battle's end ends the war.
		/// </summary>
		void BattleRound(Player p, BattleQueue queue)
		{
			lock (server.Sync)
			{
				GetBattlePanelAck b = Battle;
				if (p.HuiZhan.cur_in_queueid == 0)
				{
					return;
				}
				List<byte[]> frames = new List<byte[]>();
				if (b.battle_state != 2)
				{
					frames.Add(Wire.Frame(ProtocType.BattleStateChangeNtf, new BattleStateChangeNtf { battle_state = b.battle_state, win_master_id = b.win_master_id }));
					Push(Join(frames.Concat(new[] { EndBattleWar(p, queue, ERROR_CODE.ERR_END_TIME_LEAVE_ZHENG_ZHAN) }).ToArray()));
					return;
				}
				CampData mine = b.camps.Find(c => c.masterid == p.HuiZhan.masterid), other = b.camps.Find(c => c.masterid != p.HuiZhan.masterid);
				BattleQueuePair pair = b.queues_pair.Find(q => q.queue1 == queue || q.queue2 == queue);
				BattleQueue enemy = pair.queue1 == queue ? pair.queue2 : pair.queue1;
				protoc.tableconfig.CardRecord card = Cards.Find(c => c.id == enemy.cardid);
				int level = 2 * ++p.HuiZhanFights;
				BattleBuffer hurt = mine.buffers.Find(f => f.bufferid == 1), score = mine.buffers.Find(f => f.bufferid == 2);
				ReoprtWarLog log = War(p, card.name, card, level, 10 * level, 10 * level, 100 + (hurt == null ? 0 : hurt.effect_vale * hurt.addcount), E_WAR_TYPE.e_BattleWarNPC, true);
				bool won = log.result.winner_id == p.DigitId;
				ulong reportId = server.NewId();
				p.HuiZhanWars[reportId] = log;
				int points = won ? 10 + (score == null ? 0 : score.effect_vale * score.addcount) : 0;
				JunQingLog jq = new JunQingLog { rivalname = card.name, rivallevel = Math.Min(5, p.HuiZhanFights), success_fail = won ? 1 : -1, warreportid = reportId,
					activetime = DateTimeOffset.Now.ToUnixTimeSeconds(), score = points, addexp = won ? 20 : 0, addgold = won ? 100 : 0 };
				p.HuiZhanLogs.Insert(0, jq);
				frames.Add(Wire.Frame(ProtocType.ReoprtWarLog, log));
				frames.Add(HurtUpdates(p));
				if (won)
				{
					p.HuiZhan.win_count++;
					p.HuiZhan.cur_liansheng++;
					p.HuiZhan.shi_liansheng_count = Math.Max(p.HuiZhan.shi_liansheng_count, p.HuiZhan.cur_liansheng);
					p.HuiZhan.total_score += points;
					p.HuiZhan.total_exp += 20;
					p.HuiZhan.total_gold += 100;
					queue.score += points;
					mine.total_score += points;
					p.Base.exp += 20;
					p.Base.gold += 100;
					BattleYingDi taken = b.yingdis.Where(y => y.Y == b.queues_pair.IndexOf(pair) + 1 && y.masterid == other.masterid).OrderBy(y => Math.Abs(y.yingdiid)).FirstOrDefault();
					if (taken != null)
					{
						taken.masterid = mine.masterid;
						queue.yingdiid = taken.yingdiid;
					}
					frames.Add(Wire.Frame(ProtocType.AddBattleWarLogNtf, new AddBattleWarLogNtf { opt = 1, attacker_name = p.Name, attack_id = (long)p.DigitId, attack_masterid = mine.masterid,
						unattacker_name = card.name, result = 1, liansheng = p.HuiZhan.cur_liansheng, X = taken == null ? 0 : taken.X, Y = taken == null ? 0 : taken.Y }));
					frames.Add(Wire.Frame(ProtocType.BattleQueueMemberNumberChangeNtf, new BattleQueueMemberNumberChangeNtf { queue_id = queue.id, number = queue.member_number, yingdiid = queue.yingdiid }));
				}
				else
				{
					p.HuiZhan.fail_count++;
					p.HuiZhan.cur_liansheng = 0;
				}
				frames.Add(Wire.Frame(ProtocType.JunQingLogNtf, new JunQingLogNtf { log = jq }));
				frames.Add(Wire.Frame(ProtocType.UpdateExp, new UpdateExp { exp = p.Base.exp }));
				frames.Add(Wire.Frame(ProtocType.UpdateGold, new UpdateGold { gold = p.Base.gold }));
				if (!won || p.HuiZhan.cur_liansheng >= 10)
				{
					frames.Add(EndBattleWar(p, queue, won ? ERROR_CODE.ERR_SHI_LIAN_SHENG_LEAVE_ZHENG_ZHAN : ERROR_CODE.ERR_ZHAN_BAI_LEAVE_ZHENG_ZHAN));
				}
				else
				{
					frames.Add(Wire.Frame(ProtocType.BattleMemberInfoNtf, new BattleMemberInfoNtf { member = p.HuiZhan }));
				}
				Push(Join(frames.ToArray()));
			}
		}

		/// <summary>The war ends for this reason: the player leaves the lane and its CD starts.</summary>
		static byte[] EndBattleWar(Player p, BattleQueue queue, ERROR_CODE reason)
		{
			p.HuiZhanTimer.Dispose();
			p.HuiZhan.cur_in_queueid = 0;
			queue.member_number--;
			p.HuiZhanCdEnd = DateTime.Now.AddSeconds(HuiZhanCd);
			p.HuiZhan.chetui_cd = HuiZhanCd;
			return Join(Wire.Frame(ProtocType.BattleMemberInfoNtf, new BattleMemberInfoNtf { member = p.HuiZhan }),
				Wire.Frame(ProtocType.BattleQueueMemberNumberChangeNtf, new BattleQueueMemberNumberChangeNtf { queue_id = queue.id, number = queue.member_number, yingdiid = queue.yingdiid }),
				Wire.Frame(ProtocType.EndCurZhengZhanNtf, new EndCurZhengZhanNtf { err_no = (int)reason, chetui_cd = HuiZhanCd }));
		}

		/// <summary>
		/// A buffer for the player's camp for 10 minutes, bought with gold (HuiZhanBufferGold × the
		/// count it will have): kind 1 raises its wars' hits by 10% a count, kind 2 a win's score by 5.
		/// </summary>
		byte[] AddBattleBuffer(int kind, Player p)
		{
			CampData camp = Battle.camps.Find(c => c.masterid == p.HuiZhan.masterid);
			BattleBuffer buffer = camp == null ? null : camp.buffers.Find(f => f.bufferid == kind);
			int count = buffer == null ? 1 : buffer.addcount + 1;
			ERROR_CODE error = camp == null ? ERROR_CODE.ERR_YOU_DONT_JOIN_IN_BATTLE : kind != 1 && kind != 2 ? ERROR_CODE.ERR_CAN_NOT_BUY_BATTLE_BUFFER
				: p.Base.gold < HuiZhanBufferGold * count ? ERROR_CODE.ERR_NOT_ENOUGH_GOLD : ERROR_CODE.ERR_SUCCESS;
			byte[] ack = Wire.Frame(ProtocType.AddBattleBufferAck, new AddBattleBufferAck { buffer_kind = kind, err_no = (int)error });
			if (error != ERROR_CODE.ERR_SUCCESS)
			{
				return ack;
			}
			p.Base.gold -= (uint)(HuiZhanBufferGold * count);
			if (buffer == null)
			{
				camp.buffers.Add(buffer = new BattleBuffer { bufferid = kind, effect_vale = kind == 1 ? 10 : 5 });
			}
			buffer.addcount = count;
			buffer.remainder_time = 600;
			return Join(ack, Wire.Frame(ProtocType.UpdateGold, new UpdateGold { gold = p.Base.gold }),
				Wire.Frame(ProtocType.BattleBufferChangeNtf, new BattleBufferChangeNtf { master_id = camp.masterid, bufferid = kind, addcount = count, remainder_time = 600, effect_vale = buffer.effect_vale,
					end_time = DateTimeOffset.Now.AddSeconds(600).ToUnixTimeSeconds() }),
				Wire.Frame(ProtocType.AddBattleWarLogNtf, new AddBattleWarLogNtf { opt = 2, attacker_name = p.Name, attack_id = (long)p.DigitId, attack_masterid = camp.masterid,
					buffer_id = (E_BATTLE_BUFFER)kind, buffer_value = buffer.effect_vale * count }));
		}
	}
}
