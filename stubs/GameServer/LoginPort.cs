// Stands in for the login server: ClientLoginReq or ClientWebLoginReq, the player choice, ClientLoginAck with a gate key.
using System;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using protoc;
using protoc.error_code;
using protoc.loginclient;

namespace GameServerStandIn
{
	sealed class LoginPort
	{
		readonly GameServer server;
		/// <summary>The account waiting for SelectActivePlayer; null once ClientLoginAck is sent.</summary>
		Account choosing;
		/// <summary>The account name the client gives the gate: ClientWebLoginReq's ("2_"+name), else null (the name).</summary>
		string login;

		public LoginPort(GameServer server)
		{
			this.server = server;
		}

		public void Serve(TcpClient client)
		{
			NetworkStream s = client.GetStream();
			Wire.SkipPreamble(s);
			ProtocType pid;
			byte[] body;
			while (Wire.ReadFrame(s, out pid, out body))
			{
				byte[] reply = null;
				lock (server.Sync)
				{
					server.Log("login", pid.ToString(), body);
					if (pid == ProtocType.ClientLoginReq)
					{
						reply = Login(Wire.Read<ClientLoginReq>(body));
					}
					else if (pid == ProtocType.ClientWebLoginReq)
					{
						reply = WebLogin(Wire.Read<ClientWebLoginReq>(body));
					}
					else if (pid == ProtocType.SelectActivePlayer && choosing != null)
					{
						reply = Select(Wire.Read<SelectActivePlayer>(body).digitid);
					}
				}
				if (reply != null)
				{
					s.Write(reply, 0, reply.Length);
				}
			}
		}

		/// <summary>
		/// An unknown name makes a new account. A login is refused when the account has a password
		/// and login_key (the typed password) is not it; the first login with a password sets it.
		/// </summary>
		byte[] Login(ClientLoginReq req)
		{
			string name = req.account ?? "";
			string password = req.login_key ?? "";
			if (name.Trim().Length == 0)
			{
				return Refuse(ERROR_CODE.ERR_ACCOUNT_NOT_EXIST, "账号为空");
			}
			Account account = server.FindOrCreateAccount(name);
			if (account.Password.Length > 0 && account.Password != password)
			{
				return Refuse(ERROR_CODE.ERR_ACCOUNT_OR_PASSWORD_ERROR, "账号或密码错误");
			}
			if (account.Password.Length == 0)
			{
				account.Password = password;
			}
			login = null;
			return Players(account);
		}

		/// <summary>
		/// A web-gate account ("N_"+name, N the store channel): it must exist (CreateUser.aspx) and
		/// session_key must be sha1hex(account+"_"+sha1hex(password)), as the client computes it.
		/// </summary>
		byte[] WebLogin(ClientWebLoginReq req)
		{
			string channelName = req.account ?? "";
			Account account = server.FindAccount(channelName.Substring(channelName.IndexOf('_') + 1));
			if (account == null)
			{
				return Refuse(ERROR_CODE.ERR_ACCOUNT_NOT_EXIST, "账号不存在");
			}
			if (req.session_key != Sha1(channelName + "_" + Sha1(account.Password)))
			{
				return Refuse(ERROR_CODE.ERR_ACCOUNT_OR_PASSWORD_ERROR, "账号或密码错误");
			}
			login = channelName;
			return Players(account);
		}

		static string Sha1(string text)
		{
			using (SHA1 sha = SHA1.Create())
			{
				return BitConverter.ToString(sha.ComputeHash(Encoding.UTF8.GetBytes(text))).Replace("-", "").ToLowerInvariant();
			}
		}

		byte[] Players(Account account)
		{
			if (account.Players.Count > 1)
			{
				choosing = account;
				AccountAllPlayerInfoRpt rpt = new AccountAllPlayerInfoRpt();
				foreach (Player p in account.Players)
				{
					rpt.players.Add(new OnePlayerInfo { digitid = p.DigitId, name = p.Name, exp = p.Base.exp });
				}
				return Wire.Frame(ProtocType.AccountAllPlayerInfoRpt, rpt);
			}
			if (account.Players.Count == 1)
			{
				return Ack(account, account.Players[0].DigitId);
			}
			if (account.NewPlayerId == 0)
			{
				account.NewPlayerId = server.NewId();
			}
			return Ack(account, account.NewPlayerId);
		}

		/// <summary>Only the first choice is answered: each ClientLoginAck makes the client (re)connect the gate.</summary>
		byte[] Select(ulong digitId)
		{
			Account account = choosing;
			choosing = null;
			if (account.Find(digitId) == null)
			{
				return Refuse(ERROR_CODE.ERR_CAN_NOT_FIND_THE_PLAYER, "找不到角色");
			}
			return Ack(account, digitId);
		}

		byte[] Ack(Account account, ulong digitId)
		{
			string key = Guid.NewGuid().ToString("N");
			server.Tickets[key] = new Ticket { Account = account, DigitId = digitId, Login = login ?? account.Name };
			ClientLoginAck ack = new ClientLoginAck();
			ack.error_code = (int)ERROR_CODE.ERR_SUCCESS;
			ack.digit_account = digitId;
			ack.account = account.Name;
			ack.gate_ip = server.Settings.Host;
			ack.gate_port = (uint)server.GatePort;
			ack.gate_key = key;
			return Wire.Frame(ProtocType.ClientLoginAck, ack);
		}

		static byte[] Refuse(ERROR_CODE code, string text)
		{
			ClientLoginAck ack = new ClientLoginAck();
			ack.error_code = (int)code;
			ack.error_msg = text;
			return Wire.Frame(ProtocType.ClientLoginAck, ack);
		}
	}
}
