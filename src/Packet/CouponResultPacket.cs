/*
 * Sends a coupon code and reads back per-item results. setCode puts the code into inPacket, and
 * the three overrides give the base class the URL name and element names. getResult wraps a
 * returned item row in an EventResult.
 */
using System;
using Jalvalio;
using Jalvalio.Base;
using Jalvalio.Data;

namespace Jalvalio.Packet
{
	/// <summary>
	/// 아이템 쿠폰 사용 결과
	/// </summary>
	public class CouponResultPacket : BaseArrayPacket
	{
		public const string PACKET_ELEMENTNAME = "couponresult";
		public const string PACKET_ELEMENTNAME_SUB = "item";
		public const string PACKET_URLNAME = "Event";
		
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
		/// 쿠폰코드
		/// </summary>
		/// <param name="code">쿠폰코드</param>
		public void setCode(System.String code)
		{
			inPacket.Add("code", code);  
		}
		
		/// <summary>
		/// 처리 결과
		/// </summary>
		/// <param name="pos">결과 위치</param>
		/// <returns> 처리 결과</returns>
		public EventResult getResult(int pos)
		{
			// Each call builds a new EventResult from the row at pos. getItemCount gives the
			// number of rows to index over.
			return new EventResult(getItem(pos));
		}
		
		public override System.String ToString()
		{
			return string.Format("[EventResultInfosPacket]ERROR:{0}, TIME:{1}, COUNT:{2}", getError(), getTime(), getItemCount());
		}
	}
}
