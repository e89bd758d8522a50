/*
 * @file			ObjectEffect.cs
 * @brief			
 * @date			2011-07-08
 * 
 * @history
 */
using System.Text;
using System.Collections;

namespace Jalvalio.Data
{
	/// <summary>
	/// An object effect record with a string id, an int type and an effect map parsed from the
	/// "{key=value,...}" text stored under OBJ_EFFECT.
	/// </summary>
	public class ObjectEffect
	{
		private string id;
		private int type;
		private Hashtable effect;
		
		/**
		 * 생성자.
		 * @param [in] key, value
		 */
		public ObjectEffect(Hashtable data)
		{
			id = Jalvalio.Utils.Util.parseString(data["OBJ_ID"]);
			type = Jalvalio.Utils.Util.parseInt(data["OBJ_TYPE"]);
			// The text is expanded once here, so the getEffect accessors read the map directly.
			effect = getEffectHash(Jalvalio.Utils.Util.parseString(data["OBJ_EFFECT"]));
		}
		
		/**
		 * 오브젝트 아이디
		 * @return string
		 */
		public string getId()
		{
			return id;
		}
		
		/**
		 * 오브젝트타입 값
		 * @return int
		 */
		public int getType()
		{
			return type;
		}
		
		/**
		* ItemEffect값
		* @return object
		*/
		public object getEffect(string key)
		{
			// Returns null for a missing key, as the Hashtable indexer does. Parsed values are
			// strings.
			return effect[key];
		}
		
		public string getEffectToString(string key)
		{
			return Jalvalio.Utils.Util.parseString(effect[key]);
		}
		
		public int getEffectToInt(string key)
		{
			return Jalvalio.Utils.Util.parseInt(effect[key]);
		}
		
		public long getEffectToLong(string key)
		{
			return Jalvalio.Utils.Util.parseLong(effect[key]);
		}
		
		/// <summary>
		/// Uses the same format as BaseObject.setSubData: "{a=1,b=2}", or "{}" when the map is
		/// empty, with entries in the Hashtable's enumeration order.
		/// </summary>
		private string setEffectHash(Hashtable data)
		{		
			StringBuilder temp = new StringBuilder();
			temp.Append("{");
			
			IDictionaryEnumerator ne = data.GetEnumerator();
			int count = 0;
			while (ne.MoveNext())
			{
				if (0 < count) 
				{
					temp.Append(",");
				}
				count++;
				temp.Append(ne.Key.ToString() + "=" + ne.Value.ToString());
			}
			
			temp.Append("}");
			return temp.ToString();
		}
		
		private Hashtable getEffectHash(string strEffect)
		{
			Hashtable data = new Hashtable();
			// "{speed=5, range=2}" yields speed→"5" and range→"2". Pieces without "=" are skipped,
			// and a repeated key makes Hashtable.Add throw.
			string strOption = strEffect.TrimStart('{').TrimEnd('}');
			string[] strOptions = strOption.Split(',');
			foreach(string strTemp in strOptions) 
			{
				string strNewVal = strTemp.Trim();
				string[] strOption2 = strNewVal.Split('=');
				if(strOption2.Length < 2)	continue;
				data.Add(strOption2[0], strOption2[1]);
			}
			
			return data;
		}
		
		public Hashtable getEffect()
		{
			// Returns the internal map itself, so changes made by the caller show up in later
			// getEffect calls.
			return effect;
		}
		
		/**
		* ItemEffect 문자열
		* @return String
		*/
		public string getEffectToString()
		{
			return setEffectHash(effect);
		}
		
		/**
		* 문자열 표시.
		*/
		public override string ToString()
		{
			return string.Format("[ObjectEffect]ID={0}, TYPE={1}", getId(), getType());
		}
	}
}
