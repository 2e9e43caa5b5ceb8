// Stands in for the game server's trial (试炼, the arena): the ranks of all players, fights, counts, CD, rankings, the rank's award, the records and their replays.
using System;
using System.Collections.Generic;
using System.Linq;
using protoc;
using protoc.error_code;
using protoc.gameproto;

namespace GameServerStandIn
{
	public sealed partial class Player
	{
		public const int TrialFreeCount = 10;
		public const int TrialMaxBought = 10;
		/// <summary>A lost fight starts this CD; a won one none.</summary>
		public const int TrialCdSeconds = 600;

		/// <summary>The trial rank, 1 the best; 0 until the player first opens the trial.</summary>
		public int TrialRank;
		public int TrialUsed;
		public int TrialBought;
		/// <summary>The wins in a row now, the most ever, and the streaks of others this player ended (终结).</summary>
		public int TrialStreak;
		public int TrialBestStreak;
		public int TrialEnds;
		public bool TrialAwardTaken;
		public readonly List<ExerciseLog> TrialLogs = new List<ExerciseLog>();
		/// <summary>The war logs of the player's trial fights by record id, for replays.</summary>
		public readonly Dictionary<ulong, ReoprtWarLog> TrialWars = new Dictionary<ulong, ReoprtWarLog>();

		public UpdateExerciseCount TrialCount()
		{
			return new UpdateExerciseCount { cur_cout = TrialUsed, max_cout = TrialFreeCount + TrialBought };
		}

		public UpdateMyExerciseScoreNtf TrialScore()
		{
			return new UpdateMyExerciseScoreNtf { idx = TrialRank, exp = Base.exp, cur_lian_sheng_cout = (uint)TrialStreak, lian_sheng_count = (uint)TrialBestStreak, zhong_jie = (uint)TrialEnds };
		}

		/// <summary>The rank's gold (1000 for the first, 100 less a rank below, at least 100), to take once a day; the time is until midnight.</summary>
		public UpdateGetExerciseAwardNtf TrialAward()
		{
			return new UpdateGetExerciseAwardNtf { rank_idx = TrialRank, gold_award = TrialGold(TrialRank), has_get_award = TrialAwardTaken,
				remaining_time = (long)(DateTime.Today.AddDays(1) - DateTime.Now).TotalSeconds };
		}

		public static int TrialGold(int rank)
		{
			return rank == 0 ? 0 : Math.Max(100, 1000 - 100 * (rank - 1));
		}
	}

	sealed partial class GatePort
	{
		/// <summary>The reply to one request of this area, or null when it is not one.</summary>
		byte[] Trials(ProtocType pid, byte[] body, Player player)
		{
			switch (pid)
			{
				case ProtocType.GetExerciseRankReq:
					return Opponents(player);
				case ProtocType.ExerciseReq:
					return Exercise(Wire.Read<ExerciseReq>(body).playerid, player);
				case ProtocType.BuyExerciseCountReq:
					return BuyExerciseCount(player);
				case ProtocType.GetShiLianAwardReq:
					return TrialAwardTake(player);
				case ProtocType.GetShiLianRankReq:
					GetShiLianRankAck ranks = new GetShiLianRankAck();
					ranks.r.AddRange(Ranked().Take(10).Select(p => new ShiLianRankRecord { playername = p.Name, playerid = p.DigitId, titleid = (int)p.Base.title_id, exp = p.Base.exp }));
					return Wire.Frame(ProtocType.GetShiLianRankAck, ranks);
				case ProtocType.GetLianShengRankReq:
					GetLianShengRankAck streaks = new GetLianShengRankAck();
					streaks.r.AddRange(Ranked().Where(p => p.TrialBestStreak > 0).OrderByDescending(p => p.TrialBestStreak).Take(10)
						.Select(p => new LianShengRecord { playername = p.Name, playerid = p.DigitId, liansheng = p.TrialBestStreak, exp = p.Base.exp }));
					return Wire.Frame(ProtocType.GetLianShengRankAck, streaks);
				case ProtocType.GetZhongJieRankReq:
					GetZhongJieRankAck ends = new GetZhongJieRankAck();
					ends.r.AddRange(Ranked().Where(p => p.TrialEnds > 0).OrderByDescending(p => p.TrialEnds).Take(10)
						.Select(p => new ZhongJieRank { playername = p.Name, playerid = p.DigitId, zhongjie = p.TrialEnds, exp = p.Base.exp }));
					return Wire.Frame(ProtocType.GetZhongJieRankAck, ends);
				case ProtocType.GetWatchExerciseWarLog:
					ReoprtWarLog log;
					return player.TrialWars.TryGetValue(Wire.Read<GetWatchExerciseWarLog>(body).id, out log) ? Wire.Frame(ProtocType.ReoprtWarLog, log) : null;
			}
			return null;
		}

		/// <summary>The count, score, award and records, pushed after the gate login.</summary>
		static byte[] TrialPushes(Player p)
		{
			UpdateMyExerciseLogNtf logs = new UpdateMyExerciseLogNtf();
			logs.logs.AddRange(p.TrialLogs);
			return Join(Wire.Frame(ProtocType.UpdateExerciseCount, p.TrialCount()), Wire.Frame(ProtocType.UpdateMyExerciseScoreNtf, p.TrialScore()),
				Wire.Frame(ProtocType.UpdateGetExerciseAwardNtf, p.TrialAward()), Wire.Frame(ProtocType.UpdateMyExerciseLogNtf, logs));
		}

		/// <summary>Every player the server holds, by rank; the unranked join at the bottom in the order they were made.</summary>
		List<Player> Ranked()
		{
			List<Player> all = server.Accounts.Values.SelectMany(a => a.Players).ToList();
			int last = all.Count == 0 ? 0 : all.Max(p => p.TrialRank);
			foreach (Player p in all.Where(p => p.TrialRank == 0).OrderBy(p => p.DigitId).ToList())
			{
				p.TrialRank = ++last;
			}
			return all.OrderBy(p => p.TrialRank).ToList();
		}

		/// <summary>The ranks from ten above the player's to five below.</summary>
		byte[] Opponents(Player player)
		{
			List<Player> ranked = Ranked();
			GetExerciseRankAck ack = new GetExerciseRankAck();
			ack.record.AddRange(ranked.Where(p => p.TrialRank >= player.TrialRank - 10 && p.TrialRank <= player.TrialRank + 5)
				.Select(p => new ExerciseRandRecord { idx = p.TrialRank, playerid = p.DigitId, name = p.Name, exp = p.Base.exp, gold = (uint)Player.TrialGold(p.TrialRank) }));
			return Join(Wire.Frame(ProtocType.UpdateGetExerciseAwardNtf, player.TrialAward()), Wire.Frame(ProtocType.GetExerciseRankAck, ack));
		}

		/// <summary>
		/// A fight of the arena formations (竞技, 1), the attacker's first: a count is used; a win
		/// against a better rank takes that rank (the loser gets the attacker's) and adds to the
		/// streak, ending the defender's; a loss ends the attacker's streak and starts the CD.
		/// Both players keep the record and its war log.
		/// </summary>
		byte[] Exercise(ulong targetId, Player p)
		{
			Ranked();
			Player target = server.FindPlayer(targetId);
			ERROR_CODE error = target == null || target == p ? ERROR_CODE.ERR_CAN_NOT_FIND_EXERCISE_OBJECT
				: p.TrialUsed >= p.TrialCount().max_cout ? ERROR_CODE.ERR_DARE_COUNT_UPPER
				: Player.SecondsLeft(p.ExerciseCdEnd) > 0 ? ERROR_CODE.ERR_STILL_CD : ERROR_CODE.ERR_SUCCESS;
			if (error != ERROR_CODE.ERR_SUCCESS)
			{
				return Wire.Frame(ProtocType.ExerciseAck, new ExerciseAck { error_no = (int)error });
			}
			ReoprtWarLog war = War(PlayerSide(p, 1, 1, 5), PlayerSide(target, 1, 101, 4), E_WAR_TYPE.e_Exercise, false);
			bool won = war.result.winner_id == p.DigitId;
			p.TrialUsed++;
			ExerciseLog log = new ExerciseLog { id = server.NewId(), wartime = (long)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds,
				attacker = new MsgNodePlayerIDName { id = p.DigitId, name = p.Name }, unattacker = new MsgNodePlayerIDName { id = target.DigitId, name = target.Name }, win = won ? 1 : 0 };
			Player winner = won ? p : target, loser = won ? target : p;
			if (won && target.TrialRank < p.TrialRank)
			{
				int rank = target.TrialRank;
				target.TrialRank = p.TrialRank;
				p.TrialRank = rank;
				log.rankchange = rank;
			}
			log.liansheng = won ? p.TrialStreak + 1 : p.TrialStreak;
			if (loser.TrialStreak > 0)
			{
				winner.TrialEnds++;
				log.zhongjie = loser.TrialStreak;
			}
			loser.TrialStreak = 0;
			winner.TrialStreak++;
			winner.TrialBestStreak = Math.Max(winner.TrialBestStreak, winner.TrialStreak);
			if (!won)
			{
				p.ExerciseCdEnd = DateTime.Now.AddSeconds(Player.TrialCdSeconds);
			}
			foreach (Player side in new[] { p, target })
			{
				side.TrialLogs.Add(log);
				side.TrialWars[log.id] = war;
				Report(side, war);
			}
			return Join(Wire.Frame(ProtocType.ExerciseAck, new ExerciseAck()), Wire.Frame(ProtocType.ReoprtWarLog, war),
				Wire.Frame(ProtocType.UpdateExerciseCount, p.TrialCount()), Wire.Frame(ProtocType.UpdateMyExerciseScoreNtf, p.TrialScore()),
				Wire.Frame(ProtocType.UpdateExerciseCD, new UpdateExerciseCD { stop_cd_time = Player.SecondsLeft(p.ExerciseCdEnd) }),
				Wire.Frame(ProtocType.UpdateGetExerciseAwardNtf, p.TrialAward()), Wire.Frame(ProtocType.AddMyExerciseLogNtf, new AddMyExerciseLogNtf { logs = log, playerid = p.DigitId }));
		}

		/// <summary>A count more for the yuan-bao ShiLianUI shows (20, 2 more for each one bought before), at most ten a day.</summary>
		byte[] BuyExerciseCount(Player p)
		{
			int cost = 20 + p.TrialBought * 2;
			ERROR_CODE error = p.TrialBought >= Player.TrialMaxBought ? ERROR_CODE.ERR_BUY_EXERCISE_COUT_FULL
				: p.Base.yuan_bao < cost ? ERROR_CODE.ERR_YUANBAO_IS_NOT_ENOUGH : ERROR_CODE.ERR_SUCCESS;
			byte[] ack = Wire.Frame(ProtocType.BuyExerciseCountAck, new BuyExerciseCountAck { err_no = (int)error });
			if (error != ERROR_CODE.ERR_SUCCESS)
			{
				return ack;
			}
			p.Base.yuan_bao -= (uint)cost;
			p.TrialBought++;
			return Join(Wire.Frame(ProtocType.UpdateYuanBao, new UpdateYuanBao { yuan_bao = p.Base.yuan_bao }), Wire.Frame(ProtocType.UpdateExerciseCount, p.TrialCount()), ack);
		}

		/// <summary>The rank's gold, once a day; refused when taken or unranked.</summary>
		byte[] TrialAwardTake(Player p)
		{
			ERROR_CODE error = p.TrialRank == 0 ? ERROR_CODE.ERR_HAS_NOT_IN_EXERCISE_RANK : p.TrialAwardTaken ? ERROR_CODE.ERR_HAS_GET_EXERCISE_AWARD : ERROR_CODE.ERR_SUCCESS;
			byte[] ack = Wire.Frame(ProtocType.GetShiLianAwardAck, new GetShiLianAwardAck { err_no = (int)error });
			if (error != ERROR_CODE.ERR_SUCCESS)
			{
				return ack;
			}
			p.Base.gold += (uint)Player.TrialGold(p.TrialRank);
			p.TrialAwardTaken = true;
			return Join(Wire.Frame(ProtocType.UpdateGold, new UpdateGold { gold = p.Base.gold }), Wire.Frame(ProtocType.UpdateGetExerciseAwardNtf, p.TrialAward()), ack);
		}
	}
}
