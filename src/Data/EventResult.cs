using System;
using System.Collections;
using Jalvalio;
using Jalvalio.Base;
using Jalvalio.Utils;

namespace Jalvalio.Data
{
	/// <summary>
	/// 이벤트 처리 결과
	/// </summary>
	public class EventResult : BaseItem
	{
		/** IDX */
		private int idx;
		/** 결과 메시지 */
		private System.String message;
		/** 객체 ID */
		private System.String objectid;
		/** 처리 연산 코드 */
		private int oper;
		/** 처리 결과 코드 */
		private int optresult;
		/** 오류 값 */
		private int error;
		
		/// <summary>
		/// The base constructor reads its item fields from the same table before these lines run.
		/// </summary>
		public EventResult(Hashtable data) : base(data)
		{
			idx = Util.parseInt(data["GAMEBOARD_IDX"]);
			message = Util.parseString(data["MESSAGE"]);
			objectid = Util.parseString(data["OBJECT_ID"]);
			oper = Util.parseInt(data["OPERATOR"]);
			optresult = Util.parseInt(data["OPT_RESULT"]);
			// The error key is the lower-case "error", unlike the upper-case keys above and
			// MessageResult's "ERROR".
			error = Util.parseInt(data["error"]);
		}
		
		/// <returns> getter for 인덱스 </returns>
		public int getIdx()
		{
			return idx;
		}
		
		/// <returns> getter for 결과 메시지 </returns>
		public System.String getMessage()
		{
			return message;
		}
		
		/// <returns> getter for 객체 ID </returns>
		public System.String getObjectid()
		{
			return objectid;
		}
		
		/// <returns> getter for 처리 연산 코드 </returns>
		public int getOperator()
		{
			return oper;
		}
		
		/// <returns> getter for 처리 결과 코드 </returns>
		public int getOptresult()
		{
			return optresult;
		}
		
		/// <returns> getter for 오류값 </returns>
		public int getError()
		{
			return error;
		}
		
		public override System.String ToString()
		{
			// Only idx and the base item text are printed.
			return string.Format("[EventResult]IDX:{0}, ITEM{1}", getIdx(), base.ToString());
		}
	}
}
