using System;
using System.Collections;
using Jalvalio.Base;
using Jalvalio.Utils;

namespace Jalvalio.Data
{
	/// <summary>
	/// 랜덤 박스
	/// </summary>
	public class RandomBox
	{
		/** 	인덱스  */
		private long idx;
		/** 	타입  */
		private int type;
		/** 	박스 이름  */
		private System.String boxname;
		/** 	박스 설명  */
		private System.String desc;
		/** 	조건보상 처리결과  */
		private int optResult;
		/** 	조건보상 종류  */
		private int optType;
		/** 	조건보상 값  */
		private int optValue;
		/** 	초기지급 아이템 목록  */
		private System.Collections.ArrayList initItem;
		/** 	획득가가치 아이템 목록  */
		private System.Collections.ArrayList pointItem;
		/// <summary>
		/// Random box definition holding two item lists. Each list is built from a pair of
		/// comma-separated strings.
		/// </summary>
		public RandomBox(Hashtable data) 
		{
			idx = Util.parseLong(data["IDX"]);
			type = Util.parseInt(data["TYPE"]);
			boxname = Util.parseString(data["NAME"]);
			desc = Util.parseString(data["DESC"]);
			optResult = Util.parseInt(data["OPT_RESULT"]);
			optType = Util.parseInt(data["OPT_TYPE"]);
			optValue = Util.parseInt(data["OPT_VALUE"]);
			
			// The lists are created before parsing, so they are never null, even when the strings
			// hold no entries.
			initItem = new System.Collections.ArrayList();
			pointItem = new System.Collections.ArrayList();
			
			// Ids and counts pair by position: INIT_ITEMID "101,102" with INIT_ITEMCNT "3,1" gives
			// item 101 x3 and item 102 x1. A count list with fewer entries than its id list makes
			// the indexing throw.
			System.Collections.ArrayList itemids = Util.parseCommaString(data["INIT_ITEMID"]);
			System.Collections.ArrayList itemcnts = Util.parseCommaString(data["INIT_ITEMCNT"]);
			System.Collections.ArrayList pitemids = Util.parseCommaString(data["POINT_ITEMID"]);
			System.Collections.ArrayList pitemcnts = Util.parseCommaString(data["POINT_ITEMCNT"]);
			
			for (int i=0; i<itemids.Count; i++)
			{
				// Box items always get type 0 and attribute 0. Only the id and count come from the
				// server.
				initItem.Add(new BaseItem(0, Util.parseInt(itemids[i]), 0, Util.parseInt(itemcnts[i])));
			}
			
			for (int i=0; i<pitemids.Count; i++)
			{
				pointItem.Add(new BaseItem(0, Util.parseInt(pitemids[i]), 0, Util.parseInt(pitemcnts[i])));
			}
		}
		
		/// <returns> getter for idx: 인덱스 </returns>
		public long getIdx()
		{
			return idx;
		}
		
		/// <returns> getter for boxname: 박스이름 </returns>
		public System.String getName()
		{
			return boxname;
		}
		
		/// <returns> getter for type: 타입 </returns>
		public int getType()
		{
			return type;
		}

		
		/// <returns> getter for desc: 박스 설명 </returns>
		public System.String getDesc()
		{
			return desc;
		}
		
		/// <returns> 초기지급 아이템 </returns>
		public BaseItem getInitItem(int pos)
		{
			// pos must be from 0 to getInitItemCount() - 1. The list is filled only in the
			// constructor, so its count never changes afterward.
			return (BaseItem)initItem[pos];
		}
		
		/// <returns> 초기지급 아이템 수 </returns>
		public int getInitItemCount()
		{
			return initItem.Count;
		}
		
		/// <returns> getter for optResult: 조건보상 처리결과 </returns>
		public int getOptResult()
		{
			return optResult;
		}
		
		/// <returns> getter for optType: 조건보상 종류 </returns>
		public int getOptType()
		{
			return optType;
		}
		
		/// <returns> getter for optValue: 조건보상 값 </returns>
		public int getOptValue()
		{
			return optValue;
		}
		
		/// <returns> 획득가능한 아이템 </returns>
		public BaseItem getPointItem(int pos)
		{
			// pos must be from 0 to getPointItemCount() - 1. An out-of-range index throws.
			return (BaseItem)pointItem[pos];
		}
		
		/// <returns> 획득가능한 아이템 수 </returns>
		public int getPointItemCount()
		{
			return pointItem.Count;
		}
	}
}
