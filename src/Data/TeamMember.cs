using System;
using System.Collections;
using Jalvalio;
using Jalvalio.Utils;

namespace Jalvalio.Data
{
	/// <summary>
	/// 팀원정보
	/// </summary>
	public class TeamMember
	{
		/** OAUTH TOKEN */
		private System.String authseq;
		/** DLP URL */
		private System.String imgurl;
		/** 닉네임 */
		private System.String nickname;
		
		/// <summary>
		/// A member of a team: seq, image and nickname, read under the same upper-case keys as
		/// UserInfo.
		/// </summary>
		public TeamMember(Hashtable data) 
		{
			authseq = Util.parseString(data["AUTH_SEQ"]);
			imgurl = Util.parseString(data["IMG_URL"]);
			nickname = Util.parseString(data["NICK_NAME"]);
		}
		
		/// <returns> getter for authseq: OAUTH TOKEN </returns>
		public System.String getAuthseq()
		{
			return authseq;
		}
		
		/// <returns> getter for imgurl: DLP URL </returns>
		public System.String getImgurl()
		{
			return imgurl;
		}
		
		/// <returns> getter for nickname: 닉네임 </returns>
		public System.String getNickname()
		{
			return nickname;
		}
		
		public override System.String ToString()
		{
			return string.Format("[TeamMember]AUTHSEQ:{0}, NICKNAME:{1}, IMGURL:{2}", getAuthseq(), getNickname(), getImgurl());
		}
	}
}
