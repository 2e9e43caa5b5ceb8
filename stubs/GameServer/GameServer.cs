// Stands in for the game's back end (login server, gate with game server, web gate), in-process.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using ProtoBuf;

namespace GameServerStandIn
{
	public sealed class GameServerSettings
	{
		/// <summary>0: any free port.</summary>
		public int WebPort = 8081;
		public int LoginPort = 8810;
		public int GatePort = 8811;
		/// <summary>The address the ports listen on and the gate address handed out (IPv4 literal).</summary>
		public string Host = "127.0.0.1";
		/// <summary>checkVer.aspx's answers.</summary>
		public int IsOpen = 1;
		public int MinClientVer;
		public int ClientVer;
		public string Urls = "";
		/// <summary>Servers.aspx's servers, each on the login port.</summary>
		public string[] ServerNames = { "本机一区", "本机二区" };
	}

	/// <summary>One message the server received: its ProtocType, PythonMsgType or page name and body.</summary>
	public sealed class Received
	{
		public string Port;
		public string Name;
		public byte[] Body;

		public T Message<T>()
		{
			using (MemoryStream ms = new MemoryStream(Body))
			{
				return Serializer.Deserialize<T>(ms);
			}
		}

		public override string ToString()
		{
			return Port + " " + Name;
		}
	}

	public sealed partial class GameServer
	{
		/// <summary>Guards the accounts, tickets, orders and the log.</summary>
		internal readonly object Sync = new object();
		internal readonly Dictionary<string, Account> Accounts = new Dictionary<string, Account>();
		/// <summary>Gate keys handed out by the login port.</summary>
		internal readonly Dictionary<string, Ticket> Tickets = new Dictionary<string, Ticket>();
		readonly List<Received> received = new List<Received>();
		ulong nextId = 1;
		int nextOrder = 1;

		readonly List<TcpListener> listeners = new List<TcpListener>();
		readonly List<TcpClient> clients = new List<TcpClient>();
		volatile bool running;

		public GameServer(GameServerSettings settings)
		{
			Settings = settings;
		}

		public GameServerSettings Settings { get; }
		public int WebPort { get; private set; }
		public int LoginPort { get; private set; }
		public int GatePort { get; private set; }

		/// <summary>The web gate's URL, as AppContext.WebGate wants it (ending in "/").</summary>
		public string WebGate
		{
			get { return "http://" + Settings.Host + ":" + WebPort + "/"; }
		}

		public void Start()
		{
			running = true;
			WebPort = Listen(Settings.WebPort, c => new WebGate(this).Serve(c));
			LoginPort = Listen(Settings.LoginPort, c => new LoginPort(this).Serve(c));
			GatePort = Listen(Settings.GatePort, c => new GatePort(this).Serve(c));
		}

		public void Stop()
		{
			running = false;
			lock (listeners)
			{
				foreach (TcpListener l in listeners)
				{
					l.Stop();
				}
				listeners.Clear();
				foreach (TcpClient c in clients)
				{
					c.Close();
				}
				clients.Clear();
			}
		}

		int Listen(int port, Action<TcpClient> serve)
		{
			TcpListener listener = new TcpListener(IPAddress.Parse(Settings.Host), port);
			listener.Start();
			lock (listeners)
			{
				listeners.Add(listener);
			}
			Thread accept = new Thread(() =>
			{
				while (running)
				{
					TcpClient client;
					try
					{
						client = listener.AcceptTcpClient();
					}
					catch (Exception)
					{
						return;
					}
					client.NoDelay = true;
					lock (listeners)
					{
						clients.Add(client);
					}
					Thread t = new Thread(() => Serve(client, serve));
					t.IsBackground = true;
					t.Start();
				}
			});
			accept.IsBackground = true;
			accept.Start();
			return ((IPEndPoint)listener.LocalEndpoint).Port;
		}

		void Serve(TcpClient client, Action<TcpClient> serve)
		{
			try
			{
				serve(client);
			}
			catch (Exception e)
			{
				if (running && !(e is IOException) && !(e is SocketException) && !(e is ObjectDisposedException))
				{
					System.Console.Error.WriteLine("GameServer: " + e);
				}
			}
			finally
			{
				client.Close();
				lock (listeners)
				{
					clients.Remove(client);
				}
			}
		}

		/// <summary>Creates an account, with these players if any (e.g. an account with two players);
		/// "NAME@EXP" gives the player that exp (声望), which opens the features gated by it, and the title it reaches;
		/// "NAME@EXP@GOLD" that gold too.</summary>
		public Account AddAccount(string name, string password, params string[] players)
		{
			lock (Sync)
			{
				Account account = FindOrCreateAccount(name);
				account.Password = password ?? "";
				foreach (string player in players)
				{
					string[] nameAndExp = player.Split('@');
					Player p = NewPlayer(NewId(), nameAndExp[0], 1);
					p.Base.exp = nameAndExp.Length > 1 ? uint.Parse(nameAndExp[1]) : 0;
					p.Base.title_id = (uint)GameServerStandIn.GatePort.TitleOf(p.Base.exp);
					p.Base.gold = nameAndExp.Length > 2 ? uint.Parse(nameAndExp[2]) : p.Base.gold;
					account.Players.Add(p);
				}
				return account;
			}
		}

		public Account FindAccount(string name)
		{
			lock (Sync)
			{
				Account account;
				return Accounts.TryGetValue(name, out account) ? account : null;
			}
		}

		/// <summary>What the server has received so far, oldest first.</summary>
		public List<Received> ReceivedMessages()
		{
			lock (Sync)
			{
				return new List<Received>(received);
			}
		}

		public List<string> ReceivedNames()
		{
			return ReceivedMessages().ConvertAll(r => r.Name);
		}

		/// <summary>Waits until a message of that name has been received; false on time-out.</summary>
		public bool WaitReceived(string name, int timeoutMs)
		{
			DateTime end = DateTime.Now.AddMilliseconds(timeoutMs);
			lock (Sync)
			{
				while (!received.Exists(r => r.Name == name))
				{
					int left = (int)(end - DateTime.Now).TotalMilliseconds;
					if (left <= 0)
					{
						return false;
					}
					Monitor.Wait(Sync, left);
				}
				return true;
			}
		}

		/// <summary>Callers hold Sync.</summary>
		internal void Log(string port, string name, byte[] body)
		{
			received.Add(new Received { Port = port, Name = name, Body = body ?? new byte[0] });
			Monitor.PulseAll(Sync);
		}

		internal Account FindOrCreateAccount(string name)
		{
			Account account;
			if (!Accounts.TryGetValue(name, out account))
			{
				account = new Account { Name = name };
				Accounts.Add(name, account);
			}
			return account;
		}

		internal ulong NewId()
		{
			return nextId++;
		}

		internal Player NewPlayer(ulong digitId, string name, uint head)
		{
			return Player.New(digitId, name, head, NewId);
		}

		internal string NewOrderId()
		{
			return "O" + nextOrder++;
		}

		internal Player FindPlayer(ulong digitId)
		{
			foreach (Account account in Accounts.Values)
			{
				Player p = account.Find(digitId);
				if (p != null)
				{
					return p;
				}
			}
			return null;
		}

		internal bool NameTaken(string name)
		{
			foreach (Account account in Accounts.Values)
			{
				if (account.Players.Exists(p => p.Name == name))
				{
					return true;
				}
			}
			return false;
		}
	}

	/// <summary>A gate key from ClientLoginAck: who may log in at the gate with it.</summary>
	sealed class Ticket
	{
		public Account Account;
		public ulong DigitId;
		/// <summary>The account name the client logged in with and gives the gate.</summary>
		public string Login;
	}
}
