using System;
using System.Collections;
using Jalvalio;
using Jalvalio.Utils;

namespace Jalvalio.Data
{
	/// <summary>
	/// 사용자 정보 DATA
	/// </summary>
	public class UserInfo
	{
		/** 	OAUTH TOKEN */
		private System.String authseq;
		/** 	유저 id  */
		private System.String loginid;
		/** 	유저 닉네임  */
		private System.String nickname;
		/** 	유저 이미지 URL  */
		private System.String imgurl;
		/** 	OAuth 타입  */
		private int authtype;
		
		/// <summary>
		/// Profile of the signed-in user. Every key is upper case with underscores, while
		/// UserFriend reads several of the same fields under lower-case keys.
		/// </summary>
		public UserInfo(Hashtable data) 
		{
			authseq = Util.parseString(data["AUTH_SEQ"]);
			loginid = Util.parseString(data["LOGIN_ID"]);
			nickname = Util.parseString(data["NICK_NAME"]);
			imgurl = Util.parseString(data["IMG_URL"]);
			// The auth type is a numeric code kept as received. Nothing here maps it to a
			// provider.
			authtype = Util.parseInt(data["AUTH_TYPE"]);
		}
		
		/// <returns> getter for 유저 token </returns>
		public System.String getAuthseq()
		{
			return authseq;
		}
		
		/// <returns> getter for OAuth 타입 </returns>
		public int getAuthtype()
		{
			return authtype;
		}
		
		/// <returns> getter for 유저 이미지 URL </returns>
		public System.String getImgurl()
		{
			return imgurl;
		}
		
		/// <returns> getter for 유저 ID </returns>
		public System.String getLoginid()
		{
			return loginid;
		}
		
		/// <returns> getter for 유저 닉네임 </returns>
		public System.String getNickname()
		{
			return nickname;
		}
		public override System.String ToString()
		{
			return string.Format("[UserInfo]AUTHSEQ:{0}, LOGINID:{1}, NACKNAME:{2}, IMGURL:{3}, AUTHTYPE:{4}", authseq, loginid, nickname, imgurl, authtype);
		}
	}
}
