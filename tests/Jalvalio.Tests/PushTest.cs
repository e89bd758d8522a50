/*
 * Checks that the push packets send the expected platformtype codes ("2" for iOS, "1" for Android)
 * and the push key, and read projectid and pushid from the reply.
 */
using System.Xml;
using Jalvalio.Packet;
using Xunit;

namespace Jalvalio.Tests
{
	public class PushTest
	{
		[Fact]
		public void PushData()
		{
			PushDataPacket push = new PushDataPacket();
			push.setPlatFormType(PushDataPacket.PLATFORMTYPE_IOS);
			push.setPushKey("key-1");
			XmlElement request = Server.Send("<pushdata/>", push);
			Assert.Equal("2", request.GetAttribute("platformtype"));
			Assert.Equal("key-1", request.GetAttribute("pushkey"));
			Assert.Equal(0, push.getError());
		}

		[Fact]
		public void PushInfo()
		{
			PushInfoPacket push = new PushInfoPacket();
			push.setPlatFormType(PushInfoPacket.PLATFORMTYPE_ANDROID);
			XmlElement request = Server.Send("<pushinfo projectid='p-7' pushid='s-8'/>", push);
			Assert.Equal("1", request.GetAttribute("platformtype"));
			Assert.Equal("p-7", push.getProjectID());
			Assert.Equal("s-8", push.getPushID());
		}
	}
}
