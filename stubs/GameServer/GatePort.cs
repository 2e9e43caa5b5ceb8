// Stands in for the gate and the game server behind it: gate login, player creation, game traffic.
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using protoc;
using protoc.error_code;
using protoc.gameproto;

namespace GameServerStandIn
{
	sealed partial class GatePort
	{
		readonly GameServer server;
		/// <summary>Set by a gate login that passed the key check.</summary>
		Account account;
		ulong digitId;
		NetworkStream stream;

		public GatePort(GameServer server)
		{
			this.server = server;
		}

		Player Player
		{
			get { return account == null ? null : account.Find(digitId); }
		}

		public void Serve(TcpClient client)
		{
			NetworkStream s = stream = client.GetStream();
			Wire.SkipPreamble(s);
			ProtocType pid;
			byte[] body;
			try
			{
				while (Wire.ReadFrame(s, out pid, out body))
				{
					byte[] reply;
					lock (server.Sync)
					{
						uint? exp = Player == null ? (uint?)null : Player.Base.exp;
						// A course whose time is over ends before any frame of the player is handled, the heartbeat's too (Training.cs).
						byte[] ended = Player == null ? new byte[0] : Ended(Player);
						if (pid == ProtocType.PythonMessage)
						{
							PythonMessage py = Wire.Read<PythonMessage>(body);
							PythonMsgType id = (PythonMsgType)py.id;
							server.Log("gate", id.ToString(), py.msg);
							reply = Python(id, py.msg);
						}
						else
						{
							server.Log("gate", pid.ToString(), body);
							reply = Game(pid, body);
						}
						// What the request did may have moved an advancement task (Tasks.cs) or an achievement (Achievements.cs) on, or raised the title (Notices.cs).
						reply = Player == null ? reply : Join(ended, reply ?? new byte[0], TaskUpdates(Player), AchievementUpdates(Player), TitleUp(Player, exp));
						if (reply != null)
						{
							s.Write(reply, 0, reply.Length);
						}
					}
				}
			}
			finally
			{
				lock (server.Sync)
				{
					if (Player != null && Player.Gate == this)
					{
						Player.Gate = null;
						Player.LastLogout = Player.UnixNow();
					}
				}
			}
		}

		/// <summary>Frames the server sends by itself (under server.Sync, as replies are); none once the client has gone.</summary>
		void Push(byte[] frames)
		{
			try
			{
				stream.Write(frames, 0, frames.Length);
			}
			catch (IOException)
			{
			}
			catch (System.ObjectDisposedException)
			{
			}
		}

		/// <summary>The reply to one message, or null. KeepClientAliveAck (the heartbeat) gets the ping (Speed.cs).</summary>
		byte[] Game(ProtocType pid, byte[] body)
		{
			if (pid == ProtocType.ClientLoginGateReq)
			{
				return LoginGate(Wire.Read<ClientLoginGateReq>(body));
			}
			Player player = Player;
			if (pid == ProtocType.CreatePlayerNameReq && account != null && player == null)
			{
				return CreatePlayer(Wire.Read<CreatePlayerNameReq>(body));
			}
			if (player == null)
			{
				return null;
			}
			switch (pid)
			{
				case ProtocType.SendChenJiuDisplayAwardReq:
					SendChenJiuDisplayAwardAck display = new SendChenJiuDisplayAwardAck();
					display.display.AddRange(player.Achievements);
					return Wire.Frame(ProtocType.SendChenJiuDisplayAwardAck, display);
			}
			// The handlers of each area, in their own files.
			return Buildings(pid, body, player) ?? Officials(pid, body, player) ?? Items(pid, body, player) ?? Training(pid, body, player) ?? Levy(pid, body, player)
				?? Generals(pid, body, player) ?? Formations(pid, body, player) ?? Stars(pid, body, player) ?? Skills(pid, body, player)
				?? Bag(pid, body, player) ?? Mall(pid, body, player) ?? Campaign(pid, body, player) ?? Tasks(pid, body, player) ?? Ranks(pid, body, player)
				?? Trials(pid, body, player) ?? HuangJinChain(pid, body, player) ?? HuiZhan(pid, body, player) ?? BossWar(pid, body, player)
				?? WorldMap(pid, body, player) ?? Chat(pid, body, player) ?? Friends(pid, body, player)
				?? Mail(pid, body, player) ?? Alliances(pid, body, player) ?? Activities(pid, body, player)
				?? Atlas(pid, body, player) ?? Achievements(pid, body, player) ?? Trade(pid, body, player) ?? Speed(pid, body, player);
		}

		byte[] Python(PythonMsgType id, byte[] body)
		{
			Player player = Player;
			if (player == null)
			{
				return null;
			}
			switch (id)
			{
				case PythonMsgType.PyVipActivityInfoReq:
					// -1: may not claim (no VIP level); 0: today's gift is there to claim; 1-10: the level taken today.
					return Wire.PyFrame(PythonMsgType.PyVipActivityInfoAck, new PyVipActivityInfoAck { vipgift = player.Base.vip_level == 0 ? -1 : player.VipGiftTaken });
			}
			return Draws(id, body, player) ?? Vip(id, body, player) ?? BossWar(id, player) ?? Activities(id, body, player) ?? OnlineReward(id, body, player);
		}

		/// <summary>The key must be one the login port gave for this digit id and account.</summary>
		byte[] LoginGate(ClientLoginGateReq req)
		{
			Ticket ticket;
			if (!server.Tickets.TryGetValue(req.gate_key ?? "", out ticket) || ticket.DigitId != req.digit_account
				|| ticket.Login != req.str_account)
			{
				return Wire.Frame(ProtocType.ClientLoginGateAck, new ClientLoginGateAck { error_code = (int)ERROR_CODE.ERR_LOGIN_KEY_ERROR });
			}
			account = ticket.Account;
			digitId = ticket.DigitId;
			byte[] ack = Wire.Frame(ProtocType.ClientLoginGateAck, new ClientLoginGateAck { error_code = (int)ERROR_CODE.ERR_SUCCESS });
			Player player = Player;
			if (player != null)
			{
				SendOff(player);
				player.Gate = this;
				return Join(ack, Pushes(player));
			}
			NeedCreatePlayerName need = new NeedCreatePlayerName();
			need.select_5.Add(new CreatePlayerSelect { select_1 = 1 });
			return Join(ack, Wire.Frame(ProtocType.NeedCreatePlayerName, need));
		}

		/// <summary>The typed name and chosen head; an empty or taken name is refused.</summary>
		byte[] CreatePlayer(CreatePlayerNameReq req)
		{
			string name = (req.newname ?? "").Trim();
			ERROR_CODE error = ERROR_CODE.ERR_SUCCESS;
			if (name.Length == 0)
			{
				error = ERROR_CODE.ERR_PLAYER_CREATE_NAME_NOT_LAWFUL;
			}
			else if (server.NameTaken(name))
			{
				error = ERROR_CODE.ERR_PLAYER_CREATE_NAME_REPEAT;
			}
			byte[] ack = Wire.Frame(ProtocType.CreatePlayerNameAck, new CreatePlayerNameAck { error_no = (int)error });
			if (error != ERROR_CODE.ERR_SUCCESS)
			{
				return ack;
			}
			Player player = server.NewPlayer(digitId, name, req.head_pic_id);
			player.StartChoice = req.select_1;
			account.Players.Add(player);
			account.NewPlayerId = 0;
			player.Gate = this;
			return Join(ack, Pushes(player));
		}

		/// <summary>The player's state in the order the client needs it (the courses ended while away and those still running, the tasks and achievements brought up to date first); AvailableSpaceListAck opens the city.</summary>
		byte[] Pushes(Player p)
		{
			byte[] ended = Ended(p);
			TaskUpdates(p);
			AchievementUpdates(p);
			BuildingData buildings = new BuildingData();
			buildings.bds.AddRange(p.Buildings);
			ArmList arms = new ArmList();
			arms.talbe.AddRange(p.Arms);
			PlayerPackage package = new PlayerPackage();
			package.CardItemPkg.AddRange(p.Cards);
			package.NormalItemPkg.AddRange(p.Items);
			AcceptTaskList accepted = new AcceptTaskList();
			accepted.tasks.AddRange(p.AcceptedTasks);
			JinJieTaskNtf jinJie = new JinJieTaskNtf();
			jinJie.tasks.AddRange(p.JinJieTasks);
			UpdateBuildingCDQueue cds = new UpdateBuildingCDQueue();
			cds.cd.AddRange(p.BuildingCds);
			XingShouYingDaoFinishNtf guide = new XingShouYingDaoFinishNtf();
			guide.id_s.AddRange(p.GuideDone);
			AvailableSpaceListAck spaces = new AvailableSpaceListAck();
			spaces.spaceMsg.AddRange(p.Spaces);
			List<byte[]> frames = new List<byte[]> {
				Wire.Frame(ProtocType.PlayerBaseData, p.Base),
				Wire.Frame(ProtocType.BuildingData, buildings),
				Wire.Frame(ProtocType.ArmList, arms),
				ended,
				Running(p),
				Wire.Frame(ProtocType.PlayerPackage, package) };
			foreach (GetCurBianDuiAck formation in p.Formations)
			{
				frames.Add(Wire.Frame(ProtocType.GetCurBianDuiAck, formation));
			}
			frames.AddRange(NewSkills(p));
			frames.Add(Wire.Frame(ProtocType.AcceptTaskList, accepted));
			frames.Add(Wire.Frame(ProtocType.JinJieTaskNtf, jinJie));
			frames.Add(Wire.Frame(ProtocType.UpdateBuildingCDQueue, cds));
			frames.Add(CdPushes(p));
			frames.Add(TrialPushes(p));
			frames.Add(MapPushes(p));
			frames.Add(FriendPushes(p));
			frames.Add(OnlineRewardInfo(p));
			frames.Add(TradePushes(p));
			frames.Add(BossReady());
			frames.Add(Wire.Frame(ProtocType.XingShouYingDaoFinishNtf, guide));
			frames.Add(Wire.Frame(ProtocType.AvailableSpaceListAck, spaces));
			return Join(frames.ToArray());
		}

		static byte[] Join(params byte[][] frames)
		{
			using (MemoryStream ms = new MemoryStream())
			{
				foreach (byte[] f in frames)
				{
					ms.Write(f, 0, f.Length);
				}
				return ms.ToArray();
			}
		}
	}
}
