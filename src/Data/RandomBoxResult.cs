using System;
using System.Collections;
using Jalvalio;
using Jalvalio.Base;
using Jalvalio.Utils;

namespace Jalvalio.Data
{
	/// <summary>
	/// 랜덤박스 투입 결과
	/// </summary>
	public class RandomBoxResult : BaseItem
	{
		/**	에러 */
		private int error;
		/**	인덱스 */
		private long idx;
		/**	객체 식별자 */
		private System.String objectID;
		/**	확률  */
		private int rate;
		/**	결과 메시지 */
		private System.String message;
		/**	연산  */
		private int oper;
		/**	보상이름  */
		private System.String name;
		
		/// <summary>
		/// Result of putting into a random box. The base item fields are read from the same table
		/// before this body runs. "error" is lower case, while every other key here is upper case.
		/// </summary>
		public RandomBoxResult(Hashtable data) : base(data)
		{
			error = Util.parseInt(data["error"]);
			idx = Util.parseLong(data["IDX"]);
			message = Util.parseString(data["MESSAGE"]);
			name = Util.parseString(data["NAME"]);
			objectID = Util.parseString(data["OBJECT_ID"]);
			oper = Util.parseInt(data["OPERATOR"]);
			// The rate is an int as received. No scaling is applied here.
			rate = Util.parseInt(data["RATE"]);
		}
		
		/// <returns> 에러 </returns>
		public int getError()
		{
			return error;
		}
		
		/// <returns> 인덱스 </returns>
		public long getIdx()
		{
			return idx;
		}
		
		/// <returns> 보상이름 </returns>
		public System.String getName()
		{
			return name;
		}
		
		/// <returns> 객체 식별자 </returns>
		public System.String getObjectID()
		{
			return objectID;
		}
		
		/// <returns> 결과 메시지 </returns>
		public System.String getMessage()
		{
			return message;
		}
		
		/// <returns> 확률 </returns>
		public int getRate()
		{
			return rate;
		}
		
		/// <returns> 연산 </returns>
		public int getOperator()
		{
			return oper;
		}
	}
}
