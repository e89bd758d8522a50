/*
 * Sends team data with URL name "Team" by putting a team index and a team name in the request
 * fields. With a null sub-element name, it has no list entries and no result accessor.
 */
using Jalvalio.Base;

namespace Jalvalio.Packet
{
	public class TeamDataPacket : BaseArrayPacket
	{
		public const string PACKET_ELEMENTNAME	= "teamdata";
		public const string PACKET_URLNAME = "Team";
		
		override public string getElementSubName()
		{
			return null;
		}
		
		override public string getUrlName()
		{
			return PACKET_URLNAME;
		}
		
		override public string getElementName()
		{
			return PACKET_ELEMENTNAME;
		}

		public void setTeamIdx(int idx)
		{
			inPacket.Add("teamidx", idx);
		}

		public void setTeamName(string name)
		{
			inPacket.Add("teamname", name);
		}
	}
}
