// Stand-in for the game's server, run from the command line:
//   GWSServer [PORT] [REPLIES] [GAMEID KEY]
// answers each packet with the file REPLIES/<element>.xml; shopresult, the real-money purchase
// check, is always refused.
using System;
using System.IO;
using System.Threading;

namespace GWSServer
{
	public class Program
	{
		public static void Main(string[] args)
		{
			int port = args.Length > 0 ? int.Parse(args[0]) : 8080;
			string replies = args.Length > 1 ? args[1] : "replies";
			GameServer server = new GameServer(port, args.Length > 2 ? args[2] : null, args.Length > 3 ? args[3] : null, (element, request) =>
			{
				string file = Path.Combine(replies, element + ".xml");
				return element != "shopresult" && File.Exists(file) ? File.ReadAllText(file).Trim() : null;
			});
			server.Start();
			Console.WriteLine("GWSServer stand-in listening on http://127.0.0.1:{0}/GWSServer/services/", port);
			Thread.Sleep(Timeout.Infinite);
		}
	}
}
