/*
 * @file			ObjectDataPacket.cs
 * @brief			
 * @date			2011-07-08
 * 
 * @history
 */
using System.Collections;
using Jalvalio.Base;
using Jalvalio.Utils;
using Jalvalio.Data;

namespace Jalvalio.Packet
{
	public class ObjectDataPacket : BaseArrayPacket
	{
		/**
		 * 요청 엘리멘트 이름
		 */
		public const string PACKET_ELEMENTNAME = "objectdata";
		/**
		 * 요청 엘리멘트 하부 이름
		 */
		public const string PACKET_ELEMENTNAME_SUB = "object";
		/**
		 * 요청 URL 이름
		 */
		public const string PACKET_URLNAME = "Item";
		
		/**
		 * operator - 오브젝트 인서트
		 */
		public const int OPERATOR_INSERT = 1;
		/**
		 * operator - 오브젝트 삭제
		 */
		public const int OPERATOR_DELETE = 2;
		/**
		 * operator - 오브젝트 수정
		 */
		public const int OPERATOR_UPDATA = 3;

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
		 * 오브젝트 resistration
		 * @param obj, 등록할 오브젝트
		 * @return
		 */
		public bool addObjectNew(BaseObject obj)
		{
			// An insert needs no index; the object's fields plus operator go in as one entry.
			if(null == obj)	return false;
			Hashtable data = obj.toHashMap();
			// BaseObject.toHashMap builds a new table. The table must not already hold an operator
			// key, or Add throws.
			data.Add("operator", OPERATOR_INSERT);
			inArrayData.Add(data);
			return true;
		}
		
		/**
		 * 오브젝트 삭제
		 * @param idx 오브젝트 인덱스
		 * @return
		 */
		public bool addObjectDel(long idx)
		{
			Hashtable data = new Hashtable();
			data.Add("operator", OPERATOR_DELETE);
			// A delete sends only operator and IDX, with the index as a long.
			data.Add("IDX", idx);
			inArrayData.Add(data);
			return true;
		}
		
		public bool addObjectDel(ObjectInfo obj)
		{
			if(null == obj)	return false;
			// An index of 0 is rejected, so an object without a stored index is never sent for
			// deletion or update. Inserts, deletes and updates may be mixed in one packet.
			if(0 == obj.getmIdx())	return false;
			return addObjectDel(obj.getmIdx());
		}
		
		public bool addObjectSet(ObjectInfo obj)
		{
			if(null == obj)	return false;
			if(0 == obj.getmIdx())	return false;
			Hashtable data = obj.toHashMap();
			
			data.Add("operator", OPERATOR_UPDATA);
			inArrayData.Add(data);
			return true;
		}

		public ObjectResult getResult(int pos)
		{
			return new ObjectResult(getItem(pos));
		}
	}
}
