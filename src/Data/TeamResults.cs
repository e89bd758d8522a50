/*
 * Holds a team operation result read from a response map: an error code, a result type and a team
 * data index.
 */
using System.Collections;
using Jalvalio.Base;

namespace Jalvalio.Data
{
	public class TeamResults
	{
		private int error;
		private int resulttype;
		private long teamdataidx;
		
		public TeamResults(Hashtable data)
		{
			// The error key here is uppercase "ERROR", unlike the lowercase "error" read by
			// ItemResult and ObjectResult.
			error = Jalvalio.Utils.Util.parseInt(data["ERROR"]);
			resulttype = Jalvalio.Utils.Util.parseInt(data["resulttype"]);
			teamdataidx = Jalvalio.Utils.Util.parseLong(data["teamdataidx"]);
		}
		
		public int getError()
		{
			return error;
		}
		
		public int getResultType()
		{
			return resulttype;
		}
		
		public long getTeamDataIdx()
		{
			return teamdataidx;
		}
	}
}
