/*
 * Builds a batch request for the Item service. Each queued row either changes an item or inserts,
 * deletes or updates an object, and the per-row results are read back as ItemObjectResult. Rows
 * are sent as itemobject child elements of itemobjectdata.
 */
using System.Collections;
using Jalvalio.Base;
using Jalvalio.Data;
using Jalvalio.Utils;
namespace Jalvalio.Packet
{
	public class ItemObjectDataPacket : BaseArrayPacket
	{
		public const string PACKET_ELEMENTNAME = "itemobjectdata";
		public const string PACKET_ELEMENTNAME_SUB = "itemobject";
		public const string PACKET_URLNAME = "Item";
		/// <summary>
		/// Item and object operator codes overlap (1 to 3), so each row's datatype entry tells the
		/// two sets apart.
		/// </summary>
		public const int OPERATOR_ITEM_SET = 0;
		public const int OPERATOR_ITEM_ADD = 1;
		public const int OPERATOR_ITEM_SUB = 2;
		public const int OPERATOR_ITEM_DEL = 3;
		public const int OPERATOR_OBJECT_INSERT = 1;
		public const int OPERATOR_OBJECT_DELETE = 2;
		public const int OPERATOR_OBJECT_UPDATA = 3;
		public override string getElementSubName()
		{
			return PACKET_ELEMENTNAME_SUB;
		}
		public override string getUrlName()
		{
			return PACKET_URLNAME;
		}
		public override string getElementName()
		{
			return PACKET_ELEMENTNAME;
		}
		public void addItem(int oper, int itemtype, int itemid, int itemattr, long itemcount)
		{
			Hashtable hashtable = new Hashtable();
			hashtable.Add("datatype", "item");
			// Values are stored as strings from Util.parseString; getXmlSub calls ToString on
			// every value either way.
			hashtable.Add("operator", Util.parseString(oper));
			hashtable.Add("itemtype", Util.parseString(itemtype));
			hashtable.Add("itemid", Util.parseString(itemid));
			hashtable.Add("itemattr", Util.parseString(itemattr));
			hashtable.Add("itemcount", Util.parseString(itemcount));
			this.inArrayData.Add(hashtable);
		}
		public void addItem(int oper, BaseItem item)
		{
			this.addItem(oper, item.getType(), item.getId(), item.getAttr(), item.getCount());
		}
		public ItemObjectResult getResult(int pos)
		{
			// Before a reply arrives, getItem returns null and the ItemObjectResult constructor
			// throws; pos must be below getItemCount.
			return new ItemObjectResult(this.getItem(pos));
		}
		public bool addObjectNew(BaseObject obj)
		{
			if (obj == null)
			{
				return false;
			}
			// Hashtable.Add throws if the map from toHashMap already has a datatype or operator
			// key.
			Hashtable hashtable = obj.toHashMap();
			hashtable.Add("datatype", "object");
			hashtable.Add("operator", OPERATOR_OBJECT_INSERT);
			this.inArrayData.Add(hashtable);
			return true;
		}
		public bool addObjectDel(long idx)
		{
			Hashtable hashtable = new Hashtable();
			hashtable.Add("datatype", "object");
			hashtable.Add("operator", OPERATOR_OBJECT_DELETE);
			// Only IDX identifies the object to delete; this overload accepts any value, including
			// 0.
			hashtable.Add("IDX", idx);
			this.inArrayData.Add(hashtable);
			return true;
		}
		public bool addObjectDel(ObjectInfo obj)
		{
			// Short-circuits so that a null object or an index of 0 returns false and queues
			// nothing.
			return obj != null && obj.getmIdx() != 0L && this.addObjectDel(obj.getmIdx());
		}
		public bool addObjectSet(ObjectInfo obj)
		{
			if (obj == null)
			{
				return false;
			}
			// An update needs an existing index, so 0 is rejected.
			if (obj.getmIdx() == 0L)
			{
				return false;
			}
			Hashtable hashtable = obj.toHashMap();
			hashtable.Add("datatype", "object");
			hashtable.Add("operator", OPERATOR_OBJECT_UPDATA);
			this.inArrayData.Add(hashtable);
			return true;
		}
	}
}
