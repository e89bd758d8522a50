/*
 * Reads one response row from ItemObjectDataPacket into typed fields. The item values come from
 * BaseItem's Hashtable constructor, and the row's datatype, error and operator are added alongside
 * them. The object index and name are set only when present. ToString picks item or object
 * formatting based on datatype.
 */
using System;
using System.Collections;
using Jalvalio.Base;
using Jalvalio.Utils;
namespace Jalvalio.Data
{
	public class ItemObjectResult : BaseItem
	{
		private int error;
		private int _operator;
		private long idx;
		private string name;
		private string datatype;
		/// <summary>
		/// The base constructor runs first and throws ArgumentNullException on a null row.
		/// </summary>
		public ItemObjectResult(Hashtable data) : base(data)
		{
			this.datatype = Util.parseString(data["datatype"]);
			this.error = Util.parseInt(data["error"]);
			this._operator = Util.parseInt(data["operator"]);
			// Rows without IDX leave idx at 0, and rows without OBJECT_NAME leave name null.
			if (data["IDX"] != null)
			{
				this.idx = Util.parseLong(data["IDX"]);
			}
			if (data["OBJECT_NAME"] != null)
			{
				this.name = Util.parseString(data["OBJECT_NAME"]);
			}
		}
		public int getError()
		{
			return this.error;
		}
		public int getOperator()
		{
			return this._operator;
		}
		public string getDataType()
		{
			return this.datatype;
		}
		public string getName()
		{
			return this.name;
		}
		public long getIdx()
		{
			return this.idx;
		}
		public override string ToString()
		{
			// Only the exact string "item" selects the item format; any other datatype prints the
			// object index and name.
			if (this.getDataType().Equals("item"))
			{
				return string.Format("[ItemObjectDataResult] DATATYPE:{0}, ERROR:{1}, OPERATOR:{2}, ITEM:{3}", this.getDataType(), this.getError(), this.getOperator(), base.ToString());
			}
			return string.Format("[ItemObjectDataResult] DATATYPE:{0}, ERROR:{1}, OPERATOR:{2}, OBJECT:Id({3}), Name({4})", this.getDataType(), this.getError(), this.getOperator(), this.getIdx(), this.getName());
		}
	}
}
