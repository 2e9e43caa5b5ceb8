// Stands in for the game server's world map (moves between the open cities, their lords' dialogs, a city's commission and mood) and the commissions (委托): their lists, fights, awards, refresh and bought counts.
using System;
using System.Collections.Generic;
using protoc;
using protoc.error_code;
using protoc.gameproto;

namespace GameServerStandIn
{
	public sealed partial class Player
	{
		/// <summary>The city whose commission was accepted (契约城池), 0 before any; the end of the move CD; each open city's mood (民心).</summary>
		public uint AgreementCity;
		public DateTime MoveCdEnd;
		public readonly Dictionary<int, int> MinXin = new Dictionary<int, int>();
		/// <summary>The three commissions (indexes into the pool), which are won and await their award, the one shown, the next drawn; today's fights and the day's total.</summary>
		public readonly int[] WeiTuo = { 0, 1, 2 };
		public readonly bool[] WeiTuoWon = new bool[3];
		public int WeiTuoShown;
		public int WeiTuoNext = 3;
		public int WeiTuoCount;
		public int WeiTuoTotal = 3;
	}

	sealed partial class GatePort
	{
		/// <summary>Seconds a move to another city keeps the player from the next; yuan-bao a bought commission costs.</summary>
		const int MoveCd = 30, WeiTuoYuanBao = 10;
		/// <summary>ChoseNPCSelection's return_1: the list (98), a commission shown (1-3), its award (97), a lord's commission accepted (1 to a lord).</summary>
		const int ListAll = 98, TakeAward = 97, Accept = 1;

		/// <summary>Each city's lord NPC (as WordMapTip talks to them).</summary>
		static readonly Dictionary<uint, int> Lords = new Dictionary<uint, int> { { 2, 1 }, { 3, 9 }, { 4, 17 }, { 5, 26 }, { 6, 35 } };

		sealed class Commission
		{
			public string Title, Desc;
			public uint Card;
			public int Level, Gold;
		}

		/// <summary>The commissions drawn in turn; a commission's NPC is 100 + its index.</summary>
		static readonly Commission[] Pool = {
			new Commission { Title = "剿灭山贼", Desc = "城外山贼作乱，前往剿灭", Card = 14, Level = 1, Gold = 1000 },
			new Commission { Title = "讨伐黄巾", Desc = "黄巾余党劫掠乡里", Card = 8, Level = 2, Gold = 1500 },
			new Commission { Title = "挑战吕布", Desc = "吕布屯兵城下，击退他", Card = 11, Level = 9, Gold = 5000 },
			new Commission { Title = "护送粮草", Desc = "护送粮草，击退来袭的敌将", Card = 10, Level = 1, Gold = 1200 },
			new Commission { Title = "平定叛乱", Desc = "郡中豪强作乱", Card = 13, Level = 2, Gold = 1800 } };

		/// <summary>The reply to one request of this area, or null when it is not one.</summary>
		byte[] WorldMap(ProtocType pid, byte[] body, Player player)
		{
			switch (pid)
			{
				case ProtocType.MoveToCityReq:
					return Move(Wire.Read<MoveToCityReq>(body).city_id, player);
				case ProtocType.PlayerTalkToNPC:
					return Talk(Wire.Read<PlayerTalkToNPC>(body).id, player);
				case ProtocType.ChoseNPCSelection:
					return Choose(Wire.Read<ChoseNPCSelection>(body), player);
				case ProtocType.StartWarReq:
					return CommissionWar(Wire.Read<StartWarReq>(body), player);
				case ProtocType.FreshWeiTuoReq:
					for (int i = 0; i < 3; i++)
					{
						if (!player.WeiTuoWon[i])
						{
							player.WeiTuo[i] = player.WeiTuoNext++ % Pool.Length;
						}
					}
					return Join(Wire.Frame(ProtocType.FreshWeiTuoAck, new FreshWeiTuoAck()), Lists(player));
				case ProtocType.BuyWeiTuoCountReq:
					if (player.Base.yuan_bao < WeiTuoYuanBao)
					{
						return Wire.Frame(ProtocType.BuyWeiTuoCountAck, new BuyWeiTuoCountAck { errorCode = (int)ERROR_CODE.ERR_YUANBAO_IS_NOT_ENOUGH });
					}
					player.Base.yuan_bao -= WeiTuoYuanBao;
					player.WeiTuoTotal++;
					return Join(Wire.Frame(ProtocType.UpdateYuanBao, new UpdateYuanBao { yuan_bao = player.Base.yuan_bao }), Count(player),
						Wire.Frame(ProtocType.BuyWeiTuoCountAck, new BuyWeiTuoCountAck()));
			}
			return null;
		}

		/// <summary>After the gate login: each open city's mood, the commission count, the accepted city.</summary>
		static byte[] MapPushes(Player p)
		{
			NotifyAllCityMinXin all = new NotifyAllCityMinXin();
			foreach (uint city in p.OpenCities)
			{
				all.cityminxin.Add(new CityMinXin { city = (int)city, minxin = Mood(p, city) });
			}
			byte[] frames = Join(Wire.Frame(ProtocType.NotifyAllCityMinXin, all), Count(p));
			return p.AgreementCity == 0 ? frames : Join(frames, Wire.Frame(ProtocType.NotifyAgreementCity, new NotifyAgreementCity { city_id = p.AgreementCity }));
		}

		static int Mood(Player p, uint city)
		{
			int m;
			return p.MinXin.TryGetValue((int)city, out m) ? m : 0;
		}

		static byte[] Count(Player p)
		{
			return Wire.Frame(ProtocType.UpdateWeiTuoCount, new UpdateWeiTuoCount { curCount = p.WeiTuoCount, total = p.WeiTuoTotal });
		}

		/// <summary>To an open city: it becomes the player's, and a move to another one waits out the CD (ERR_STILL_CD and PlayerMoveCDNtf).</summary>
		static byte[] Move(uint city, Player p)
		{
			MoveToCityAck ack = new MoveToCityAck { city_id = city };
			int left = (int)Math.Ceiling((p.MoveCdEnd - DateTime.Now).TotalSeconds);
			if (!p.OpenCities.Contains(city))
			{
				ack.error_no = (int)ERROR_CODE.ERR_NOT_FINISH_PRE_STEP;
			}
			else if (city != p.Base.curcity && left > 0)
			{
				ack.error_no = (int)ERROR_CODE.ERR_STILL_CD;
				return Join(Wire.Frame(ProtocType.PlayerMoveCDNtf, new PlayerMoveCDNtf { remainder_second = (uint)left, cant_move = 1 }), Wire.Frame(ProtocType.MoveToCityAck, ack));
			}
			else if (city != p.Base.curcity)
			{
				p.Base.curcity = city;
				p.MoveCdEnd = DateTime.Now.AddSeconds(MoveCd);
			}
			return ack.error_no != 0 ? Wire.Frame(ProtocType.MoveToCityAck, ack)
				: Join(Wire.Frame(ProtocType.MoveToCityAck, ack), Wire.Frame(ProtocType.GetCurCityAck, new GetCurCityAck { city_id = city }));
		}

		/// <summary>
		/// A lord in his city offers his commission (a dialog whose choice accepts it); the NPC of the
		/// commission shown, in the accepted city, not yet won, with a fight left today, challenges
		/// (ShowWarArmQueue, answered by StartWarReq). Anyone else has nothing to say.
		/// </summary>
		static byte[] Talk(int npc, Player p)
		{
			PyTalkDialog dialog = new PyTalkDialog { dlg_type = PyDialogType.e_not_show_dlg };
			foreach (KeyValuePair<uint, int> lord in Lords)
			{
				if (lord.Value == npc && lord.Key == p.Base.curcity)
				{
					dialog.dlg_type = PyDialogType.e_normal_dlg;
					dialog.items.Add(new TaskItem { key = "text", text = "愿为我城分忧否？" });
					if (p.AgreementCity != lord.Key)
					{
						dialog.items.Add(new TaskItem { key = "cmd", text = "接受委托", return_1 = Accept, return_2 = lord.Key.ToString() });
					}
				}
			}
			int slot = p.WeiTuoShown;
			if (npc == 100 + p.WeiTuo[slot] && p.AgreementCity != 0 && p.Base.curcity == p.AgreementCity && !p.WeiTuoWon[slot] && p.WeiTuoCount < p.WeiTuoTotal)
			{
				Commission c = Pool[p.WeiTuo[slot]];
				Side our = PlayerSide(p, 0, 1, 5), enemy = EnemySide(c.Title, c.Card, c.Level);
				ShowWarArmQueue show = new ShowWarArmQueue { war_type = E_WAR_TYPE.e_WarToCityTaskNPC, our = Shown(our.Queue, p), enemy = Shown(enemy.Queue, null), return_1 = (uint)slot, return_2 = (uint)npc };
				return Wire.Frame(ProtocType.ShowWarArmQueue, show);
			}
			return Wire.PyFrame(PythonMsgType.PyTalkDialog, dialog);
		}

		/// <summary>A war side as the pre-battle screen shows it; the player's in the formation's array.</summary>
		static ArmQueueData Shown(WarArmQueue q, Player p)
		{
			ArmQueueData d = new ArmQueueData { owner_name = q.owner_name, main_arm = q.main_arm, zhen_xing = p == null ? 1 : p.Formations.Find(f => f.index == 0).zhenxing_id };
			foreach (WarArm a in q.arm_queue)
			{
				d.arms.Add(new ArmData { id = a.obj_id, card_id = a.card_id, binglizhi = a.binglizhi, max_binglizhi = a.max_binglizhi, level = a.level, xin = a.xin });
			}
			return d;
		}

		/// <summary>A dialog's choice: a lord's commission accepted (three commissions drawn), the commissions' lists, one shown, a won one's award.</summary>
		static byte[] Choose(ChoseNPCSelection req, Player p)
		{
			uint city;
			if (req.id != 0 && req.return_1 == Accept && uint.TryParse(req.return_2, out city) && Lords.ContainsKey(city) && Lords[city] == req.id
				&& p.Base.curcity == city && p.AgreementCity != city)
			{
				p.AgreementCity = city;
				for (int i = 0; i < 3; i++)
				{
					p.WeiTuo[i] = p.WeiTuoNext++ % Pool.Length;
					p.WeiTuoWon[i] = false;
				}
				return Wire.Frame(ProtocType.NotifyAgreementCity, new NotifyAgreementCity { city_id = city });
			}
			if (req.id != 0 || p.AgreementCity == 0)
			{
				return null;
			}
			int slot;
			if (req.return_1 >= 1 && req.return_1 <= 3)
			{
				p.WeiTuoShown = req.return_1 - 1;
				return Shown(p);
			}
			if (req.return_1 == TakeAward && int.TryParse(req.return_2, out slot) && slot >= 0 && slot < 3 && p.WeiTuoWon[slot])
			{
				Commission c = Pool[p.WeiTuo[slot]];
				p.Base.gold += (uint)c.Gold;
				p.MinXin[(int)p.AgreementCity] = Mood(p, p.AgreementCity) + 100;
				p.WeiTuo[slot] = p.WeiTuoNext++ % Pool.Length;
				p.WeiTuoWon[slot] = false;
				return Join(Wire.Frame(ProtocType.UpdateGold, new UpdateGold { gold = p.Base.gold }),
					Wire.Frame(ProtocType.UpdateCityMinXin, new UpdateCityMinXin { cityminxin = new CityMinXin { city = (int)p.AgreementCity, minxin = Mood(p, p.AgreementCity) } }),
					Lists(p));
			}
			return req.return_1 == ListAll ? Join(Count(p), Lists(p)) : null;
		}

		/// <summary>The mood and city (top), the commission shown, then the list (which opens the screen).</summary>
		static byte[] Lists(Player p)
		{
			PyTalkDialog top = new PyTalkDialog { dlg_type = PyDialogType.e_wei_tuo_top_dlg };
			top.items.Add(new TaskItem { key = "qi_yue_city", text = p.AgreementCity.ToString() });
			top.items.Add(new TaskItem { key = "normal", text = Mood(p, p.AgreementCity).ToString() });
			PyTalkDialog list = new PyTalkDialog { dlg_type = PyDialogType.e_wei_tuo_dlg };
			for (int i = 0; i < 3; i++)
			{
				list.items.Add(new TaskItem { key = "wei_tuo", text = Pool[p.WeiTuo[i]].Title, return_1 = i + 1, return_2 = "0" });
			}
			return Join(Wire.PyFrame(PythonMsgType.PyTalkDialog, top), Shown(p), Wire.PyFrame(PythonMsgType.PyTalkDialog, list));
		}

		/// <summary>The commission shown: its title, text, NPC, award and the button's choice (go, or take the award once won).</summary>
		static byte[] Shown(Player p)
		{
			int slot = p.WeiTuoShown;
			Commission c = Pool[p.WeiTuo[slot]];
			PyTalkDialog cur = new PyTalkDialog { dlg_type = PyDialogType.e_cur_wei_tuo_dlg };
			cur.items.Add(new TaskItem { key = "title", text = c.Title });
			cur.items.Add(new TaskItem { key = "desc", text = c.Desc });
			cur.items.Add(new TaskItem { key = "end_task_award", text = c.Gold.ToString() });
			cur.items.Add(new TaskItem { key = "npc_id", text = (100 + p.WeiTuo[slot]).ToString() });
			cur.items.Add(p.WeiTuoWon[slot] ? new TaskItem { key = "cmd", text = "领取奖励", return_1 = TakeAward, return_2 = slot.ToString() }
				: new TaskItem { key = "cmd", text = "前往", return_2 = slot.ToString() });
			return Wire.PyFrame(PythonMsgType.PyTalkDialog, cur);
		}

		/// <summary>The challenge's war (a fight of the day's count) against the commission's NPC; a win leaves its award to take.</summary>
		static byte[] CommissionWar(StartWarReq req, Player p)
		{
			StartWarAck ack = new StartWarAck { war_type = req.war_type };
			int slot = (int)req.return_1;
			if (req.war_type != E_WAR_TYPE.e_WarToCityTaskNPC || slot > 2 || p.WeiTuoWon[slot] || req.return_2 != 100 + p.WeiTuo[slot])
			{
				ack.err_no = (int)ERROR_CODE.ERR_NOT_FINISH_PRE_STEP;
				return Wire.Frame(ProtocType.StartWarAck, ack);
			}
			if (p.WeiTuoCount >= p.WeiTuoTotal)
			{
				ack.err_no = (int)ERROR_CODE.ERR_DARE_COUNT_UPPER;
				return Wire.Frame(ProtocType.StartWarAck, ack);
			}
			p.WeiTuoCount++;
			Commission c = Pool[p.WeiTuo[slot]];
			ReoprtWarLog log = War(PlayerSide(p, 0, 1, 5), EnemySide(c.Title, c.Card, c.Level), E_WAR_TYPE.e_WarToCityTaskNPC, true);
			p.WeiTuoWon[slot] = log.result.winner_id == log.our.owner_id;
			return Join(Wire.Frame(ProtocType.StartWarAck, ack), Count(p), Wire.Frame(ProtocType.ReoprtWarLog, log), HurtUpdates(p));
		}
	}
}
