/*
 * Sends a support submission to the "Event" endpoint. The content, email, phone and category
 * strings become request fields, and the response is read only through the base error and time.
 */
using Jalvalio.Base;

namespace Jalvalio.Packet
{
	public class CSDataPacket : BaseArrayPacket {
		public const string PACKET_ELEMENTNAME = "csdata";
		public const string PACKET_ELEMENTNAME_SUB = "cs";
		public const string PACKET_URLNAME = "Event";
		
		public override string getElementSubName() {
			return PACKET_ELEMENTNAME_SUB;
		}

		public override string getUrlName() {
			return PACKET_URLNAME;
		}
		
		public override string getElementName() {
			return PACKET_ELEMENTNAME;
		}
		
		public void setContent(string content) {
			inPacket.Add("content", content);
		}

		public void setEmail(string email) {
			inPacket.Add("email", email);
		}

		public void setPhone(string phone) {
			inPacket.Add("phone", phone);
		}

		/// <summary>
		/// Unlike the other packets, this one takes the category as a caller-supplied string rather
		/// than an int.
		/// </summary>
		public void setCategory(string category) {
			inPacket.Add("category", category);
		}

		public override string ToString() {
			return string.Format("[CSDataPacket]ERROR:{0}, TIME:{1}", getError(), getTime());
		}
	}
}
