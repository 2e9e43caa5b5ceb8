// Stands in for the web gate, the game's HTTP site (checkVer, Servers, CreateUser, CreateOrder, …).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using LitJson;

namespace GameServerStandIn
{
	/// <summary>
	/// checkVer.aspx, Servers.aspx, CreateUser.aspx, CreateOrder.aspx, CheckID.aspx and sidInfo.aspx,
	/// each answered in the JSON its caller parses. Nothing is ever paid and no store account check
	/// is ever passed.
	/// </summary>
	sealed class WebGate
	{
		readonly GameServer server;

		public WebGate(GameServer server)
		{
			this.server = server;
		}

		/// <summary>One HTTP/1.1 request (GET, or POST of a form), then the connection closes.</summary>
		public void Serve(TcpClient client)
		{
			NetworkStream s = client.GetStream();
			string[] lines = ReadHead(s).Split(new[] { "\r\n" }, StringSplitOptions.None);
			string[] request = lines[0].Split(' ');
			if (request.Length < 2)
			{
				return;
			}
			int length = 0;
			foreach (string line in lines)
			{
				int colon = line.IndexOf(':');
				string name = colon < 0 ? "" : line.Substring(0, colon).Trim().ToLowerInvariant();
				string value = colon < 0 ? "" : line.Substring(colon + 1).Trim();
				if (name == "content-length")
				{
					length = int.Parse(value);
				}
				else if (name == "expect" && value.ToLowerInvariant() == "100-continue")
				{
					Write(s, Encoding.ASCII.GetBytes("HTTP/1.1 100 Continue\r\n\r\n"));
				}
			}
			byte[] body = new byte[length];
			for (int done = 0; done < length;)
			{
				int n = s.Read(body, done, length - done);
				if (n <= 0)
				{
					return;
				}
				done += n;
			}
			string target = request[1];
			int question = target.IndexOf('?');
			string path = question < 0 ? target : target.Substring(0, question);
			string query = question < 0 ? "" : target.Substring(question + 1);
			string page = path.Substring(path.LastIndexOf('/') + 1);
			Dictionary<string, string> fields = Fields(query);
			foreach (KeyValuePair<string, string> f in Fields(Encoding.UTF8.GetString(body)))
			{
				fields[f.Key] = f.Value;
			}
			string reply;
			lock (server.Sync)
			{
				server.Log("web", page, length > 0 ? body : Encoding.UTF8.GetBytes(query));
				reply = Page(page.ToLowerInvariant(), fields);
			}
			string status = reply == null ? "404 Not Found" : "200 OK";
			byte[] content = Encoding.UTF8.GetBytes(reply ?? "");
			Write(s, Encoding.ASCII.GetBytes("HTTP/1.1 " + status + "\r\nContent-Type: text/plain; charset=utf-8\r\nContent-Length: "
				+ content.Length + "\r\nConnection: close\r\n\r\n"));
			Write(s, content);
		}

		string Page(string page, Dictionary<string, string> f)
		{
			switch (page)
			{
				case "checkver.aspx":
					return CheckVer();
				case "servers.aspx":
					return Servers();
				case "createuser.aspx":
					return CreateUser(Get(f, "UserName"), Get(f, "PassWord"), Get(f, "SecondPassWord"), Get(f, "Phone"));
				case "createorder.aspx":
					return CreateOrder(Get(f, "PlayerID"), Get(f, "Account"), Get(f, "AreaID"), Get(f, "YuanBaoCount"));
				case "checkid.aspx":
					// wd, mm and xm want "true", pp {"result":1}; no store is asked, so never.
					return Json(d => { d["result"] = 0; d["errorcode"] = -1; });
				case "sidinfo.aspx":
					// jy reads result, yy/yd/dl error_msg when errorcode is not 0.
					return Json(d => { d["errorcode"] = -1; d["result"] = "无法验证"; d["error_msg"] = "无法验证"; });
			}
			return null;
		}

		string CheckVer()
		{
			GameServerSettings s = server.Settings;
			return Json(d =>
			{
				d["isOpen"] = s.IsOpen;
				d["minClientVer"] = s.MinClientVer;
				d["clientVer"] = s.ClientVer;
				d["Urls"] = s.Urls ?? "";
			});
		}

		/// <summary>The servers of the setting's names, each this stand-in's login port on its host.</summary>
		string Servers()
		{
			JsonData list = new JsonData();
			list.SetJsonType(JsonType.Array);
			foreach (string name in server.Settings.ServerNames)
			{
				JsonData one = new JsonData();
				one["name"] = name;
				one["ip"] = server.Settings.Host;
				one["port"] = server.LoginPort;
				one["isNew"] = list.Count > 0;
				one["isTuiJian"] = list.Count == 0;
				list.Add(one);
			}
			return Json(d => { d["ServerIndex"] = 0; d["Servers"] = list; });
		}

		string CreateUser(string name, string password, string second, string phone)
		{
			string error = null;
			if (!Regex.IsMatch(name, "^[A-Za-z0-9]+$"))
			{
				error = "账号只能包含英文或数字";
			}
			else if (password.Length == 0 || password != second)
			{
				error = "密码为空或两次输入不一致";
			}
			else if (server.Accounts.ContainsKey(name))
			{
				error = "账号已存在";
			}
			else
			{
				Account account = server.FindOrCreateAccount(name);
				account.Password = password;
				account.Phone = phone;
			}
			return Json(d => { d["errorcode"] = error == null ? 0 : -1; d["result"] = error ?? "注册成功"; });
		}

		/// <summary>Records an order for the player; it is never paid, so no yuanbao is added.</summary>
		string CreateOrder(string playerId, string accountName, string area, string count)
		{
			ulong id;
			int yuanBao;
			Player player = ulong.TryParse(playerId, out id) ? server.FindPlayer(id) : null;
			if (player == null)
			{
				return Json(d => { d["errorcode"] = -1; d["result"] = "找不到角色"; });
			}
			if (!int.TryParse(count, out yuanBao) || yuanBao <= 0)
			{
				return Json(d => { d["errorcode"] = -1; d["result"] = "充值金额错误"; });
			}
			int areaId;
			int.TryParse(area, out areaId);
			Order order = new Order { Id = server.NewOrderId(), Account = accountName, Area = areaId, YuanBao = yuanBao, Money = yuanBao / 10.0 };
			player.Orders.Add(order);
			return Json(d =>
			{
				d["errorcode"] = 0;
				d["result"] = order.Id;
				d["money"] = order.Money;
				d["yuanbao"] = order.YuanBao;
				d["Title"] = order.YuanBao + "元宝";
				d["orderid"] = order.Id;
				d["Sign"] = "";
			});
		}

		static string Json(Action<JsonData> fill)
		{
			JsonData d = new JsonData();
			fill(d);
			return d.ToJson();
		}

		static string Get(Dictionary<string, string> fields, string name)
		{
			string value;
			return fields.TryGetValue(name, out value) ? value : "";
		}

		/// <summary>a=1&amp;b=x%20y, as WWWForm and query strings write it.</summary>
		static Dictionary<string, string> Fields(string text)
		{
			Dictionary<string, string> fields = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
			foreach (string pair in text.Split('&'))
			{
				if (pair.Length == 0)
				{
					continue;
				}
				int eq = pair.IndexOf('=');
				string name = eq < 0 ? pair : pair.Substring(0, eq);
				string value = eq < 0 ? "" : pair.Substring(eq + 1);
				fields[Uri.UnescapeDataString(name.Replace('+', ' '))] = Uri.UnescapeDataString(value.Replace('+', ' '));
			}
			return fields;
		}

		static string ReadHead(Stream s)
		{
			StringBuilder head = new StringBuilder();
			while (head.Length < 4 || head.ToString(head.Length - 4, 4) != "\r\n\r\n")
			{
				int b = s.ReadByte();
				if (b < 0 || head.Length > 16384)
				{
					throw new IOException("no request head");
				}
				head.Append((char)b);
			}
			return head.ToString();
		}

		static void Write(Stream s, byte[] bytes)
		{
			s.Write(bytes, 0, bytes.Length);
		}
	}
}
