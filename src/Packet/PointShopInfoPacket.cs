/*
 * Queries point-shop entries with URL name "Shop". setCategory and setValue fill the request, and
 * getResult turns the "shop" entry at a position of the parsed response into a PointShop.
 */
using Jalvalio.Base;

namespace Jalvalio.Packet
{
	public class PointShopInfoPacket : BaseArrayPacket
	{
		public const string PACKET_ELEMENTNAME	= "pointshopinfo";
		public const string PACKET_ELEMENTNAME_SUB = "shop";
		public const string PACKET_URLNAME = "Shop";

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
			inPacket.Add("category", category);
		}
		
		public void setValue(int val)
		{
			inPacket.Add("value", val);
		}
		
		/// <summary>
		/// Marked obsolete with the error flag set to true, so any call fails to compile; getResult
		/// builds the same object.
		/// </summary>
		[System.Obsolete("use getResult()", true)]
		public Jalvalio.Data.PointShop getPointShop(int pos)
		{
			return new Jalvalio.Data.PointShop(getItem(pos));
		}
		
		public Jalvalio.Data.PointShop getResult(int pos)
		{
			return new Jalvalio.Data.PointShop(getItem(pos));
		}
	}
}
