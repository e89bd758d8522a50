/*
 * Sends the game, market and app IDs to the "Auth" endpoint. It reads back a version number and a
 * download URL from single response fields.
 */
using Jalvalio.Base;
using Jalvalio.Utils;

namespace Jalvalio.Packet
{
	public class GameInfoPacket : BaseArrayPacket {
		public const string PACKET_ELEMENTNAME = "gameinfo";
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

		public void setGameID(string gameid) {
			inPacket.Add("gameid", gameid);
		}

		/// <summary>
		/// marketid is stored as an int, while the other setters store strings.
		/// </summary>
		public void setMarketID(int marketid) {
			inPacket.Add("marketid", marketid);
		}

		public void setAppID(string appid) {
			inPacket.Add("appid", appid);
		}

		/// <summary>
		/// Util.parseInt gives 0 when GM_VER is missing or not numeric.
		/// </summary>
		public int getGameVer() {
			return Util.parseInt(outPacket["GM_VER"]);
		}

		/// <summary>
		/// Convert.ToString of a missing (null) value gives an empty string.
		/// </summary>
		public string getDownUrl() {
			return Util.parseString(outPacket["GM_DOWNURL"]);
		}

		public override string ToString() {
			return string.Format("[GameInfoPacket] ERROR:{0},TIME:{1}, VER:{2}, URL:{3}", getError(), getTime(), getGameVer(), getDownUrl());
		}
	}



}
