/*
 * Holds one item as four values: type, id, attr and count. An item can be built from raw values,
 * copied from another item, or read from a response row keyed ITEM_TYPE, ITEM_ID, ITEM_ATTR and
 * ITEM_CNT. ItemObjectDataPacket.addItem reads the four values back through the getters to build a
 * request row.
 */
using System;
using System.Collections;
using Jalvalio.Utils;
namespace Jalvalio.Base
{
	public class BaseItem
	{
		private int type;
		private int id;
		private int attr;
		private long count;
		public BaseItem(int type, int id, int attr, long count)
		{
			this.type = type;
			this.id = id;
			this.attr = attr;
			this.count = count;
		}
		/// <summary>
		/// Copies field by field; all four are value types, so later setters on either object leave
		/// the other unchanged.
		/// </summary>
		public BaseItem(BaseItem item)
		{
			if (item == null)
			{
				throw new ArgumentNullException("BaseItem null");
			}
			this.type = item.getType();
			this.id = item.getId();
			this.attr = item.getAttr();
			this.count = item.getCount();
		}
		public BaseItem(Hashtable item)
		{
			if (item == null)
			{
				throw new ArgumentNullException("Hashtable null");
			}
			// Each entry is converted by Util's parse helpers; this constructor does not check
			// whether a key is present.
			this.type = Util.parseInt(item["ITEM_TYPE"]);
			this.id = Util.parseInt(item["ITEM_ID"]);
			this.attr = Util.parseInt(item["ITEM_ATTR"]);
			this.count = Util.parseLong(item["ITEM_CNT"]);
		}
		public int getAttr()
		{
			return this.attr;
		}
		public long getCount()
		{
			return this.count;
		}
		public int getId()
		{
			return this.id;
		}
		public int getType()
		{
			return this.type;
		}
		public void setType(int type)
		{
			this.type = type;
		}
		public void setId(int id)
		{
			this.id = id;
		}
		public void setAttr(int attr)
		{
			this.attr = attr;
		}
		public void setCount(long count)
		{
			this.count = count;
		}
		public override string ToString()
		{
			return string.Format("[BaseItem]ID:{0}, TYPE:{1}, ATTR:{2}, COUNT:{3}", this.getId(), this.getType(), this.getAttr(), this.getCount());
		}
	}
}
