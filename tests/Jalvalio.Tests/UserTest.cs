/*
 * Checks the user packets: lookups queued on UserInfoPacket, profile and friend edits, drop-out,
 * and the user log read and write packets. Like the other packet tests, each test sends a canned
 * reply, reads back the request attributes, and walks the parsed rows. LogSent turns each setLog
 * shorthand into the five attributes it sends, so their type codes and defaults can be compared
 * side by side. The last test pins UserLogDataPacket's lower bound on log types.
 */
using System;
using System.Linq;
using System.Xml;
using Jalvalio.Data;
using Jalvalio.Packet;
using Xunit;

namespace Jalvalio.Tests
{
	public class UserTest
	{
		[Fact]
		public void UserInfo()
		{
			UserInfoPacket info = new UserInfoPacket();
			// The six add calls each queue one lookup, and their categories come out 0 to 5 in the
			// order called here.
			info.addMy();
			info.addFriends();
			info.addAuthSeq("77");
			info.addNickName("nick");
			info.addLoginID("id1");
			info.addLoginID("id2", LoginPacket.TYPE_KAKAO);
			XmlElement request = Server.Send("<userinfo><user AUTH_SEQ='77' LOGIN_ID='id1' NICK_NAME='nick' IMG_URL='i1' AUTH_TYPE='3'/><user AUTH_SEQ='78'/></userinfo>", info);
			Assert.Equal(new[] { "0", "1", "2", "3", "4", "5" }, Server.Values(request, "category"));
			// addMy and addFriends take no name and send "%20" in its place.
			Assert.Equal(new[] { "%20", "%20", "77", "nick", "id1", "id2" }, Server.Values(request, "name"));
			// addLoginID with an auth type sends it as the option, every other lookup "-1".
			Assert.Equal(new[] { "-1", "-1", "-1", "-1", "-1", "3" }, Server.Values(request, "option"));
			Assert.Equal(2, info.getItemCount());
			UserInfo first = info.getResult(0);
			// AUTH_TYPE "3" reads back as int 3, the same value TYPE_KAKAO was sent as above.
			Assert.Equal(new object[] { "77", "id1", "nick", "i1", 3 }, new object[] { first.getAuthseq(), first.getLoginid(), first.getNickname(), first.getImgurl(), first.getAuthtype() });
			Assert.Equal("78", info.getResult(1).getAuthseq());
		}

		[Fact]
		public void UserData()
		{
			UserDataPacket data = new UserDataPacket();
			data.setNickName("nick");
			data.setImageUrl("img");
			data.setDuplicate(UserDataPacket.DUPLICATE_ON);
			XmlElement request = Server.Send("<userdata/>", data);
			// DUPLICATE_ON is sent as duplicate "1".
			Assert.Equal(new[] { "nick", "img", "1" }, new[] { request.GetAttribute("nickname"), request.GetAttribute("imageurl"), request.GetAttribute("duplicate") });
			Assert.Equal(0, data.getError());
		}

		[Fact]
		public void UserDropOut()
		{
			UserDropOutPacket dropOut = new UserDropOutPacket();
			// An error attribute on the reply's root sets the packet's error, here 10016.
			Assert.Equal("userdropout", Server.Send("<userdropout error='10016'/>", dropOut).Name);
			Assert.Equal(10016, dropOut.getError());
		}

		[Fact]
		public void UserFriendsInfo()
		{
			UserFriendsInfoPacket friends = new UserFriendsInfoPacket();
			friends.setCategory(UserFriendsInfoPacket.CATEGORY_ALL);
			// Friend rows mix uppercase AUTH_SEQ with lowercase login_id, nick_name and img_url,
			// and each is read from exactly that spelling.
			XmlElement request = Server.Send("<userfriendsinfo><friend AUTH_SEQ='5' login_id='f1' nick_name='n1' img_url='i1'/><friend AUTH_SEQ='6'/></userfriendsinfo>", friends);
			Assert.Equal("0", request.GetAttribute("category"));
			Assert.Equal(2, friends.getItemCount());
			UserFriend first = friends.getResult(0);
			Assert.Equal(new[] { "5", "f1", "n1", "i1" }, new[] { first.getAuthseq(), first.getLoginid(), first.getNickname(), first.getImgurl() });
			Assert.Equal("6", friends.getResult(1).getAuthseq());
		}

		[Fact]
		public void UserFriendsData()
		{
			UserFriendsDataPacket friends = new UserFriendsDataPacket();
			friends.setCategory(UserFriendsDataPacket.CATEGORY_ADD_AUTHSEQ);
			friends.addFriend("f1", "n1", "u1");
			friends.addFriend("f2");
			XmlElement request = Server.Send("<userfriendsdata/>", friends);
			// CATEGORY_ADD_AUTHSEQ goes out in an uppercase TYPE attribute as "10".
			Assert.Equal("10", request.GetAttribute("TYPE"));
			Assert.Equal(new[] { "f1", "f2" }, Server.Values(request, "id"));
			// The one-argument addFriend leaves name and url as empty strings.
			Assert.Equal(new[] { "n1", "" }, Server.Values(request, "name"));
			Assert.Equal(new[] { "u1", "" }, Server.Values(request, "url"));
		}

		[Fact]
		public void UserLogInfo()
		{
			UserLogInfoPacket log = new UserLogInfoPacket();
			// The arguments go out as type, expirytime, name, lparam and rparam in that order, and
			// setLastLog(true) is sent as count "1".
			log.setLog(8, 100L, "n", 3L, 4L);
			log.setLastLog(true);
			XmlElement request = Server.Send("<userloginfo><log TYPE='8' NAME='n' LPARAM='5000000000' RPARAM='4' MESSAGE='m' REG_TIME='t'/><log TYPE='9'/></userloginfo>", log);
			Assert.Equal(new[] { "8", "100", "n", "3", "4", "1" }, new[] { "type", "expirytime", "name", "lparam", "rparam", "count" }.Select(request.GetAttribute));
			Assert.Equal(2, log.getItemCount());
			UserLog first = log.getResult(0);
			// LPARAM and RPARAM come back as long, and LPARAM 5000000000 shows it is not narrowed.
			Assert.Equal(new object[] { 8, "n", 5000000000L, 4L, "m", "t" }, new object[] { first.getType(), first.getName(), first.getLparam(), first.getRparam(), first.getMessage(), first.getRegTime() });
			Assert.Equal(9, log.getResult(1).getType());
		}

		private static string[] LogSent(Action<UserLogInfoPacket> setLog)
		{
			UserLogInfoPacket log = new UserLogInfoPacket();
			setLog(log);
			XmlElement request = Server.Send("<userloginfo/>", log);
			return new[] { "type", "expirytime", "name", "lparam", "rparam" }.Select(request.GetAttribute).ToArray();
		}

		[Fact]
		public void UserLogInfoShorthandsSendTheirTypes()
		{
			// A shorthand fills in its own type plus zero or empty defaults: setLog(7) alone sends
			// expirytime 0, no name and zero params.
			Assert.Equal(new[] { "7", "0", "", "0", "0" }, LogSent(log => log.setLog(7)));
			Assert.Equal(new[] { "2", "5", "s", "0", "0" }, LogSent(log => log.setLogShopResult(5, "s")));
			// setLogPointShopResult shares type 7 with the bare setLog(7) but sends its argument
			// as expirytime.
			Assert.Equal(new[] { "7", "5", "", "0", "0" }, LogSent(log => log.setLogPointShopResult(5)));
			Assert.Equal(new[] { "10", "0", "", "0", "0" }, LogSent(log => log.setLogTeamJoinRequest()));
			Assert.Equal(new[] { "4", "5", "g", "9", "0" }, LogSent(log => log.setLogMessageGift(5, "g", 9)));
			// setLogWebEvent fixes the name "EVENTMANAGER" and puts its second argument in lparam.
			Assert.Equal(new[] { "5", "5", "EVENTMANAGER", "3", "0" }, LogSent(log => log.setLogWebEvent(5, 3)));
			Assert.Equal(new[] { "1", "5", "f", "0", "0" }, LogSent(log => log.setLogFriendRequest(5, "f")));
		}

		[Fact]
		public void UserLogData()
		{
			UserLogDataPacket log = new UserLogDataPacket();
			// addLog returns true when the entry is queued, and the next test shows a type below
			// MIN_TYPE is refused.
			Assert.True(log.addLog(1000, "n", "m", 3L, 4L));
			Assert.True(log.addLog(1001, "n2"));
			Assert.True(log.addLogFriendRequest("friend"));
			XmlElement request = Server.Send("<userlogdata/>", log);
			Assert.Equal(new[] { "1000", "1001", "1" }, Server.Values(request, "type"));
			Assert.Equal(new[] { "n", "n2", "friend" }, Server.Values(request, "name"));
			// A missing message is sent as "%20", and missing lparam and rparam as "0";
			// addLogFriendRequest sends type 1.
			Assert.Equal(new[] { "m", "%20", "%20" }, Server.Values(request, "message"));
			Assert.Equal(new[] { "3", "0", "0" }, Server.Values(request, "lparam"));
			Assert.Equal(new[] { "4", "0", "0" }, Server.Values(request, "rparam"));
		}

		[Fact]
		public void UserLogDataRefusesTypeUnderMinimum()
		{
			UserLogDataPacket log = new UserLogDataPacket();
			// A type one below MIN_TYPE returns false and nothing is queued, so getXmlSub returns
			// null.
			Assert.False(log.addLog(UserLogDataPacket.MIN_TYPE - 1, "n", "m"));
			Assert.Null(log.getXmlSub());
		}
	}
}
