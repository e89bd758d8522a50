/*
 * Sends the device's model, OS, OS version and language code to the "Auth" endpoint. Returning
 * null as the sub-element name means no repeated rows are read from the response.
 */
using Jalvalio.Base;

namespace Jalvalio.Packet
{
	public class DevicePacket : BaseArrayPacket {
		public const string PACKET_ELEMENTNAME = "devicedata";
		public const string PACKET_URLNAME = "Auth";
		
		/// <summary>
		/// Values meant for setPlatForm.
		/// </summary>
		public const string PLATFORM_ANDROID = "android";
		public const string PLATFORM_IOS = "ios";
		public const string PLATFORM_WINDOWS = "windows";
		
		public override string getElementSubName() {
			return null;
		}
		
		public override string getUrlName() {
			return PACKET_URLNAME;
		}
		
		public override string getElementName() {
			return PACKET_ELEMENTNAME;
		}

		public void setModel(string model) {
			inPacket.Add("model", model);
		}
		
		/// <summary>
		/// Sent under the key "os", not "platform".
		/// </summary>
		public void setPlatForm(string platform) {
			inPacket.Add("os", platform);
		}
		
		public void setPlatVer(string platver) {
			inPacket.Add("osver", platver);
		}

		public void setLancode(string code) {
			inPacket.Add("lancode", code);
		}

		public override string ToString() {
			return string.Format("[DevicePacket]ERROR:{0}, TIME:{1}", getError(), getTime());
		}
	}
}
