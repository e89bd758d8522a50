/*
 * Sends an extra rank operation given by a category and an option. It builds RankExtra results
 * from the parsed "rank" entries together with the category that was put in the request.
 */
using Jalvalio.Base;
using Jalvalio.Utils;

namespace Jalvalio.Packet
{
	public class RankExtraPacket : BaseArrayPacket
	{
		public const string PACKET_ELEMENTNAME	= "rankextra";
		public const string PACKET_ELEMENTNAME_SUB = "rank";
		public const string PACKET_URLNAME = "Rank";

		public const int CATEGORY_CLEARREMAINTIME = 1;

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

		public void setOption(int option)
		{
			inPacket.Add("option", option);
		}

		[System.Obsolete("use getResult()", true)]
		public Jalvalio.Data.RankExtra getRankExtra(int pos)
		{
			return new Jalvalio.Data.RankExtra(Util.parseInt(inPacket["category"]), getItem(pos));
		}

		public Jalvalio.Data.RankExtra getResult(int pos)
		{
			// The category is read back from the request fields, so setCategory must be called
			// before getResult; it is passed to RankExtra along with the entry at pos.
			return new Jalvalio.Data.RankExtra(Util.parseInt(inPacket["category"]), getItem(pos));
		}
	}
}
