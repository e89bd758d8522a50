/*
 * @file			ObjectResult.cs
 * @brief			
 * @date			2011-07-08
 * 
 * @history
 */
using System.Collections;

namespace Jalvalio.Data
{
	/// <summary>
	/// Result of one object operation, read from a response item: error code, operator, object
	/// index and object name.
	/// </summary>
	public class ObjectResult
	{
		private int error;
		private int _operator;
		private long idx;
		private string name;
	
		public ObjectResult(Hashtable data)
		{
			this.error = Jalvalio.Utils.Util.parseInt(data["error"]);
			this._operator = Jalvalio.Utils.Util.parseInt(data["operator"]);
			// IDX is read as a long and is the same key ObjectDataPacket.addObjectDel sends to
			// delete an object.
			this.idx = Jalvalio.Utils.Util.parseLong(data["IDX"]);
			this.name = Jalvalio.Utils.Util.parseString(data["OBJECT_NAME"]);
		}
		
		/**
		 * error
		 * @return int
		 */
		public int getError()
		{
			return error;
		}
	
		/**
		 * operator
		 * @return int
		 */
		public int getOperator()
		{
			return _operator;
		}

		/**
		 * name
		 * @return String
		 */
		public string getName()
		{
			return name;
		}
		
		/**
		 * IDX
		 * @return
		 */
		public long getIdx()
		{
			return idx;
		}
	}
}
