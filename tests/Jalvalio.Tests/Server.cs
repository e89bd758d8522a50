using System;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Xml;
using GWSServer;
using Jalvalio.Base;
using UnityEngine;

namespace Jalvalio.Tests
{
	/// <summary>
	/// The in-process game server stand-in, with the game id and key "game01" / "game-key", and
	/// the helper that sends packets to it through a new JalvalioManager.
	/// </summary>
	public static class Server
	{
		private static Func<string, string> answer;
		private static string request;

		static Server()
		{
			int port = FreePort();
			new GameServer(port, "game01", "game-key", (element, decoded) =>
			{
				request = decoded;
				return answer(decoded);
			}).Start();
			JalvalioConfig.setServerHost("127.0.0.1");
			JalvalioConfig.setServerPort(port);
		}

		public static int FreePort()
		{
			TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			int port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			return port;
		}

		/// <summary>
		/// The attribute of each sub-element entry of a request, in order.
		/// </summary>
		public static string[] Values(XmlElement request, string attribute)
		{
			return request.ChildNodes.Cast<XmlElement>().Select(entry => entry.GetAttribute(attribute)).ToArray();
		}

		public static XmlElement Send(string reply, params BasePacket[] packets)
		{
			return Send(decoded => reply, packets);
		}

		/// <summary>
		/// Queues the packets, runs frames until each callback came, and returns the last request
		/// that the server decoded (null if none reached it).
		/// </summary>
		public static XmlElement Send(Func<string, string> reply, params BasePacket[] packets)
		{
			answer = reply;
			request = null;
			int results = 0;
			GameObject gameObject = new GameObject("Jalvalio");
			JalvalioManager manager = gameObject.AddComponent<JalvalioManager>();
			foreach (BasePacket packet in packets)
			{
				packet.setmCallbackResult(done => results++);
				manager.addRequest(packet);
			}
			Stopwatch watch = Stopwatch.StartNew();
			while (results < packets.Length && watch.ElapsedMilliseconds < 30000)
			{
				gameObject.SendMessage("Update");
			}
			if (request == null)
			{
				return null;
			}
			XmlDocument document = new XmlDocument();
			document.LoadXml(request);
			return document.DocumentElement;
		}
	}
}
