/*
 * Holds one shop item read from a server Hashtable: the constructor parses fixed uppercase keys
 * through Util helpers into private fields, getters expose them read-only, and ToString formats a
 * debug line.
 */
using UnityEngine;
using System.Collections;
using Jalvalio.Utils;

namespace Jalvalio.Data
{
	/// <summary>
	/// 게임에서 필요한 상점 물품 데이터를 담는 클래스.
	/// </summary>
	public class Shop
	{
		private int idx;
		private long price;
		private string desc;
		private string code;
		private string sname;
		private string imgurl;
		private int type;
		private int option1;
		
		/// <summary>
		/// 서버에서 받은 상점 물품 데이터를 가지고 초기화 합니다.
		/// </summary>
		public Shop(Hashtable data)
		{
			// Fields are assigned only here, so a Shop never changes after construction.
			idx = Util.parseInt(data["IDX"]);
			price = Util.parseLong(data["ITEM_PRICE"]);
			desc = Util.parseString(data["ITEM_DESC"]);
			// The getCode value comes from the BILL_CODE key.
			code = Util.parseString(data["BILL_CODE"]);
			imgurl = Util.parseString(data["IMG_URL"]);
			sname = Util.parseString(data["ITEM_NAME"]);
			type = Util.parseInt(data["SHOP_TYPE"]);
			option1 = Util.parseInt(data["ITEM_OPTION1"]);
		}
		public int getIdx(){return idx;}
		public int getType(){return type;}
		public long getPrice(){return price;}
		public string getDesc(){return desc;}
		public string getCode(){return code;}
		public string getName(){return sname;}
		public string getImgurl(){return imgurl;}
		public int getOption1(){return option1;}
		
		/// <summary>
		/// 디버그용.
		/// </summary>
		public override string ToString()
		{
			// Leaves out description, image URL, type and option1.
			return string.Format("[Shop]ID:{0}, NAME:{1}, PRICE:{2}, CODE:{3}", getIdx(), getName(), getPrice(), getCode());
		}
	}
}
