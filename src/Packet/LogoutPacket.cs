/*
 * Sends a logout request with no fields of its own to the "Auth" endpoint. Only the base error and
 * time are read back.
 */
using Jalvalio.Base;

namespace Jalvalio.Packet
{
	public class LogoutPacket : BaseArrayPacket {
		public const string PACKET_ELEMENTNAME = "logout";
		public const string PACKET_URLNAME = "Auth";
		
		public override string getElementSubName() {
			return null;
		}
		
		public override string getUrlName() {
			return PACKET_URLNAME;
		}
		
		public override string getElementName() {
			return PACKET_ELEMENTNAME;
		}

		public override string ToString() {
			return string.Format("[LogoutPacket]ERROR:{0}, TIME:{1}", getError(), getTime());
		}
	}


}
