/*
 * Updates ranking scores with URL name "Rank" as a batch. Each addRank or delRank call appends one
 * table to the array payload, tagged with an operator code, so adds and deletes can be mixed in a
 * single request.
 */
using System.Collections;
using Jalvalio.Base;
using Jalvalio.Utils;

namespace Jalvalio.Packet
{
	public class RankDataPacket : BaseArrayPacket
	{
		public const string PACKET_ELEMENTNAME	= "ranksdata";
		public const string PACKET_ELEMENTNAME_SUB = "rank";
		public const string PACKET_URLNAME = "Rank";
		
		public const int OPERATOR_ADD = 0;
		public const int OPERATOR_DEL = 1;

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
		
		public void addRank(int id, long point)
		{
			Hashtable data = new Hashtable();
			data.Add("operator", OPERATOR_ADD);
			data.Add("ranktype", id);
			data.Add("rankpoint", point);
			inArrayData.Add(data);		
		}

		public void delRank(int id)
		{
			Hashtable data = new Hashtable();
			// A delete entry carries only the operator and rank type, without a "rankpoint" key.
			data.Add("operator", OPERATOR_DEL);
			data.Add("ranktype", id);
			inArrayData.Add(data);		
		}
	}
}
