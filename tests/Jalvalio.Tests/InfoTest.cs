/*
 * Checks that FileInfoPacket sends its category and value and parses each file entry of the reply.
 * A SIZE of 5000000000, which is above the int range, is expected back as a long.
 */
using System.Xml;
using Jalvalio.Data;
using Jalvalio.Packet;
using Xunit;

namespace Jalvalio.Tests
{
	public class InfoTest
	{
		[Fact]
		public void FileInfo()
		{
			FileInfoPacket files = new FileInfoPacket();
			files.setCategory(FileInfoPacket.CATEGORY_NAME);
			files.setValue("a.bin");
			XmlElement request = Server.Send("<fileinfo><file TYPE='2' NAME='a.bin' VER='3' SIZE='5000000000' HASH='h1' URL='u1' DESC='d1'/>"
				+ "<file TYPE='2' NAME='b.bin' VER='4' SIZE='7' HASH='h2' URL='u2' DESC='d2'/></fileinfo>", files);
			Assert.Equal("2", request.GetAttribute("category"));
			Assert.Equal("a.bin", request.GetAttribute("value"));
			Assert.Equal(2, files.getItemCount());
			FileInfo first = files.getResult(0);
			// The first entry's attributes map in order TYPE, NAME, VER, SIZE, HASH, URL, DESC.
			Assert.Equal(new object[] { 2, "a.bin", 3, 5000000000L, "h1", "u1", "d1" },
				new object[] { first.getType(), first.getName(), first.getVer(), first.getSize(), first.getHash(), first.getUrl(), first.getDesc() });
			Assert.Equal("b.bin", files.getResult(1).getName());
		}
	}
}
