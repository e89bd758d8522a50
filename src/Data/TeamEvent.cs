using System;
using System.Collections;
using Jalvalio.Utils;

namespace Jalvalio.Data
{
	/// <summary>
	/// Team event definition: name, image, member cap, time window and the join policy for teams in
	/// it.
	/// </summary>
	public class TeamEvent
	{
		/** 	인덱스 */
		private int idx;
		/** 	이벤트 이름 */
		private System.String eventname;
		/** 	이벤트 이미지 */
		private System.String eventimgurl;
		/** 	이벤트별 인원 제한 */
		private int maxmember; 
		
		/** 시작 시간 */
		private System.String timestart;
		/** 종료 시간 */
		private System.String timeend;
		
		/** 아무나 가입 가능 여부  */
		private int open;
		
		public TeamEvent(Hashtable data) 
		{
			idx = Util.parseInt(data["IDX"]);
			// The event name is read from the TEAM_NAME key, not from an event-specific key.
			eventname = Util.parseString(data["TEAM_NAME"]);
			eventimgurl = Util.parseString(data["IMG_URL"]);
			maxmember = Util.parseInt(data["MAX_CNT"]);
			// Start and end times stay as the server's strings. Nothing here parses or compares
			// them.
			timestart = Util.parseString(data["ST_TIME"]);
			timeend = Util.parseString(data["ED_TIME"]);
			open = Util.parseInt(data["TEAM_OPEN"]);
		}
		
		/// <returns> getter for eventimgurl: 이벤트 이미지 </returns>
		public System.String getEventimgurl()
		{
			return eventimgurl;
		}
		
		/// <returns> getter for eventname: 이벤트 이름 </returns>
		public System.String getEventname()
		{
			return eventname;
		}

		/// <returns> getter for idx: 인덱스 </returns>
		public int getIdx()
		{
			return idx;
		}
		
		/// <returns> getter for maxmember: 이벤트별 인원 제한 </returns>
		public int getMaxmember()
		{
			return maxmember;
		}
		
		/// <returns> getter for timestart: 시작시간 </returns>
		public System.String getTimestart()
		{
			return timestart;
		}
		
		/// <returns> getter for timeend: 종료시간 </returns>
		public System.String getTimeend()
		{
			return timeend;
		}
		
		/// <returns> getter for open: 가입정책 1=무조건가입, 0=허락 필요 </returns>
		public int getJoinPolicy()
		{
			// Same values as Team.JOIN_PUBLIC and Team.JOIN_PRIVATE.
			return open;
		}
		
		public override System.String ToString()
		{
			return string.Format("[TeamEvent]ID:{0}, NAME:{1}, MAX:{2}, URL:{3}", getIdx(), getEventname(), getMaxmember(), getEventimgurl());
		}
	}
}
