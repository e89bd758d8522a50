/*
 * Tests the item packets. Request-side checks read the attributes sent, through GetAttribute or
 * Server.Values for repeated entries. Reply-side checks read the getters filled from two entries:
 * a full one and one with only an item ID. Shared reply data comes from ITEMS, whose count is
 * above the int range, so every count getter must give a long.
 */
using System.Linq;
using System.Xml;
using Jalvalio.Base;
using Jalvalio.Data;
using Jalvalio.Packet;
using Xunit;

namespace Jalvalio.Tests
{
	public class ItemTest
	{
		/// <summary>
		/// ITEM_CNT 5000000000 exceeds Int32.MaxValue (2147483647). ItemInfo reads UP_TIME through
		/// getRegtime, while ItemResult reads the error and operator attributes.
		/// </summary>
		private const string ITEMS = "<item ITEM_TYPE='1' ITEM_ID='100' ITEM_ATTR='2' ITEM_CNT='5000000000' UP_TIME='t1' error='0' operator='1'/><item ITEM_ID='101'/>";

		[Fact]
		public void ItemsInfo()
		{
			ItemsInfoPacket items = new ItemsInfoPacket();
			items.setCategory(ItemsInfoPacket.CATEGORY_ID);
			items.setValue(100);
			// The test expects setValue followed by addValue to send both IDs, in call order.
			items.addValue(101);
			items.setAuthSeq("77");
			XmlElement request = Server.Send("<itemsinfo authseq='77'>" + ITEMS + "</itemsinfo>", items);
			Assert.Equal(new[] { "2", "77" }, new[] { request.GetAttribute("category"), request.GetAttribute("authseq") });
			Assert.Equal(new[] { "100", "101" }, Server.Values(request, "value"));
			// getAuthSeq is checked against the authseq attribute of the reply.
			Assert.Equal("77", items.getAuthSeq());
			Assert.Equal(2, items.getItemCount());
			ItemInfo first = items.getResult(0);
			Assert.Equal(new object[] { 1, 100, 2, 5000000000L, "t1" }, new object[] { first.getType(), first.getId(), first.getAttr(), first.getCount(), first.getRegtime() });
			Assert.Equal(101, items.getResult(1).getId());
		}

		[Fact]
		public void ItemsData()
		{
			ItemsDataPacket items = new ItemsDataPacket();
			// The operators SET, ADD, SUB and DEL are expected as "0" to "3" in call order. The
			// BaseItem overload sends the same fields as the five-argument one: BaseItem(2, 103,
			// 4, 5000000000L) gives itemtype 2, itemid 103, itemattr 4 and itemcount 5000000000.
			items.addItem(ItemsDataPacket.OPERATOR_SET, 1, 100, 0, 5L);
			items.addItem(ItemsDataPacket.OPERATOR_ADD, 1, 101, 0, 6L);
			items.addItem(ItemsDataPacket.OPERATOR_SUB, 1, 102, 0, 7L);
			items.addItem(ItemsDataPacket.OPERATOR_DEL, new BaseItem(2, 103, 4, 5000000000L));
			XmlElement request = Server.Send("<itemsdata>" + ITEMS + "</itemsdata>", items);
			Assert.Equal(new[] { "0", "1", "2", "3" }, Server.Values(request, "operator"));
			Assert.Equal(new[] { "1", "1", "1", "2" }, Server.Values(request, "itemtype"));
			Assert.Equal(new[] { "100", "101", "102", "103" }, Server.Values(request, "itemid"));
			Assert.Equal(new[] { "0", "0", "0", "4" }, Server.Values(request, "itemattr"));
			Assert.Equal(new[] { "5", "6", "7", "5000000000" }, Server.Values(request, "itemcount"));
			Assert.Equal(2, items.getItemCount());
			ItemResult first = items.getResult(0);
			// The first ITEMS entry gives error 0, operator 1, id 100 and count 5000000000L.
			Assert.Equal(new object[] { 0, 1, 100, 5000000000L }, new object[] { first.getError(), first.getOperator(), first.getId(), first.getCount() });
			Assert.Equal(101, items.getResult(1).getId());
		}

		[Fact]
		public void ItemsEffect()
		{
			ItemsEffectPacket effects = new ItemsEffectPacket();
			// In this packet CATEGORY_TYPE is expected as "1".
			effects.setCategory(ItemsEffectPacket.CATEGORY_TYPE);
			effects.setValue(3);
			XmlElement request = Server.Send("<itemseffect><item ITEM_ID='100' ITEM_TYPE='3' ITEM_NAME='n' ITEM_EFF='e'/><item ITEM_ID='101'/></itemseffect>", effects);
			Assert.Equal(new[] { "1", "3" }, new[] { request.GetAttribute("category"), request.GetAttribute("value") });
			Assert.Equal(2, effects.getItemCount());
			ItemEffect first = effects.getResult(0);
			Assert.Equal(new object[] { 100, 3, "n", "e" }, new object[] { first.getId(), first.getType(), first.getName(), first.getEffect() });
			Assert.Equal(101, effects.getResult(1).getId());
		}

		[Fact]
		public void TextInfo()
		{
			TextInfoPacket texts = new TextInfoPacket();
			texts.setCategory(TextInfoPacket.CATEGORY_ID);
			texts.setValue(9);
			// TEXT is URL-escaped in the reply and expected decoded, "hi%20there" becoming "hi
			// there".
			XmlElement request = Server.Send("<textinfo><text TEXT_ID='9' TEXT_TYPE='1' TEXT='hi%20there'/><text TEXT_ID='10'/></textinfo>", texts);
			Assert.Equal(new[] { "2", "9" }, new[] { request.GetAttribute("category"), request.GetAttribute("value") });
			Assert.Equal(2, texts.getItemCount());
			Text first = texts.getResult(0);
			Assert.Equal(new object[] { 9, 1, "hi there" }, new object[] { first.getId(), first.getType(), first.getText() });
			Assert.Equal(10, texts.getResult(1).getId());
		}
	}
}
