using System;
using System.Collections;
using Jalvalio;
using Jalvalio.Base;
using Jalvalio.Utils;

namespace Jalvalio.Data
{
	/// <summary>
	/// 메시지 DATA
	/// </summary>
	public class Message
	{
		/// <summary>
		/// Compared against getType(), which is read from MSG_TYPE. Codes run from 1 to 11.
		/// </summary>
		public	const	int	TYPE_EVENTLOG			= 1;
		public	const	int	TYPE_MESSAGE			= 2;
		public	const	int	TYPE_TEAMJOIN			= 3;
		public	const	int	TYPE_TEAMOUTSELF		= 4;
		public	const	int	TYPE_TEAMOUT			= 5;
		public	const	int	TYPE_GIFT				= 6;
		public	const	int	TYPE_TEAMDELETE			= 7;
		public	const	int	TYPE_SHOPMESSAGE		= 8;
		public	const	int	TYPE_POINTSHOPMESSAGE	= 9; 
		public	const	int	TYPE_RANDOMBOXITEM		= 10;
		public	const	int	TYPE_EVENTRESULT		= 11;
		
		/**	인증키  */
		private System.String authkey;
		/**	발신인  */
		private System.String fromSeq;
		/**	메시지  */
		private System.String message;
		/**	메시지 속성 */
		private System.String messageattr;
		/**	아이템  */
		private BaseItem item;
		/**	메시지 상태  */
		private int active;
		/**	등록 시간  */
		private System.String regtime;
		/**	만기 시간  */
		private System.String expirytime;
		/**	메시지 타입  */
		private int type;
		
		/// <summary>
		/// One inbox entry. An item is always built from the ITEM_* fields whatever the message
		/// type, so getItem() is never null after construction.
		/// </summary>
		public Message(Hashtable data) 
		{
			active = Util.parseInt(data["ACTIVE"]);
			type = Util.parseInt(data["MSG_TYPE"]);
			authkey = Util.parseString(data["AUTH_KEY"]);
			fromSeq = Util.parseString(data["REQUEST_AUTH_SEQ"]);
			message = Util.parseString(data["MSG_TEXT"]);
			regtime = Util.parseString(data["REG_TIME"]);
			// Arguments follow the order ITEM_TYPE, ITEM_ID, ITEM_ATTR, ITEM_CNT. Only the count
			// is parsed as a long.
			item = new BaseItem(Util.parseInt(data["ITEM_TYPE"]), Util.parseInt(data["ITEM_ID"]), Util.parseInt(data["ITEM_ATTR"]), Util.parseLong(data["ITEM_CNT"]));
			messageattr = Util.parseString(data["MSG_ATTR"]);
			// The expiry comes from END_TIME and stays a string. Nothing here compares it to the
			// clock.
			expirytime = Util.parseString(data["END_TIME"]);
		}
		
		/// <returns> 인증키 </returns>
		public System.String getAuthkey()
		{
			return authkey;
		}
		
		/// <returns> 발신인 </returns>
		public System.String getFromSeq()
		{
			return fromSeq;
		}
		
		/// <returns> 메시지 </returns>
		public System.String getMessage()
		{
			return message;
		}
		
		/// <returns> 메시지 속성 </returns>
		public System.String getMessageattr()
		{
			return messageattr;
		}
		
		/// <returns> 아이템 </returns>
		public BaseItem getItem()
		{
			return item;
		}
		
		/// <returns> 메시지 상태 </returns>
		public int getActive()
		{
			return active;
		}
		
		/// <returns> 등록 시간 </returns>
		public System.String getRegtime()
		{
			return regtime;
		}
		
		/// <returns> 만기 시간 </returns>
		public System.String getExpiryTime()
		{
			return expirytime;
		}

		/// <returns> 메시지 타입 </returns>
		public int getType()
		{
			return type;
		}
		
		public override System.String ToString()
		{
			// Only the auth key is printed.
			return string.Format("[Message]AUTHKEY:{0}", getAuthkey());
		}
	}
	
	/// <summary>
	/// 메시지 처리 결과
	/// </summary>
	public class MessageResult
	{
		/** 	처리결과 */
		private int error;
		/** 	인증키 */
		private System.String authkey;
		
		/// <summary>
		/// Result of acting on a message. The key is AUTHKEY, without the underscore used by
		/// Message's AUTH_KEY, and ERROR is upper case here.
		/// </summary>
		public MessageResult(Hashtable data) 
		{
			authkey = Utils.Util.parseString(data["AUTHKEY"]);
			error = Utils.Util.parseInt(data["ERROR"]);
		}
		
		/// <returns> 인증키 </returns>
		public System.String getAuthkey()
		{
			return authkey;
		}
		
		/// <returns> 처리결과 </returns>
		public int getError()
		{
			return error;
		}
	}
}
