/*
 * Each test fills a packet through its setters and passes it to Server.Send with a canned reply.
 * It then checks two things: the XmlElement Send returns, which the tests treat as the request the
 * packet produced, and the getters the packet filled from the reply. Numbers set as ints are
 * expected back as their decimal strings in the request.
 */
using System.Xml;
using Jalvalio.Packet;
using Xunit;

namespace Jalvalio.Tests
{
	public class AuthTest
	{
		[Fact]
		public void Logout()
		{
			LogoutPacket logout = new LogoutPacket();
			// The reply has no error attribute, and the test expects getError to give 0 in that
			// case.
			Assert.Equal("logout", Server.Send("<logout time='t1'/>", logout).Name);
			Assert.Equal(0, logout.getError());
			Assert.Equal("t1", logout.getTime());
		}

		[Fact]
		public void GameInfo()
		{
			GameInfoPacket gameInfo = new GameInfoPacket();
			gameInfo.setGameID("game01");
			gameInfo.setMarketID(2);
			gameInfo.setAppID("app.one");
			// GM_DOWNURL arrives URL-escaped and getDownUrl is expected to return it unescaped;
			// GM_VER "12" is expected as the int 12.
			XmlElement request = Server.Send("<gameinfo GM_VER='12' GM_DOWNURL='http%3A%2F%2Fd.example%2Fg'/>", gameInfo);
			Assert.Equal("game01", request.GetAttribute("gameid"));
			Assert.Equal("2", request.GetAttribute("marketid"));
			Assert.Equal("app.one", request.GetAttribute("appid"));
			Assert.Equal(12, gameInfo.getGameVer());
			Assert.Equal("http://d.example/g", gameInfo.getDownUrl());
		}

		[Fact]
		public void ServerVersion()
		{
			ServerVersionPacket version = new ServerVersionPacket();
			Assert.Equal("serverversion", Server.Send("<serverversion VERSION='1.2' IP='10.0.0.9'/>", version).Name);
			Assert.Equal("1.2", version.getVersion());
			Assert.Equal("10.0.0.9", version.getIp());
		}

		[Fact]
		public void Device()
		{
			DevicePacket device = new DevicePacket();
			device.setModel("M1");
			// PLATFORM_ANDROID is expected to be sent under the attribute name os with the value
			// "android".
			device.setPlatForm(DevicePacket.PLATFORM_ANDROID);
			device.setPlatVer("14");
			device.setLancode("ko");
			XmlElement request = Server.Send("<devicedata/>", device);
			Assert.Equal("M1", request.GetAttribute("model"));
			Assert.Equal("android", request.GetAttribute("os"));
			Assert.Equal("14", request.GetAttribute("osver"));
			Assert.Equal("ko", request.GetAttribute("lancode"));
			Assert.Equal(0, device.getError());
		}
	}
}
