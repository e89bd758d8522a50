/*
 * Requests item information with URL name "Item". The category goes in the request fields, and
 * each requested value becomes its own entry in the array payload. getResult wraps a parsed "item"
 * entry as an ItemInfo, and getAuthSeq reads "authseq" from the response.
 */
using System.Collections;
using Jalvalio.Base;
using Jalvalio.Utils;
using Jalvalio.Data;

namespace Jalvalio.Packet
{
	public class ItemsInfoPacket : BaseArrayPacket
	{
		public const string PACKET_ELEMENTNAME	= "itemsinfo";
		public const string PACKET_ELEMENTNAME_SUB = "item";
		public const string PACKET_URLNAME = "Item";

		public const int CATEGORY_ALL = 0;
		public const int CATEGORY_TYPE = 1;
		public const int CATEGORY_ID = 2;
		
		public const int TYPE_ALL = 0;
		
		override public string getElementSubName()
		{
			return PACKET_ELEMENTNAME_SUB;
		}
		
		override public string getUrlName()
		{
			return PACKET_URLNAME;
		}
		
		override public string getElementName()
		{
			return PACKET_ELEMENTNAME;
		}
		
		public void setCategory(int category)
		{
			inPacket.Add("category", category);
		}
		
		public void setValue(int val)
		{
			// Each call appends a new single-key table to inArrayData, so repeated calls request
			// several values in one packet; values 3 and 7 give two entries.
			Hashtable data = new Hashtable();
			data.Add("value", val);
			inArrayData.Add(data);
		}

		/// <summary>
		/// Same as setValue: each call appends another value entry.
		/// </summary>
		public void addValue(int val)
		{
			setValue(val);
		}

		public void setAuthSeq(string authseq)
		{
			inPacket.Add("authseq",authseq);
		}

		public string getAuthSeq()
		{
			return Util.parseString(outPacket["authseq"]);
		}
		
		public Jalvalio.Data.ItemInfo getResult(int pos)
		{
			return new ItemInfo(getItem(pos));
		}	
	}
}
