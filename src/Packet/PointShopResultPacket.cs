/*
 * Sends a point-shop purchase for a product id, optionally to another user with a message. It
 * reads results from the "shop" entries as PointShopResult, and reads the echoed "toauthseq" from
 * the response fields.
 */
using Jalvalio.Base;
using Jalvalio.Utils;

namespace Jalvalio.Packet
{
	public class PointShopResultPacket : BaseArrayPacket
	{
		public const string PACKET_ELEMENTNAME	= "pointshopresult";
		public const string PACKET_ELEMENTNAME_SUB = "shop";
		public const string PACKET_URLNAME = "Shop";
		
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

		public void setPointShopId(int pointshopid)
		{
			inPacket.Add("PRODUCT_ID", pointshopid);
		}

		public void setToAuthSeq(string authseq)
		{
			// Null or empty values are skipped, so the "toauthseq" field is left out of the
			// request entirely rather than sent blank.
			if(!string.IsNullOrEmpty(authseq)){
				inPacket.Add("toauthseq",authseq);
			}
		}

		public void setToMessage(string message)
		{
			if(!string.IsNullOrEmpty(message)){
				inPacket.Add("tomessage",message);
			}
		}

		public string getToAuthSeq()
		{
			return Util.parseString(outPacket["toauthseq"]);
		}
		public PointShopResult getResult(int pos)
		{
			return new PointShopResult(getItem(pos));
		}
	}
}
