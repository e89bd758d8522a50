/*
 * Sends one message text to several users through the "Event" endpoint. Each recipient becomes its
 * own row, and each "push" response row is read back as a MessagePush.
 */
using System.Collections;

using Jalvalio.Base;
using Jalvalio.Data;

namespace Jalvalio.Packet
{
	public class MessagePushPacket : BaseArrayPacket {
		public const string PACKET_ELEMENTNAME = "messagepush";
		public const string PACKET_ELEMENTNAME_SUB = "push";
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

		public void setMessage(string message) {
			inPacket.Add("message", message);
		}
		
		/// <summary>
		/// Adds one recipient row per call, keyed "authseq".
		/// </summary>
		public void addToAuthSeq(string authseq) {
			Hashtable data = new Hashtable();
			data.Add("authseq", authseq);
			inArrayData.Add(data);
		}

		public MessagePush getResult(int pos) {
			return new MessagePush(getItem(pos) as Hashtable);
		}
	}


}
