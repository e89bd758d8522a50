/*
 * Tests the message packets: sending a message or gift, listing messages and their counts, pushing
 * to several recipients, and answering messages. Attribute names are matched against expected
 * arrays in order. XmlElement.GetAttribute returns "" for a missing attribute, so a field the
 * packet did not send shows as "" in the expected array.
 */
using System.Linq;
using System.Xml;
using Jalvalio.Base;
using Jalvalio.Data;
using Jalvalio.Packet;
using Xunit;

namespace Jalvalio.Tests
{
	public class MessageTest
	{
		/// <summary>
		/// The order of the names here must match the order of the expected values in MessageData.
		/// </summary>
		private static readonly string[] KEYS = { "toauthseq", "message", "attr", "validday", "itemtype", "itemid", "itemattr", "itemcnt" };

		[Fact]
		public void MessageData()
		{
			MessageDataPacket message = new MessageDataPacket();
			message.setToAuthSeq("78");
			message.setMessage("hi");
			message.setAttr("a");
			message.setValidDay(7);
			// The four-argument setItem is expected to send item type 1, id 100, attr 2 and count
			// 5000000000.
			message.setItem(1, 100, 2, 5000000000L);
			Assert.Equal(new[] { "78", "hi", "a", "7", "1", "100", "2", "5000000000" }, KEYS.Select(Server.Send("<messagedata/>", message).GetAttribute));
			Assert.Equal(0, message.getError());

			// Only the item is set on this packet, so the first four keys, including the int
			// validday, are expected to be absent.
			MessageDataPacket gift = new MessageDataPacket();
			gift.setItem(new BaseItem(3, 101, 4, 6L));
			Assert.Equal(new[] { "", "", "", "", "3", "101", "4", "6" }, KEYS.Select(Server.Send("<messagedata/>", gift).GetAttribute));
		}

		[Fact]
		public void MessageInfos()
		{
			MessageInfosPacket messages = new MessageInfosPacket();
			// setMessage(10, 20, 7) is expected to send pos "10", count "20", expirydays "7" and
			// category "0".
			messages.setMessage(10, 20, 7);
			XmlElement request = Server.Send("<messageinfos><message ACTIVE='1' MSG_TYPE='6' AUTH_KEY='k1' REQUEST_AUTH_SEQ='78' MSG_TEXT='hi' REG_TIME='r' MSG_ATTR='a' END_TIME='e' ITEM_TYPE='1' ITEM_ID='100' ITEM_ATTR='2' ITEM_CNT='5000000000'/>"
				+ "<message AUTH_KEY='k2'/></messageinfos>", messages);
			Assert.Equal(new[] { "0", "7", "10", "20" }, new[] { "category", "expirydays", "pos", "count" }.Select(request.GetAttribute));
			Assert.Equal(2, messages.getItemCount());
			Message first = messages.getResult(0);
			// The test expects MSG_TYPE 6 to equal Message.TYPE_GIFT and REQUEST_AUTH_SEQ to be
			// read by getFromSeq.
			Assert.Equal(new object[] { 1, Message.TYPE_GIFT, "k1", "78", "hi", "r", "a", "e" }, new object[] { first.getActive(), first.getType(), first.getAuthkey(), first.getFromSeq(), first.getMessage(), first.getRegtime(), first.getMessageattr(), first.getExpiryTime() });
			// The ITEM_* attributes of a message are read into the BaseItem returned by getItem,
			// with the count as a long.
			Assert.Equal(new object[] { 1, 100, 2, 5000000000L }, new object[] { first.getItem().getType(), first.getItem().getId(), first.getItem().getAttr(), first.getItem().getCount() });
			Assert.Equal("k2", messages.getResult(1).getAuthkey());
		}

		[Fact]
		public void MessageInfosCount()
		{
			MessageInfosPacket count = new MessageInfosPacket();
			// setMessageCount is expected to send category "1" and expirydays "0", with no pos or
			// count. The reply's NEWCOUNT and ALLCOUNT are read as ints.
			count.setMessageCount();
			XmlElement request = Server.Send("<messageinfos NEWCOUNT='3' ALLCOUNT='9'/>", count);
			Assert.Equal(new[] { "1", "0", "", "" }, new[] { "category", "expirydays", "pos", "count" }.Select(request.GetAttribute));
			Assert.Equal(new[] { 3, 9 }, new[] { count.getNewMessageCount(), count.getAllMessageCount() });
		}

		[Fact]
		public void MessagePush()
		{
			MessagePushPacket push = new MessagePushPacket();
			push.setMessage("hi");
			push.addToAuthSeq("77");
			push.addToAuthSeq("78");
			// Each push entry keeps its own error, so one recipient can fail (10003) while another
			// succeeds.
			XmlElement request = Server.Send("<messagepush><push error='0' authseq='77'/><push error='10003' authseq='78'/></messagepush>", push);
			Assert.Equal("hi", request.GetAttribute("message"));
			Assert.Equal(new[] { "77", "78" }, Server.Values(request, "authseq"));
			Assert.Equal(2, push.getItemCount());
			Assert.Equal(new object[] { 0, "77", 10003, "78" }, new object[] { push.getResult(0).getError(), push.getResult(0).getAuthseq(), push.getResult(1).getError(), push.getResult(1).getAuthseq() });
		}

		[Fact]
		public void MessageResults()
		{
			MessageResultsPacket results = new MessageResultsPacket();
			// RESULT_ACCEPT is expected as "3" and RESULT_DELETE as "2". The reply uses the
			// uppercase AUTHKEY and ERROR attributes.
			results.addResult("k1", MessageResultsPacket.RESULT_ACCEPT);
			results.addResult("k2", MessageResultsPacket.RESULT_DELETE);
			XmlElement request = Server.Send("<messageresults><message AUTHKEY='k1' ERROR='0'/><message AUTHKEY='k2' ERROR='10201'/></messageresults>", results);
			Assert.Equal(new[] { "k1", "k2" }, Server.Values(request, "authkey"));
			Assert.Equal(new[] { "3", "2" }, Server.Values(request, "result"));
			Assert.Equal(2, results.getItemCount());
			Assert.Equal(new object[] { "k1", 0, "k2", 10201 }, new object[] { results.getResult(0).getAuthkey(), results.getResult(0).getError(), results.getResult(1).getAuthkey(), results.getResult(1).getError() });
		}
	}
}
