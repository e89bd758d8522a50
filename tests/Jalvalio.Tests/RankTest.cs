/*
 * Tests the rank packets and Util.rankSort. The request side is checked for operator, category,
 * type and paging values and for friends' AUTH_SEQ entries. The reply side is checked for rank
 * fields, a maximum count and a sort time, and for the remain time that RankExtraPacket reads only
 * for one category. Points above the int range appear throughout, so they must stay longs.
 */
using System;
using System.Collections;
using System.Linq;
using System.Xml;
using Jalvalio.Data;
using Jalvalio.Packet;
using Jalvalio.Utils;
using Xunit;

namespace Jalvalio.Tests
{
	public class RankTest
	{
		[Fact]
		public void RankData()
		{
			RankDataPacket ranks = new RankDataPacket();
			// addRank is expected to send operator "0" with the point; delRank sends operator "1"
			// with no rankpoint.
			ranks.addRank(3, 5000000000L);
			ranks.delRank(4);
			XmlElement request = Server.Send("<ranksdata/>", ranks);
			Assert.Equal(new[] { "0", "1" }, Server.Values(request, "operator"));
			Assert.Equal(new[] { "3", "4" }, Server.Values(request, "ranktype"));
			Assert.Equal(new[] { "5000000000", "" }, Server.Values(request, "rankpoint"));
			Assert.Equal(0, ranks.getError());
		}

		[Fact]
		public void RankInfo()
		{
			RankInfoPacket ranks = new RankInfoPacket();
			// setRankAllNow(3, 10, 20) is expected to send category "0", type "3", pos "10" and
			// count "20". Each friend added becomes an AUTH_SEQ entry.
			ranks.setRankAllNow(3, 10, 20);
			ranks.addFriend("77");
			ranks.addFriend("78");
			XmlElement request = Server.Send("<ranksinfo MAXCOUNT='50' SORTTIME='t'><rank RANK='1' RANK_POINT='5000000000' AUTH_SEQ='77' NICK_NAME='n' IMG_URL='i' LOGIN_ID='l' REG_TIME='r'/><rank RANK='2'/></ranksinfo>", ranks);
			Assert.Equal(new[] { "0", "3", "10", "20" }, new[] { "category", "type", "pos", "count" }.Select(request.GetAttribute));
			Assert.Equal(new[] { "77", "78" }, Server.Values(request, "AUTH_SEQ"));
			Assert.Equal(new object[] { 50, "t", 2 }, new object[] { ranks.getRankMaxCount(), ranks.getSortTime(), ranks.getItemCount() });
			Rank first = ranks.getResult(0);
			Assert.Equal(new object[] { 1, 5000000000L, "77", "n", "i", "r" }, new object[] { first.getRank(), first.getPoint(), first.getAuthseq(), first.getNickname(), first.getImgurl(), first.getRegtime() });
			Assert.Equal(2, ranks.getResult(1).getRank());
		}

		/// <summary>
		/// Returns "category/type" from the request, e.g. "100/3".
		/// </summary>
		private static string CategorySent(Action<RankInfoPacket> set)
		{
			RankInfoPacket ranks = new RankInfoPacket();
			set(ranks);
			XmlElement request = Server.Send("<ranksinfo/>", ranks);
			return request.GetAttribute("category") + "/" + request.GetAttribute("type");
		}

		[Fact]
		public void RankInfoShorthandsSendTheirCategories()
		{
			// The expected values show each Before shorthand sending 100 plus the category of its
			// Now form: 0 gives 100, 1 gives 101, 3 gives 103.
			Assert.Equal("100/3", CategorySent(ranks => ranks.setRankAllBefore(3, 0, 10)));
			Assert.Equal("1/3", CategorySent(ranks => ranks.setRankFriendNow(3)));
			Assert.Equal("101/3", CategorySent(ranks => ranks.setRankFriendBefore(3)));
			Assert.Equal("3/3", CategorySent(ranks => ranks.setRankMyNow(3)));
			Assert.Equal("103/3", CategorySent(ranks => ranks.setRankMyBefore(3)));
		}

		/// <summary>
		/// REMAIN_TIME is expected to be read only for CATEGORY_CLEARREMAINTIME; category 2 leaves
		/// getLongValue at 0. getCategory echoes the category that was sent.
		/// </summary>
		[Theory]
		[InlineData(RankExtraPacket.CATEGORY_CLEARREMAINTIME, 5000000000L)]
		[InlineData(2, 0L)]
		public void RankExtraReadsRemainTimeForItsCategory(int category, long remain)
		{
			RankExtraPacket extra = new RankExtraPacket();
			extra.setCategory(category);
			extra.setOption(9);
			XmlElement request = Server.Send("<rankextra><rank REMAIN_TIME='5000000000'/><rank REMAIN_TIME='6'/></rankextra>", extra);
			Assert.Equal(new[] { category.ToString(), "9" }, new[] { request.GetAttribute("category"), request.GetAttribute("option") });
			Assert.Equal(2, extra.getItemCount());
			Assert.Equal(category, extra.getResult(0).getCategory());
			Assert.Equal(remain, extra.getResult(0).getLongValue());
		}

		private static long[] Sorted(int sort)
		{
			ArrayList list = new ArrayList();
			foreach (long point in new[] { 20L, 5000000000L, 10L })
			{
				// Each Rank is built from a Hashtable holding only RANK_POINT as a string, so the
				// sort compares the parsed points.
				list.Add(new Rank(new Hashtable { { "RANK_POINT", point.ToString() } }));
			}
			// rankSort takes the list by ref and reorders it.
			Util.rankSort(ref list, sort);
			return list.Cast<Rank>().Select(rank => rank.getPoint()).ToArray();
		}

		[Fact]
		public void RankSortOrdersByPoint()
		{
			// SORT_ASC is expected to give ascending order and SORT_DESC descending, with
			// 5000000000 compared as a long. Sort value 2 is expected to leave the input order
			// unchanged.
			Assert.Equal(new[] { 10L, 20L, 5000000000L }, Sorted(RankInfoPacket.SORT_ASC));
			Assert.Equal(new[] { 5000000000L, 20L, 10L }, Sorted(RankInfoPacket.SORT_DESC));
			Assert.Equal(new[] { 20L, 5000000000L, 10L }, Sorted(2));
		}
	}
}
