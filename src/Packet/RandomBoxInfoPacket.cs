/*
 * A query packet for random box data under the "Shop" URL name, with a "randomboxinfo" element and
 * "box" sub-elements. The caller picks a CATEGORY_* search mode and an int search value. Each
 * returned item is then read back by position as a RandomBox.
 */
using Jalvalio.Base;
using Jalvalio.Utils;
using Jalvalio.Data;

namespace Jalvalio.Packet
{
	public class RandomBoxInfoPacket : BaseArrayPacket
	{
		public const string PACKET_ELEMENTNAME = "randomboxinfo";
		public const string PACKET_ELEMENTNAME_SUB = "box";
		public const string PACKET_URLNAME = "Shop";
		
		/**
		 * 가이드CATEGORY - ALL
		 */
		public const int CATEGORY_ALL = 0;
		/**
		 * 가이드CATEGORY - TYPE
		 */
		public const int CATEGORY_TYPE = 1;
		/**
		 * 가이드CATEGORY - NAME
		 */
		public const int CATEGORY_NAME = 2;
		
		public override string getElementSubName()
		{
			return PACKET_ELEMENTNAME_SUB;
		}
		
		public override string getUrlName()
		{
			return PACKET_URLNAME;
		}
		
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
			inPacket.Add("category", category);
		}
		/**
		 * 검색값
		 * @param val
		 */
		public void setValue(int val)		
		{ 
			inPacket.Add("value", val); 
		}

		public RandomBox getResult(int pos)
		{
			// getItem supplies the raw map for the item at pos, and RandomBox reads its fields
			// from it.
			return new RandomBox(getItem(pos));
		}
	}
}
