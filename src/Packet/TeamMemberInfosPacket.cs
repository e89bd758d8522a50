/*
 * Lists team members with URL name "Team". The request takes a team data index, an event index and
 * a category, and getResult wraps each parsed "team" entry as a TeamMember.
 */
using Jalvalio.Base;
using Jalvalio.Utils;

namespace Jalvalio.Packet
{
	public class TeamMemberInfosPacket : BaseArrayPacket
	{
		public const string PACKET_ELEMENTNAME	= "teammemberinfos";
		public const string PACKET_ELEMENTNAME_SUB = "team";
		public const string PACKET_URLNAME = "Team";
		
		public const int CATEGORY_INFO_NOW = 0;
		public const int CATEGORY_INFO_BEFORE = 100;
		
		
		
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

		/// <summary>
		/// Team data indices are long, while event indices are int.
		/// </summary>
		public void setTeamDataIdx(long idx)
		{
			inPacket.Add("teamdataidx", idx);
		}

		public void setTeamEventIdx(int idx)
		{
			inPacket.Add("teameventidx", idx);
		}
		public void setCategory(int category)
		{
			inPacket.Add("category", category);
		}
		
		/// <summary>
		/// Obsolete with the error flag set, so calls fail to compile; getResult builds the same
		/// object.
		/// </summary>
		[System.Obsolete("use getResult()", true)]
		public Jalvalio.Data.TeamMember getTeamMember(int pos)
		{
			return new Jalvalio.Data.TeamMember(getItem(pos));
		}

		public Jalvalio.Data.TeamMember getResult(int pos)
		{
			return new Jalvalio.Data.TeamMember(getItem(pos));
		}
	}
}
