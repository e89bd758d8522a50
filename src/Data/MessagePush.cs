/*
 * @file			MessagePush.cs
 * @brief			메시지를 보낸 이가 인증 하기 위해서는 서버의 도움이 필요하나
 	 보낸 이의 아이디와 인증시스템에 저장된 이의 아이디는 다를 수 있다.
 	 이때, 아이디 정보를 가지고 있지 않기 때문에 이 기능이 필요하다.
 	 또한 우리는 서버에 보안을 걸었는데, 이도 인증이 필요한 이유중 하나이다.
 * @date			2011-03-22
 * 
 * @history
 */
using System.Collections;

namespace Jalvalio.Data
{
	public class MessagePush
	{
		private int			error;
		private string		authseq;
		
		/**
	 	 * error : 에러코드
	 	 * authseq : 인증 값
	 	 */
		public MessagePush(Hashtable data)
		{
			// Both keys are lowercase, unlike the uppercase keys of most entry types. The auth
			// value is kept as the raw string.
			this.error = Jalvalio.Utils.Util.parseInt(data ["error"]);
			this.authseq = Jalvalio.Utils.Util.parseString(data["authseq"]);
		}

		/**
	 	 * 에러코드
	 	 * return int
	 	 */
		public int getError()
		{
			return error;
		}
		
		/**
		 * 인증 값
		 * return string
		 */
		public string getAuthseq()
		{
			return authseq;
		}
		
		public override string ToString()
		{
			return string.Format("[MessagePush]ERROR:{0}, AUTHSEQ:{1}", getError(), getAuthseq());
		}
	}
}
