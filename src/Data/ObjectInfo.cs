/*
 * Extends BaseObject with an index and time read from a hashtable record, and writes only the
 * index back when converting to a hashtable.
 */
using Jalvalio.Base;
using Jalvalio.Utils;
using System.Collections;
namespace Jalvalio.Data
{
	public class ObjectInfo : BaseObject
	{
		private long mIdx;

		private string mTime;

		public ObjectInfo(Hashtable data) : base(data)
		{
			this.mIdx = Util.parseLong(data["IDX"]);
			this.mTime = Util.parseString(data["REG_DATE"]);
		}

		/// <summary>
		/// The index stays zero and the time null here, since only the hashtable constructor fills
		/// them.
		/// </summary>
		public ObjectInfo(int type, string name) : base(type, name)
		{
		}

		public long getmIdx()
		{
			return this.mIdx;
		}

		public void setmIdx(long mIdx)
		{
			this.mIdx = mIdx;
		}

		public string getmTime()
		{
			return this.mTime;
		}

		public override Hashtable toHashMap()
		{
			Hashtable hashtable = base.toHashMap();
			// Hashtable.Add throws if the base table already has an IDX key; the REG_DATE time is
			// not written back.
			hashtable.Add("IDX", this.mIdx);
			return hashtable;
		}
	}
}
