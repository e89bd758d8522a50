/*
 * Fetches team information with URL name "Team" for a category. getResult wraps each parsed "team"
 * entry as a Team.
 */
using Jalvalio.Base;

namespace Jalvalio.Packet
{
	public class TeamInfosPacket : BaseArrayPacket
	{
		public const string PACKET_ELEMENTNAME	= "teaminfos";
		public const string PACKET_ELEMENTNAME_SUB = "team";
		public const string PACKET_URLNAME = "Team";
		
		public const int CATEGORY_INFO_NOW = 0;
		/// <summary>
		/// The earlier-period category is the current one plus 100, the same pattern as in the rank
		/// packets.
		/// </summary>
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
		
		public void setCategory(int category)
		{
			inPacket.Add("category", category);
		}

		public Jalvalio.Data.Team getResult(int pos)
		{
			return new Jalvalio.Data.Team(getItem(pos));
		}
	}
}
