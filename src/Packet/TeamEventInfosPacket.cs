/*
 * Fetches team events with URL name "Team", adding no request fields of its own. getResult wraps
 * each parsed "team" entry at a position as a TeamEvent.
 */
using Jalvalio.Base;

namespace Jalvalio.Packet
{
	public class TeamEventInfosPacket : BaseArrayPacket
	{
		public const string PACKET_ELEMENTNAME	= "teameventinfos";
		public const string PACKET_ELEMENTNAME_SUB = "team";
		public const string PACKET_URLNAME = "Team";
		
		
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

		public Jalvalio.Data.TeamEvent getResult(int pos)
		{
			return new Jalvalio.Data.TeamEvent(getItem(pos));
		}
	}
}
