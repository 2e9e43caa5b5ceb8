// Stands in for the game server's campaign (推图/征战): chapters, stages, dares and their war logs, the sweep (扫荡).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using pEntitys.xml;
using protoc;
using protoc.error_code;
using protoc.gameproto;

namespace GameServerStandIn
{
	public sealed partial class Player
	{
		/// <summary>The chapters (gs_tui_tu.xml cities) open to the player.</summary>
		public readonly List<uint> OpenCities = new List<uint>();
		/// <summary>The stages open to the player: score is the best stars, 0 until cleared.</summary>
		public readonly List<EveryStep> Steps = new List<EveryStep>();
		/// <summary>Set by the troop check's No (CheckWarBinglizhiReq ignore_blz): fight with hurt generals.</summary>
		public bool IgnoreHurt;
		/// <summary>The dare waiting for the troop check's answer.</summary>
		public DareReq PendingDare;
		/// <summary>The sweep going on (guaji) or the last one ended, with its loot so far.</summary>
		public NotifyZhengZhanStatus Sweep;
		public int SweepRounds;
		public int SweepDone;
		public Timer SweepTimer;
		/// <summary>The fights won (every war computed here, the 军事 achievements' war_win).</summary>
		public int WarWins;
	}

	sealed partial class GatePort
	{
		static TuituConfig tuitu;

		static TuituConfig Tuitu
		{
			get
			{
				if (tuitu == null)
				{
					tuitu = new TuituConfig();
					tuitu.LoadXml(new List<string> { File.ReadAllText(Path.Combine(UnityEngine.Application.streamingAssetsPath, "gs_tui_tu.xml")) });
				}
				return tuitu;
			}
		}

		/// <summary>The chapter's first stage opens with the chapter.</summary>
		static void OpenCity(Player p, int city)
		{
			if (p.OpenCities.Contains((uint)city) || !Tuitu.tuituDict.ContainsKey(city))
			{
				return;
			}
			p.OpenCities.Add((uint)city);
			OpenStep(p, Tuitu.tuituDict[city].stepList[0]);
		}

		static void OpenStep(Player p, TuituConfig.StepItem step)
		{
			if (!p.Steps.Exists(s => s.step_id == step.id))
			{
				p.Steps.Add(new EveryStep { step_id = step.id, today_max_count = step.dareCount });
			}
		}

		/// <summary>The reply to one request of this area, or null when it is not one.</summary>
		byte[] Campaign(ProtocType pid, byte[] body, Player player)
		{
			OpenCity(player, Tuitu.baseItem.defaultCity);
			switch (pid)
			{
				case ProtocType.ReadCurrentOpenCityReq:
					// The open chapters are the world map's open cities (WordMapUI reads the same list).
					ReadCurrentOpenCityAck open = new ReadCurrentOpenCityAck();
					open.city_id.AddRange(player.OpenCities);
					return Wire.Frame(ProtocType.ReadCurrentOpenCityAck, open);
				case ProtocType.ReadDareStepsReq:
					return DareSteps(Wire.Read<ReadDareStepsReq>(body).city_id, player);
				case ProtocType.ReadOneStepReq:
					int stepId = Wire.Read<ReadOneStepReq>(body).step_id;
					return Wire.Frame(ProtocType.ReadOneStepAck, new ReadOneStepAck { step = player.Steps.Find(s => s.step_id == stepId) });
				case ProtocType.DareReq:
					return Dare(Wire.Read<DareReq>(body), player);
				case ProtocType.CheckWarBinglizhiReq:
					return CheckTroops(Wire.Read<CheckWarBinglizhiReq>(body), player);
				case ProtocType.AskHasEnouhtResourceForSaoDangReq:
					AskHasEnouhtResourceForSaoDangReq ask = Wire.Read<AskHasEnouhtResourceForSaoDangReq>(body);
					return Wire.Frame(ProtocType.AskHasEnouhtResourceForSaoDangAck, SweepCost(player, ask.count));
				case ProtocType.CleanOutReq:
					return CleanOut(Wire.Read<CleanOutReq>(body), player);
			}
			return null;
		}

		/// <summary>The open stages of an open chapter; it becomes the player's city.</summary>
		static byte[] DareSteps(int city, Player p)
		{
			ReadDareStepsAck ack = new ReadDareStepsAck { city_id = city };
			if (p.OpenCities.Contains((uint)city))
			{
				p.Base.curcity = (uint)city;
				ack.steps.AddRange(p.Steps.Where(s => Tuitu.tuituDict[city].stepIndex.Contains(s.step_id)));
			}
			return Wire.Frame(ProtocType.ReadDareStepsAck, ack);
		}

		static TuituConfig.StepItem FindStep(int city, int step)
		{
			TuituConfig.TuituItem c;
			return Tuitu.tuituDict.TryGetValue(city, out c) ? c.stepList.Find(s => s.id == step) : null;
		}

		/// <summary>
		/// A dare of an open stage with a count left today. A hurt general in the campaign formation
		/// stops it with WarBeginConditionErrorNtf until the troop check is answered; then the war
		/// log, the stars (the best kept) and the stage's award (exp, gold) and the next stage or chapter.
		/// </summary>
		byte[] Dare(DareReq req, Player p)
		{
			TuituConfig.StepItem item = FindStep(req.city_id, req.step_id);
			EveryStep step = p.Steps.Find(s => s.step_id == req.step_id);
			if (item == null || step == null)
			{
				return Wire.Frame(ProtocType.DareAck, new DareAck { err_no = (int)ERROR_CODE.ERR_NOT_FINISH_PRE_STEP });
			}
			if (step.today_dare_count >= step.today_max_count)
			{
				return Wire.Frame(ProtocType.DareAck, new DareAck { err_no = (int)ERROR_CODE.ERR_DARE_COUNT_UPPER });
			}
			if (!p.IgnoreHurt && FormationArms(p).Any(a => a.binglizhi < a.max_binglizhi))
			{
				p.PendingDare = req;
				return Wire.Frame(ProtocType.WarBeginConditionErrorNtf, new WarBeginConditionErrorNtf { err_no = (int)ERROR_CODE.ERR_WAR_BEGIN_BINGLIZHI_IN_NOT_ENOUGH });
			}
			step.today_dare_count++;
			ReoprtWarLog log = War(p, item, true);
			Report(p, log);
			int score = Score(log);
			DareAwardResultNtf result = new DareAwardResultNtf { score = score, is_new_score = score > step.score };
			List<byte[]> frames = new List<byte[]> { Wire.Frame(ProtocType.DareAck, new DareAck()), Wire.Frame(ProtocType.ReoprtWarLog, log), HurtUpdates(p) };
			if (score > 0)
			{
				step.score = Math.Max(step.score, score);
				result.item.AddRange(Award(p, item));
				TuituConfig.TuituItem city = Tuitu.tuituDict[req.city_id];
				int next = city.stepIndex.IndexOf(item.id) + 1;
				if (next < city.stepList.Count)
				{
					OpenStep(p, city.stepList[next]);
				}
				if (item.id == city.completeStepId)
				{
					OpenCity(p, city.nextCity);
				}
				frames.Add(Wire.Frame(ProtocType.UpdateExp, new UpdateExp { exp = p.Base.exp }));
				frames.Add(Wire.Frame(ProtocType.UpdateGold, new UpdateGold { gold = p.Base.gold }));
			}
			frames.Add(Wire.Frame(ProtocType.DareAwardResultNtf, result));
			return Join(frames.ToArray());
		}

		/// <summary>No (ignore_blz): fight hurt from now on, and the waiting dare goes on.</summary>
		byte[] CheckTroops(CheckWarBinglizhiReq req, Player p)
		{
			p.IgnoreHurt = req.ignore_blz;
			byte[] ack = Wire.Frame(ProtocType.CheckWarBinglizhiAck, new CheckWarBinglizhiAck());
			DareReq dare = p.PendingDare;
			p.PendingDare = null;
			return dare == null ? ack : Join(ack, Dare(dare, p));
		}

		/// <summary>The stage's award (gs_tui_tu.xml "kind:id:number,…": 1 exp, 6 gold) added to the player.</summary>
		static List<TeXiaoItem> Award(Player p, TuituConfig.StepItem item)
		{
			List<TeXiaoItem> items = new List<TeXiaoItem>();
			foreach (string a in item.award.Split(','))
			{
				string[] f = a.Split(':');
				TeXiaoItem t = new TeXiaoItem { itemtype = (TeXiaoItem.ITEM_TYPE)int.Parse(f[0]), id = int.Parse(f[1]), number = int.Parse(f[2]) };
				if (t.itemtype == TeXiaoItem.ITEM_TYPE.e_exp)
				{
					p.Base.exp += (uint)t.number;
				}
				else if (t.itemtype == TeXiaoItem.ITEM_TYPE.e_gold)
				{
					p.Base.gold += (uint)t.number;
				}
				items.Add(t);
			}
			return items;
		}

		static List<ArmRecord> FormationArms(Player p, uint index = 0)
		{
			GetCurBianDuiAck formation = p.Formations.Find(f => f.index == index);
			return formation.arm.Select(a => p.Arms.Find(r => r.qwid == a.arm_id)).Where(a => a != null).ToList();
		}

		/// <summary>The hurt generals of the campaign formation (its wars keep the troops lost), each as UpdateArm.</summary>
		static byte[] HurtUpdates(Player p)
		{
			return Join(FormationArms(p).Where(a => a.is_in_hurt != 0).Select(a => Wire.Frame(ProtocType.UpdateArm, new UpdateArm { arm = a })).ToArray());
		}

		/// <summary>Stars: 1 for a win, 1 more for keeping half the troops, 1 more for losing none; 0 for a defeat.</summary>
		static int Score(ReoprtWarLog log)
		{
			if (log.result.winner_id != log.our.owner_id)
			{
				return 0;
			}
			long hp = log.our.arm_queue.Sum(a => (long)a.binglizhi), max = log.our.arm_queue.Sum(a => (long)a.max_binglizhi);
			long lost = log.turns.SelectMany(t => t.actions).SelectMany(a => a.targets)
				.Where(t => log.our.arm_queue.Any(a => a.obj_id == t.actor)).Sum(t => (long)-t.hp_change.Sum(h => h.changehp));
			return 1 + (hp - lost >= max / 2 ? 1 : 0) + (lost == 0 ? 1 : 0);
		}

		/// <summary>The war of the campaign formation (0) against the stage's enemy (its head's card at the
		/// queue's level, with troops 20 × level² and hits 武 × level / 20).</summary>
		static ReoprtWarLog War(Player p, TuituConfig.StepItem item, bool apply)
		{
			int level = item.queue[1];
			Side enemy = EnemySide(item.name, uint.Parse(item.headPic), level);
			WarArm e = enemy.Queue.arm_queue[0];
			e.binglizhi = e.max_binglizhi = (uint)(20 * level * level);
			enemy.Hit[e.obj_id] = (int)(e.wu * level / 20);
			return War(PlayerSide(p, 0, 1, 5), enemy, E_WAR_TYPE.e_WarDareTuiTu, apply);
		}

		/// <summary>The campaign formation against one enemy general (its card at that level, troops of
		/// maxTroops); ours hit for percent of their hits (a buff raises it).</summary>
		static ReoprtWarLog War(Player p, string name, protoc.tableconfig.CardRecord enemyCard, int level, int troops, int maxTroops, int percent, E_WAR_TYPE kind, bool apply)
		{
			Side our = PlayerSide(p, 0, 1, 5), enemy = EnemySide(name, (uint)enemyCard.id, level);
			foreach (uint id in our.Hit.Keys.ToList())
			{
				our.Hit[id] = our.Hit[id] * percent / 100;
			}
			enemy.Queue.arm_queue[0].binglizhi = (uint)troops;
			enemy.Queue.arm_queue[0].max_binglizhi = (uint)maxTroops;
			return War(our, enemy, kind, apply);
		}

		/// <summary>One side of a war: its queue, each general's hit and first skill, and the player and generals behind it (none for an enemy).</summary>
		sealed class Side
		{
			public WarArmQueue Queue;
			public readonly Dictionary<uint, int> Hit = new Dictionary<uint, int>(), Skill = new Dictionary<uint, int>();
			public List<ArmRecord> Arms = new List<ArmRecord>();
			public Player Owner;
		}

		/// <summary>A player's formation; hits are (武 of card and training) × level / 2; ids from firstId, on row y.</summary>
		static Side PlayerSide(Player p, uint formation, uint firstId, int y)
		{
			Side s = new Side { Queue = new WarArmQueue { owner_name = p.Name, owner_id = p.DigitId, head_id = p.Base.head_pic_id, main_arm = firstId }, Owner = p };
			s.Arms = FormationArms(p, formation);
			for (int i = 0; i < s.Arms.Count; i++)
			{
				ArmRecord a = s.Arms[i];
				protoc.tableconfig.CardRecord card = Cards.Find(c => c.id == a.card_id);
				WarArm w = new WarArm { obj_id = firstId + (uint)i, card_id = a.card_id, wu = card.wu + a.wu, binglizhi = a.binglizhi, max_binglizhi = a.max_binglizhi, x = 2 + i, y = y, level = a.level, xin = a.xin };
				s.Queue.arm_queue.Add(w);
				s.Hit[w.obj_id] = (int)(w.wu * a.level / 2);
				s.Skill[w.obj_id] = AttackSkill(a.skills.Select(k => (int)k));
			}
			return s;
		}

		/// <summary>An enemy general: the card at that level, troops 20 × level, hits 武 × level / 4.</summary>
		static Side EnemySide(string name, uint cardId, int level)
		{
			protoc.tableconfig.CardRecord card = Cards.Find(c => c.id == cardId);
			WarArm e = new WarArm { obj_id = 101, card_id = (uint)card.id, wu = (uint)card.wu, binglizhi = (uint)(20 * level), max_binglizhi = (uint)(20 * level), x = 2, y = 4, level = (uint)level };
			Side s = new Side { Queue = new WarArmQueue { owner_name = name, head_id = cardId, main_arm = e.obj_id } };
			s.Queue.arm_queue.Add(e);
			s.Hit[e.obj_id] = (int)(card.wu * level / 4);
			s.Skill[e.obj_id] = AttackSkill(card.skills.Select(k => (int)k.skill_id));
			return s;
		}

		/// <summary>
		/// A war: turn by turn each living general hits the first living one of the other side,
		/// ours first; a general's first hit is its first attacking skill (an enemy's from its
		/// card), for half as much again. The war ends when a side has none left, or after 10 turns
		/// (a draw counts for the enemy); a win counts for our side's player. With apply, our generals
		/// keep the troops they lost, and one left without any is hurt (healed in the 医馆 or with a 医疗包).
		/// </summary>
		static ReoprtWarLog War(Side our, Side enemy, E_WAR_TYPE kind, bool apply)
		{
			ReoprtWarLog log = new ReoprtWarLog { scene = 1, war_kind = kind, our = our.Queue, enemy = enemy.Queue };
			Dictionary<uint, int> hp = new Dictionary<uint, int>(), hit = new Dictionary<uint, int>(), skill = new Dictionary<uint, int>();
			foreach (Side side in new[] { our, enemy })
			{
				foreach (WarArm a in side.Queue.arm_queue)
				{
					hp[a.obj_id] = (int)a.binglizhi;
					hit[a.obj_id] = side.Hit[a.obj_id];
					skill[a.obj_id] = side.Skill[a.obj_id];
				}
			}
			Func<List<WarArm>, bool> alive = side => side.Any(a => hp[a.obj_id] > 0);
			for (int turn = 0; turn < 10 && alive(log.our.arm_queue) && alive(log.enemy.arm_queue); turn++)
			{
				WarTurn t = new WarTurn();
				foreach (WarArm actor in log.our.arm_queue.Concat(log.enemy.arm_queue).ToList())
				{
					List<WarArm> foes = log.our.arm_queue.Contains(actor) ? log.enemy.arm_queue : log.our.arm_queue;
					WarArm target = foes.FirstOrDefault(a => hp[a.obj_id] > 0);
					if (hp[actor.obj_id] <= 0 || target == null)
					{
						continue;
					}
					int damage = Math.Min(hp[target.obj_id], skill[actor.obj_id] != 0 ? hit[actor.obj_id] * 3 / 2 : hit[actor.obj_id]);
					hp[target.obj_id] -= damage;
					ArmAction act = new ArmAction { actor = (int)actor.obj_id, x = actor.x, y = actor.y, cp = WAR_ACTION.e_pu_tong_gongji, skill_id = skill[actor.obj_id] };
					ArmActionTarget hurt = new ArmActionTarget { actor = (int)target.obj_id };
					hurt.hp_change.Add(new HPEffect { changehp = -damage });
					act.targets.Add(hurt);
					t.actions.Add(act);
					skill[actor.obj_id] = 0;
				}
				log.turns.Add(t);
			}
			bool won = !alive(log.enemy.arm_queue);
			our.Owner.WarWins += won ? 1 : 0;
			WarArmQueue winner = won ? log.our : log.enemy;
			log.result = new WarResult { result = won ? WAR_RESULT_REASON.e_ji_tui_zhu_shuai : WAR_RESULT_REASON.e_zhu_shuai_bei_ji_tui, winner = winner.owner_name, winner_id = winner.owner_id };
			if (apply)
			{
				for (int i = 0; i < our.Arms.Count; i++)
				{
					our.Arms[i].binglizhi = (uint)Math.Max(0, hp[log.our.arm_queue[i].obj_id]);
					our.Arms[i].is_in_hurt = our.Arms[i].binglizhi == 0 ? 1 : our.Arms[i].is_in_hurt;
				}
			}
			return log;
		}

		/// <summary>The first skill that hurts the other side (gs_skill.xml kind 1 攻击, 2 计谋, 6 专属), or 0.</summary>
		static int AttackSkill(IEnumerable<int> skills)
		{
			return skills.FirstOrDefault(k => SkillTable.ContainsKey(k) && new[] { 1, 2, 6 }.Contains(SkillTable[k].kind));
		}

		/// <summary>A sweep round costs 40 兵力 and 20 food (ERR_BING_LI_ZHI_IS_NOT_ENOUTH, ERR_NOT_ENOUGH_FOOD when short).</summary>
		static AskHasEnouhtResourceForSaoDangAck SweepCost(Player p, int count)
		{
			AskHasEnouhtResourceForSaoDangAck ack = new AskHasEnouhtResourceForSaoDangAck { needBingLi = 40 * count, needFood = 20 * count };
			if (p.Base.binglizhi < ack.needBingLi)
			{
				ack.errorCode = (int)ERROR_CODE.ERR_BING_LI_ZHI_IS_NOT_ENOUTH;
			}
			else if (p.Base.food < ack.needFood)
			{
				ack.errorCode = (int)ERROR_CODE.ERR_NOT_ENOUGH_FOOD;
			}
			return ack;
		}

		/// <summary>
		/// Start: a sweep of a cleared stage, count rounds of gs_tui_tu.xml's clean_out_cd seconds,
		/// each paid and won as it ends (SweepRound); stop: the sweep ends with what it has got.
		/// </summary>
		byte[] CleanOut(CleanOutReq req, Player p)
		{
			byte[] ack = Wire.Frame(ProtocType.CleanOutAck, new CleanOutAck { city_id = req.city_id, step_id = req.step_id });
			EveryStep step = p.Steps.Find(s => s.step_id == req.step_id);
			if (!req.start)
			{
				return p.Sweep != null && p.Sweep.guaji ? Join(ack, EndSweep(p)) : ack;
			}
			if (step == null || step.score == 0 || req.count <= 0 || SweepCost(p, req.count).errorCode != 0 || (p.Sweep != null && p.Sweep.guaji))
			{
				return ack;
			}
			int cd = Tuitu.baseItem.saodangCD;
			p.Sweep = new NotifyZhengZhanStatus { city = (uint)req.city_id, step = (uint)req.step_id, guaji = true, leftSecond = cd * req.count, secondPerOne = cd };
			p.SweepRounds = req.count;
			p.SweepDone = 0;
			p.SweepTimer = new Timer(_ => SweepRound(p), null, cd * 1000, cd * 1000);
			return Join(ack, Wire.Frame(ProtocType.NotifyZhengZhanStatus, p.Sweep));
		}

		/// <summary>One round ends: its cost is paid, the stage's award added, the progress pushed; the last one ends the sweep.</summary>
		void SweepRound(Player p)
		{
			lock (server.Sync)
			{
				if (p.Sweep == null || !p.Sweep.guaji)
				{
					return;
				}
				p.SweepDone++;
				p.Base.binglizhi -= 40;
				p.Base.food -= 20;
				List<TeXiaoItem> items = Award(p, FindStep((int)p.Sweep.city, (int)p.Sweep.step));
				p.Sweep.item.AddRange(items);
				p.Sweep.exploit += 10;
				p.Sweep.leftSecond -= p.Sweep.secondPerOne;
				CleanOutProgressNtf progress = new CleanOutProgressNtf { cur_count = p.SweepDone, war_reason = 1 };
				progress.item.AddRange(items);
				foreach (ArmRecord a in FormationArms(p))
				{
					a.exploit += 10;
					progress.arms_get_set.Add(new CleanOutArmGetSet { arm_id = (int)a.card_id, exploit = 10 });
				}
				NotifyZhengZhanProgress round = new NotifyZhengZhanProgress { exploit = 10 };
				round.item.AddRange(items);
				List<byte[]> frames = new List<byte[]> { Wire.Frame(ProtocType.CleanOutProgressNtf, progress), Wire.Frame(ProtocType.NotifyZhengZhanProgress, round),
					Wire.Frame(ProtocType.UpdateExp, new UpdateExp { exp = p.Base.exp }), Wire.Frame(ProtocType.UpdateGold, new UpdateGold { gold = p.Base.gold }),
					Wire.Frame(ProtocType.UpdateBingLiZhi, new UpdateBingLiZhi { binglizhi = p.Base.binglizhi, maxbinglizhi = p.Base.maxbinglizhi }),
					Wire.Frame(ProtocType.UpdateFood, new UpdateFood { food = p.Base.food, maxfood = p.Base.maxfood }) };
				if (p.SweepDone >= p.SweepRounds)
				{
					frames.Add(EndSweep(p));
				}
				Push(Join(frames.ToArray()));
			}
		}

		static byte[] EndSweep(Player p)
		{
			p.SweepTimer.Dispose();
			p.Sweep.guaji = false;
			p.Sweep.leftSecond = 0;
			return Wire.Frame(ProtocType.NotifyZhengZhanStatus, p.Sweep);
		}
	}
}
