using System;
using System.Collections;
using Jalvalio.Utils;

namespace Jalvalio.Data
{
	/// <summary>
	/// Event entry: index, title and the page URL for it.
	/// </summary>
	public class EventInfo
	{
		/// <summary>
		/// 이벤트 url
		/// </summary>
		private System.String pageurl;
		private int idx;
		private System.String title;
		
		public EventInfo(Hashtable data) 
		{
			idx = Util.parseInt(data["IDX"]);
			title = Util.parseString(data["TITLE"]);
			// The URL is kept as the raw string from the server.
			pageurl = Util.parseString(data["PAGE_URL"]);
		}
		
		/// <returns> getter for idx: 인덱스 </returns>
		public int getIdx()
		{
			return idx;
		}
		
		/// <returns> getter for pageurl: 이벤트 url </returns>
		public System.String getPageurl()
		{
			return pageurl;
		}
		
		/// <returns> getter for title: 이벤트 이름 </returns>
		public System.String getTitle()
		{
			return title;
		}
		
		public override System.String ToString()
		{
			return string.Format("[EventInfo]IDX:{0}, TITLE:{1}, URL:{2}", getIdx(), getTitle(), getPageurl());
		}
	}
}
