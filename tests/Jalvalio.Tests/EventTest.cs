/*
 * Tests the event, coupon, banner and customer-support packets. Each list reply carries two
 * entries: a full first entry and a second with only an index. The tests check that getItemCount
 * counts both, that every field of the first maps to its getter, and that the sparse second still
 * parses. They also check the category and index values written into the request.
 */
using System.Linq;
using System.Xml;
using Jalvalio.Data;
using Jalvalio.Packet;
using Xunit;

namespace Jalvalio.Tests
{
	public class EventTest
	{
		/// <summary>
		/// The second item carries only GAMEBOARD_IDX, which tests that an entry with missing
		/// attributes still becomes a result. ITEM_CNT is expected back as a long.
		/// </summary>
		private const string RESULTS = "<item GAMEBOARD_IDX='3' MESSAGE='m' OBJECT_ID='o1' OPERATOR='1' OPT_RESULT='2' error='0' ITEM_ID='100' ITEM_CNT='5'/><item GAMEBOARD_IDX='4'/>";

		[Fact]
		public void EventInfos()
		{
			EventInfosPacket events = new EventInfosPacket();
			events.setCategory(EventInfosPacket.CATEGORY_INGAME);
			// CATEGORY_INGAME is expected as "2"; PAGE_URL is sent escaped and expected unescaped
			// from getPageurl.
			XmlElement request = Server.Send("<eventinfos><event IDX='3' TITLE='t' PAGE_URL='http%3A%2F%2Fe.example'/><event IDX='4'/></eventinfos>", events);
			Assert.Equal("2", request.GetAttribute("category"));
			Assert.Equal(2, events.getItemCount());
			EventInfo first = events.getResult(0);
			Assert.Equal(new object[] { 3, "t", "http://e.example" }, new object[] { first.getIdx(), first.getTitle(), first.getPageurl() });
			Assert.Equal(4, events.getResult(1).getIdx());
		}

		[Fact]
		public void EventResult()
		{
			EventResultPacket result = new EventResultPacket();
			result.setCategory(EventResultPacket.CATEGORY_RESULT);
			result.setEventIdx(3);
			// Replace is case-sensitive, so only the lowercase tag names turn into event;
			// attributes such as ITEM_ID keep their names.
			XmlElement request = Server.Send("<eventresult>" + RESULTS.Replace("item", "event") + "</eventresult>", result);
			Assert.Equal(new[] { "1", "3" }, new[] { request.GetAttribute("category"), request.GetAttribute("eventidx") });
			Assert.Equal(2, result.getItemCount());
			EventResult first = result.getResult(0);
			// The expected order maps GAMEBOARD_IDX, MESSAGE, OBJECT_ID, OPERATOR, OPT_RESULT,
			// error, ITEM_ID and ITEM_CNT to these getters, with the count as the long 5L.
			Assert.Equal(new object[] { 3, "m", "o1", 1, 2, 0, 100, 5L }, new object[] { first.getIdx(), first.getMessage(), first.getObjectid(), first.getOperator(), first.getOptresult(), first.getError(), first.getId(), first.getCount() });
			Assert.Equal(4, result.getResult(1).getIdx());
		}

		[Fact]
		public void CouponResult()
		{
			CouponResultPacket coupon = new CouponResultPacket();
			coupon.setCode("C-1");
			XmlElement request = Server.Send("<couponresult>" + RESULTS + "</couponresult>", coupon);
			Assert.Equal("C-1", request.GetAttribute("code"));
			Assert.Equal(2, coupon.getItemCount());
			EventResult first = coupon.getResult(0);
			// The coupon reply reuses the event result entries, but only the item and object
			// fields are checked here.
			Assert.Equal(new object[] { 3, "m", "o1", 100, 5L }, new object[] { first.getIdx(), first.getMessage(), first.getObjectid(), first.getId(), first.getCount() });
			Assert.Equal(4, coupon.getResult(1).getIdx());
		}

		[Fact]
		public void BannerInfos()
		{
			BannerInfosPacket banners = new BannerInfosPacket();
			Assert.Equal("bannerinfos", Server.Send("<bannerinfos><banner IDX='3' BAN_TYPE='2' TITLE='t' IMG_URL='i' LINK_URL='l'/><banner IDX='4'/></bannerinfos>", banners).Name);
			Assert.Equal(2, banners.getItemCount());
			Banner first = banners.getResult(0);
			// The test expects getID to return BAN_TYPE (2), not IDX.
			Assert.Equal(new object[] { 3, 2, "t", "i", "l" }, new object[] { first.getIdx(), first.getID(), first.getTitle(), first.getImageurl(), first.getLinkurl() });
			Assert.Equal(4, banners.getResult(1).getIdx());
		}

		[Fact]
		public void BannerResult()
		{
			BannerResultPacket banner = new BannerResultPacket();
			banner.setBannerIdx(3);
			banner.setCategory(BannerResultPacket.CATEGORY_BANNERCLICK);
			XmlElement request = Server.Send("<bannerresult/>", banner);
			// CATEGORY_BANNERCLICK is expected to be sent as "1".
			Assert.Equal(new[] { "3", "1" }, new[] { request.GetAttribute("banneridx"), request.GetAttribute("category") });
			Assert.Equal(0, banner.getError());
		}

		[Fact]
		public void CSData()
		{
			CSDataPacket cs = new CSDataPacket();
			cs.setContent("help");
			cs.setEmail("a@b.example");
			cs.setPhone("010");
			cs.setCategory("bug");
			XmlElement request = Server.Send("<csdata/>", cs);
			// The email is expected URL-escaped in the request ("@" as "%40"). GetAttribute is
			// passed as a method group, so each name maps to its value in order.
			Assert.Equal(new[] { "help", "a%40b.example", "010", "bug" }, new[] { "content", "email", "phone", "category" }.Select(request.GetAttribute));
			Assert.Equal(0, cs.getError());
		}
	}
}
