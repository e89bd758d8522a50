/*
 * Builds an "itemseffect" request with URL name "Item" and reads back per-item effects.
 * setCategory and setValue fill the request fields. Once the base class has parsed the response,
 * getResult wraps the "item" entry at a given position in an ItemEffect.
 */
using Jalvalio.Base;
using Jalvalio.Utils;
using Jalvalio.Data;

namespace Jalvalio.Packet
{
	public class ItemsEffectPacket : BaseArrayPacket
	{
		public const string PACKET_ELEMENTNAME	= "itemseffect";
		public const string PACKET_ELEMENTNAME_SUB = "item";
		public const string PACKET_URLNAME = "Item";

		public const int CATEGORY_ALL = 0;
		public const int CATEGORY_TYPE = 1;
		public const int CATEGORY_ID = 2;
		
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
			// Category and value are stored as the string form from Util.parseString, whereas most
			// sibling packets store the raw int.
			inPacket.Add("category", Util.parseString(category));
		}
		
		public void setValue(int val)
		{
			inPacket.Add("value", Util.parseString(val));
		}
		
		public Jalvalio.Data.ItemEffect getResult(int pos)
		{
			return new ItemEffect(getItem(pos));
		}
	}
}
