/*
 * @file			ObjectInfoPacket.cs
 * @brief			오브젝트 정보
 * @date			2011-01-21
 * 
 * @history
 */
using System.Collections;
using Jalvalio.Base;
using Jalvalio.Utils;
using Jalvalio.Data;

namespace Jalvalio.Packet
{
	/**
	 * 패킷처리 객체 - 오브젝트 정보
	 * @date 2011-01-18
	 */
	public class ObjectInfoPacket : BaseArrayPacket
	{
		/**
		 * 요청 엘리멘트 이름
		 */
		public const string PACKET_ELEMENTNAME = "objectinfo";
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
		 * 가이드CATEGORY - NAME
		 */
		public const int CATEGORY_NAME = 2;
		public const int CATEGORY_IDX = 3;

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
			// Set with Add, so a second call throws; setAuthSeq behaves the same way.
			inPacket.Add("category", category);
		}
		
		/**
		 * 검색값
		 * @param val
		 */
		public void setValue(string val)
		{
			// Unlike ObjectEffectPacket, each value becomes its own array entry, so repeated calls
			// put several search values in one request.
			Hashtable item = new Hashtable ();
			item.Add("value", val);
			inArrayData.Add(item);
		}

		public void setValue(int val)
		{
			setValue(Util.parseString(val));
		}
		
		public void addValue(string val)
		{
			// Same as setValue; both names append an entry.
			setValue(val);
		}

		public void addValue(int val)
		{
			setValue(Util.parseString(val));
		}
				
		/**
		* 인증값을 설정한다 (서버에서 생성한 것).
		* @param authseq
		*/
		public void setAuthSeq(string authseq)
		{
			inPacket.Add("authseq", authseq);
		}
		
		/**
		* 인증값을 리턴한다.
		* @return String
		*/
		public string getAuthSeq()
		{
			// Reads the lowercase authseq key of the top-level reply, not an entry.
			return Util.parseString(outPacket["authseq"]);
		}
		
		public ObjectInfo getResult(int pos)
		{
			return new ObjectInfo(getItem(pos));
		}
	}
}
