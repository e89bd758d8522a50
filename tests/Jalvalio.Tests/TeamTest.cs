/*
 * Checks the team packets: the attributes each request carries, and how reply rows fill Team,
 * TeamMember, TeamRank, TeamResults and TeamEvent items. Category constants are pinned to the
 * numbers they send. Current-data categories are 0, 1 or 2, and the "before" variants are 100 or
 * 101. TeamResultsPacket queues one child element per add call. Server.Values reads one attribute
 * across those children in order, giving an empty string where a child lacks it. RankSent turns
 * each TeamRankInfosPacket shorthand into a fixed attribute list so the shorthands can be
 * compared.
 */
using System.Linq;
using System.Xml;
using Jalvalio.Data;
using Jalvalio.Packet;
using Xunit;

namespace Jalvalio.Tests
{
	public class TeamTest
	{
		[Fact]
		public void TeamData()
		{
			TeamDataPacket team = new TeamDataPacket();
			team.setTeamIdx(5);
			team.setTeamName("reds");
			XmlElement request = Server.Send("<teamdata/>", team);
			Assert.Equal(new[] { "5", "reds" }, new[] { request.GetAttribute("teamidx"), request.GetAttribute("teamname") });
			// TeamDataPacket reads only an error from the reply, and a bare <teamdata/> gives 0.
			Assert.Equal(0, team.getError());
		}

		[Fact]
		public void TeamInfos()
		{
			TeamInfosPacket teams = new TeamInfosPacket();
			teams.setCategory(TeamInfosPacket.CATEGORY_INFO_BEFORE);
			XmlElement request = Server.Send("<teaminfos><team TEAMDATA_IDX='5000000000' TEAM_NAME='reds' TEAMEVENT_IDX='3' LEADER_SEQ='77' TEAM_OPEN='1'/><team TEAM_NAME='blues'/></teaminfos>", teams);
			// CATEGORY_INFO_BEFORE is sent as "100".
			Assert.Equal("100", request.GetAttribute("category"));
			Assert.Equal(2, teams.getItemCount());
			Team first = teams.getResult(0);
			// TEAM_OPEN "1" maps to Team.JOIN_PUBLIC, and TeamRankInfos below shows "0" maps to
			// JOIN_PRIVATE; TEAMDATA_IDX is read as a long.
			Assert.Equal(new object[] { 5000000000L, "reds", 3, "77", Team.JOIN_PUBLIC }, new object[] { first.getIdx(), first.getTeamname(), first.getEventidx(), first.getLeaderseq(), first.getJoinPolicy() });
			Assert.Equal("blues", teams.getResult(1).getTeamname());
		}

		[Fact]
		public void TeamMemberInfos()
		{
			TeamMemberInfosPacket members = new TeamMemberInfosPacket();
			members.setTeamDataIdx(5000000000L);
			members.setTeamEventIdx(3);
			members.setCategory(TeamMemberInfosPacket.CATEGORY_INFO_NOW);
			XmlElement request = Server.Send("<teammemberinfos><team AUTH_SEQ='77' IMG_URL='i' NICK_NAME='n'/><team AUTH_SEQ='78'/></teammemberinfos>", members);
			// The team data index 5000000000 is sent intact, so it travels as a long;
			// CATEGORY_INFO_NOW sends "0".
			Assert.Equal(new[] { "5000000000", "3", "0" }, new[] { "teamdataidx", "teameventidx", "category" }.Select(request.GetAttribute));
			Assert.Equal(2, members.getItemCount());
			TeamMember first = members.getResult(0);
			Assert.Equal(new[] { "77", "i", "n" }, new[] { first.getAuthseq(), first.getImgurl(), first.getNickname() });
			Assert.Equal("78", members.getResult(1).getAuthseq());
		}

		/// <summary>
		/// Applies one setter to a fresh packet and returns six request attributes in a fixed
		/// order, with "" for any attribute the setter leaves out.
		/// </summary>
		private static string[] RankSent(System.Action<TeamRankInfosPacket> set)
		{
			TeamRankInfosPacket ranks = new TeamRankInfosPacket();
			set(ranks);
			XmlElement request = Server.Send("<teamrankinfos/>", ranks);
			return new[] { "category", "teameventidx", "pos", "count", "teamdataidx", "authkey" }.Select(request.GetAttribute).ToArray();
		}

		[Fact]
		public void TeamRankInfos()
		{
			TeamRankInfosPacket ranks = new TeamRankInfosPacket();
			// The arguments are event index 3, position 0 and count 10, sent with category "0".
			ranks.setRankAllNow(3, 0, 10);
			XmlElement request = Server.Send("<teamrankinfos MAXCOUNT='40' SORTTIME='t'><team RANK='1' TEAMDATA_IDX='5' TEAM_NAME='reds' LEADER_SEQ='77' MEMBER_COUNT='4' SUM='5000000000' TEAM_OPEN='0'/><team RANK='2'/></teamrankinfos>", ranks);
			Assert.Equal(new[] { "0", "3", "0", "10" }, new[] { "category", "teameventidx", "pos", "count" }.Select(request.GetAttribute));
			// MAXCOUNT and SORTTIME come from the root element, and SUM 5000000000 comes back
			// through getPoint as a long.
			Assert.Equal(new object[] { 40, "t", 2 }, new object[] { ranks.getTeamMaxCount(), ranks.getSortTime(), ranks.getItemCount() });
			TeamRank first = ranks.getResult(0);
			Assert.Equal(new object[] { 1, 5, "reds", "77", 4, 5000000000L, Team.JOIN_PRIVATE }, new object[] { first.getRank(), first.getTeamidx(), first.getTeamname(), first.getLeaderseq(), first.getMembercount(), first.getPoint(), first.getJoinPolicy() });
			Assert.Equal(2, ranks.getResult(1).getRank());
		}

		[Fact]
		public void TeamRankInfosShorthandsSendTheirCategories()
		{
			// Each shorthand fixes its category: all-before 100, my-now 1, my-before 101, message
			// 2. The "my" forms send a team index in place of pos and count, and the message form
			// sends only authkey.
			Assert.Equal(new[] { "100", "3", "0", "10", "", "" }, RankSent(ranks => ranks.setRankAllBefore(3, 0, 10)));
			Assert.Equal(new[] { "1", "3", "", "", "5", "" }, RankSent(ranks => ranks.setRankMyNow(3, 5L)));
			Assert.Equal(new[] { "101", "3", "", "", "5", "" }, RankSent(ranks => ranks.setRankMyBefore(3, 5L)));
			Assert.Equal(new[] { "2", "", "", "", "", "k1" }, RankSent(ranks => ranks.setRankMessage("k1")));
		}

		[Fact]
		public void TeamResults()
		{
			TeamResultsPacket results = new TeamResultsPacket();
			// Each add call appends one team child, and the four calls come out with resulttype 1
			// to 4 in this order.
			results.addJoinRequestResult(5L, "77", "hi");
			results.addOutResult(6L, "78", "bye");
			results.addJoinResult(7L);
			results.addJoinPolicyResult(8L, Team.JOIN_PUBLIC);
			XmlElement request = Server.Send("<teamresults><team ERROR='0' resulttype='1' teamdataidx='5000000000'/><team ERROR='10103'/></teamresults>", results);
			Assert.Equal(new[] { "1", "2", "3", "4" }, Server.Values(request, "resulttype"));
			Assert.Equal(new[] { "5", "6", "7", "8" }, Server.Values(request, "teamdataidx"));
			// addJoinResult and addJoinPolicyResult write no authseq or message. Only the policy
			// result writes policy, where JOIN_PUBLIC goes out as "1".
			Assert.Equal(new[] { "77", "78", "", "" }, Server.Values(request, "authseq"));
			Assert.Equal(new[] { "hi", "bye", "", "" }, Server.Values(request, "message"));
			Assert.Equal(new[] { "", "", "", "1" }, Server.Values(request, "policy"));
			Assert.Equal(2, results.getItemCount());
			TeamResults first = results.getResult(0);
			// Reply rows are read from uppercase ERROR but lowercase resulttype and teamdataidx,
			// and teamdataidx comes back as a long.
			Assert.Equal(new object[] { 0, 1, 5000000000L }, new object[] { first.getError(), first.getResultType(), first.getTeamDataIdx() });
			Assert.Equal(10103, results.getResult(1).getError());
		}

		[Fact]
		public void TeamEventInfos()
		{
			TeamEventInfosPacket events = new TeamEventInfosPacket();
			// TeamEventInfosPacket is sent with no setters, so the request is checked only by its
			// element name.
			Assert.Equal("teameventinfos", Server.Send("<teameventinfos><team IDX='3' TEAM_NAME='cup' IMG_URL='i' MAX_CNT='9' ST_TIME='s' ED_TIME='e' TEAM_OPEN='1'/><team IDX='4'/></teameventinfos>", events).Name);
			Assert.Equal(2, events.getItemCount());
			TeamEvent first = events.getResult(0);
			// Unlike Team, TeamEvent's getJoinPolicy is compared with the raw int 1.
			Assert.Equal(new object[] { 3, "cup", "i", 9, "s", "e", 1 }, new object[] { first.getIdx(), first.getEventname(), first.getEventimgurl(), first.getMaxmember(), first.getTimestart(), first.getTimeend(), first.getJoinPolicy() });
			Assert.Equal(4, events.getResult(1).getIdx());
		}
	}
}
