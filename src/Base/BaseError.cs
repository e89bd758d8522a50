namespace Jalvalio.Base
{
	/// <summary>
	/// The leading digit gives the source: 0 is success, 1xxxx are server codes, 2xxxx are database
	/// codes and 3xxxx are client communication codes.
	/// </summary>
	public class BaseError
	{
		/* 클라이언트 통신 관련*/
		public const int ERROR_SUCCESS					= 0;		// 성공
		/// <summary>
		/// These 3xxxx codes cover the client side of communication: HTTP, response, XML parsing,
		/// timeout and callback.
		/// </summary>
		public const int ERROR_CLIENT_HTTP				= 30001;	// HTTP response Error
		public const int ERROR_CLIENT_NORESPONSE		= 30002;	// 잘못된 response
		public const int ERROR_CLIENT_XML				= 30003;	// XML 파싱 에러
		public const int ERROR_CLIENT_TIMEOUT			= 30004;	// 통신 timeout
		public const int ERROR_CALLBACK					= 30005;	// callback Error
		
		/* 서버 관련 */
		public const int ERROR_SERVER_LOGIN				= 10001;	// alId로 접속시 정보가 없음
		public const int ERROR_SERVER_GAME				= 10002;	// 게임 버젼이 틀림.
		public const int ERROR_SERVER_AUTH				= 10003;	// 해당 AUTHSEQ 존재하지 않음
		public const int ERROR_SERVER_PASSWORD			= 10004;	// PASSWORD가 틀림
		public const int ERROR_SERVER_ADDTEAM			= 10010;	// 팀 시스템에서 에러 코드
		public const int ERROR_SERVER_WORDCHK			= 10011;	// 팀, 메시지에서 필터링 된 단어 발견
		public const int ERROR_SERVER_REJOIN			= 10012;	// TIME OUT으로 인하여, 재 접속이 되었다.
		public const int ERROR_SERVER_SECRET			= 10013;	// 서버 end-point 보안 문제로 접속 차단다.
		public const int ERROR_SERVER_INVALID			= 10014;	// Invalidate to input value 인자에 대한 오류
		public const int ERROR_SERVER_DUPLICATE			= 10015;	// DB 에러로 data duplication 자료가 이미 존채한다.
		public const int ERROR_SERVER_USER 				= 10016;	// user의 해당 정보가 존채하지 않고, 생성되지 않은 에러
		public const int ERROR_SERVER_ITEM_COUNT		= 10017;	// 아이템 수량이 초과되었다.
		public const int ERROR_SERVER_BLACKLIST			= 10018;	// BlackList 차단 됨
		
		/// <summary>
		/// Server codes are grouped by hundreds: 101xx team, 102xx message, 103xx shop, 104xx cache
		/// and 105xx push.
		/// </summary>
		public const int ERROR_SERVER_TEAM_VALID		= 10100;	// TEAM IDX가 존재 하지 않음
		public const int ERROR_SERVER_TEAM_AUTH			= 10101;	// TEAM INFO에 해당 AUTH 가 존재 하지 않음
		public const int ERROR_SERVER_TEAM_OUT			= 10102;	// 존재하지 않는 TEAM
		public const int ERROR_SERVER_TEAM_FULL			= 10103;
		public const int ERROR_SERVER_TEAM_JOIN			= 10104;	// 이미 가입되어 있음.
		public const int ERROR_SERVER_TEAM_DUPLICATE	= 10105;	// 팀명 중복
		
		public const int ERROR_SERVER_MSG_VALID			= 10200;	// MESSAGE IDX가 존재 하지 않음
		public const int ERROR_SERVER_MSG_EXPIRED	 	= 10201;	// MESSAGE 만료기간이 끝남
		
		public const int ERROR_SERVER_SHOP_DUPLICATE	= 10300;	// 영수증 중복 에러
		public const int ERROR_SERVER_SHOP_POINT		= 10301;	// 포인트 부족

		public const int ERROR_CACHE_INIT				= 10400;	// Ranking 캐쉬 연결에러
		public const int ERROR_CACHE_CONNECT			= 10401;	// REDIS 캐쉬 연결에러

		/* push 관련 */
		public const int ERROR_PUSH_GAME				= 10500;	// 개임 푸시 에러
		public const int ERROR_PUSH_USER				= 10501;	// USER 푸시 에러

		/* DB 관련 */
		public const int ERROR_DB_INSERT				= 20001;	// INSERT 실패
		public const int ERROR_DB_UPDATE				= 20002;	// UPDATE 실패
		public const int ERROR_DB_CONNECT				= 20003;	// DB 접속 실패
		public const int ERROR_DB_NODATA				= 20004;	// 정보 없음
		public const int ERROR_DB_NO					= 29999;	// 참조코드

	}
}
