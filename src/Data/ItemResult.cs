/*
 * @file			ItemResult.cs
 * @brief			아이템 결과 데이타 정보
 * @date			2011-01-26
 * 
 * @history
 */
using System.Collections;
using Jalvalio.Base;

namespace Jalvalio.Data
{
	/// <summary>
	/// Combines the BaseItem fields with an error code and an operator, read from the lowercase
	/// "error" and "operator" keys.
	/// </summary>
	public class ItemResult : BaseItem
	{
		private int	error;
		private int _operator;		
	
		public ItemResult(Hashtable data) : base(data)
		{
			this.error = Jalvalio.Utils.Util.parseInt(data["error"]);
			this._operator = Jalvalio.Utils.Util.parseInt(data["operator"]);
		}
		
		public int getError()
		{
			return error;
		}

		public int getOperator()
		{
			return _operator;
		}

		public override string ToString()
		{
			// The operator value is printed under the ITEMID label.
			return string.Format("[ItemDataResult]ERROR:{0}, ITEMID:{1}, {2}", getError(), getOperator(), base.ToString());
		}
	}
}
