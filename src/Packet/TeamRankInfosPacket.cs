/*
 * Fetches team rankings with URL name "Team". The setRank* helpers fill the request for the whole
 * list, for one team, or for a team message keyed by auth key. The response gives TeamRank entries
 * plus MAXCOUNT and SORTTIME.
 */
using Jalvalio.Base;
using Jalvalio.Utils;
using Jalvalio.Data;

namespace Jalvalio.Packet
{
	public class TeamRankInfosPacket : BaseArrayPacket
	{
		public const string PACKET_ELEMENTNAME	= "teamrankinfos";
		public const string PACKET_ELEMENTNAME_SUB = "team";
		public const string PACKET_URLNAME = "Team";
		
		public const int SORT_DESC = 0;
		public const int SORT_ASC = 1;
		
		public const int CATEGORY_ALL = 0;
		public const int CATEGORY_MY = 1;
		public const int CATEGORY_TEAM = 2;
		/// <summary>
		/// Each backup category is the current one plus 100: CATEGORY_ALL 0 becomes 100 and
		/// CATEGORY_MY 1 becomes 101. CATEGORY_TEAM has no backup form.
		/// </summary>
		public const int CATEGORY_BACKUP_ALL = 100;
		public const int CATEGORY_BACKUP_MY = 101;
		
		override public string getElementSubName()
		{
			return PACKET_ELEMENTNAME_SUB;
		}
		
		override public string getUrlName()
		{
			return PACKET_URLNAME;
		}
		
		override public string getElementName()
		{
			return PACKET_ELEMENTNAME;
		}
		public void setTeamEventIdx(int idx)
		{
			inPacket.Add("teameventidx", idx);
		}

		public void setTeamDataIdx(long idx)
		{
			inPacket.Add("teamdataidx", idx);
		}


		public void setCategory(int category)
		{
			inPacket.Add("category", category);
		}

		public void setCount(int count)
		{
			inPacket.Add("count", count);
		}
		
		public void setPos(int pos)
		{
			inPacket.Add("pos", pos);
		}

		public void setAuthKey(string authkey)
		{
			inPacket.Add("authkey", authkey);
		}
		/// <summary>
		/// Paged form that sets category, event index, start position and count, like
		/// RankInfoPacket's All helpers but keyed by event index instead of rank id.
		/// </summary>
		public void setRankAllNow(int eventidx, int pos, int count)
		{
			setCategory(CATEGORY_ALL);
			setTeamEventIdx(eventidx);
			setPos(pos);
			setCount(count);
		}

		public void setRankAllBefore(int eventidx, int pos, int count)
		{
			setCategory(CATEGORY_BACKUP_ALL);
			setTeamEventIdx(eventidx);
			setPos(pos);
			setCount(count);
		}
		
		/// <summary>
		/// Single-team form: the team is chosen by its long data index within the event, and no
		/// position or count is set.
		/// </summary>
		public void setRankMyNow(int eventidx, long teamidx)
		{
			setCategory(CATEGORY_MY);
			setTeamEventIdx(eventidx);
			setTeamDataIdx(teamidx);
		}
		
		public void setRankMyBefore(int eventidx, long teamidx)
		{
			setCategory(CATEGORY_BACKUP_MY);
			setTeamEventIdx(eventidx);
			setTeamDataIdx(teamidx);
		}

		/// <summary>
		/// Uses CATEGORY_TEAM with the auth key and sets no event or team index.
		/// </summary>
		public void setRankMessage(string authkey)
		{
			setCategory(CATEGORY_TEAM);
			setAuthKey(authkey);
		}

		public int getTeamMaxCount()
		{
			return Util.parseInt(outPacket["MAXCOUNT"]);
		}
		
		public string getSortTime()
		{
			return Util.parseString(outPacket["SORTTIME"]);
		}
		
		public Jalvalio.Data.TeamRank getResult(int pos)
		{
			return new TeamRank(getItem(pos));
		}
		
		override public string ToString()
		{
			return string.Format("{0}, MAX:{1}, SORTTIME:{2}",base.ToString(),getTeamMaxCount(),getSortTime());
		}
	}
}
