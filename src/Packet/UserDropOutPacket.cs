/*
 * Sends a bare "userdropout" request with URL name "User". It has no request fields and no list
 * entries, and its ToString shows only the error and time.
 */
using Jalvalio.Base;

namespace Jalvalio.Packet
{
	public class UserDropOutPacket : BaseArrayPacket
	{
		public const string PACKET_ELEMENTNAME	= "userdropout";
		public const string PACKET_URLNAME = "User";
		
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
		
		override public string ToString()
		{
			return string.Format("[UserDropOutPacket]ERROR:{0}, TIME:{1}",getError(),getTime());
		}
	}
}
