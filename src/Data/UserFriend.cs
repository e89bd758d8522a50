/*
 * Holds one friend entry read from a Hashtable row. The constructor copies four keyed values
 * through Util.parseString into fields, which the getters and ToString then only read.
 */
using System;
using System.Collections;
using Jalvalio;
using Jalvalio.Utils;

namespace Jalvalio.Data
{
	public class UserFriend
	{
		/** OAUTH TOKEN */
		private System.String authseq;
		/** 유저 id */
		private System.String loginid;
		/** 유저 닉네임 */
		private System.String nickname;
		/** 유저 이미지 URL */
		private System.String imgurl;
		
		public UserFriend(Hashtable data) 
		{
			authseq = Util.parseString(data["AUTH_SEQ"]);
			// Unlike AUTH_SEQ, these three keys are lowercase. A default Hashtable matches keys
			// case-sensitively, so the rows must use exactly these spellings.
			loginid = Util.parseString(data["login_id"]);
			nickname = Util.parseString(data["nick_name"]);
			imgurl = Util.parseString(data["img_url"]);
		}
		
		public System.String getAuthseq()
		{
			return authseq;
		}
		
		public System.String getImgurl()
		{
			return imgurl;
		}
		
		public System.String getLoginid()
		{
			return loginid;
		}
		
		public System.String getNickname()
		{
			return nickname;
		}

		public override System.String ToString()
		{
			return string.Format("[UserFriendsInfoPacket]AUTHSEQ:{0}, LOGINID:{1}, NICKNAME:{2}, IMGURL:{3}", getAuthseq(), getLoginid(), getNickname(), getImgurl());
		}
	}
}
