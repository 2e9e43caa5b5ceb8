// Stands in for starting the game's servers: settings from the command line, runs until stdin closes; a line on stdin is a GM notice.
using System;
using System.Collections.Generic;

namespace GameServerStandIn
{
	static class Program
	{
		const string Usage = "usage: GameServer [--web-port N] [--login-port N] [--gate-port N] [--host IPV4] [--is-open N]"
			+ " [--min-client-ver N] [--client-ver N] [--urls U1|U2] [--gift-code CODE]... [--guide-done ID,ID...] [--online-gift-seconds N] [--account NAME:PLAYER1[@EXP[@GOLD]],PLAYER2]... (port 0: any free port)";

		static int Main(string[] args)
		{
			GameServerSettings settings = new GameServerSettings();
			List<string> accounts = new List<string>();
			List<string> giftCodes = new List<string>();
			List<uint> guideDone = new List<uint>();
			int giftSeconds = 0;
			for (int i = 0; i < args.Length; i++)
			{
				string value = i + 1 < args.Length ? args[i + 1] : null;
				if (value == null)
				{
					System.Console.Error.WriteLine(Usage);
					return 2;
				}
				switch (args[i++])
				{
					case "--web-port": settings.WebPort = int.Parse(value); break;
					case "--login-port": settings.LoginPort = int.Parse(value); break;
					case "--gate-port": settings.GatePort = int.Parse(value); break;
					case "--host": settings.Host = value; break;
					case "--is-open": settings.IsOpen = int.Parse(value); break;
					case "--min-client-ver": settings.MinClientVer = int.Parse(value); break;
					case "--client-ver": settings.ClientVer = int.Parse(value); break;
					case "--urls": settings.Urls = value; break;
					case "--account": accounts.Add(value); break;
					case "--gift-code": giftCodes.Add(value); break;
					case "--guide-done": foreach (string id in value.Split(',')) guideDone.Add(uint.Parse(id)); break;
					case "--online-gift-seconds": giftSeconds = int.Parse(value); break;
					default:
						System.Console.Error.WriteLine(Usage);
						return 2;
				}
			}
			GameServer server = new GameServer(settings);
			server.GiftCodes.UnionWith(giftCodes);
			server.OnlineGiftSeconds = giftSeconds > 0 ? giftSeconds : server.OnlineGiftSeconds;
			foreach (string account in accounts)
			{
				int colon = account.IndexOf(':');
				string name = colon < 0 ? account : account.Substring(0, colon);
				string[] players = colon < 0 ? new string[0] : account.Substring(colon + 1).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
				foreach (Player player in server.AddAccount(name, "", players).Players)
				{
					player.GuideDone.AddRange(guideDone);
				}
			}
			server.Start();
			System.Console.WriteLine("web-port=" + server.WebPort + " login-port=" + server.LoginPort + " gate-port=" + server.GatePort);
			System.Console.Out.Flush();
			// Each line typed is a GM notice to the players online.
			string line;
			while ((line = System.Console.In.ReadLine()) != null)
			{
				server.Announce(line);
			}
			server.Stop();
			return 0;
		}
	}
}
