/*
 * Reports actions on messages in a batch to the "Event" endpoint. Each row pairs a message key
 * with a result code, and each response row is read back as a MessageResult.
 */
using System.Collections;
using Jalvalio.Base;
using Jalvalio.Utils;
using Jalvalio.Data;

namespace Jalvalio.Packet
{
	public class MessageResultsPacket : BaseArrayPacket {
		public const string PACKET_ELEMENTNAME = "messageresults";
		public const string PACKET_ELEMENTNAME_SUB = "message";
		public const string PACKET_URLNAME = "Event";
		
		/// <summary>
		/// Result codes for addResult.
		/// </summary>
		public const int RESULT_VIEW	= 1;
		public const int RESULT_DELETE	= 2;
		public const int RESULT_ACCEPT	= 3;
		
		public override string getElementSubName() {
			return PACKET_ELEMENTNAME_SUB;
		}

		public override string getUrlName() {
			return PACKET_URLNAME;
		}

		public override string getElementName() {
			return PACKET_ELEMENTNAME;
		}

		/// <summary>
		/// Stores the result as an int, not its string form.
		/// </summary>
		public void addResult(string authkey, int result) {
			Hashtable data = new Hashtable();
			data.Add("authkey", authkey);
			data.Add("result", result);
			inArrayData.Add(data);
		}

		public MessageResult getResult(int pos) {
			return new MessageResult(getItem(pos) as Hashtable);
		}
	}
}
