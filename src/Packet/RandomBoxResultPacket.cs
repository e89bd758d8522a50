/*
 * A packet for random box results under the "Shop" URL name. The request carries a category
 * (CATEGORY_RESULT, CATEGORY_RESULTLIST or CATEGORY_RESULTRENEW), a box name and a count. The
 * response supplies a top-level REMAINTIME and per-item RandomBoxResult entries.
 */
using Jalvalio.Base;
using Jalvalio.Utils;
using Jalvalio.Data;

namespace Jalvalio.Packet
{
	public class RandomBoxResultPacket : BaseArrayPacket
	{
		public const string PACKET_ELEMENTNAME = "randomboxresult";
		public const string PACKET_ELEMENTNAME_SUB = "box";
		public const string PACKET_URLNAME = "Shop";
		
		public const int CATEGORY_RESULT = 0;
		public const int CATEGORY_RESULTLIST = 1;
		public const int CATEGORY_RESULTRENEW = 2;
		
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
		
		public void setCategory(int category)
		{
			inPacket.Add("category", category);
		}
		
		public void setName(string name)
		{
			inPacket.Add("name", name);
		}
		
		public void setCount(int count)
		{
			inPacket.Add("count", count);
		}
		
		public long getRemainTime()
		{
			// Reads REMAINTIME from the top level of the response map, not from an individual
			// item.
			return Util.parseLong(outPacket["REMAINTIME"]);
		}
		
		public RandomBoxResult getResult(int pos)
		{
			return new RandomBoxResult(getItem(pos));
		}
	}
}
