/*
 * A packet for event results, sent under the "Event" URL name with "eventresult" and "event"
 * element names. Callers set a category and an event index on the request, then read each returned
 * item by position as an EventResult.
 */
using Jalvalio.Base;
using Jalvalio.Utils;
using Jalvalio.Data;

namespace Jalvalio.Packet
{
	public class EventResultPacket : BaseArrayPacket
	{
		public const string PACKET_ELEMENTNAME = "eventresult";
		public const string PACKET_ELEMENTNAME_SUB = "event";
		public const string PACKET_URLNAME = "Event";
		
		/// <summary>
		/// These are the values intended for setCategory: 1 for a single result, 2 for a result
		/// list.
		/// </summary>
		public const int CATEGORY_RESULTLIST = 2;
		public const int CATEGORY_RESULT = 1;
		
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
		
		public void setCategory(int category)
		{
			inPacket.Add("category", category);
		}
		
		public void setEventIdx(int idx)
		{
			inPacket.Add("eventidx", idx);
		}
		
		public EventResult getResult(int pos)
		{
			return new EventResult(getItem(pos));
		}

		public override string ToString()
		{
			// The label says EventResultInfosPacket, and COUNT is the number of returned items.
			return string.Format("[EventResultInfosPacket]ERROR:{0}, TIME:{1}, COUNT:{2}", getError(), getTime(), getItemCount());
		}
	}
}
