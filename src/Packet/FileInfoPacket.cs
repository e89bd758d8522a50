using Jalvalio.Base;
using Jalvalio.Utils;
using Jalvalio.Data;

namespace Jalvalio.Packet
{
	public class FileInfoPacket : BaseArrayPacket
	{
		/**
		 * 요청 엘리멘트 이름
		 */
		public const string PACKET_ELEMENTNAME = "fileinfo";
		/**
		 * 요청 엘리멘트 하부 이름
		 */
		public const string PACKET_ELEMENTNAME_SUB = "file";
		/**
		 * 요청 URL 이름
		 */
		public const string PACKET_URLNAME = "Info";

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
			inPacket.Add("category", category);
		}
		
		/**
		 * 검색값
		 * @param type
		 */
		public void setValue(int type)
		{
			// Both overloads write the same value key, so only one may be called per packet; a
			// second call throws. The int form is sent as an int, not as text.
			inPacket.Add("value", type);
		}
		
		/**
		 * 검색값
		 * @param name
		 */
		public void setValue(string name)
		{
			inPacket.Add("value", name);
		}
		
		public FileInfo getResult(int pos)
		{
			return new FileInfo(getItem(pos));
		}
	}
}
