using System;
using System.Collections;
using Jalvalio.Utils;

namespace Jalvalio.Data
{
	/// <summary>
	/// 텍스트
	/// </summary>
	public class Text
	{
		/**	텍스트 ID */
		private int id;
		/**	텍스트 타입 */
		private int type;
		/**	텍스트 */
		private System.String text;
		
		/// <summary>
		/// One text row: id, numeric type and the string itself.
		/// </summary>
		public Text(Hashtable data) 
		{
			id = Util.parseInt(data["TEXT_ID"]);
			type = Util.parseInt(data["TEXT_TYPE"]);
			text = Util.parseString(data["TEXT"]);
		}
		
		/// <returns> 식별자 </returns>
		public int getId()
		{
			return id;
		}
		
		/// <returns> 텍스트 </returns>
		public System.String getText()
		{
			return text;
		}
		
		/// <returns> 텍스트 타입 </returns>
		public int getType()
		{
			return type;
		}
		
		public override System.String ToString()
		{
			// "" + getType() turns the type into a string. The printed result matches passing the
			// int directly.
			return string.Format("[Text]ID:{0}, TYPE:{1}, TEXT:{2}", getId(), "" + getType(), getText());
		}
	}
}
