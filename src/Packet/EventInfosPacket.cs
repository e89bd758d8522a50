/*
 * Asks the "Event" endpoint for notices or events, filtered by category. Each "event" row of the
 * response is returned by position as an EventInfo.
 */
using System;
using System.Collections;

using Jalvalio.Base;
using Jalvalio.Data;
using Jalvalio.Utils;

namespace Jalvalio.Packet
{
	public class EventInfosPacket : BaseArrayPacket {
		public const string PACKET_ELEMENTNAME = "eventinfos";
		public const string PACKET_ELEMENTNAME_SUB = "event";
		public const string PACKET_URLNAME = "Event";
		
		/// <summary>
		/// Values for setCategory.
		/// </summary>
		public const int CATEGORY_NOTI	= 0;
		public const int CATEGORY_EVENT	= 1;
		public const int CATEGORY_INGAME= 2;
		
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
		/// Stores the int itself, not its string form as BannerResultPacket.setCategory does.
		/// </summary>
		public void setCategory(int category) {
			inPacket.Add("category", category);
		}

		/// <summary>
		/// Compile-time error if called; getResult replaces it.
		/// </summary>
		[System.Obsolete("use getResult()", true)]
		public EventInfo getEvent(int pos) {
			return new EventInfo(getItem(pos) as Hashtable);
		}

		public EventInfo getResult(int pos) {
			return new EventInfo(getItem(pos) as Hashtable);
		}

		public override string ToString() {
			return string.Format("[EventInfosPacket]ERROR:{0}, TIME:{1}, COUNT:{2}", getError(), getTime(), getItemCount());
		}
	}

}
