/*
 * Fetches ranking lists with URL name "Rank". The caller fills type, category, position and count,
 * either directly or through the setRank* helpers, and may add friends' auth sequences to the
 * array payload. It then reads Rank entries with getResult, plus MAXCOUNT and SORTTIME from the
 * response.
 */
using System.Collections;
using Jalvalio.Base;
using Jalvalio.Utils;

namespace Jalvalio.Packet
{
	public class RankInfoPacket : BaseArrayPacket
	{
		public const string PACKET_ELEMENTNAME	= "ranksinfo";
		public const string PACKET_ELEMENTNAME_SUB = "rank";
		public const string PACKET_URLNAME = "Rank";

		public const int SORT_DESC = 0;
		public const int SORT_ASC = 1;
		
		public const int CATEGORY_ALL = 0;
		public const int CATEGORY_FRIEND = 1;
		public const int CATEGORY_MY = 2;
		public const int CATEGORY_MY_ALLRANK = 3;
		/// <summary>
		/// Each backup category is the current one plus 100; for example, CATEGORY_FRIEND 1 becomes
		/// CATEGORY_BACKUP_FRIEND 101. The *Before helpers use these.
		/// </summary>
		public const int CATEGORY_BACKUP_ALL = 100;
		public const int CATEGORY_BACKUP_FRIEND = 101;
		public const int CATEGORY_BACKUP_MY = 102;
		public const int CATEGORY_BACKUP_MY_ALLRANK = 103;
		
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

		public void setRankID(int id)
		{
			// The rank id is sent in the "type" field.
			inPacket.Add("type", id);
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
		
		public void addFriend(string authseq)
		{
			// Each call appends one "AUTH_SEQ" entry, so a friend list is sent as one array
			// element per friend.
			Hashtable data = new Hashtable();
			data.Add("AUTH_SEQ", authseq);
			inArrayData.Add(data);		
		}
		
		public int getRankMaxCount()
		{
			return Util.parseInt(outPacket["MAXCOUNT"]);
		}
		
		public string getSortTime()
		{
			return Util.parseString(outPacket["SORTTIME"]);
		}
		
		[System.Obsolete("use getResult()", true)]
		public Jalvalio.Data.Rank getRank(int pos)
		{
			return new Jalvalio.Data.Rank(getItem(pos));
		}
		
		public Jalvalio.Data.Rank getResult(int pos)
		{
			return new Jalvalio.Data.Rank(getItem(pos));
		}
		
		/// <summary>
		/// The All helpers set category, rank id, start position and count. The Friend and My
		/// helpers set only category and rank id.
		/// </summary>
		public void setRankAllNow(int rankID, int pos, int count)					{setCategory(CATEGORY_ALL);				setRankID(rankID);	setPos(pos);	setCount(count);			}
		public void setRankAllBefore(int rankID, int pos, int count)				{setCategory(CATEGORY_BACKUP_ALL);		setRankID(rankID);	setPos(pos);	setCount(count);			}
		public void setRankFriendNow(int rankID)										{setCategory(CATEGORY_FRIEND);			setRankID(rankID);												}
		public void setRankFriendBefore(int rankID)									{setCategory(CATEGORY_BACKUP_FRIEND);	setRankID(rankID);												}
		/// <summary>
		/// The My helpers use the MY_ALLRANK categories 3 and 103, not CATEGORY_MY 2.
		/// </summary>
		public void setRankMyNow(int rankID)											{setCategory(CATEGORY_MY_ALLRANK);		setRankID(rankID);												}
		public void setRankMyBefore(int rankID)										{setCategory(CATEGORY_BACKUP_MY_ALLRANK);	setRankID(rankID);										}
		
		override public string ToString()
		{
			return string.Format("{0}, MAX:{1}, SORTTIME:{2}",base.ToString(),getRankMaxCount(),getSortTime());
		}

	}
}
