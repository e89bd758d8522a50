using System;
using System.Collections;
using Jalvalio;
using Jalvalio.Utils;

namespace Jalvalio.Data
{
	/// <summary>
	/// 랭킹 기타 정보
	/// </summary>
	public class RankExtra
	{
		/**	카테고리 */
		private int category;
		/**	기타 값 */
		private long valueLong;
		
		/// <summary>
		/// An extra ranking value whose meaning depends on the category.
		/// </summary>
		public RankExtra(int category, Hashtable data) 
		{
			this.category = category;
			
			switch (category)
			{
				// Only category 1 reads a value, REMAIN_TIME. For any other category valueLong
				// stays 0.
				case 1: 
					valueLong = Util.parseLong(data["REMAIN_TIME"]);
					break;
			}
		}
		
		/// <returns> 카테고리 </returns>
		public int getCategory()
		{
			return category;
		}
		
		/// <returns> 기타 값 </returns>
		public long getLongValue()
		{
			return valueLong;
		}
		
		public override System.String ToString()
		{
			return string.Format("[RankExtra]CATEGORY:{0}, VALUE:{1}", getCategory(), getLongValue());
		}
	}
}
