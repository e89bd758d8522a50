using System;
using System.Collections;
using Jalvalio.Utils;

namespace Jalvalio.Data
{
	/// <summary>
	/// 팀 랭킹 정보
	/// </summary>
	public class TeamRank
	{
		/** 	랭킹  */
		private int rank;
		/** 	팀식별자  */
		private int teamidx;
		/** 	팀이름  */
		private System.String teamname;
		/** 	팀장  */
		private System.String leaderseq;
		/** 	팀원수  */
		private int membercount;
		/** 	포인트  */
		private long point;
		/** 	아무나 가입 가능 여부  */
		private int open;

		/// <summary>
		/// One row of a team ranking list. The team total comes from the SUM key, and the team id
		/// comes from TEAMDATA_IDX, the same key Team reads.
		/// </summary>
		public TeamRank(Hashtable data) 
		{
			rank = Util.parseInt(data["RANK"]);
			teamidx = Util.parseInt(data["TEAMDATA_IDX"]);
			teamname  = Util.parseString(data["TEAM_NAME"]);
			leaderseq = Util.parseString(data["LEADER_SEQ"]);
			membercount = Util.parseInt(data["MEMBER_COUNT"]);
			// Point is kept as a long, so large totals fit.
			point = Util.parseLong(data["SUM"]);
			open = Util.parseInt(data["TEAM_OPEN"]);
		}
		
		/// <returns> getter for leaderseq: 팀장 </returns>
		public System.String getLeaderseq()
		{
			return leaderseq;
		}
		
		/// <returns> getter for membercount: 팀원수 </returns>
		public int getMembercount()
		{
			return membercount;
		}
		
		/// <returns> getter for point: 포인트 </returns>
		public long getPoint()
		{			
			return point;
		}
		
		/// <returns> getter for rank: 랭킹 </returns>
		public int getRank()
		{
			return rank;
		}
		
		/// <returns> getter for teamidx: 팀식별자 </returns>
		public int getTeamidx()
		{
			return teamidx;
		}
		
		/// <returns> getter for teamname: 팀이름 </returns>
		public System.String getTeamname()
		{
			return teamname;
		}

		/// <returns> getter for open: 가입정책 1=무조건가입, 0=허락 필요 </returns>
		public int getJoinPolicy()
		{
			// Same values as Team.JOIN_PUBLIC (1) and Team.JOIN_PRIVATE (0), returned unchecked.
			return open;
		}
	
		public override System.String ToString()
		{
			return string.Format("[TeamRank]RANK:{0}, POINT:{1}, TEMID:{2}, NAME:{3},COUNT:{4}, LEADER:{5}", getRank(), getPoint(), getTeamidx(), getTeamname(), getMembercount(), getLeaderseq());
		}
	}
}
