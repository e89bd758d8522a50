/*
 * Tests the object packets, whose entries are either new objects, which have no index yet, or
 * stored objects with an index. Helpers build one of each. The tests check the operators, indexes
 * and names written per entry, the parsing of the OBJECT_DATA and OBJ_EFFECT maps, a round trip of
 * a map from request back to reply, and the refusal of set or delete for an object that has no
 * index. Server.Values gathers one attribute across the request's entries, with "" where an entry
 * lacks it.
 */
using System.Xml;
using Jalvalio.Base;
using Jalvalio.Data;
using Jalvalio.Packet;
using Xunit;

#pragma warning disable 618 // ObjectToItemPacket is marked obsolete but still offered.

namespace Jalvalio.Tests
{
	public class ObjectTest
	{
		/// <summary>
		/// mIdx is never set on this object, and ObjectData expects it to be sent with IDX "0".
		/// </summary>
		private static ObjectInfo NewSword()
		{
			ObjectInfo sword = new ObjectInfo(2, "sword");
			sword.setDataToString("name", "abc");
			sword.setDataToInt("hp", 10);
			sword.setDataToLong("big", 5000000000L);
			return sword;
		}

		/// <summary>
		/// setmIdx gives the object the index the delete and set operations require.
		/// </summary>
		private static ObjectInfo Stored(long idx)
		{
			ObjectInfo stored = new ObjectInfo(3, "shield");
			stored.setmIdx(idx);
			return stored;
		}

		[Fact]
		public void ObjectInfo()
		{
			ObjectInfoPacket objects = new ObjectInfoPacket();
			objects.setCategory(ObjectInfoPacket.CATEGORY_NAME);
			objects.setValue("sword");
			// The name set by setValue and the int added by addValue are both expected as value
			// attributes, the int as "7".
			objects.addValue(7);
			objects.setAuthSeq("77");
			// OBJECT_DATA in the form {key=value, ...} is expected to give three entries, each
			// readable by the typed getter for its key whatever its order in the text.
			XmlElement request = Server.Send("<objectinfo authseq='77'><object IDX='5' OBJECT_TYPE='2' OBJECT_NAME='sword' OBJECT_DATA='{hp=10, name=abc, big=5000000000}' REG_DATE='d'/><object IDX='6'/></objectinfo>", objects);
			Assert.Equal(new[] { "2", "77" }, new[] { request.GetAttribute("category"), request.GetAttribute("authseq") });
			Assert.Equal(new[] { "sword", "7" }, Server.Values(request, "value"));
			Assert.Equal("77", objects.getAuthSeq());
			Assert.Equal(2, objects.getItemCount());
			ObjectInfo first = objects.getResult(0);
			Assert.Equal(new object[] { 5L, 2, "sword", "d", 3 }, new object[] { first.getmIdx(), first.getmObjectType(), first.getmObjectName(), first.getmTime(), first.getDataCount() });
			Assert.Equal(new object[] { "abc", 10, 5000000000L }, new object[] { first.getDataToString("name"), first.getDataToInt("hp"), first.getDataToLong("big") });
			Assert.Equal(6L, objects.getResult(1).getmIdx());
		}

		[Fact]
		public void ObjectData()
		{
			ObjectDataPacket objects = new ObjectDataPacket();
			// Each add method returns true when the entry is accepted.
			Assert.True(objects.addObjectNew(NewSword()));
			Assert.True(objects.addObjectSet(Stored(5)));
			Assert.True(objects.addObjectDel(6L));
			Assert.True(objects.addObjectDel(Stored(8)));
			XmlElement request = Server.Send("<objectdata><object error='0' operator='1' IDX='7' OBJECT_NAME='sword'/><object IDX='5'/></objectdata>", objects);
			// new is expected as operator "1", set as "3" and delete as "2".
			Assert.Equal(new[] { "1", "3", "2", "2" }, Server.Values(request, "operator"));
			// The index is expected as 0 for the new object, 5 for the stored one, 6 from the long
			// passed to addObjectDel and 8 from the ObjectInfo passed to it.
			Assert.Equal(new[] { "0", "5", "6", "8" }, Server.Values(request, "IDX"));
			// Deletes send only operator and IDX, so OBJECT_TYPE and OBJECT_NAME are expected only
			// on the new and set entries.
			Assert.Equal(new[] { "2", "3", "", "" }, Server.Values(request, "OBJECT_TYPE"));
			Assert.Equal(new[] { "sword", "shield", "", "" }, Server.Values(request, "OBJECT_NAME"));
			Assert.Equal(2, objects.getItemCount());
			ObjectResult first = objects.getResult(0);
			Assert.Equal(new object[] { 0, 1, 7L, "sword" }, new object[] { first.getError(), first.getOperator(), first.getIdx(), first.getName() });
			Assert.Equal(5L, objects.getResult(1).getIdx());
		}

		[Fact]
		public void ObjectDataMapReadsBackFromReply()
		{
			ObjectDataPacket objects = new ObjectDataPacket();
			objects.addObjectNew(NewSword());
			// The map exactly as the packet wrote it into the request is fed back in a reply. The
			// format ObjectDataPacket writes must therefore be one ObjectInfoPacket can read,
			// including the long 5000000000.
			string data = ((XmlElement)Server.Send("<objectdata/>", objects).FirstChild).GetAttribute("OBJECT_DATA");
			ObjectInfoPacket info = new ObjectInfoPacket();
			Server.Send("<objectinfo><object IDX='5' OBJECT_DATA='" + data + "'/></objectinfo>", info);
			ObjectInfo read = info.getResult(0);
			Assert.Equal(new object[] { 3, "abc", 10, 5000000000L }, new object[] { read.getDataCount(), read.getDataToString("name"), read.getDataToInt("hp"), read.getDataToLong("big") });
		}

		[Fact]
		public void ObjectEffect()
		{
			ObjectEffectPacket effects = new ObjectEffectPacket();
			effects.setCategory(ObjectEffectPacket.CATEGORY_ID);
			effects.setValue(4);
			// OBJ_EFFECT is parsed into a two-entry map, and "def" is expected readable both as
			// the string "3" and as the long 3.
			XmlElement request = Server.Send("<objecteffect><object OBJ_ID='o1' OBJ_TYPE='2' OBJ_EFFECT='{atk=5, def=3}'/><object OBJ_ID='o2'/></objecteffect>", effects);
			Assert.Equal(new[] { "2", "4" }, new[] { request.GetAttribute("category"), request.GetAttribute("value") });
			Assert.Equal(2, effects.getItemCount());
			ObjectEffect first = effects.getResult(0);
			Assert.Equal(new object[] { "o1", 2, 2, 5, "3", 3L }, new object[] { first.getId(), first.getType(), first.getEffect().Count, first.getEffectToInt("atk"), first.getEffectToString("def"), first.getEffectToLong("def") });
			Assert.Equal("o2", effects.getResult(1).getId());
		}

		[Fact]
		public void ItemObjectData()
		{
			ItemObjectDataPacket data = new ItemObjectDataPacket();
			// OPERATOR_ITEM_ADD is expected as "1" and OPERATOR_ITEM_DEL as "3".
			data.addItem(ItemObjectDataPacket.OPERATOR_ITEM_ADD, 1, 100, 0, 5L);
			data.addItem(ItemObjectDataPacket.OPERATOR_ITEM_DEL, new BaseItem(2, 101, 3, 6L));
			Assert.True(data.addObjectNew(NewSword()));
			Assert.True(data.addObjectSet(Stored(5)));
			Assert.True(data.addObjectDel(6L));
			Assert.True(data.addObjectDel(Stored(8)));
			XmlElement request = Server.Send("<itemobjectdata><itemobject datatype='item' error='0' operator='1' ITEM_TYPE='1' ITEM_ID='100' ITEM_CNT='5'/>"
				+ "<itemobject datatype='object' error='10014' operator='1' IDX='7' OBJECT_NAME='sword'/></itemobjectdata>", data);
			// The datatype order follows the order of the calls here, two items then four objects.
			// Item entries carry itemid and itemcount but no IDX, and object entries the reverse.
			Assert.Equal(new[] { "item", "item", "object", "object", "object", "object" }, Server.Values(request, "datatype"));
			Assert.Equal(new[] { "1", "3", "1", "3", "2", "2" }, Server.Values(request, "operator"));
			Assert.Equal(new[] { "100", "101", "", "", "", "" }, Server.Values(request, "itemid"));
			Assert.Equal(new[] { "5", "6", "", "", "", "" }, Server.Values(request, "itemcount"));
			Assert.Equal(new[] { "", "", "0", "5", "6", "8" }, Server.Values(request, "IDX"));
			Assert.Equal(2, data.getItemCount());
			// The datatype of each reply entry decides which getters are checked: id and count for
			// an item, idx and name for an object. error is read per entry.
			ItemObjectResult item = data.getResult(0);
			Assert.Equal(new object[] { "item", 0, 1, 100, 5L }, new object[] { item.getDataType(), item.getError(), item.getOperator(), item.getId(), item.getCount() });
			ItemObjectResult obj = data.getResult(1);
			Assert.Equal(new object[] { "object", 10014, 7L, "sword" }, new object[] { obj.getDataType(), obj.getError(), obj.getIdx(), obj.getName() });
		}

		[Fact]
		public void ObjectToItem()
		{
			ObjectToItemPacket toItem = new ObjectToItemPacket();
			// A second setObject replaces the first index and addObject appends. Starting from 4,
			// the indexes end as 5, 6 and 7, which are sent as one comma-joined attribute,
			// URL-escaped to "5%2C6%2C7".
			Assert.True(toItem.setObject(4L));
			Assert.True(toItem.setObject(Stored(5)));
			Assert.True(toItem.addObject(6L));
			Assert.True(toItem.addObject(Stored(7)));
			// OPERATOR_ADD is expected as "1" and OPERATOR_SET as "0".
			toItem.addItem(ObjectToItemPacket.OPERATOR_ADD, 1, 100, 0, 5L);
			toItem.addItem(ObjectToItemPacket.OPERATOR_SET, new BaseItem(2, 101, 3, 6L));
			XmlElement request = Server.Send("<objecttoitem><item error='0' operator='1' ITEM_ID='100' ITEM_CNT='5'/><item ITEM_ID='101'/></objecttoitem>", toItem);
			Assert.Equal("5%2C6%2C7", request.GetAttribute("objectidx"));
			Assert.Equal(new[] { "1", "0" }, Server.Values(request, "operator"));
			Assert.Equal(new[] { "1", "2" }, Server.Values(request, "itemtype"));
			Assert.Equal(new[] { "100", "101" }, Server.Values(request, "itemid"));
			Assert.Equal(new[] { "0", "3" }, Server.Values(request, "itemattr"));
			Assert.Equal(new[] { "5", "6" }, Server.Values(request, "itemcount"));
			Assert.Equal(2, toItem.getItemCount());
			ItemResult first = toItem.getResult(0);
			Assert.Equal(new object[] { 0, 1, 100, 5L }, new object[] { first.getError(), first.getOperator(), first.getId(), first.getCount() });
			Assert.Equal(101, toItem.getResult(1).getId());
		}

		[Fact]
		public void ObjectWithIndexZeroIsRefused()
		{
			ObjectInfo unsaved = NewSword();
			ObjectDataPacket objects = new ObjectDataPacket();
			// The object has no index, so set and delete return false and add nothing. getXmlSub
			// then stays null, and objectidx is not sent at all.
			Assert.False(objects.addObjectSet(unsaved));
			Assert.False(objects.addObjectDel(unsaved));
			Assert.Null(objects.getXmlSub());
			ItemObjectDataPacket data = new ItemObjectDataPacket();
			Assert.False(data.addObjectSet(unsaved));
			Assert.False(data.addObjectDel(unsaved));
			Assert.Null(data.getXmlSub());
			ObjectToItemPacket toItem = new ObjectToItemPacket();
			Assert.False(toItem.setObject(unsaved));
			Assert.False(toItem.addObject(unsaved));
			Assert.False(Server.Send("<objecttoitem/>", toItem).HasAttribute("objectidx"));
		}
	}
}
