/*
 * Queries shop catalogue entries with URL name "Shop" by category and a value. getResult wraps
 * each parsed "shop" entry as a Shop.
 */
using Jalvalio.Base;
using Jalvalio.Utils;
using Jalvalio.Data;

namespace Jalvalio.Packet
{
	public class ShopInfosPacket : BaseArrayPacket
	{
		public const string PACKET_ELEMENTNAME	= "shopinfos";
		public const string PACKET_ELEMENTNAME_SUB = "shop";
		public const string PACKET_URLNAME = "Shop";
		
		public const int CATEGORY_ALL = 0;
		public const int CATEGORY_TYPE = 1;
		/// <summary>
		/// Category constants for setCategory; the third is named CODE here, where the item packets
		/// use ID.
		/// </summary>
		public const int CATEGORY_CODE = 2;
		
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
			inPacket.Add("value", val);
		}

		/// <summary>
		/// Writes the same "value" field as the int overload, stored as the given string.
		/// </summary>
		public void setValue(string val)
		{
			inPacket.Add("value", val);
		}
		
		public Jalvalio.Data.Shop getResult(int pos)
		{
			return new Shop(getItem(pos));
		}
	}
}
