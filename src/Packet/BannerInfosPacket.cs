/*
 * Asks the "Event" endpoint for banners. Each response row under a "banner" sub-element is read by
 * position and wrapped in a Banner.
 */
using System;
using System.Collections;

using Jalvalio.Base;
using Jalvalio.Data;
using Jalvalio.Utils;

namespace Jalvalio.Packet
{
	public class BannerInfosPacket : BaseArrayPacket {
		public const string PACKET_ELEMENTNAME = "bannerinfos";
		public const string PACKET_ELEMENTNAME_SUB = "banner";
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
		
		/// <summary>
		/// Marked obsolete with error set to true, so any call fails to compile and callers must
		/// use getResult.
		/// </summary>
		[System.Obsolete("use getResult()", true)]
		public Banner getBanner(int pos) {
			return new Banner(getItem(pos) as Hashtable);
		}

		/// <summary>
		/// If the row at pos is not a Hashtable, the as-cast passes null to Banner.
		/// </summary>
		public Banner getResult(int pos) {
			return new Banner(getItem(pos) as Hashtable);
		}

		public override string ToString() {
			return string.Format("[BannerInfosPacket]ERROR:{0}, TIME:{1}, COUNT:{2}", getError(), getTime(), getItemCount());
		}
	}

}
