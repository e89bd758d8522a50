// Stand-in for the game's server (SOAP over HTTP under /GWSServer/services/). It is not the real
// server: it decodes each packet by its secret header, prints it, and answers with the reply that
// its caller's code gives for the packet's element, encoded at the request's level.
using System;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Xml;
using Jalvalio.Utils;

namespace GWSServer
{
	public class GameServer
	{
		private readonly HttpListener listener = new HttpListener();
		private readonly string gameID;
		private readonly string secretKey;
		// (element, decoded request) to the reply XML; null answers ERROR_SERVER_INVALID.
		private readonly Func<string, string, string> reply;

		public GameServer(int port, string gameID, string secretKey, Func<string, string, string> reply)
		{
			this.gameID = gameID;
			this.secretKey = secretKey;
			this.reply = reply;
			listener.Prefixes.Add(string.Format("http://127.0.0.1:{0}/GWSServer/services/", port));
		}

		public void Start()
		{
			listener.Start();
			Task.Run(async () =>
			{
				while (listener.IsListening)
				{
					HttpListenerContext context = await listener.GetContextAsync();
					_ = Task.Run(() => handle(context));
				}
			});
		}

		public void Stop()
		{
			listener.Stop();
		}

		private void handle(HttpListenerContext context)
		{
			try
			{
				XmlDocument soap = new XmlDocument();
				soap.XmlResolver = null;
				soap.Load(context.Request.InputStream);
				XmlNode operation = soap.SelectSingleNode("//*[local-name()='Body']/*");
				string packet = operation.SelectSingleNode("*[local-name()='xml']").InnerText;
				string header = packet.Length < 5 ? "" : packet.Substring(0, 5);
				string request = decode(header, packet);
				Console.WriteLine(request);
				string answer = reply(operation.LocalName, request) ?? string.Format("<{0} error=\"10014\"/>", operation.LocalName);
				string body = "<?xml version=\"1.0\" encoding=\"utf-8\"?><soapenv:Envelope xmlns:soapenv=\"http://schemas.xmlsoap.org/soap/envelope/\"><soapenv:Body>"
					+ string.Format("<ns:{0}Response xmlns:ns=\"http://hub.example\"><ns:return>{1}</ns:return></ns:{0}Response>", operation.LocalName, answer.Length == 0 ? "" : encode(header, answer))
					+ "</soapenv:Body></soapenv:Envelope>";
				byte[] bytes = Encoding.UTF8.GetBytes(body);
				context.Response.ContentType = "text/xml; charset=utf-8";
				context.Response.OutputStream.Write(bytes, 0, bytes.Length);
				context.Response.Close();
			}
			catch (Exception e)
			{
				Console.Error.WriteLine(e.Message);
				context.Response.Abort();
			}
		}

		private string decode(string header, string packet)
		{
			switch (header)
			{
				case "S128/":
					return SecretManager.decryptAES128(packet.Substring(5));
				case "S128*":
					return SecretManager.decryptAES128(packet.Substring(5 + gameID.Length), secretKey);
				case "S064/":
					return SecretManager.decryptBASE64(packet.Substring(5));
				default:
					return packet;
			}
		}

		private string encode(string header, string answer)
		{
			switch (header)
			{
				case "S128/":
					return header + SecretManager.encryptAES128(answer);
				case "S128*":
					return header + gameID + SecretManager.encryptAES128(answer, secretKey);
				case "S064/":
					return header + SecretManager.encryptBASE64(answer);
				default:
					return SecretManager.escapeXML(answer);
			}
		}
	}
}
