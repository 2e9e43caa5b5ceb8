// Stands in for the game server's mail (邮件) and war reports (战报): mail between players, system mail and its attachment, the reports of the player's fights and their replays.
using System;
using System.Collections.Generic;
using System.Linq;
using pEntitys.xml;
using protoc;
using protoc.error_code;
using protoc.gameproto;

namespace GameServerStandIn
{
	public sealed partial class Player
	{
		/// <summary>
		/// The mail and reports, oldest first: sysmsgtype 0 a war report (its war log in Reports), 1 a
		/// player's mail (its text in systcontent), 2 a system message, 3 one with an attachment
		/// (systmaward "kind:id:number,…") and 4 once that is taken.
		/// </summary>
		public readonly List<MsgSysData> Mails = new List<MsgSysData>();
		public readonly Dictionary<ulong, ReoprtWarLog> Reports = new Dictionary<ulong, ReoprtWarLog>();

		public static long UnixNow()
		{
			return (long)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds;
		}
	}

	sealed partial class GatePort
	{
		/// <summary>The reply to one request of this area, or null when it is not one.</summary>
		byte[] Mail(ProtocType pid, byte[] body, Player player)
		{
			switch (pid)
			{
				case ProtocType.GetAllSysMsgReq:
					bool reports = Wire.Read<GetAllSysMsgReq>(body).btype;
					MsgSysList list = new MsgSysList { btype = reports };
					list.sysmsg.AddRange(player.Mails.Where(m => (m.sysmsgtype == 0) == reports).Reverse());
					return Wire.Frame(ProtocType.GetAllSysMsgAck, list);
				case ProtocType.SendReadEmailMsgReq:
					MsgSysData mail = Read(player, Wire.Read<ReamMsg>(body).uRead);
					return mail == null ? null : Wire.Frame(ProtocType.SendReadEmailMsgAck, new Emailmsg { playername = mail.emailsender, theme = mail.emailtheme, content = mail.systcontent });
				case ProtocType.SendReadSysMsgReq:
					MsgSysData sys = Read(player, Wire.Read<ReamMsg>(body).uRead);
					return sys == null ? null : Wire.Frame(ProtocType.SendReadSysMsgAck, new Sysmsg { theme = sys.emailtheme, sysmsg = sys.systcontent, award = sys.systmaward ?? "" });
				case ProtocType.ReoprtWarLogReq:
					ReoprtWarLog war;
					return player.Reports.TryGetValue(Wire.Read<ReoprtWarLogReq>(body).uRead, out war) ? Wire.Frame(ProtocType.ReoprtWarLog, war) : null;
				case ProtocType.SendDeleteFlagReq:
					List<ulong> ids = Wire.Read<MsgId>(body).umsgid;
					player.Mails.RemoveAll(m => ids.Contains(m.msgid));
					ids.ForEach(id => player.Reports.Remove(id));
					return Wire.Frame(ProtocType.SendDeleteFlagAck, new SysMsgError());
				case ProtocType.GetEmailAwardReq:
					return TakeAttachment(player, Wire.Read<GetEmailAwardReq>(body).id);
				case ProtocType.SendEmailReq:
					return SendMail(player, Wire.Read<Emailmsg>(body));
			}
			return null;
		}

		/// <summary>Frames for another player, sent at once if it is online; what it is sent stays in its state for its next request or login.</summary>
		void Tell(ulong playerId, params byte[][] frames)
		{
			Player to = server.FindPlayer(playerId);
			if (to != null && to.Gate != null && to.Gate != this)
			{
				to.Gate.Push(Join(frames));
			}
		}

		/// <summary>The mail, now read.</summary>
		static MsgSysData Read(Player p, ulong id)
		{
			MsgSysData mail = p.Mails.Find(m => m.msgid == id);
			if (mail != null)
			{
				mail.read = 1;
			}
			return mail;
		}

		/// <summary>The report of a fight of the player's (a campaign stage, a trial), kept with its war log for the replay.</summary>
		void Report(Player p, ReoprtWarLog war)
		{
			MsgSysData report = new MsgSysData { msgid = server.NewId(), msgtime = Player.UnixNow(),
				warcontent = (war.war_kind == E_WAR_TYPE.e_Exercise ? "试炼：" : "征战：") + war.our.owner_name + "对" + war.enemy.owner_name + (war.result.winner_id == p.DigitId ? "，胜利" : "，失败") };
			p.Mails.Add(report);
			p.Reports[report.msgid] = war;
		}

		/// <summary>The attachment's exp and gold are added once; the mail is then marked taken. Taken again, it is refused.</summary>
		static byte[] TakeAttachment(Player p, ulong id)
		{
			MsgSysData mail = p.Mails.Find(m => m.msgid == id);
			if (mail == null || mail.sysmsgtype != 3)
			{
				return Wire.Frame(ProtocType.GetEmailAwardAck, new GetEmailAwardAck { err_no = unchecked((uint)ERROR_CODE.ERR_AWARD_FAIL) });
			}
			Award(p, new TuituConfig.StepItem { award = mail.systmaward });
			mail.sysmsgtype = 4;
			return Join(Wire.Frame(ProtocType.UpdateExp, new UpdateExp { exp = p.Base.exp }), Wire.Frame(ProtocType.UpdateGold, new UpdateGold { gold = p.Base.gold }),
				Wire.Frame(ProtocType.GetEmailAwardAck, new GetEmailAwardAck()));
		}

		/// <summary>A mail to the player of that name, kept in its mail; if online, its mail icon lights up. An unknown name is refused.</summary>
		byte[] SendMail(Player from, Emailmsg req)
		{
			Player to = server.Accounts.Values.SelectMany(a => a.Players).FirstOrDefault(p => p.Name == req.playername);
			if (to == null)
			{
				return Wire.Frame(ProtocType.ErrorEmailAck, new SysMsgError { err_no = (int)ERROR_CODE.ERR_EMAIL_NOT_EXIST_THE_USER });
			}
			to.Mails.Add(new MsgSysData { msgid = server.NewId(), sysmsgtype = 1, emailsender = from.Name, emailtheme = req.theme, systcontent = req.content,
				msgtime = Player.UnixNow() });
			Tell(to.DigitId, Wire.Frame(ProtocType.EmailMessageNft, new EmailMessageNft()));
			return Wire.Frame(ProtocType.ErrorEmailAck, new SysMsgError());
		}
	}
}
