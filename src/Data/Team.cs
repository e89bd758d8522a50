using System;
using System.Collections;
using Jalvalio.Utils;

namespace Jalvalio.Data
{
	/// <summary>
	/// 팀 정보
	/// </summary>
	public class Team
	{
		/** 	팀가입 => 무조건가입: TEAM_OPEN = 1 */
		public const int JOIN_PUBLIC 				= 1;
		/** 	팀가입 => 허락후가입: TEAM_OPEN = 0 */
		public const int JOIN_PRIVATE 				= 0;
		/** 	인덱스  */
		private long idx;

		/** 	팀 이름  */
		private System.String teamname;

		/** 	이벤트 인덱스  */
		private int eventidx;

		/** 	팀생성자 SEQ  */
		private System.String leaderseq;
		
		/** 아무나 가입 가능 여부  */
		private int open;
		
		/// <summary>
		/// Fills the team from one server row. Keys must match the server's column names exactly,
		/// and TEAM_OPEN carries the join policy.
		/// </summary>
		public Team(Hashtable data) 
		{
			idx = Util.parseLong(data["TEAMDATA_IDX"]);
			teamname = Util.parseString(data["TEAM_NAME"]);
			eventidx = Util.parseInt(data["TEAMEVENT_IDX"]);
			leaderseq = Util.parseString(data["LEADER_SEQ"]);
			open = Util.parseInt(data["TEAM_OPEN"]);
		}
		
		/// <returns> getter for eventidx: 이벤트 인덱스 </returns>
		public int getEventidx()
		{
			return eventidx;
		}
		
		/// <returns> getter for idx: 인덱스 </returns>
		public long getIdx()
		{
			return idx;
		}
		
		/// <returns> getter for leaderseq: 팀생성자 SEQ </returns>
		public System.String getLeaderseq()
		{
			return leaderseq;
		}
		
		/// <returns> getter for teamname: 팀 이름 </returns>
		public System.String getTeamname()
		{
			return teamname;
		}
		
		/// <returns> getter for open: 가입정책 1=무조건가입, 0=허락 필요 </returns>
		public int getJoinPolicy()
		{
			// Compare against JOIN_PUBLIC (1) or JOIN_PRIVATE (0). The raw value is returned
			// without checking that it is one of these.
			return open;
		}
	
		public override System.String ToString()
		{
			// The join policy is not included in this text.
			return string.Format("[Team]EVENTID:{0}, TEAMID:{1}, NAME:{2}, LEADER:{3}", getEventidx(), getIdx(), getTeamname(), getLeaderseq());
		}
	}
}
