// Plays Unity's part for the library: creates the GameObject with JalvalioManager, queues a login
// and the user's info, and calls Update once a frame until both replies came.
//   Example [HOST] [PORT] [LOGINID] [GAMEID]
using System;
using System.Threading;
using Jalvalio;
using Jalvalio.Packet;
using UnityEngine;

namespace Jalvalio.Example
{
	public class Program
	{
		public static void Main(string[] args)
		{
			JalvalioConfig.setServerHost(args.Length > 0 ? args[0] : "127.0.0.1");
			JalvalioConfig.setServerPort(args.Length > 1 ? int.Parse(args[1]) : 8080);
			GameObject gameObject = new GameObject("Jalvalio");
			gameObject.AddComponent<JalvalioManager>();
			int replies = 0;

			LoginPacket login = new LoginPacket();
			login.setAuthtype(LoginPacket.TYPE_TEST);
			login.setLoginid(args.Length > 2 ? args[2] : "tester");
			login.setGameid(args.Length > 3 ? args[3] : "game01");
			login.setmCallbackResult(packet =>
			{
				Console.WriteLine(packet);
				replies++;
			});
			JalvalioManager.Instance().addRequest(login);

			UserInfoPacket userInfo = new UserInfoPacket();
			userInfo.addMy();
			userInfo.setmCallbackResult(packet =>
			{
				Console.WriteLine(packet);
				for (int i = 0; i < userInfo.getItemCount(); i++)
				{
					Console.WriteLine(userInfo.getResult(i));
				}
				replies++;
			});
			JalvalioManager.Instance().addRequest(userInfo);

			while (replies < 2)
			{
				gameObject.SendMessage("Update");
				Thread.Sleep(16);
			}
		}
	}
}
