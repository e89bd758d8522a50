using System;
using System.Collections;
using Jalvalio.Base;
using Jalvalio.Utils;

namespace Jalvalio
{
	/// <summary>
	/// 포인트상점 상품 구매 처리 결과
	/// </summary>
	public class PointShopResult : BaseItem
	{
		private System.String objectid;
		private int error;
		
		/// <summary>
		/// The base item fields are read from the same table first. The error key is the lower-case
		/// "error", as in ShopResult.
		/// </summary>
		public PointShopResult(Hashtable data) : base(data)
		{
			objectid = Util.parseString(data["OBJECT_ID"]);
			error = Util.parseInt(data["error"]);
		}
		
		/// <returns> getter for objectid: 객체 ID </returns>
		public System.String getObjectid()
		{
			return objectid;
		}
		
		/// <returns> getter for error: 오류값 </returns>
		public int getError()
		{
			return error;
		}
		
		public override System.String ToString()
		{
			return string.Format("[PointShopResult]ERROR:{0}, ITEM{1}", getError(), base.ToString());
		}
	}
}
