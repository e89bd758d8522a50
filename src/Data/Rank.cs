using System;
using System.Collections;
using Jalvalio;
using Jalvalio.Utils;

namespace Jalvalio.Data
{
	/// <summary>
	/// 랭킹 정보
	/// </summary>
	public class Rank
	{
		/**	랭킹 */
		private int rank;
		/**	점수  */
		private long point;
		
		/**	유저 ID  */
		private System.String loginid;
		/**	이미지 URL  */
		private System.String imgurl;
		/**	유저 닉네임  */
		private System.String nickname;
		/**	유저 SEQ  */
		private System.String authseq;
		/**	갱신시간  */
		private System.String regtime;
		
		/// <summary>
		/// One row of a player ranking: rank, point, and the player's seq, nickname, image, id and
		/// update time.
		/// </summary>
		public Rank(Hashtable data) 
		{
			rank = Util.parseInt(data["RANK"]);
			point = Util.parseLong(data["RANK_POINT"]);
			authseq = Util.parseString(data["AUTH_SEQ"]);
			nickname = Util.parseString(data["NICK_NAME"]);
			imgurl = Util.parseString(data["IMG_URL"]);
            loginid = Util.parseString(data["LOGIN_ID"]);
			// REG_TIME is the update time, kept as a string.
			regtime = Util.parseString(data["REG_TIME"]);
		}
		
		/// <returns> getter for authseq: 유저 SEQ </returns>
		public System.String getAuthseq()
		{
			return authseq;
		}
		
		/// <returns> getter for imgurl: 이미지 URL </returns>
		public System.String getImgurl()
		{
			return imgurl;
		}
		
		/// <returns> getter for nickname: 유저 닉네임 </returns>
		public System.String getNickname()
		{
			return nickname;
		}
		
		/// <returns> getter for point: 점수 </returns>
		public long getPoint()
		{
			return point;
		}
		
		/// <returns> getter for rank: 랭킹 </returns>
		public int getRank()
		{
			return rank;
		}

		/// <returns> getter for regtime: 갱신시간 </returns>
		public System.String getRegtime()
		{
			return regtime;
		}
		
		public override System.String ToString()
		{
			// loginid, imgurl and regtime are left out of this text.
			return string.Format("[Rank]RANK:{0}, POINT:{1}, AUTHSEQ:{2}, NICKNAME:{3}", getRank(), getPoint(), getAuthseq(), getNickname());
		}
	}
}
