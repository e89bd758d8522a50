/*
 * @file			ItemEffect.cs
 * @brief			아이템 이펙트 데이타 정보
 * @date			2011-01-19
 * 
 * @history
 */
using System.Collections;

namespace Jalvalio.Data
{
	/**
	 * 아이템 이펙트 정보객체
	 * @date 2011-01-19
	 */
	public class ItemEffect
	{
		private int id;
		private int type;
		private string name;
		private string effect;
		
		/**
		 * 생성자.
		 * @param [in] key, value
		 */
		public ItemEffect(Hashtable data)
		{
			// Keys are uppercase and must match the reply exactly, because Hashtable lookup is
			// case-sensitive. The effect text is kept raw here, unlike ObjectEffect, which parses
			// it into a table.
			this.id = Jalvalio.Utils.Util.parseInt(data["ITEM_ID"]);
			this.type = Jalvalio.Utils.Util.parseInt(data["ITEM_TYPE"]);
			this.name = Jalvalio.Utils.Util.parseString(data["ITEM_NAME"]);
			this.effect = Jalvalio.Utils.Util.parseString(data["ITEM_EFF"]);
		}
		
		/**
		* itemId 값
		* @return int
		* @date 2011-07-01
		*/
		public int getId()
		{
			return id;
		}
		
		/**
		* ItemEffect값
		* @return string effect
		* @date 2011-02-11
		*/
		public string getEffect()
		{
			return effect;
		}

		/**
		* 아이템 이펙트 명칭
		* @return string
		* @date 2011-02-11
		*/
		public string getName()
		{
			return name;
		}
		
		/**
		* 아이템타입 값
		* @return int
		* @date 2011-07-01
		*/
		public int getType()
		{
			return type;
		}
		
		public override string ToString()
		{
			return string.Format("[ItemEffect]ITEMID:{0}, TYPE:{1}, NAME:{2}, EFFECT:{3}", getId(), getType(), getName(), getEffect());
		}
	}
}
