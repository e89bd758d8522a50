/*
 * Builds a batch of item changes for the "Item" endpoint. Each change is one row, and each "item"
 * response row is read back by position as an ItemResult.
 */
using System.Collections;

using Jalvalio.Base;
using Jalvalio.Data;
using Jalvalio.Utils;

namespace Jalvalio.Packet
{
	public class ItemsDataPacket : BaseArrayPacket {
		public const string PACKET_ELEMENTNAME = "itemsdata";
		public const string PACKET_ELEMENTNAME_SUB = "item";
		public const string PACKET_URLNAME = "Item";
		
		/// <summary>
		/// Operation codes for the oper argument of addItem.
		/// </summary>
		public const int OPERATOR_SET		= 0;
		public const int OPERATOR_ADD		= 1;
		public const int OPERATOR_SUB		= 2;
		public const int OPERATOR_DEL		= 3;
		
		public override string getElementSubName() {
			return PACKET_ELEMENTNAME_SUB;
		}
		
		public override string getUrlName() {
			return PACKET_URLNAME;
		}

		public override string getElementName() {
			return PACKET_ELEMENTNAME;
		}

		/// <summary>
		/// Appends one row of string fields; for example, addItem(OPERATOR_ADD, 2, 15, 0, 100) adds
		/// operator "1", itemtype "2", itemid "15", itemattr "0" and itemcount "100".
		/// </summary>
		public void addItem(int oper, int itemtype, int itemid, int itemattr, long itemcount) {
			Hashtable data = new Hashtable();
			data.Add("operator", Util.parseString(oper));
			data.Add("itemtype", Util.parseString(itemtype));
			data.Add("itemid", Util.parseString(itemid));
			data.Add("itemattr", Util.parseString(itemattr));
			data.Add("itemcount", Util.parseString(itemcount));
			inArrayData.Add(data);
		}
		
		/// <summary>
		/// Unpacks a BaseItem into the field-by-field overload.
		/// </summary>
		public void addItem(int oper, BaseItem item) {
			addItem(oper, item.getType(), item.getId(), item.getAttr(), item.getCount());
		}

		public ItemResult getResult(int pos) {
			return new ItemResult(getItem(pos) as Hashtable);
		}
	}
}
