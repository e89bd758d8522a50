/*
 * Fetches text entries by category and value under URL name "Item", the same URL name the item
 * packets use. getResult wraps each parsed "text" entry as a Text.
 */
using Jalvalio.Base;
using Jalvalio.Utils;
using Jalvalio.Data;

namespace Jalvalio.Packet
{
	public class TextInfoPacket : BaseArrayPacket
	{
		public const string PACKET_ELEMENTNAME	= "textinfo";
		public const string PACKET_ELEMENTNAME_SUB = "text";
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
			// Unlike ItemsEffectPacket, category and value are stored as raw ints.
			inPacket.Add("category", category);
		}
		
		public void setValue(int val)
		{
			inPacket.Add("value", val);
		}
		
		/// <summary>
		/// Obsolete with the error flag set, so calls fail to compile.
		/// </summary>
		[System.Obsolete("use getResult()", true)]
		public Jalvalio.Data.Text getText(int pos)
		{
			return new Text(getItem(pos));
		}
		
		public Jalvalio.Data.Text getResult(int pos)
		{
			return new Text(getItem(pos));
		}
	}
}
