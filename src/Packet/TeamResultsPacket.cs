/*
 * Batches team actions with URL name "Team". Each add* method appends one table to the array
 * payload, tagged with a resulttype code, so join requests, leaves, joins and policy changes can
 * go in one request. getResult wraps parsed entries as TeamResults.
 */
using System.Collections;
using Jalvalio.Base;

namespace Jalvalio.Packet
{
	public class TeamResultsPacket : BaseArrayPacket
	{
		public const string PACKET_ELEMENTNAME	= "teamresults";
		public const string PACKET_ELEMENTNAME_SUB = "team";
		public const string PACKET_URLNAME = "Team";
		
		public const int TYPE_JOINREQUEST = 1;
		public const int TYPE_OUT = 2;
		public const int TYPE_JOIN = 3;
		public const int TYPE_JOINPOLICY = 4;
		
		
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
		
		public void addJoinRequestResult(long teamdataidx, string authseq, string message)
		{
			// A join-request entry carries resulttype 1, the team data index, an auth sequence and
			// a message.
			Hashtable data = new Hashtable();
			data.Add("resulttype", TYPE_JOINREQUEST);
			data.Add("teamdataidx", teamdataidx);
			data.Add("authseq", authseq);
			data.Add("message", message);
			inArrayData.Add(data);		
		}
		
		public void addOutResult(long teamdataidx, string authseq, string message)
		{
			Hashtable data = new Hashtable();
			data.Add("resulttype", TYPE_OUT);
			data.Add("teamdataidx", teamdataidx);
			data.Add("authseq", authseq);
			data.Add("message", message);
			inArrayData.Add(data);		
		}
		
		public void addJoinResult(long teamdataidx)
		{
			// A join entry has only the type and the team index, with no auth sequence or message.
			Hashtable data = new Hashtable();
			data.Add("resulttype", TYPE_JOIN);
			data.Add("teamdataidx", teamdataidx);
			inArrayData.Add(data);		
		}
		
		public void addJoinPolicyResult(long teamdataidx, int policy)
		{
			// The policy integer is sent as given under "policy"; nothing here checks its range.
			Hashtable data = new Hashtable();
			data.Add("resulttype", TYPE_JOINPOLICY);
			data.Add("teamdataidx", teamdataidx);
			data.Add("policy", policy);
			inArrayData.Add(data);		
		}

		public Jalvalio.Data.TeamResults getResult(int pos)
		{
			return new Jalvalio.Data.TeamResults(getItem(pos));
		}
	}
}
