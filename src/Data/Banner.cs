using System;
using System.Collections;
using Jalvalio.Utils;

namespace Jalvalio.Data
{
	/// <summary>
	/// 배너 DATA 
	/// </summary>
	public class Banner
	{
		/** 	고유 번호  */
		private int idx;
		/// <summary>
		/// Filled from BAN_TYPE and returned by getID().
		/// </summary>
		private int type; 
		private System.String imageurl;
		private System.String linkurl;
		private System.String title;
		
		/// <summary>
		/// One banner row: index, type, title, image URL and link URL.
		/// </summary>
		public Banner(Hashtable data) 
		{
			idx = Util.parseInt(data["IDX"]);
			type =  Util.parseInt(data["BAN_TYPE"]);
			title = Util.parseString(data["TITLE"]);
			imageurl = Util.parseString(data["IMG_URL"]);
			linkurl = Util.parseString(data["LINK_URL"]);
		}
		
		/// <returns> getter for idx: 고유번호 </returns>
		public int getIdx()
		{
			return idx;
		}
		
		/// <returns> getter for image: 배너의 이미지 URL </returns>
		public System.String getImageurl()
		{
			return imageurl;
		}
		
		/// <returns> getter for linkurl: 배너의 링크 URL </returns>
		public System.String getLinkurl()
		{
			return linkurl;
		}
		
		/// <returns> getter for title: 배너의 이름 </returns>
		public System.String getTitle()
		{
			return title;
		}
		
		/// <summary>
		/// Returns the banner type read from BAN_TYPE, not idx. ToString labels it ID.
		/// </summary>
		public int getID()
		{
			return type;
		}
		
		/// <summary>
		/// 내용 출력
		/// </summary>
		/// <returns> 내용 </returns>
		public override System.String ToString()
		{
			return string.Format("[Banner]IDX:{0}, ID:{1}, TITLE:{2}, IMAGE:{3}, URL:{4}", getIdx(), getID(), getTitle(), getImageurl(), getLinkurl());
		}
	}
}
