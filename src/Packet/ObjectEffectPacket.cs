/*
 * @file			ObjectEffectPacket.cs
 * @brief			
 * @date			2011-07-08
 * 
 * @history
 */
using Jalvalio.Base;
using Jalvalio.Utils;
using Jalvalio.Data;

namespace Jalvalio.Packet
{
	public class ObjectEffectPacket : BaseArrayPacket
	{
		/**
		 * 요청 엘리멘트 이름
		 */
		public const string PACKET_ELEMENTNAME = "objecteffect";
		/**
		 * 요청 엘리멘트 하부 이름
		 */
		public const string PACKET_ELEMENTNAME_SUB = "object";
		/**
		 * 요청 URL 이름
		 */
		public const string PACKET_URLNAME = "Item";
		
		/**
		 * 가이드CATEGORY - ALL
		 */
		public const int CATEGORY_ALL = 0;
		/**
		 * 가이드CATEGORY - TYPE
		 */
		public const int CATEGORY_TYPE = 1;
		/**
		 * 가이드CATEGORY - ID
		 */
		public const int CATEGORY_ID = 2;

		public override string getElementSubName()
		{
			return PACKET_ELEMENTNAME_SUB;
		}
		
		/**
		 * url타입 이름을 수신한다.
		 * @return url 타입 이름
		 */
		public override string getUrlName()
		{
			return PACKET_URLNAME;
		}
	
		/**
		* 패킷이름.
		*/
		public override string getElementName()
		{
			return PACKET_ELEMENTNAME;
		}
		
		/**
		* 검색타입
		* @param category
		*/
		public void setCategory(int category)
		{
			// Set with Hashtable.Add, so a second call on the same packet throws; setValue behaves
			// the same way. Category and value go in the request header, not in the entry array as
			// in ObjectInfoPacket.
			inPacket.Add("category", category);
		}
		
		/**
		* 검색값
		* @param val
		*/
		public void setValue(int val)
		{
			// The number is sent as text, so both overloads put a string under value.
			setValue(Util.parseString(val));
		}
		
		/**
		* 검색값
		* @param val
		*/
		public void setValue(string val)
		{
			inPacket.Add("value", val);
		}
		
		public ObjectEffect getResult(int pos)
		{
			return new ObjectEffect(getItem(pos));
		}
	}
}
