using System;
using System.Collections;
using Jalvalio;
using Jalvalio.Base;
using Jalvalio.Utils;

namespace Jalvalio.Data
{
	/// <summary>
	/// 유료 아이템 구매 처리 결과 DATA
	/// </summary>
	public class ShopResult : BaseItem
	{
		private System.String objectid;
		private int error;
		/// <summary>
		/// Same layout as PointShopResult: the base item fields first, then OBJECT_ID and the
		/// lower-case "error".
		/// </summary>
		public ShopResult(Hashtable data) : base(data)
		{
			objectid = Util.parseString(data["OBJECT_ID"]);
			error = Util.parseInt(data["error"]);
		}
		
		/// <returns> getter for 객체 식별 번호 </returns>
		public System.String getObjectid()
		{
			return objectid;
		}
		
		/// <returns> getter for 오류 값 </returns>
		public int getError()
		{
			return error;
		}
		public override System.String ToString()
		{
			return string.Format("[ShopResult]ERROR:{0}, ITEM{1}", getError(), base.ToString());
		}
	}
}
