/*
 * @file			ItemInfo.cs
 * @brief			아이템 데이타 정보
 * @date			2011-01-26
 * 
 * @history
 */
using System.Collections;
using Jalvalio.Base;

namespace Jalvalio.Data
{
	public class ItemInfo : BaseItem
	{
		private string regtime;
	
		public ItemInfo(Hashtable data) : base(data)
		{
			// UP_TIME is kept as the raw reply string; no date parsing is done.
			this.regtime = Jalvalio.Utils.Util.parseString(data ["UP_TIME"]);
		}
		
		/**
		 * 가입시간
		* String regtime
		* @date 2011-02-11
		*/
		public string getRegtime()
		{
			return regtime;
		}

		public override string ToString()
		{
			return string.Format("[ItemInfo]{0}, TIME:{1}", base.ToString(), getRegtime());
		}
	}
}
