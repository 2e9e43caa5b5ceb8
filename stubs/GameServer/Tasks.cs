// Stands in for the game server's advancement tasks (进阶任务): progress read from the player's state, claiming a finished task's reward, the new-player guide's tasks.
using System;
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
		/// <summary>The advancement tasks whose reward was taken; they are not given again.</summary>
		public readonly List<int> TasksClaimed = new List<int>();
	}

	sealed partial class GatePort
	{
		/// <summary>The tasks of the game's own gs_jinjierenwu.xml.</summary>
		static readonly JinjierenwuConfig TaskTable = Xml<JinjierenwuConfig>("gs_jinjierenwu.xml");

		/// <summary>The reply to one request of this area, or null when it is not one.</summary>
		byte[] Tasks(ProtocType pid, byte[] body, Player player)
		{
			switch (pid)
			{
				case ProtocType.GetJinJieTaskAwardReq:
					return ClaimTask(Wire.Read<GetJinJieTaskAwardReq>(body).id, player);
			}
			return null;
		}

		/// <summary>Where the player stands on a condition of gs_jinjierenwu.xml: 1 the main hall's level,
		/// 2 the generals owned, 3 the levies; trials (4) are not counted here.</summary>
		static int Progress(Player p, int condition)
		{
			switch (condition)
			{
				case 1: return p.Buildings.Find(b => b.bd_kind == BUILDING_KIND.e_building_zhu_dian).bd_level;
				case 2: return p.Arms.Count;
				case 3: return p.LevyTimes;
			}
			return 0;
		}

		/// <summary>A task of the new-player guide (kind 60 of gs_jinjierenwu.xml): not given to a player whose name
		/// ends in #0# (one past the guide) nor once finished; claiming it finishes it, sent again at each login
		/// in XingShouYingDaoFinishNtf.</summary>
		static bool GuideTask(int id)
		{
			return TaskTable.jinjiekindDict[60].jinjieItemDict.ContainsKey(id);
		}

		/// <summary>"condition:value" as {condition, value}; null for none.</summary>
		static int[] Condition(string text)
		{
			return string.IsNullOrEmpty(text) ? null : Array.ConvertAll(text.Split(':'), int.Parse);
		}

		/// <summary>Brings the player's tasks up to date with the state (after each request): a task not yet
		/// claimed is given once its startcondition holds, and counts towards its endcondition, finished
		/// (state 1) when reached. Gives the frames of the tasks that changed.</summary>
		static byte[] TaskUpdates(Player p)
		{
			List<byte[]> frames = new List<byte[]>();
			foreach (JinjierenwuConfig.jinjierenwuItem item in TaskTable.JinjierenwuItems.Values)
			{
				int[] start = Condition(item.startcondition), end = Condition(item.endcondition);
				JinJieTask task = p.JinJieTasks.Find(t => t.id == item.id);
				if (p.TasksClaimed.Contains(item.id) || task == null && start != null && Progress(p, start[0]) < start[1]
					|| GuideTask(item.id) && (p.Name.EndsWith("#0#") || p.GuideDone.Contains((uint)item.id)))
				{
					continue;
				}
				if (task == null)
				{
					task = new JinJieTask { id = item.id };
					p.JinJieTasks.Add(task);
				}
				int count = Math.Min(Progress(p, end[0]), end[1]);
				if (task.cur_cout != count || task.max_cout != end[1])
				{
					task.cur_cout = count;
					task.max_cout = end[1];
					task.state = count >= end[1] ? 1 : 0;
					frames.Add(Wire.Frame(ProtocType.UpdateJinJieTaskNtf, new UpdateJinJieTaskNtf { task = task }));
				}
			}
			return Join(frames.ToArray());
		}

		/// <summary>A finished task's award (gs_jinjierenwu.xml's "type:id:count,…": fame, 将魂, food, an item,
		/// gold, a card) is given and the task removed; a task the player lacks or has not finished is refused.</summary>
		byte[] ClaimTask(int id, Player p)
		{
			JinJieTask task = p.JinJieTasks.Find(t => t.id == id);
			if (task == null || task.state != 1)
			{
				return Wire.Frame(ProtocType.GetJinJieTaskAwardAck, new GetJinJieTaskAwardAck { id = id, err_no = (int)ERROR_CODE.ERR_NO_ACCEPT_TASK });
			}
			p.JinJieTasks.Remove(task);
			p.TasksClaimed.Add(id);
			if (GuideTask(id))
			{
				p.GuideDone.Add((uint)id);
			}
			List<byte[]> frames = new List<byte[]>();
			GiveAwards(p, TaskTable.JinjierenwuItems[id].award, frames);
			frames.Add(Wire.Frame(ProtocType.RemoveEndJinJieTaskNtf, new RemoveEndJinJieTaskNtf { id = id }));
			frames.Add(Wire.Frame(ProtocType.GetJinJieTaskAwardAck, new GetJinJieTaskAwardAck { id = id }));
			return Join(frames.ToArray());
		}

		/// <summary>An award of the game's tables ("type:id:count,…": fame, 将魂, food, an item, gold, a card) given, its frames added.</summary>
		void GiveAwards(Player p, string awards, List<byte[]> frames)
		{
			foreach (string award in awards.Split(','))
			{
				uint[] a = Array.ConvertAll(award.Split(':'), uint.Parse);
				switch ((TeXiaoItem.ITEM_TYPE)a[0])
				{
					case TeXiaoItem.ITEM_TYPE.e_exp:
						p.Base.exp += a[2];
						frames.Add(Wire.Frame(ProtocType.UpdateExp, new UpdateExp { exp = p.Base.exp }));
						break;
					case TeXiaoItem.ITEM_TYPE.e_np:
						p.Base.np += a[2];
						frames.Add(Wire.Frame(ProtocType.UpdateNP, new UpdateNP { np = p.Base.np }));
						break;
					case TeXiaoItem.ITEM_TYPE.e_food:
						p.Base.food += a[2];
						frames.Add(Wire.Frame(ProtocType.UpdateFood, new UpdateFood { food = p.Base.food, maxfood = p.Base.maxfood }));
						break;
					case TeXiaoItem.ITEM_TYPE.e_gold:
						p.Base.gold += a[2];
						frames.Add(Wire.Frame(ProtocType.UpdateGold, new UpdateGold { gold = p.Base.gold }));
						break;
					case TeXiaoItem.ITEM_TYPE.e_item:
						NormalItem kept = p.Items.Find(i => i.@base.goods_id == a[1]);
						if (kept != null)
						{
							kept.@base.number += a[2];
							frames.Add(Wire.Frame(ProtocType.UpdateNormalItemNumber, new UpdateNormalItemNumber { item_id = kept.@base.qwID, item_number = kept.@base.number }));
							break;
						}
						NormalItem item = new NormalItem { @base = new goods_base { qwID = server.NewId(), goods_kind = 1, goods_id = a[1], number = a[2] } };
						p.Items.Add(item);
						frames.Add(Wire.Frame(ProtocType.AddNormalItem, new AddNormalItem { item = item }));
						break;
					case TeXiaoItem.ITEM_TYPE.e_arm_card:
						frames.Add(GiveCard(p, a[1]));
						break;
				}
			}
		}
	}
}
