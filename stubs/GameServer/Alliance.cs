// Stands in for the game server's alliances (联盟): the list, creating one, applying and the leader's reply, the hall's donations and level, members and posts, the declaration, notice and news, the secret orders (秘策), the join condition, leaving and disbanding.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using pEntitys.xml;
using protoc;
using protoc.error_code;
using protoc.gameproto;

namespace GameServerStandIn
{
	public sealed partial class GameServer
	{
		/// <summary>The alliances, in the order they were made.</summary>
		internal readonly List<Alliance> Alliances = new List<Alliance>();
	}

	/// <summary>An alliance: its members (zhiwei 1 the leader, 2 a deputy, 3-6 the posts, 0 none), the applications waiting and the news, newest first.</summary>
	public sealed class Alliance
	{
		public uint Id;
		public string Name;
		public string Declaration;
		public string Notice = "";
		public uint Level = 1;
		public uint Exp;
		public readonly List<LianMengMemberData> Members = new List<LianMengMemberData>();
		public readonly List<AskLianMengData> Asks = new List<AskLianMengData>();
		public readonly List<GengGaoData> News = new List<GengGaoData>();
		/// <summary>The join condition: the title (官爵) and VIP level an applicant needs.</summary>
		public uint AskAction, AskTitle, AskVip;

		public LianMengMemberData Member(ulong id)
		{
			return Members.Find(m => m.id == id);
		}

		public void Tell(string news)
		{
			News.Insert(0, new GengGaoData { genggaotime = Player.UnixNow(), str = news });
		}
	}

	public sealed partial class Player
	{
		/// <summary>The gold and yuan-bao given to the alliance today.</summary>
		public uint AllianceGold, AllianceYuanBao;
		/// <summary>The secret orders held (sign 1 once used) and how many were used today.</summary>
		public readonly List<MiCheData> SecretOrders = new List<MiCheData>();
		public uint OrdersUsed;
		/// <summary>When the player last left the game (its gate connection closed), in Unix seconds.</summary>
		public long LastLogout;
	}

	sealed partial class GatePort
	{
		const int AlliancePage = 7;
		/// <summary>The item 秘策卷轴 a refresh of the secret orders uses up.</summary>
		const uint OrderScroll = 150;
		static readonly LianMengConfig AllianceConfig = Xml<LianMengConfig>("gs_lianmeng.xml");

		Alliance AllianceOf(ulong playerId)
		{
			return server.Alliances.Find(a => a.Member(playerId) != null);
		}

		/// <summary>The reply to one request of this area, or null when it is not one.</summary>
		byte[] Alliances(ProtocType pid, byte[] body, Player p)
		{
			Alliance a = AllianceOf(p.DigitId);
			LianMengMemberData me = a == null ? null : a.Member(p.DigitId);
			bool leads = me != null && (me.zhiwei == 1 || me.zhiwei == 2);
			switch (pid)
			{
				case ProtocType.ShowAllLianMengReq:
					return AllianceList(Wire.Read<ShowAllLianMengReq>(body).pagenumber);
				case ProtocType.CreateLianMengReq:
					return CreateAlliance(p, a, Wire.Read<CreateLianMengReq>(body));
				case ProtocType.AddToLianMengReq:
					return Apply(p, a, Wire.Read<AddToLianMengReq>(body).id);
				case ProtocType.ShowDongTaiReq:
					ShowDongTaiAck news = new ShowDongTaiAck { strgengao = a == null ? "" : a.Notice };
					if (a != null)
					{
						news.askaction = a.AskAction;
						news.asktitled = a.AskTitle;
						news.askviplevel = a.AskVip;
						news.gengao.AddRange(a.News);
						news.askdata.AddRange(leads ? a.Asks : new List<AskLianMengData>());
					}
					return Wire.Frame(ProtocType.ShowDongTaiAck, news);
				case ProtocType.ShowOneAskLianMengReq:
					ulong askId = Wire.Read<ShowOneAskLianMengReq>(body).askid;
					AskLianMengData ask = a == null ? null : a.Asks.Find(x => x.askid == askId);
					return ask == null ? null : Wire.Frame(ProtocType.ShowOneAskLianMengAck, new ShowOneAskLianMengAck { askid = ask.askid, exp = ask.exp, headid = ask.headid, strname = ask.strname, viplevel = ask.viplevel });
				case ProtocType.ReplyAskLianMengReq:
					return Reply(a, leads, Wire.Read<ReplyAskLianMengReq>(body));
				case ProtocType.ShowDevelopLianMengReq:
					return Wire.Frame(ProtocType.ShowDevelopLianMengAck, new ShowDevelopLianMengAck { level = a == null ? 0 : a.Level, sumexp = a == null ? 0 : a.Exp,
						todaygold = p.AllianceGold, todayyuanbao = p.AllianceYuanBao, todayGongxiandu = me == null ? 0 : me.todayjinyan });
				case ProtocType.LianMengJianXianReq:
					return Donate(p, a, me, Wire.Read<LianMengJianXianReq>(body));
				case ProtocType.ShowLianMengMemberReq:
					ShowLianMengMemberRck members = new ShowLianMengMemberRck();
					if (a != null)
					{
						a.Members.ForEach(m =>
						{
							m.shengwang = server.FindPlayer(m.id).Base.exp;
							m.lastlogouttime = (ulong)server.FindPlayer(m.id).LastLogout;
						});
						members.data.AddRange(a.Members);
					}
					return Wire.Frame(ProtocType.ShowLianMengMemberRck, members);
				case ProtocType.ManagerLianMengMemberReq:
					return Manage(p, a, me, Wire.Read<ManagerLianMengMemberReq>(body));
				case ProtocType.AlterLianMengXuanYanReq:
					string declaration = Wire.Read<AlterLianMengXuanYanReq>(body).strxuanyan;
					if (me == null || me.zhiwei != 1)
					{
						return Wire.Frame(ProtocType.AlterLianMengXuanYanAck, new AlterLianMengXuanYanAck { error_no = (int)ERROR_CODE.ERR_LIANMENG_ZHIWEI_IS_SMALL });
					}
					a.Declaration = declaration;
					return Join(AllianceSelf(p), Wire.Frame(ProtocType.AlterLianMengXuanYanAck, new AlterLianMengXuanYanAck { strxuanyan = declaration }));
				case ProtocType.LianMengGengGaoReq:
					string notice = Wire.Read<LianMengGengGaoReq>(body).str;
					if (me == null || me.zhiwei != 1)
					{
						return Wire.Frame(ProtocType.LianMengGengGaoAck, new LianMengGengGaoAck { err_no = (int)ERROR_CODE.ERR_LIANMENG_ZHIWEI_IS_SMALL });
					}
					a.Notice = notice;
					a.Tell(p.Name + "发布了新公告");
					a.Members.ForEach(m => Tell(m.id, Wire.Frame(ProtocType.UpdateLianMengGenGao, new UpdateLianMengGenGao { genggao = a.News[0] })));
					return Wire.Frame(ProtocType.LianMengGengGaoAck, new LianMengGengGaoAck { str = notice });
				case ProtocType.ShowLianMengMiCheReq:
					return Wire.Frame(ProtocType.ShowLianMengMiCheAck, Orders(p, a, me));
				case ProtocType.AlterLianMengMiCheReq:
					return RefreshOrders(p, a);
				case ProtocType.UseLianMengMiCheReq:
					return UseOrder(p, a, me, Wire.Read<UseLianMengMiCheReq>(body).pos);
				case ProtocType.AlterLianMengAskCoditionReq:
					AlterLianMengAskCoditionReq condition = Wire.Read<AlterLianMengAskCoditionReq>(body);
					if (!leads)
					{
						return Wire.Frame(ProtocType.AlterLianMengAskCoditionAck, new AlterLianMengAskCoditionAck { action = condition.action, err_no = (int)ERROR_CODE.ERR_LIANMENG_ZHIWEI_IS_SMALL });
					}
					a.AskAction = condition.action;
					a.AskTitle = condition.titleid;
					a.AskVip = condition.viplevel;
					return Wire.Frame(ProtocType.AlterLianMengAskCoditionAck, new AlterLianMengAskCoditionAck { action = condition.action });
				case ProtocType.JieShanLianMengReq:
					return Disband(p, a, me);
				case ProtocType.GetLianMengNameByMemberReq:
					Alliance of = AllianceOf(Wire.Read<GetLianMengNameByMemberReq>(body).qwid);
					return Wire.Frame(ProtocType.GetLianMengNameByMemberAck, new GetLianMengNameByMemberAck { strname = of == null ? "" : of.Name });
			}
			return null;
		}

		/// <summary>The player's own alliance data (id 0 for none), kept in its base data for the next login too.</summary>
		byte[] AllianceSelf(Player p)
		{
			Alliance a = AllianceOf(p.DigitId);
			LianMengMemberData m = a == null ? null : a.Member(p.DigitId);
			p.Base.lianmeng = a == null ? new SelfLianMengData() : new SelfLianMengData { id = a.Id, membername = a.Name, level = a.Level, zhiwei = m.zhiwei,
				membercount = (uint)a.Members.Count, jinyan = m.jinyan, sumjinyan = a.Exp, xuanyan = a.Declaration };
			return Wire.Frame(ProtocType.UpdateSelfLianMeng, new UpdateSelfLianMeng { lianmeng = p.Base.lianmeng });
		}

		/// <summary>The alliances by exp, seven a page; the page asked for comes with the one before and the one after, as LianMengUI cuts them.</summary>
		byte[] AllianceList(uint page)
		{
			List<Alliance> ranked = server.Alliances.OrderByDescending(x => x.Exp).ToList();
			uint pages = (uint)(ranked.Count + AlliancePage - 1) / AlliancePage;
			page = Math.Max(1, Math.Min(page, pages));
			int first = Math.Max(0, (int)page - 2) * AlliancePage;
			ShowAllLianMengAck ack = new ShowAllLianMengAck { curpage = page, pagesum = pages };
			ack.data.AddRange(ranked.Skip(first).Take(3 * AlliancePage).Select((x, i) => new LianMengData { id = x.Id, strname = x.Name, strXuanYan = x.Declaration, level = x.Level,
				sum_exp = x.Exp, count = (uint)x.Members.Count, pos = (uint)(first + i + 1), mengzhuname = x.Members.Find(m => m.zhiwei == 1).membername }));
			return Wire.Frame(ProtocType.ShowAllLianMengAck, ack);
		}

		/// <summary>A new alliance with the player as its leader, for gs_lianmeng.xml's gold; refused to a member, for a taken name, or without the gold.</summary>
		byte[] CreateAlliance(Player p, Alliance a, CreateLianMengReq req)
		{
			int gold = AllianceConfig.createLianMeng.gold;
			ERROR_CODE error = a != null ? ERROR_CODE.ERR_HAVE_BELONG_ONE_LIANMENG : server.Alliances.Exists(x => x.Name == req.strname) ? ERROR_CODE.ERR_CREATE_LIANMENG_FAIL
				: p.Base.gold < gold ? ERROR_CODE.ERR_NOT_ENOUGH_GOLD : ERROR_CODE.ERR_SUCCESS;
			if (error != ERROR_CODE.ERR_SUCCESS)
			{
				return Wire.Frame(ProtocType.CreateLianMengAck, new CreateLianMengAck { error_no = (int)error });
			}
			p.Base.gold -= (uint)gold;
			a = new Alliance { Id = (uint)server.NewId(), Name = req.strname, Declaration = req.strxuanyan };
			a.Members.Add(new LianMengMemberData { id = p.DigitId, membername = p.Name, zhiwei = 1 });
			a.Tell(p.Name + "创建了联盟" + a.Name);
			server.Alliances.Add(a);
			server.Alliances.ForEach(x => x.Asks.RemoveAll(ask => ask.askid == p.DigitId));
			return Join(Wire.Frame(ProtocType.UpdateGold, new UpdateGold { gold = p.Base.gold }), AllianceSelf(p), Wire.Frame(ProtocType.CreateLianMengAck, new CreateLianMengAck()));
		}

		/// <summary>An application, shown to the leader and deputies (pushed to those online); refused to a member, twice, or short of the condition.</summary>
		byte[] Apply(Player p, Alliance mine, uint id)
		{
			Alliance a = server.Alliances.Find(x => x.Id == id);
			ERROR_CODE error = mine != null ? ERROR_CODE.ERR_HAVE_BELONG_ONE_LIANMENG : a == null ? ERROR_CODE.ERR_CAN_NOT_FIND_THE_LIANMENG
				: a.Asks.Exists(x => x.askid == p.DigitId) ? ERROR_CODE.ERR_HAS_ASK_LIANMENG
				: p.Base.title_id < a.AskTitle || p.Base.vip_level < a.AskVip ? ERROR_CODE.ERR_NOT_MEET_LIANMENG_CONDITION : ERROR_CODE.ERR_SUCCESS;
			if (error == ERROR_CODE.ERR_SUCCESS)
			{
				AskLianMengData ask = new AskLianMengData { askid = p.DigitId, strname = p.Name, exp = p.Base.exp, headid = p.Base.head_pic_id, viplevel = p.Base.vip_level };
				a.Asks.Add(ask);
				a.Members.Where(m => m.zhiwei == 1 || m.zhiwei == 2).ToList().ForEach(m => Tell(m.id, Wire.Frame(ProtocType.UpdateLianMengAsk, new UpdateLianMengAsk { ask = ask })));
			}
			return Wire.Frame(ProtocType.AddToLianMengAck, new AddToLianMengAck { error_no = (int)error });
		}

		/// <summary>The leader's or a deputy's answer: yes makes the applicant a member (told at once if online); either way the application goes.</summary>
		byte[] Reply(Alliance a, bool leads, ReplyAskLianMengReq req)
		{
			AskLianMengData ask = a == null ? null : a.Asks.Find(x => x.askid == req.askid);
			Player applicant = ask == null ? null : server.FindPlayer(ask.askid);
			ERROR_CODE error = !leads ? ERROR_CODE.ERR_LIANMENG_ZHIWEI_IS_SMALL : ask == null ? ERROR_CODE.ERR_ASK_LIANMENG_IS_OVER
				: req.reply && AllianceOf(ask.askid) != null ? ERROR_CODE.ERR_HAS_ADD_TO_ONE_LIANMENG
				: req.reply && a.Members.Count >= 16 + a.Level - 1 ? ERROR_CODE.ERR_TARGET_LIANMENG_IS_FULL : ERROR_CODE.ERR_SUCCESS;
			ReplyAskLianMengAck ack = new ReplyAskLianMengAck { askid = req.askid, err_no = (int)error };
			if (error == ERROR_CODE.ERR_SUCCESS || error == ERROR_CODE.ERR_HAS_ADD_TO_ONE_LIANMENG)
			{
				a.Asks.Remove(ask);
			}
			if (error != ERROR_CODE.ERR_SUCCESS || !req.reply)
			{
				return Wire.Frame(ProtocType.ReplyAskLianMengAck, ack);
			}
			a.Members.Add(new LianMengMemberData { id = applicant.DigitId, membername = applicant.Name });
			a.Tell(applicant.Name + "加入了联盟");
			server.Alliances.ForEach(x => x.Asks.RemoveAll(other => other.askid == applicant.DigitId));
			AllianceSelf(applicant);
			Tell(applicant.DigitId, Wire.Frame(ProtocType.AddLianMengSuccessNtf, new AddLianMengSuccessNtf { lianmeng = applicant.Base.lianmeng }));
			return Wire.Frame(ProtocType.ReplyAskLianMengAck, ack);
		}

		/// <summary>
		/// Gold (type 0, 100 gold a point, at most gs_lianmeng.xml's maxgold a day) or yuan-bao (type 1,
		/// 10 points each, at most 2000 a day) paid into the alliance's exp and the member's
		/// contribution; enough exp raises the level (gs_lianmeng.xml lianmengexp). Every member online
		/// is told the exp and level.
		/// </summary>
		byte[] Donate(Player p, Alliance a, LianMengMemberData me, LianMengJianXianReq req)
		{
			bool gold = req.type == 0;
			ERROR_CODE error = a == null ? ERROR_CODE.ERR_CAN_NOT_FIND_THE_LIANMENG
				: gold && p.AllianceGold + req.value > AllianceConfig.lianMengJianXian.maxgold ? ERROR_CODE.ERR_TODAY_LIANMENG_JIANXIAN_GOLD_IS_TOP
				: !gold && p.AllianceYuanBao + req.value > 2000 ? ERROR_CODE.ERR_TODAY_LIANMENG_JIANXIAN_YUANBAO_IS_TOP
				: gold && p.Base.gold < req.value ? ERROR_CODE.ERR_NOT_ENOUGH_GOLD
				: !gold && p.Base.yuan_bao < req.value ? ERROR_CODE.ERR_YUANBAO_IS_NOT_ENOUGH : ERROR_CODE.ERR_SUCCESS;
			if (error != ERROR_CODE.ERR_SUCCESS)
			{
				return Wire.Frame(ProtocType.LianMengJianXianAck, new LianMengJianXianAck { err_no = (int)error });
			}
			uint points = gold ? req.value / 100 : req.value * 10;
			List<byte[]> frames = new List<byte[]>();
			if (gold)
			{
				p.Base.gold -= req.value;
				p.AllianceGold += req.value;
				frames.Add(Wire.Frame(ProtocType.UpdateGold, new UpdateGold { gold = p.Base.gold }));
			}
			else
			{
				p.Base.yuan_bao -= req.value;
				p.AllianceYuanBao += req.value;
				frames.Add(Wire.Frame(ProtocType.UpdateYuanBao, new UpdateYuanBao { yuan_bao = p.Base.yuan_bao }));
			}
			me.jinyan += points;
			me.todayjinyan += points;
			a.Exp += points;
			a.Tell(p.Name + "捐献了" + req.value + (gold ? "金币" : "元宝"));
			LianMengConfig.lianmengexp next;
			while (AllianceConfig.lianmengexpDict.TryGetValue((int)a.Level + 1, out next) && a.Exp >= next.exp)
			{
				a.Level++;
			}
			byte[] all = Join(Wire.Frame(ProtocType.UpdateLianMengLevel, new UpdateLianMengLevel { level = a.Level }), Wire.Frame(ProtocType.UpdateLianMengJinYan, new UpdateLianMengJinYan { jinyan = a.Exp }));
			a.Members.ForEach(m => Tell(m.id, all));
			frames.Add(all);
			frames.Add(Wire.Frame(ProtocType.UpdateLianMengMemberJinYan, new UpdateLianMengMemberJinYan { jinyan = me.jinyan }));
			frames.Add(Wire.Frame(ProtocType.LianMengJianXianAck, new LianMengJianXianAck()));
			return Join(frames.ToArray());
		}

		/// <summary>
		/// Appointing (任职) a member to a post, by the leader or a deputy: the leader's post hands the
		/// alliance over, a post has gs_lianmeng.xml's seats at the level and posts 3-6 their
		/// contribution; dismissing (免职), expelling (开除, not the leader), stepping down (退位) and
		/// leaving (退盟, not the leader). The member concerned is told at once if online.
		/// </summary>
		byte[] Manage(Player p, Alliance a, LianMengMemberData me, ManagerLianMengMemberReq req)
		{
			bool self = req.etype == E_OPERATE_MEMBER.e_tuimeng || req.etype == E_OPERATE_MEMBER.e_tuiwei;
			LianMengMemberData target = a == null ? null : self ? me : a.Member(req.chaozuoid);
			LianMengConfig.zhiweitoexp needs;
			List<LianMengConfig.lianmenglevel> seats;
			AllianceConfig.lianmenglevelDict.TryGetValue((int)(a == null ? 1 : a.Level), out seats);
			ERROR_CODE error = target == null ? ERROR_CODE.ERR_CAN_NOT_FIND_THE_LIANMENG
				: self ? (me.zhiwei == 1 && req.etype == E_OPERATE_MEMBER.e_tuimeng ? ERROR_CODE.ERR_CAN_NOT_MANAGER_LIANMENG : ERROR_CODE.ERR_SUCCESS)
				: target == me || me.zhiwei == 0 || me.zhiwei > 2 || (target.zhiwei != 0 && target.zhiwei <= me.zhiwei) ? ERROR_CODE.ERR_CAN_NOT_MANAGER_LIANMENG
				: req.etype != E_OPERATE_MEMBER.e_renzhi ? ERROR_CODE.ERR_SUCCESS
				: seats == null || !seats.Exists(s => s.zhiwei == req.zhiwei) ? ERROR_CODE.ERR_ZHI_WEI_IS_NOT_EXIST
				: req.zhiwei < me.zhiwei || (req.zhiwei == 1 && me.zhiwei != 1) ? ERROR_CODE.ERR_CAN_NOT_MANAGER_LIANMENG
				: a.Members.Count(m => m.zhiwei == req.zhiwei) >= seats.Find(s => s.zhiwei == req.zhiwei).count ? ERROR_CODE.ERR_ZHI_WEI_COUNT_IS_FULL
				: AllianceConfig.zhiweitoexpDict.TryGetValue((int)req.zhiwei, out needs) && target.jinyan < needs.exp ? ERROR_CODE.ERR_LIANMENG_EXP_IS_NOT_ENOUGH : ERROR_CODE.ERR_SUCCESS;
			ManagerLianMengMemberAck ack = new ManagerLianMengMemberAck { etype = req.etype, error_no = (int)error };
			if (error != ERROR_CODE.ERR_SUCCESS)
			{
				return Wire.Frame(ProtocType.ManagerLianMengMemberAck, ack);
			}
			switch (req.etype)
			{
				case E_OPERATE_MEMBER.e_renzhi:
					if (req.zhiwei == 1)
					{
						me.zhiwei = 2;
					}
					target.zhiwei = req.zhiwei;
					break;
				case E_OPERATE_MEMBER.e_tuimeng:
				case E_OPERATE_MEMBER.e_kaichu:
					a.Members.Remove(target);
					break;
				default:
					target.zhiwei = 0;
					break;
			}
			a.Tell(target.membername + (req.etype == E_OPERATE_MEMBER.e_renzhi ? "就任" + Post(target.zhiwei) : req.etype == E_OPERATE_MEMBER.e_kaichu ? "被开除出联盟"
				: req.etype == E_OPERATE_MEMBER.e_tuimeng ? "退出了联盟" : "成为" + Post(0)));
			Player other = server.FindPlayer(target.id);
			byte[] told = Join(AllianceSelf(other), Wire.Frame(ProtocType.ManagerLianMengNtf, new ManagerLianMengNtf { etype = req.etype, zhiwei = target.zhiwei }));
			if (!self)
			{
				Tell(target.id, told);
			}
			return Join(AllianceSelf(p), Wire.Frame(ProtocType.ManagerLianMengMemberAck, ack));
		}

		static string Post(uint zhiwei)
		{
			return new[] { "初级成员", "盟主", "副盟主", "核心成员", "精英成员", "高级成员", "中级成员" }[zhiwei];
		}

		/// <summary>The orders held: one of each of gs_lianmeng.xml's up to the alliance's level, drawn when first asked; the day's count by the post (zhiweitomilin, else 1).</summary>
		static ShowLianMengMiCheAck Orders(Player p, Alliance a, LianMengMemberData me)
		{
			ShowLianMengMiCheAck ack = new ShowLianMengMiCheAck { yuanbao = p.Base.yuan_bao };
			if (a == null)
			{
				return ack;
			}
			foreach (LianMengConfig.lianmengmiche m in AllianceConfig.lianmengmicheDict.Values.Where(m => m.level <= a.Level && !p.SecretOrders.Exists(o => o.milinid == m.id)))
			{
				p.SecretOrders.Add(new MiCheData { milinid = (uint)m.id });
			}
			LianMengConfig.zhiweitomilin count;
			ack.michecount = AllianceConfig.zhiweitomilinDict.TryGetValue((int)me.zhiwei, out count) ? (uint)count.milincount : 1;
			ack.usemiche = p.OrdersUsed;
			ack.miche.AddRange(p.SecretOrders);
			return ack;
		}

		/// <summary>A 秘策卷轴 from the bag makes the used orders new again; refused without one.</summary>
		byte[] RefreshOrders(Player p, Alliance a)
		{
			NormalItem scroll = p.Items.Find(i => i.@base.goods_id == OrderScroll);
			if (a == null || scroll == null)
			{
				return Wire.Frame(ProtocType.AlterLianMengMiCheAck, new AlterLianMengMiCheAck { err_no = (int)ERROR_CODE.ERR_HAS_NO_MI_CE_JUAN_ZHOU });
			}
			if (--scroll.@base.number == 0)
			{
				p.Items.Remove(scroll);
			}
			p.SecretOrders.ForEach(o => o.sign = 0);
			LianMengMiCheNft orders = new LianMengMiCheNft();
			orders.miche.AddRange(p.SecretOrders);
			return Join(Wire.Frame(ProtocType.UpdateNormalItemNumber, new UpdateNormalItemNumber { item_id = scroll.@base.qwID, item_number = scroll.@base.number }), Wire.Frame(ProtocType.LianMengMiCheNft, orders),
				Wire.Frame(ProtocType.AlterLianMengMiCheAck, new AlterLianMengMiCheAck()));
		}

		/// <summary>The order at that place is used for the alliance (its news tells who); refused when used, or the day's count is.</summary>
		byte[] UseOrder(Player p, Alliance a, LianMengMemberData me, uint pos)
		{
			ShowLianMengMiCheAck held = Orders(p, a, me);
			MiCheData order = pos < held.miche.Count ? held.miche[(int)pos] : null;
			ERROR_CODE error = order == null ? ERROR_CODE.ERR_CAN_NOT_FIND_THE_LIANMENG : order.sign == 1 ? ERROR_CODE.ERR_LIANMENG_MICHE_COUNT_IS_LIMIT
				: p.OrdersUsed >= held.michecount ? ERROR_CODE.ERR_LIANMENG_MICHE_COUNT_IS_OVER : ERROR_CODE.ERR_SUCCESS;
			if (error == ERROR_CODE.ERR_SUCCESS)
			{
				order.sign = 1;
				p.OrdersUsed++;
				a.Tell(p.Name + "使用了秘策" + AllianceConfig.lianmengmicheDict[(int)order.milinid].michename);
			}
			return Wire.Frame(ProtocType.UseLianMengMiCheAck, new UseLianMengMiCheAck { pos = pos, yuanbao = p.Base.yuan_bao, err_no = (int)error });
		}

		/// <summary>The leader ends the alliance; every member online is told, and each keeps no alliance.</summary>
		byte[] Disband(Player p, Alliance a, LianMengMemberData me)
		{
			if (me == null || me.zhiwei != 1)
			{
				return Wire.Frame(ProtocType.JieShanLianMengAck, new JieShanLianMengAck { error_no = (int)ERROR_CODE.ERR_CAN_NOT_MANAGER_LIANMENG });
			}
			server.Alliances.Remove(a);
			foreach (LianMengMemberData m in a.Members.Where(m => m != me))
			{
				Tell(m.id, AllianceSelf(server.FindPlayer(m.id)), Wire.Frame(ProtocType.JieShanLianMengNtf, new JieShanLianMengNtf { id = a.Id }));
			}
			return Join(AllianceSelf(p), Wire.Frame(ProtocType.JieShanLianMengAck, new JieShanLianMengAck()));
		}
	}
}
