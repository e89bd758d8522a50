/*
 * @file			UserInfoPacket.cs
 * @brief			패킷 - 유저 정보 가져옴
 * @date			2011-01-18
 * 
 * @history
 * - 2011-10-20 : Request에서 패킷을 상속으로 변경함
 */
using System.Collections;
using Jalvalio.Base;
using Jalvalio.Utils;
using Jalvalio.Data;

namespace Jalvalio.Packet
{
	/**
	 * 패킷처리 객체 - 유저 정보 
	 * @date 2011-01-18
	 */
	public class UserInfoPacket : BaseArrayPacket
	{
		/**
		 * 요청 엘리멘트 이름
		 */
		public const string PACKET_ELEMENTNAME = "userinfo";
		/**
		 * 요청 URL 이름
		 */
		public const string PACKET_URLNAME = "User";
		
		/// <summary>
		/// Sub-element name returned by getElementSubName; the log packets also use User as URL
		/// name but have their own element names.
		/// </summary>
		public const string PACKET_ELEMENTNAME_SUB = "user";
		
		/**
		 * 가이드CATEGORY - 자신
		 */
		public const int CATEGORY_MY = 0;
		/**
		 * 가이드CATEGORY - 친구
		 */
		public const int CATEGORY_FRIEND = 1;
		/**
		 * 가이드CATEGORY - AUTHSEQ
		 */
		public const int CATEGORY_AUTHSEQ = 2;
		/**
		 * 가이드CATEGORY - 닉네임
		 */
		public const int CATEGORY_NICKNAME = 3;
		/**
		 * 가이드CATEGORY - 로그인 아이디
		 */
		public const int CATEGORY_LOGINID = 4;
		/**
		 * 가이드CATEGORY - 로그인 아이디와 인증타입
		 */
		public const int CATEGORY_LOGINID_AUTHTYPE = 5;
		
		public override string getElementSubName()
		{
			return PACKET_ELEMENTNAME_SUB;
		}
		
		/**
		 * url타입 이름을 수신한다.
		 * @return url 타입 이름
		 */
		public override string getUrlName ()
		{
			return PACKET_URLNAME;
		}
	
		/**
		* 패킷이름.
		*/
		public override string getElementName ()
		{
			return PACKET_ELEMENTNAME;
		}
		
		/**
		* 인증값을 설정한다 (서버에서 생성한 것).
		* addAuthSeq()를 사용할 것.
		* @param authseq
		*/
		[System.ObsoleteAttribute("use addAuthSeq()", true)]
		public void setAuthSeq(string authseq)
		{
			// Marked obsolete with error set, so any call fails to compile. These old getters read
			// AUTH_SEQ and similar keys from the top-level reply, while getResult reads one entry.
			inPacket.Add("authseq", authseq);
		}
		
		/**
		* 인증값을 리턴한다.
		* @return String
		*/
		[System.ObsoleteAttribute("use getResult()", true)]
		public string getAuthSeq()
		{
			return Util.parseString(outPacket["AUTH_SEQ"]);
		}
		
		/**
		* 인증타입을 리턴한다.
		* @return String
		*/
		[System.ObsoleteAttribute("use getResult()", true)]
		public int getAuthType()
		{
			return Util.parseInt(outPacket["AUTH_TYPE"]);
		}
		
		/**
		* 로그인 아이디
		* @return String
		*/
		[System.ObsoleteAttribute("use getResult()", true)]
		public string getLoginId()
		{
			return Util.parseString(outPacket["LOGIN_ID"]); 
		}
		
		/**
		* 닉네임
		* @return String
		*/
		[System.ObsoleteAttribute("use getResult()", true)]
		public string getNickName()
		{
			return Util.parseString(outPacket["NICK_NAME"]);
		}
		
		/**
		* 이미지 URL
		* @return
		*/
		[System.ObsoleteAttribute("use getResult()", true)]
		public string getImgUrl()
		{
			return Util.parseString(outPacket["IMG_URL"]);
		}
		
		/// <summary>
		/// Appends one lookup entry holding category, name and option. Each add call adds another
		/// entry, so one request can carry several lookups. Option is "-1" for every category
		/// except CATEGORY_LOGINID_AUTHTYPE, which sends the auth type as a string.
		/// </summary>
		private void addValue(int category, string main, string sub)
		{
			Hashtable item = new Hashtable ();
			item.Add("category", category);
			item.Add("name", main);
			item.Add("option", sub);
			inArrayData.Add(item);
		}
		
		/**
		* 내 정보 요청함. 이 함수 사용시 다른 element를 추가 할 수 없음
		* 웹에서 Shop의 카운트 추가 시 사용
		* @return void
		*/
		public void addMy()
		{
			// This category takes no search term, so a single space fills the name field.
			addValue(CATEGORY_MY, " ", "-1");
		}
		
		/**
		* 친구 리스트 요청함. 이 함수 사용 시 다른 element를 추가 할 수 없음
		* @return void
		*/
		public void addFriends()
		{
			addValue(CATEGORY_FRIEND, " ", "-1");
		}
		
		/**
		* AuthSeq로 정보요청, 메시지수신처리 중에 GET방식을 사용하기 때문에 AuthSeq 2번 알고리즘이 필요함.
		* @param authseq
		* @return void
		*/
		public void addAuthSeq(string authseq)
		{
			addValue(CATEGORY_AUTHSEQ, authseq, "-1");
		}
		
		/**
		* 닉네임으로 정보 요청
		* @param nickname
		* @return void
		*/
		public void addNickName(string nickname)
		{
			addValue(CATEGORY_NICKNAME, nickname, "-1");
		}
		
		/**
		* 친구 신청시 아이디로 정보요청
		* use addLoginID_AuthType
		* @param loginid
		* @return void
		*/
		public void addLoginID(string loginid)
		{
			addValue(CATEGORY_LOGINID, loginid, "-1");
		}
		
		/**
		* 친구 신청시 아이디로 정보요청
		* @param loginid
		* @return void
		*/
		public void addLoginID(string loginid, int AuthType)
		{
			// The auth type goes in the option field as text, e.g. 2 becomes "2".
			addValue(CATEGORY_LOGINID_AUTHTYPE, loginid, Util.parseString(AuthType));
		}
			
		public UserInfo getResult(int pos)
		{
			// pos indexes the entries returned in the reply.
			return new UserInfo(getItem(pos));
		}

		/**
		* 문자열 표시.
		*/
		public override string ToString()
		{
			return string.Format("[UserInfoPacket]ERROR:{0}, TIME:{1} ", getError(), getTime());
		}
	}
}
