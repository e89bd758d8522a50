/*
 * @file			BaseObject.cs
 * @brief			
 * @date			2011-07-08
 * 
 * @history
 */
using System;
using System.Collections;
using System.Text;
using Jalvalio.Utils;

namespace Jalvalio.Base
{
	/// <summary>
	/// Holds a numeric type, a name and a string property map. The map travels as one flattened
	/// "{key=value,...}" string and is parsed back from that string.
	/// </summary>
	public class BaseObject
	{
		private int			mObjectType;
		private string		mObjectName;
		
		/// <summary>
		/// The property map is protected so subclasses can use it. When it is built by getSubData,
		/// both keys and values are strings.
		/// </summary>
		protected Hashtable	mMapData;
	
		public BaseObject(int type, string name)
		{
			mObjectType = type;
			mObjectName = name;
			mMapData = new Hashtable();
		}
		
		/// <summary>
		/// Rebuilds an object from a map with OBJECT_TYPE, OBJECT_NAME and OBJECT_DATA entries, the
		/// same shape toHashMap produces.
		/// </summary>
		public BaseObject(Hashtable data)
		{
			mObjectType = Util.parseInt(data["OBJECT_TYPE"]);
			mObjectName = Util.parseString(data["OBJECT_NAME"]);
			mMapData = getSubData(Util.parseString(data["OBJECT_DATA"]));
		}
		
		/**
		 * 데이터 객체 가져오기.
		 * @param [in] strData 파싱할 스트링
		 * @param [out] 맵
		 */
		private Hashtable getSubData(string strData)
		{
			Hashtable data = new Hashtable();
			// Example: "{hp=10, atk=3}" is stripped to "hp=10, atk=3", split into "hp=10" and "
			// atk=3", trimmed, and split on "=" to give hp→"10" and atk→"3". A piece without "="
			// is skipped, and a repeated key makes Hashtable.Add throw.
			string strOption = strData.TrimStart('{').TrimEnd('}');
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
		
		/**
		 * 데이타 객체에서 객체 설정하기.
		 * @param [in] 
		 * @param [out] 스트링
		 */
		private string setSubData(Hashtable data)
		{
			StringBuilder temp = new StringBuilder();
			temp.Append("{");
			
			// Hashtable enumeration order is not fixed, so entries may come out in a different
			// order than they were added; getSubData does not depend on order.
			IDictionaryEnumerator ne = data.GetEnumerator();
			int count = 0;
			while (ne.MoveNext())
			{
				// A comma goes before every entry except the first. Two entries give "{a=1,b=2}"
				// and an empty map gives "{}".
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
		
		public int getmObjectType()									{	return mObjectType;							}
		public string getmObjectName()								{	return mObjectName; 						}
		public string getDataToString(string key)					{	return Util.parseString(mMapData[key]); 	}
		public int getDataToInt(string key)							{	return Util.parseInt(getDataToString(key));	}
		public long getDataToLong(string key)						{	return Util.parseLong(getDataToString(key));}
		/// <summary>
		/// Hashtable.Add throws if the key is already present, so to replace a value, call
		/// removeData first.
		/// </summary>
		public void setDataToString(string key, string val)			{	mMapData.Add(key, val);						}
		public void setDataToInt(string key, int val)				{	setDataToString(key, Util.parseString(val));}
		public void setDataToLong(string key, long val)				{	setDataToString(key, Util.parseString(val));}
		public void removeData(string key)							{	mMapData.Remove(key);						}
		public bool containsData(string key)						{	return mMapData.ContainsKey(key);			}
		public int getDataCount()									{	return mMapData.Count;						}
		public void getDataClear()									{	mMapData.Clear();							}
		public string getDataToString()								{	return setSubData(mMapData); 				}
		
		/**
		 * Hashmap으로 변환
		 * @return Hashmap<String, String>
		 */
		public virtual Hashtable toHashMap()
		{
			// OBJECT_DATA holds the flattened map string, which the Hashtable constructor parses
			// back.
			Hashtable data = new Hashtable();
			
			data.Add("OBJECT_TYPE", mObjectType);
			data.Add("OBJECT_NAME", mObjectName);
			data.Add("OBJECT_DATA", setSubData(mMapData));
			return data;
		}
		
		/**
		 * 문자열 표시.
		 */
		public override string ToString()
		{
			// The COUNT field is filled with the flattened property string from setSubData.
			return string.Format("[BaseObject]TYPE:{0}, NAME:{1}, COUNT:{2}", getmObjectType(), getmObjectName(), setSubData(mMapData));
		}
	}
}
