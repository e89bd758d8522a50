using System;
using System.Collections;
using Jalvalio.Utils;

namespace Jalvalio.Data
{
	/// <summary>
	/// 포인트상점 상품
	/// </summary>
	public class PointShop
	{
		/** 	인덱스 */
		private int id;
		/** 	상품 타입 */
		private int type;
		/** 	상품 이름 */
		private System.String sname;
		/**	아이템 식별자 */
		private int itemid;
		/**	가격 */
		private int price;
		/**	판매 가격 */
		private int saleprice;
		/// <summary>
		/// One point shop product. Price and sale price are separate ints. Nothing here picks
		/// between them or compares them.
		/// </summary>
		public PointShop(Hashtable data) 
		{
			id = Util.parseInt(data["PRODUCT_ID"]);
			type = Util.parseInt(data["PRODUCT_TYPE"]);
			sname = Util.parseString(data["PRODUCT_NAME"]);
			// POINT_ITEMID is the item id, kept separate from PRODUCT_ID.
			itemid = Util.parseInt(data["POINT_ITEMID"]);
			price = Util.parseInt(data["PRODUCT_PRICE"]);
			saleprice = Util.parseInt(data["PRODUCT_SALE_PRICE"]);
		}
		
		/// <returns> 식별자 </returns>
		public int getId()
		{
			return id;
		}
		
		/// <returns> 상품 타입 </returns>
		public int getType()
		{
			return type;
		}
		
		/// <returns> 상품 이름 </returns>
		public System.String getName()
		{
			return sname;
		}
		
		/// <returns> 아이템 식별자 </returns>
		public int getItemid()
		{
			return itemid;
		}
		
		/// <returns> 가격 </returns>
		public int getPrice()
		{
			return price;
		}
		
		/// <returns> 판매 가격 </returns>
		public int getSaleprice()
		{
			return saleprice;
		}
		
		public override System.String ToString()
		{
			return string.Format("[PointShop]ID:{0}, TYPE:{1}, NAME:{2}, ITEMID:{3}, PRICE:{4}, SALE:{5}", getId(), getType(), getName(), getItemid(), getPrice(), getSaleprice());
		}
	}
}
