using System;
using System.Collections;
using Jalvalio.Base;
using Jalvalio.Data;

namespace Jalvalio.Packet
{
	/// <summary>
	/// Marked obsolete, so any use gives a compiler warning, not an error.
	/// </summary>
	[Obsolete("ObjectToItemPacket은 향후에 지원되지 않을 수도 있습니다. 대신 ItemObjectDataPacket을 사용하세요.")]
	public class ObjectToItemPacket : BaseArrayPacket
	{
		public  const string PACKET_ELEMENTNAME = "objecttoitem";
		public  const string PACKET_ELEMENTNAME_SUB = "item";
		public  const string PACKET_URLNAME = "Item";		
		
		/// <summary>
		/// Sent as the "operator" value of each entry built by addItem.
		/// </summary>
		public const int OPERATOR_SET = 0;//[=] 객체에 아이템 수량을 지정된 수량으로 강제 교체
		public const int OPERATOR_ADD = 1;//[+] 객체에 지정된 수량의 아이템을 증가
		public const int OPERATOR_SUB = 2;//[-] 객체에 지정된 수량의 아이템을 감소
		public const int OPERATOR_DEL = 3;//[/] 아이템을 완전히 삭제
		
		public override String getElementSubName()
		{
			return PACKET_ELEMENTNAME_SUB;
		}
		
		public override String getUrlName()
		{
			return PACKET_URLNAME;
		}
		
		public override String getElementName()
		{
			return PACKET_ELEMENTNAME;
		}

		/// <summary>
		/// 단일 객체로 지정
		/// </summary>
		/// <param name="idx">객체 인덱스</param>
		/// <returns> flag </returns>
		public bool setObject(long idx)
		{
			// Replaces any earlier value, so a later setObject drops objects already added with
			// addObject.
			if(!inPacket.ContainsKey("objectidx"))
			{
				inPacket.Add("objectidx", Utils.Util.parseString(idx));
			}
			else
			{
				inPacket["objectidx"] = Utils.Util.parseString(idx);
			}
			
			return true;
		}

		/// <summary>
		/// 단일 객체로 지정
		/// </summary>
		/// <param name="obj">객체</param>
		/// <returns> flag </returns>
		public bool setObject(ObjectInfo obj)
		{
			// A null object or an index of 0 is rejected with false, and the packet is left
			// unchanged.
			if(obj == null) return false;
			if(obj.getmIdx() == 0) return false;
			return setObject(obj.getmIdx());
		}
		
		/// <summary>
		/// 다중 객체 지정
		/// </summary>
		/// <param name="idx">객체 인덱스</param>
		/// <returns>단일 객체는 '객체 인덱스'를, 다중 객체 지정은 '객체 인덱스1,객체인덱스2,...'</returns>
		public bool addObject(long idx)
		{
			// Appends to a comma list: addObject(12) followed by addObject(34) gives "12,34". An
			// empty stored value gets no leading comma.
			if(!inPacket.ContainsKey("objectidx"))
			{
				inPacket.Add("objectidx", Utils.Util.parseString(idx));
			}
			else
			{
				string str = Utils.Util.parseString(inPacket["objectidx"]);
				if(str.Length > 0)
				{
					inPacket["objectidx"] = str + "," + Utils.Util.parseString(idx);
				}
				else
				{
					inPacket["objectidx"] = Utils.Util.parseString(idx);
				}
			}
			
			return true;
		}

		/// <summary>
		/// 다중 객체 지정
		/// </summary>
		/// <param name="obj">객체</param>
		/// <returns>단일 객체는 '객체 인덱스'를, 다중 객체 지정은 '객체 인덱스1,객체인덱스2,...'</returns>
		public bool addObject(ObjectInfo obj)
		{
			if(obj == null) return false;
			if(obj.getmIdx() == 0) return false;
			// A null object or an index of 0 returns false without appending anything.
			return addObject(obj.getmIdx());
		}

		/// <summary>
		/// 아이템 추가
		/// </summary>
		/// <param name="oper">연산자</param>
		/// <param name="itemtype">아이템 타입</param>
		/// <param name="itemid">아이템 식별자</param>
		/// <param name="itemattr">아이템 속성</param>
		/// <param name="itemcount">아이템 수량</param>
		public void addItem(int oper, int itemtype, int itemid, int itemattr, long itemcount)
		{
			// Each call adds one entry to the array data. All five numbers are sent as strings.
			Hashtable item = new Hashtable();
			item.Add("operator", Utils.Util.parseString(oper));
			item.Add("itemtype", Utils.Util.parseString(itemtype));
			item.Add("itemid", Utils.Util.parseString(itemid));
			item.Add("itemattr", Utils.Util.parseString(itemattr));
			item.Add("itemcount", Utils.Util.parseString(itemcount));
			inArrayData.Add(item);
		}
		
		/// <summary>
		/// 아이템 추가
		/// </summary>
		/// <param name="oper">연산자</param>
		/// <param name="item">아이템</param>
		public void addItem(int oper, BaseItem item)
		{
			// item must not be null. Its four fields pass straight through to the overload above.
			addItem(oper, item.getType(), item.getId(), item.getAttr(), item.getCount());
		}
		
		public ItemResult getResult(int pos)
		{
			// pos indexes the returned items. Each call wraps a new ItemResult.
			return new ItemResult(getItem(pos));
		}
	}
}
