/*
 * Checks the shop and random-box packets from both ends. On the request side, it checks the
 * attributes each setter puts on the wire. On the reply side, it checks how rows become Shop,
 * PointShop, PointShopResult, RandomBox, RandomBoxResult and ShopResult items. Each test hands
 * Server.Send a canned reply, reads the request element it returns, then walks the packet's
 * results by index. The replies put 5000000000 into chosen fields to prove those are read as long.
 * Each reply also adds a second row with only its key set, which pins the item count and row
 * order.
 */
using System.Xml;
using Jalvalio.Base;
using Jalvalio.Data;
using Jalvalio.Packet;
using Xunit;

namespace Jalvalio.Tests
{
	public class ShopTest
	{
		[Fact]
		public void ShopInfos()
		{
			ShopInfosPacket shops = new ShopInfosPacket();
			shops.setCategory(ShopInfosPacket.CATEGORY_CODE);
			shops.setValue("code1");
			XmlElement request = Server.Send("<shopinfos><shop IDX='1' ITEM_PRICE='5000000000' ITEM_DESC='d' BILL_CODE='code1' IMG_URL='i' ITEM_NAME='n' SHOP_TYPE='2' ITEM_OPTION1='3'/><shop IDX='2'/></shopinfos>", shops);
			// CATEGORY_CODE is sent as category "2", with the bill code as value.
			Assert.Equal(new[] { "2", "code1" }, new[] { request.GetAttribute("category"), request.GetAttribute("value") });
			Assert.Equal(2, shops.getItemCount());
			Shop first = shops.getResult(0);
			// ITEM_PRICE 5000000000 is beyond int range, so getPrice must return 5000000000L; idx,
			// type and option1 come back as int.
			Assert.Equal(new object[] { 1, 5000000000L, "d", "code1", "i", "n", 2, 3 }, new object[] { first.getIdx(), first.getPrice(), first.getDesc(), first.getCode(), first.getImgurl(), first.getName(), first.getType(), first.getOption1() });
			Assert.Equal(2, shops.getResult(1).getIdx());
		}

		[Fact]
		public void PointShopInfo()
		{
			PointShopInfoPacket shops = new PointShopInfoPacket();
			shops.setCategory(PointShopInfoPacket.CATEGORY_TYPE);
			shops.setValue(4);
			XmlElement request = Server.Send("<pointshopinfo><shop PRODUCT_ID='1' PRODUCT_TYPE='4' PRODUCT_NAME='n' POINT_ITEMID='100' PRODUCT_PRICE='50' PRODUCT_SALE_PRICE='40'/><shop PRODUCT_ID='2'/></pointshopinfo>", shops);
			// CATEGORY_TYPE goes out as "1", and the int value 4 goes out as "4".
			Assert.Equal(new[] { "1", "4" }, new[] { request.GetAttribute("category"), request.GetAttribute("value") });
			Assert.Equal(2, shops.getItemCount());
			PointShop first = shops.getResult(0);
			Assert.Equal(new object[] { 1, 4, "n", 100, 50, 40 }, new object[] { first.getId(), first.getType(), first.getName(), first.getItemid(), first.getPrice(), first.getSaleprice() });
			Assert.Equal(2, shops.getResult(1).getId());
		}

		[Fact]
		public void PointShopResult()
		{
			PointShopResultPacket buy = new PointShopResultPacket();
			buy.setPointShopId(1);
			buy.setToAuthSeq("78");
			buy.setToMessage("gift");
			XmlElement request = Server.Send("<pointshopresult toauthseq='78'><shop error='0' OBJECT_ID='o1' ITEM_ID='100' ITEM_CNT='2'/><shop error='10301'/></pointshopresult>", buy);
			// The product id goes out in an uppercase PRODUCT_ID attribute, while the gift target
			// goes in lowercase toauthseq and tomessage.
			Assert.Equal(new[] { "1", "78", "gift" }, new[] { request.GetAttribute("PRODUCT_ID"), request.GetAttribute("toauthseq"), request.GetAttribute("tomessage") });
			// The reply's toauthseq equals what was sent, so this shows the value survives the
			// round trip.
			Assert.Equal("78", buy.getToAuthSeq());
			Assert.Equal(2, buy.getItemCount());
			// Written fully qualified because inside ShopTest the bare name PointShopResult
			// resolves to the test method of that name.
			Jalvalio.PointShopResult first = buy.getResult(0);
			// ITEM_CNT comes back as the long 2L, while error and ITEM_ID are int.
			Assert.Equal(new object[] { 0, "o1", 100, 2L }, new object[] { first.getError(), first.getObjectid(), first.getId(), first.getCount() });
			Assert.Equal(10301, buy.getResult(1).getError());
		}

		[Fact]
		public void PointShopResultLeavesOutEmptyRecipient()
		{
			PointShopResultPacket buy = new PointShopResultPacket();
			// Both an empty string and null count as no recipient, so neither attribute is
			// written.
			buy.setToAuthSeq("");
			buy.setToMessage(null);
			XmlElement request = Server.Send("<pointshopresult/>", buy);
			Assert.False(request.HasAttribute("toauthseq") || request.HasAttribute("tomessage"));
		}

		[Fact]
		public void RandomBoxInfo()
		{
			RandomBoxInfoPacket boxes = new RandomBoxInfoPacket();
			boxes.setCategory(RandomBoxInfoPacket.CATEGORY_TYPE);
			boxes.setValue(2);
			// The second box has empty POINT_ITEMID and POINT_ITEMCNT, which must parse; only its
			// init item is asserted.
			XmlElement request = Server.Send("<randomboxinfo><box IDX='5000000000' TYPE='2' NAME='n' DESC='d' OPT_RESULT='1' OPT_TYPE='3' OPT_VALUE='4' INIT_ITEMID='101,102' INIT_ITEMCNT='3,1' POINT_ITEMID='201' POINT_ITEMCNT='9'/>"
				+ "<box IDX='6' INIT_ITEMID='103' INIT_ITEMCNT='1' POINT_ITEMID='' POINT_ITEMCNT=''/></randomboxinfo>", boxes);
			Assert.Equal(new[] { "1", "2" }, new[] { request.GetAttribute("category"), request.GetAttribute("value") });
			Assert.Equal(2, boxes.getItemCount());
			RandomBox first = boxes.getResult(0);
			Assert.Equal(new object[] { 5000000000L, 2, "n", "d", 1, 3, 4 }, new object[] { first.getIdx(), first.getType(), first.getName(), first.getDesc(), first.getOptResult(), first.getOptType(), first.getOptValue() });
			// INIT_ITEMID and INIT_ITEMCNT are parallel comma lists paired by position: "101,102"
			// with "3,1" gives item 101 with count 3L and item 102 with count 1L.
			Assert.Equal(new object[] { 2, 101, 3L, 102, 1L }, new object[] { first.getInitItemCount(), first.getInitItem(0).getId(), first.getInitItem(0).getCount(), first.getInitItem(1).getId(), first.getInitItem(1).getCount() });
			Assert.Equal(new object[] { 1, 201, 9L }, new object[] { first.getPointItemCount(), first.getPointItem(0).getId(), first.getPointItem(0).getCount() });
			Assert.Equal(103, boxes.getResult(1).getInitItem(0).getId());
		}

		[Fact]
		public void RandomBoxResult()
		{
			RandomBoxResultPacket box = new RandomBoxResultPacket();
			box.setCategory(RandomBoxResultPacket.CATEGORY_RESULT);
			box.setName("n");
			box.setCount(2);
			XmlElement request = Server.Send("<randomboxresult REMAINTIME='5000000000'><box error='0' IDX='7' OBJECT_ID='o1' RATE='30' MESSAGE='m' OPERATOR='1' NAME='r' ITEM_ID='100'/><box IDX='8'/></randomboxresult>", box);
			// CATEGORY_RESULT is sent as category "0", next to the name and count.
			Assert.Equal(new[] { "0", "n", "2" }, new[] { request.GetAttribute("category"), request.GetAttribute("name"), request.GetAttribute("count") });
			// REMAINTIME is read from the root element, not from a box row, and holds a value past
			// int range.
			Assert.Equal(5000000000L, box.getRemainTime());
			Assert.Equal(2, box.getItemCount());
			RandomBoxResult first = box.getResult(0);
			Assert.Equal(new object[] { 0, 7L, "o1", 30, "m", 1, "r", 100 }, new object[] { first.getError(), first.getIdx(), first.getObjectID(), first.getRate(), first.getMessage(), first.getOperator(), first.getName(), first.getId() });
			// Box IDX is read as a long, so the bare second row gives 8L.
			Assert.Equal(8L, box.getResult(1).getIdx());
		}

		/// <summary>
		/// Builds a new purchase with the same four request fields, so both halves of the next test
		/// send identical requests.
		/// </summary>
		private static ShopResultPacket Purchase()
		{
			ShopResultPacket buy = new ShopResultPacket();
			buy.setCode("code1");
			buy.setResult("ok");
			buy.setPurchaseData("receipt");
			buy.setSignatureData("sig");
			return buy;
		}

		[Fact]
		public void ShopResultIsRefusedUnlessPaid()
		{
			ShopResultPacket refused = Purchase();
			// A responder returning null leaves the packet with ERROR_SERVER_INVALID and no items,
			// although the request still carried all four fields.
			XmlElement request = Server.Send(decoded => null, refused);
			// billcode, result, purchase and signature are the wire names for setCode, setResult,
			// setPurchaseData and setSignatureData.
			Assert.Equal(new[] { "code1", "ok", "receipt", "sig" }, new[] { request.GetAttribute("billcode"), request.GetAttribute("result"), request.GetAttribute("purchase"), request.GetAttribute("signature") });
			Assert.Equal(BaseError.ERROR_SERVER_INVALID, refused.getError());
			Assert.Equal(0, refused.getItemCount());

			ShopResultPacket paid = Purchase();
			Server.Send("<shopresult result='paid'><shop error='0' OBJECT_ID='o1' ITEM_ID='100' ITEM_CNT='3'/><shop error='10300'/></shopresult>", paid);
			// The reply's result attribute replaces the "ok" that was sent.
			Assert.Equal("paid", paid.getResult());
			Assert.Equal(2, paid.getItemCount());
			ShopResult first = paid.getResult(0);
			Assert.Equal(new object[] { 0, "o1", 100, 3L }, new object[] { first.getError(), first.getObjectid(), first.getId(), first.getCount() });
			Assert.Equal(10300, paid.getResult(1).getError());
		}
	}
}
