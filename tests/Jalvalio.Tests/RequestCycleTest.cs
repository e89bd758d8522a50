/*
 * Runs whole request cycles through Server.Send and checks two things: what a packet puts on the
 * wire, and how it reads the reply. It also checks the client error codes for each transport
 * failure: no listener, an empty return, a reply that is not the packet's XML, a body with no
 * return, and a reply slower than the timeout. Several tests change process-wide JalvalioConfig
 * settings (secret, server port, connect timeout) and restore them in finally blocks. Later tests
 * therefore start from the same values. This relies on parallel test runs being turned off for the
 * whole assembly in SecretTest.cs.
 */
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Xml;
using Jalvalio.Base;
using Jalvalio.Packet;
using UnityEngine;
using Xunit;

namespace Jalvalio.Tests
{
	public class RequestCycleTest
	{
		/// <summary>
		/// Runs once for each secret level, plus once more for AES128 with a game key, so login
		/// must round-trip under every encoding of request and reply.
		/// </summary>
		[Theory]
		[InlineData(BasePacket.SECRET_NONE, null)]
		[InlineData(BasePacket.SECRET_BASE64, null)]
		[InlineData(BasePacket.SECRET_AES128, null)]
		[InlineData(BasePacket.SECRET_AES128, "game-key")]
		public void LoginReachesServerAndReadsReply(int level, string key)
		{
			// A null key also clears the game id; only the keyed case registers the pair "game01"
			// and "game-key".
			JalvalioConfig.setSecret(key == null ? null : "game01", key);
			try
			{
				LoginPacket login = new LoginPacket();
				login.setmSecret(level);
				login.setLoginid("player1");
				login.setGameid("game01");
				login.setAuthtype(LoginPacket.TYPE_TEST);
				login.setGamever(3);
				login.setLoginps("pw");
				login.setMarketID(2);
				login.setAppID("app.one");
				XmlElement request = Server.Send("<login authid=\"auth-9\" firstlogin=\"1\" authseq=\"77\"/>", login);
				// Each wire attribute is checked in order against its setter: TYPE_TEST goes out
				// as authtype "1", and setMarketID(2) goes out as marketid "2".
				Assert.Equal(new[] { "player1", "game01", "1", "3", "pw", "2", "app.one" }, new[] { "loginid", "gameid", "authtype", "gamever", "loginps", "marketid", "appid" }.Select(request.GetAttribute));
				// The reply's authid, firstlogin and authseq attributes land in the matching
				// getters, and the packet keeps the secret level it was given.
				Assert.Equal(BaseError.ERROR_SUCCESS, login.getError());
				Assert.Equal("auth-9", login.getAuthID());
				Assert.Equal(1, login.getFirstLogin());
				Assert.Equal("77", login.getAuthSeq());
				Assert.Equal(level, login.getmSecret());
			}
			finally
			{
				// Clearing the secret here keeps the key out of every later test, even when an
				// assertion above fails.
				JalvalioConfig.setSecret(null, null);
			}
		}

		[Fact]
		public void NoServerListeningGivesHttpError()
		{
			// The port from FreePort has nothing listening, so the request fails and the packet
			// records ERROR_CLIENT_HTTP.
			int free = Server.FreePort();
			int port = JalvalioConfig.getServerPort();
			JalvalioConfig.setServerPort(free);
			try
			{
				LogoutPacket logout = new LogoutPacket();
				Server.Send("<logout/>", logout);
				Assert.Equal(BaseError.ERROR_CLIENT_HTTP, logout.getError());
			}
			finally
			{
				JalvalioConfig.setServerPort(port);
			}
		}

		[Fact]
		public void EmptyReturnGivesNoResponse()
		{
			LogoutPacket logout = new LogoutPacket();
			// An empty reply string yields ERROR_CLIENT_NORESPONSE. This differs from the body
			// test below, where the HTTP body itself lacks a return and gives ERROR_CLIENT_XML.
			Server.Send("", logout);
			Assert.Equal(BaseError.ERROR_CLIENT_NORESPONSE, logout.getError());
		}

		/// <summary>
		/// Covers text that is not XML, well-formed XML whose root belongs to another packet, and a
		/// short non-XML word. Each must fail only the logout, while the gameinfo packet sent after
		/// it in the same call still parses GM_VER.
		/// </summary>
		[Theory]
		[InlineData("not xml")]
		[InlineData("<gameinfo GM_VER=\"3\"/>")]
		[InlineData("no")]
		public void ReplyNotThePacketsXmlGivesXmlErrorAndNextPacketGoes(string badReply)
		{
			LogoutPacket logout = new LogoutPacket();
			logout.setmSecret(BasePacket.SECRET_NONE);
			GameInfoPacket gameInfo = new GameInfoPacket();
			// The reply is chosen from the decoded request: anything starting with "<logout" gets
			// the bad reply, and everything else gets a valid gameinfo with GM_VER 3.
			Server.Send(decoded => decoded.StartsWith("<logout") ? badReply : "<gameinfo GM_VER=\"3\"/>", logout, gameInfo);
			Assert.Equal(BaseError.ERROR_CLIENT_XML, logout.getError());
			Assert.Equal(3, gameInfo.getGameVer());
		}

		[Theory]
		[InlineData("not xml")]
		[InlineData("<soapenv:Envelope xmlns:soapenv=\"http://schemas.xmlsoap.org/soap/envelope/\"/>")]
		public void BodyWithoutReturnGivesXmlErrorAndNextPacketGoes(string body)
		{
			// A raw HttpListener on its own free port replaces the usual responder, so the HTTP
			// body can be set exactly: either plain text or a SOAP envelope holding no return
			// element.
			int bodyPort = Server.FreePort();
			int port = JalvalioConfig.getServerPort();
			HttpListener listener = new HttpListener();
			listener.Prefixes.Add(string.Format("http://127.0.0.1:{0}/GWSServer/services/", bodyPort));
			listener.Start();
			// Answers every incoming request with the same fixed body while the listener is
			// running.
			Task.Run(() =>
			{
				while (listener.IsListening)
				{
					HttpListenerContext context = listener.GetContext();
					byte[] bytes = Encoding.UTF8.GetBytes(body);
					context.Response.OutputStream.Write(bytes, 0, bytes.Length);
					context.Response.Close();
				}
			});
			JalvalioConfig.setServerPort(bodyPort);
			try
			{
				LogoutPacket logout = new LogoutPacket();
				LogoutPacket next = new LogoutPacket();
				// Both packets in one call get ERROR_CLIENT_XML, so a bad body fails each queued
				// packet rather than only the first.
				Server.Send("", logout, next);
				Assert.Equal(BaseError.ERROR_CLIENT_XML, logout.getError());
				Assert.Equal(BaseError.ERROR_CLIENT_XML, next.getError());
			}
			finally
			{
				JalvalioConfig.setServerPort(port);
				listener.Stop();
			}
		}

		[Fact]
		public void ServerSlowerThanTimeoutGivesTimeout()
		{
			// A connect timeout of 1 against a handler that sleeps 3000 ms forces the timeout
			// path.
			JalvalioConfig.setConnectTimeout(1);
			try
			{
				LogoutPacket logout = new LogoutPacket();
				Server.Send(decoded =>
				{
					Thread.Sleep(3000);
					return "<logout/>";
				}, logout);
				Assert.Equal(BaseError.ERROR_CLIENT_TIMEOUT, logout.getError());
			}
			finally
			{
				// Sets the timeout back to 20 so later requests are not cut short by the 1 above.
				JalvalioConfig.setConnectTimeout(20);
			}
		}

		[Fact]
		public void CloseStopsTheRunnable()
		{
			// The manager must already report isRun true straight after AddComponent, and false
			// once Close returns.
			JalvalioManager manager = new GameObject("Jalvalio").AddComponent<JalvalioManager>();
			Assert.True(manager.isRun());
			manager.Close();
			Assert.False(manager.isRun());
		}
	}
}
