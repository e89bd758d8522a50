/*
 * One packet serves two queries, chosen by the category field. setMessage asks for a page of
 * messages, which are read back by position as Message objects. setMessageCount asks only for the
 * new and total counts. Every value is sent as a decimal string, and expiry days defaults to 0 in
 * both short overloads.
 */
using System;
using System.Collections;

using Jalvalio.Base;
using Jalvalio.Data;
using Jalvalio.Utils;

namespace Jalvalio.Packet
{
	public class MessageInfosPacket : BaseArrayPacket {
		public const string PACKET_ELEMENTNAME = "messageinfos";
		public const string PACKET_ELEMENTNAME_SUB = "message";
		public const string PACKET_URLNAME = "Event";
		
		/// <summary>
		/// Category values that setMessage and setMessageCount choose between.
		/// </summary>
		public const int CATEGORY_MESSAGE	= 0;
		public const int CATEGORY_COUNT		= 1;

		public override string getElementSubName() {
			return PACKET_ELEMENTNAME_SUB;
		}

		public override string getUrlName() {
			return PACKET_URLNAME;
		}
		
		public override string getElementName() {
			return PACKET_ELEMENTNAME;
		}

		public void setCategory(int category) {
			inPacket.Add("category", Util.parseString(category));
		}

		public void setCount(int count) {
			inPacket.Add("count", Util.parseString(count));
		}

		public void setPos(int pos) {
			inPacket.Add("pos", Util.parseString(pos));
		}
		
		public void setExpiryDays(int days) {
			inPacket.Add("expirydays", Util.parseString(days));
		}

		public void setMessage(int pos, int count) {
			setMessage(pos, count, 0);
		}
		
		/// <summary>
		/// setMessage(0, 20) sends category "0", expirydays "0", pos "0" and count "20".
		/// </summary>
		public void setMessage(int pos, int count, int day) {
			setCategory(CATEGORY_MESSAGE);
			setExpiryDays(day);
			setPos(pos);
			setCount(count);
		}
		
		public void setMessageCount() {
			setMessageCount(0);
		}

		/// <summary>
		/// Sends only category "1" and expirydays; no pos or count is added.
		/// </summary>
		public void setMessageCount(int day) {
			setCategory(CATEGORY_COUNT);
			setExpiryDays(day);
		}

		/// <summary>
		/// Both counts fall back to 0 when the field is missing or not numeric.
		/// </summary>
		public int getNewMessageCount() {
			return Util.parseInt(outPacket["NEWCOUNT"]);
		}

		public int getAllMessageCount() {
			return Util.parseInt(outPacket["ALLCOUNT"]);
		}

		/// <summary>
		/// Compile-time error if called; getResult replaces it.
		/// </summary>
		[System.Obsolete("use getResult()", true)]
		public Message getMessage(int pos) {
			return new Message(getItem(pos) as Hashtable);
		}

		public Message getResult(int pos) {
			return new Message(getItem(pos) as Hashtable);
		}

		public override string ToString() {
			return string.Format("[MessageInfosPacket]ERROR:{0}, TIME:{1}, COUNT:{2}", getError(), getTime(), getItemCount());
		}
	}
}
