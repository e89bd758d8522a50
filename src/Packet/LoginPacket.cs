/*
 * Sends credentials and game details to the "Auth" endpoint to log in. It reads back the auth ID,
 * a first-login flag and the auth sequence.
 */
using System;
using Jalvalio.Base;
using Jalvalio.Utils;

namespace Jalvalio.Packet
{
	public class LoginPacket : BaseArrayPacket {
		public const string PACKET_ELEMENTNAME = "login";
		public const string PACKET_URLNAME = "Auth";

		/* Auth Type */
		public const int TYPE_TEST					= 1;
		/// <summary>
		/// Auth type values for setAuthtype, sent as decimal strings.
		/// </summary>
		public const int TYPE_RALREVIK				= 2;
		public const int TYPE_KAKAO					= 3;
		public const int TYPE_FACEBOOK				= 4;
		public const int TYPE_TWITTER				= 5;

		public override string getElementSubName() {
			return null;
		}
		
		public override string getUrlName() {
			return PACKET_URLNAME;
		}
		
		public override string getElementName() {
			return PACKET_ELEMENTNAME;
		}
		
		
		/// <summary>
		/// Convert.ToString turns 3 into "3".
		/// </summary>
		public void setAuthtype(int authtype) {
			inPacket.Add("authtype", Convert.ToString(authtype));
		}

		public void setLoginid(string loginid) {
			inPacket.Add("loginid", loginid);
		}

		public void setGameid(string gameid) {
			inPacket.Add("gameid", gameid);
		}

		public void setGamever(int gamever) {
			inPacket.Add("gamever", Convert.ToString(gamever));
		}

		public void setLoginps(string loginps) {
			inPacket.Add("loginps", loginps);
		}
		
		/// <summary>
		/// Stores the int itself, unlike authtype and gamever, which are converted to strings.
		/// </summary>
		public void setMarketID(int marketid) {
			inPacket.Add("marketid", marketid);
		}
		
		public void setAppID(string appid) {
			inPacket.Add("appid", appid);
		}
		
		/// <summary>
		/// Gives an empty string when the response has no "authid".
		/// </summary>
		public string getAuthID() {
			return Util.parseString(outPacket["authid"]);
		}
		
		/// <summary>
		/// Gives 0 when "firstlogin" is missing or not numeric.
		/// </summary>
		public int getFirstLogin() {
			return Util.parseInt(outPacket["firstlogin"]);
		}
		
		public string getAuthSeq() {
			return Util.parseString(outPacket["authseq"]);
		}
		
		
		/// <summary>
		/// Builds on the base ToString instead of formatting the error and time itself.
		/// </summary>
		public override string ToString() {
			return string.Format("{0}, AUTHID:{1}, FIRSTLOGIN:{2}", base.ToString(), getAuthID(), getFirstLogin());
		}
	}

}
