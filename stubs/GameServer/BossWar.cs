// Stands in for the game server's boss war (BOSS战): the boss and its HP, attacks and their CD, revives, buffs, the damage ranks, the end and the award.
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
		public DateTime BossCdEnd;
		/// <summary>The buff bought (BuyBuffReq): type 1 (levels 20%, 50% more hits) or 2 (100%, 200%), 0 none.</summary>
		public int BossBuffType, BossBuffLevel;
		/// <summary>Pushes the battle's end by time to the player in it.</summary>
		public Timer BossTimer;
	}

	public sealed partial class GameServer
	{
		/// <summary>How long the boss war lasts from the first player who joins it.</summary>
		public int BossWarSeconds = 3600;
		/// <summary>The boss (张角, 150 troops), made when first joined; null before.</summary>
		public GetBossBattleNPCACK Boss;
		internal DateTime BossEnd;
		public bool BossOver;
		/// <summary>The damage of each player who joined, in joining order.</summary>
		internal readonly Dictionary<Player, int> BossDamage = new Dictionary<Player, int>();
	}

	sealed partial class GatePort
	{
		const int BossCard = 8, BossLevel = 4, BossTroops = 130;
		/// <summary>Seconds after an attack before the next (the "等待复活" countdown).</summary>
		const int BossCd = 5;
		/// <summary>The revive's item (十字架).</summary>
		const uint Cross = 280;

		/// <summary>The reply to one request of this area, or null when it is not one.</summary>
		byte[] BossWar(ProtocType pid, byte[] body, Player player)
		{
			switch (pid)
			{
				case ProtocType.JoinInBossBattleReq:
					return JoinBoss(player);
				case ProtocType.GetBossBattleNPCReq:
					return server.Boss == null ? null : Wire.Frame(ProtocType.GetBossBattleNPCACK, server.Boss);
				case ProtocType.GetPlayerMsgReq:
					return Wire.Frame(ProtocType.GetPlayerMsgAck, BossPlayers());
				case ProtocType.GetCurBossBattleCDReq:
					return Wire.Frame(ProtocType.GetCurBossBattleCDAck, new GetCurBossBattleCDAck { next_war = Player.SecondsLeft(player.BossCdEnd) });
				case ProtocType.StartAWarReq:
					return Attack(player);
				case ProtocType.RemoveCurBossBattleCDReq:
					return Revive(player);
				case ProtocType.GetBuffMsgReq:
					return Wire.Frame(ProtocType.GetBuffMsgAck, new GetBuffMsgAck { type = player.BossBuffType, levle = player.BossBuffLevel });
				case ProtocType.BuyBuffReq:
					BuyBuffReq buy = Wire.Read<BuyBuffReq>(body);
					return BuyBuff(buy.type, buy.level, player);
				case ProtocType.GetBossBattleAddCostBuffReq:
					return Wire.Frame(ProtocType.GetBossBattleAddCostBuffAck, new GetBossBattleAddCostBuffAck());
				case ProtocType.ShangHaiPaiMingReq:
					return Wire.Frame(ProtocType.ShangHaiPaiMingAck, DamageRanks());
				case ProtocType.PlayerCloseDialog:
					if (player.BossTimer != null)
					{
						player.BossTimer.Dispose();
					}
					return null;
			}
			return null;
		}

		/// <summary>The Python requests of this area: the award waiting after a boss war, and taking it.</summary>
		byte[] BossWar(PythonMsgType id, Player player)
		{
			switch (id)
			{
				case PythonMsgType.PyBossBattleAwardInfoReq:
					PyBossBattleAwardInfoAck info = new PyBossBattleAwardInfoAck();
					info.gifts.AddRange(player.BossAwards);
					return Wire.PyFrame(PythonMsgType.PyBossBattleAwardInfoAck, info);
				case PythonMsgType.PyBossBattleGetAwardReq:
					return TakeBossAward(player);
			}
			return null;
		}

		bool BossOn
		{
			get { return server.Boss != null && !server.BossOver && DateTime.Now < server.BossEnd; }
		}

		/// <summary>
		/// Joining opens the war on its first join; then the time left, the player's CD, the players
		/// and the boss (GetBossBattleNPCACK, which opens the screen, last). An ended war is refused.
		/// </summary>
		byte[] JoinBoss(Player p)
		{
			if (server.Boss == null)
			{
				server.Boss = new GetBossBattleNPCACK { zhushuaiid = BossCard, zhengxingid = 1 };
				server.Boss.bosses.Add(new BossNPCBaseInfo { npcid = BossCard, curBingLiZhi = BossTroops, initalBingLiZhi = BossTroops });
				server.BossEnd = DateTime.Now.AddSeconds(server.BossWarSeconds);
			}
			if (!BossOn)
			{
				return Wire.Frame(ProtocType.JoinInBossBattleAck, new JoinInBossBattleAck { errorCode = (int)ERROR_CODE.ERR_BOSSBATTLE_NO_LEFT_TIME });
			}
			if (!server.BossDamage.ContainsKey(p))
			{
				server.BossDamage[p] = 0;
			}
			int left = (int)(server.BossEnd - DateTime.Now).TotalSeconds;
			if (p.BossTimer != null)
			{
				p.BossTimer.Dispose();
			}
			p.BossTimer = new Timer(_ => BossTimeUp(), null, left * 1000, Timeout.Infinite);
			return Join(Wire.Frame(ProtocType.JoinInBossBattleAck, new JoinInBossBattleAck()),
				Wire.Frame(ProtocType.GetBossBattleLeftTimeAck, new GetBossBattleLeftTimeAck { battle_lefttime = left }),
				Wire.Frame(ProtocType.GetCurBossBattleCDAck, new GetCurBossBattleCDAck { next_war = Player.SecondsLeft(p.BossCdEnd) }),
				Wire.Frame(ProtocType.GetPlayerMsgAck, BossPlayers()),
				Wire.Frame(ProtocType.GetBossBattleNPCACK, server.Boss));
		}

		GetPlayerMsgAck BossPlayers()
		{
			GetPlayerMsgAck ack = new GetPlayerMsgAck { howmanyplayer = server.BossDamage.Count };
			ack.players.AddRange(server.BossDamage.Keys.Select(p => new PlayerInBossBattle { playerid = p.DigitId, nextWarTime = Player.SecondsLeft(p.BossCdEnd) }));
			return ack;
		}

		/// <summary>
		/// An attack out of its CD: the campaign formation's war against the boss at its HP (troops
		/// are not lost; the buff raises the hits); the damage lowers the boss's HP and adds to the
		/// player's, 10 exp, and the CD starts. The boss's death ends the war for all (finish 1) and
		/// gives each who hit it the award of their damage.
		/// </summary>
		byte[] Attack(Player p)
		{
			ERROR_CODE error = !BossOn ? ERROR_CODE.ERR_BOSSBATTLE_NO_LEFT_TIME : !server.BossDamage.ContainsKey(p) ? ERROR_CODE.ERR_BOSSBATTLE_JOIN_GAME_FIRST
				: Player.SecondsLeft(p.BossCdEnd) > 0 ? ERROR_CODE.ERR_CD_IS_NOT_CLEAR : ERROR_CODE.ERR_SUCCESS;
			if (error != ERROR_CODE.ERR_SUCCESS)
			{
				return Wire.Frame(ProtocType.StartAWarAck, new StartAWarAck { errorCode = (int)error });
			}
			BossNPCBaseInfo boss = server.Boss.bosses[0];
			protoc.tableconfig.CardRecord card = Cards.Find(c => c.id == boss.npcid);
			int percent = 100 + (p.BossBuffType == 0 ? 0 : new[] { 20, 50, 100, 200 }[(p.BossBuffType - 1) * 2 + p.BossBuffLevel - 1]);
			ReoprtWarLog log = War(p, card.name, card, BossLevel, boss.curBingLiZhi, boss.initalBingLiZhi, percent, E_WAR_TYPE.e_WarToBossBattle, false);
			int damage = log.turns.SelectMany(t => t.actions).SelectMany(a => a.targets).Where(t => t.actor == 101).Sum(t => -t.hp_change.Sum(h => h.changehp));
			boss.curBingLiZhi -= damage;
			server.BossDamage[p] += damage;
			p.BossCdEnd = DateTime.Now.AddSeconds(BossCd);
			p.Base.exp += 10;
			BossBattleReport report = new BossBattleReport { injure = damage, unattacker = (long)p.DigitId, unattackerName = p.Name };
			report.bosses.Add(new BossInBossBattle { npcid = boss.npcid, curBingLiZhi = boss.curBingLiZhi, initalBingLiZhi = boss.initalBingLiZhi });
			List<byte[]> frames = new List<byte[]> { Wire.Frame(ProtocType.StartAWarAck, new StartAWarAck()), Wire.Frame(ProtocType.ReoprtWarLog, log),
				Wire.Frame(ProtocType.BossBattleReport, report), Wire.Frame(ProtocType.UpdateExp, new UpdateExp { exp = p.Base.exp }) };
			if (boss.curBingLiZhi <= 0)
			{
				BossBattleKillBossReport kill = new BossBattleKillBossReport { finish = 1, playerid = (int)p.DigitId, playername = p.Name };
				kill.npcid.Add(boss.npcid);
				EndBoss();
				frames.Add(Wire.Frame(ProtocType.BossBattleKillBossReport, kill));
			}
			return Join(frames.ToArray());
		}

		/// <summary>The war is over: each player who hit the boss has an award of their damage waiting.</summary>
		void EndBoss()
		{
			server.BossOver = true;
			foreach (KeyValuePair<Player, int> d in server.BossDamage.Where(d => d.Value > 0))
			{
				d.Key.BossAwards.Add((uint)d.Value);
			}
		}

		void BossTimeUp()
		{
			lock (server.Sync)
			{
				if (server.Boss.bosses[0].curBingLiZhi <= 0)
				{
					return;
				}
				if (!server.BossOver)
				{
					EndBoss();
				}
				Push(Wire.Frame(ProtocType.BossBattleEndDueToTime, new BossBattleEndDueToTime()));
			}
		}

		/// <summary>A revive clears the CD for one 十字架 from the bag (bought in the shop); refused without one or without a CD.</summary>
		byte[] Revive(Player p)
		{
			NormalItem cross = p.Items.Find(i => i.@base.goods_id == Cross && i.@base.number > 0);
			ERROR_CODE error = Player.SecondsLeft(p.BossCdEnd) == 0 ? ERROR_CODE.ERR_CD_IS_CLEAR : cross == null ? ERROR_CODE.ERR_CLEAR_PROP_ZERO : ERROR_CODE.ERR_SUCCESS;
			if (error != ERROR_CODE.ERR_SUCCESS)
			{
				return Wire.Frame(ProtocType.RemoveCurBossBattleCDAck, new RemoveCurBossBattleCDAck { error_code = (int)error, next_war = Player.SecondsLeft(p.BossCdEnd) });
			}
			cross.@base.number--;
			p.BossCdEnd = DateTime.Now;
			return Join(Wire.Frame(ProtocType.UpdateNormalItemNumber, new UpdateNormalItemNumber { item_id = cross.@base.qwID, item_number = cross.@base.number }),
				Wire.Frame(ProtocType.RemoveCurBossBattleCDAck, new RemoveCurBossBattleCDAck()),
				Wire.Frame(ProtocType.BossPlayerCDIsClear, new BossPlayerCDIsClear { playerid = (long)p.DigitId }));
		}

		/// <summary>Type 1 buffs cost gold (2000, 5000 by level), type 2 yuan-bao (20, 50); one at or above it already bought is refused.</summary>
		byte[] BuyBuff(int type, int level, Player p)
		{
			bool gold = type == 1;
			int cost = gold ? (level == 1 ? 2000 : 5000) : (level == 1 ? 20 : 50);
			ERROR_CODE error = type < 1 || type > 2 || level < 1 || level > 2 ? ERROR_CODE.ERR_CAN_USE_THIS_BUF
				: (p.BossBuffType * 2 + p.BossBuffLevel) >= type * 2 + level ? ERROR_CODE.ERR_BUFF_IS_MAX
				: gold && p.Base.gold < cost ? ERROR_CODE.ERR_NOT_ENOUGH_GOLD : !gold && p.Base.yuan_bao < cost ? ERROR_CODE.ERR_YUANBAO_IS_NOT_ENOUGH : ERROR_CODE.ERR_SUCCESS;
			if (error != ERROR_CODE.ERR_SUCCESS)
			{
				return Wire.Frame(ProtocType.BuyBuffAck, new BuyBuffAck { error = (int)error });
			}
			p.BossBuffType = type;
			p.BossBuffLevel = level;
			byte[] paid;
			if (gold)
			{
				p.Base.gold -= (uint)cost;
				paid = Wire.Frame(ProtocType.UpdateGold, new UpdateGold { gold = p.Base.gold });
			}
			else
			{
				p.Base.yuan_bao -= (uint)cost;
				paid = Wire.Frame(ProtocType.UpdateYuanBao, new UpdateYuanBao { yuan_bao = p.Base.yuan_bao });
			}
			return Join(paid, Wire.Frame(ProtocType.BossBattleUseBuffInfo, new BossBattleUseBuffInfo { bufftype = type, level = level, playername = p.Name }),
				Wire.Frame(ProtocType.BuyBuffAck, new BuyBuffAck()));
		}

		/// <summary>The first row is the total (the client drops it), then the players who hit the boss, most damage first.</summary>
		ShangHaiPaiMingAck DamageRanks()
		{
			List<KeyValuePair<Player, int>> hit = server.BossDamage.Where(d => d.Value > 0).OrderByDescending(d => d.Value).ToList();
			ShangHaiPaiMingAck ack = new ShangHaiPaiMingAck { isEmpty = hit.Count == 0, npcBingLiZhiZongHe = server.Boss == null ? 0 : server.Boss.bosses.Sum(b => b.initalBingLiZhi) };
			ack.palyers.Add(new BossBattlePlayerPaiMing { playername = "", shangHaiZhi = hit.Sum(d => d.Value) });
			ack.palyers.AddRange(hit.Select(d => new BossBattlePlayerPaiMing { playername = d.Key.Name, shangHaiZhi = d.Value }));
			return ack;
		}

		/// <summary>The awards waiting: 10 gold a point of damage; none waiting is refused.</summary>
		byte[] TakeBossAward(Player p)
		{
			if (p.BossAwards.Count == 0)
			{
				return Wire.PyFrame(PythonMsgType.PyBossBattleGetAwardAck, new PyBossBattleGetAwardAck { errorCode = (int)ERROR_CODE.ERR_NO_BATTLE_AWARD_GET });
			}
			p.Base.gold += (uint)(10 * p.BossAwards.Sum(a => (long)a));
			p.BossAwards.Clear();
			return Join(Wire.Frame(ProtocType.UpdateGold, new UpdateGold { gold = p.Base.gold }),
				Wire.PyFrame(PythonMsgType.PyBossBattleGetAwardAck, new PyBossBattleGetAwardAck()));
		}
	}
}
