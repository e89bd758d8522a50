/*
 * @file			UserLog.cs
 * @brief			
 * @date			2011-01-19
 * 
 * @history
 */
using System.Collections;

namespace Jalvalio.Data
{
	/**
	 * 유저 알림정보 정보객체, getUserLogInfo에서 사용됨
	* @date 2011-02-03
	*/
	public class UserLog
	{
		/// <summary>
		/// Built by UserLogInfoPacket.getResult from one reply entry; values are set once in the
		/// constructor and only read afterwards.
		/// </summary>
		private int type;
		private string name;
		private string time;
		private long lparam;
		private long rparam;
		private string message;
		
		/**
		* 생성자.
		* @param [in] key, value
		* @date 2011-02-03
		*/
		public UserLog(Hashtable data)
		{
			// Reads uppercase keys, which must match the reply exactly. REG_TIME is kept as a raw
			// string.
			type = Jalvalio.Utils.Util.parseInt(data ["TYPE"]);
			// LPARAM and RPARAM are read as long, the same type the log packets send for lparam
			// and rparam.
			lparam = Jalvalio.Utils.Util.parseLong(data ["LPARAM"]);
			rparam =  Jalvalio.Utils.Util.parseLong(data ["RPARAM"]);
			name = Jalvalio.Utils.Util.parseString(data ["NAME"]);
			time = Jalvalio.Utils.Util.parseString(data ["REG_TIME"]);
			message = Jalvalio.Utils.Util.parseString(data ["MESSAGE"]);
		}
		
		/**
		* 로그의 LPARAM.
		* long lparam
		* @date 2011-02-03
		*/
		public long getLparam()
		{
			return lparam;
		}
		
		/**
		* 로그의 메시지.
		* String message
		* @date 2011-02-03
		*/
		public string getMessage()
		{
			return message;
		}
		
		/**
		* 로그의 이름.
		* String name
		* @date 2011-02-03
		*/
		public string getName()
		{
			return name;
		}
		
		/**
		* 로그의 RPARAM.
		* @return long rparam
		* @date 2011-02-03
		*/
		public long getRparam()
		{
			return rparam;
		}
		
		/**
		* 로그의 시간.
		* @return String regtime
		* @date 2011-02-03
		*/
		public string getRegTime()
		{
			return time;
		}
		
		/**
		* 로그의 type.
		* @return int type
		* @date 2011-02-03
		*/
		public int getType()
		{
			return type;
		}
		
		public override string ToString()
		{
			return string.Format("[UserLog]TYPE:{0}, NAME:{1}, LPARAM:{2}, RPARAM:{3}, MESSAGE:{4}, TIME:{5}", type, name, lparam, rparam, message, time);
		}
	}
}
