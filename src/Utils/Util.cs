/*
 * Conversion helpers that never throw on bad numbers: they log the exception and return 0. Also a
 * comma splitter and point-based sorting for Rank lists.
 */
using System;
using Jalvalio.Data;
using System.Collections;
using System.Collections.Generic;

namespace Jalvalio.Utils
{
	public class Util {
		/// <summary>
		/// Convert.ToInt32 returns 0 for a null string. Non-numeric or overflowing text throws, is
		/// logged, and also gives 0; for example, "12a" gives 0.
		/// </summary>
		public static int parseInt(string s) {
			int ret = 0;
			try{
				ret = Convert.ToInt32(s);
			}catch(Exception e){
				Log.d("Utils-parseInt", e.ToString());
			}

			return ret;
		}

		/// <summary>
		/// A null object gives 0 without logging; anything else goes through its ToString text.
		/// </summary>
		public static int parseInt(object s) {
			if(s != null)
				return parseInt(s.ToString());
			else
				return 0;
		}

		public static long parseLong(string s) {
			long ret = 0;
			try{
				ret = Convert.ToInt64(s);
			}catch(Exception e){
				Log.d("Utils-parseLong", e.ToString());
			}

			return ret;
		}

		public static long parseLong(object s) {
			if(s != null)
				return parseLong(s.ToString());
			else
				return 0;
		}

		public static string parseString(object s) {
			return Convert.ToString(s);
		}

		/// <summary>
		/// True for null, for "", and for the literal text "null".
		/// </summary>
		public static bool isNullOrEmpty(string s) {
			bool ret = string.IsNullOrEmpty(s);

			if(!ret) {
				ret = s.Equals("null");

				if(ret)
					ret = true;
			}

			return ret;
		}
		
		/// <summary>
		/// Keeps empty pieces: "a,,b" gives "a", "", "b", and "" gives one empty string. A null
		/// argument throws NullReferenceException at ToString.
		/// </summary>
		public static ArrayList parseCommaString(object data) {
			ArrayList list = new ArrayList();
			
			int beginIndex = 0;
			int endIndex = 0;
			string s = data.ToString();
			
			while (endIndex != -1)
			{
				endIndex = s.IndexOf(",", beginIndex);
				if(endIndex != -1)
					list.Add(s.Substring(beginIndex, endIndex - beginIndex));
				else
					list.Add(s.Substring(beginIndex));
				// When no comma was found, endIndex is -1, so the loop ends after the last piece
				// is added.
				beginIndex = endIndex + 1;
			}
			
			return list; 
		}

		/// <summary>
		/// A sort of 1 means ascending by point and 0 means descending; any other value leaves the
		/// list unchanged. Elements that are not Rank make the cast in the comparer throw.
		/// </summary>
		public static void rankSort(ref ArrayList list, int sort) {
			if(sort == 1) {
				list.Sort(0, list.Count, new RankCompareAsc());
			}else if(sort == 0) {
				list.Sort(0, list.Count, new RankCompareDesc());
			}
		}

		private class RankCompareDesc : IComparer {
			public int Compare(object x, object y) {
				Rank rx = (Rank) x;
				Rank ry = (Rank) y;
				
				// Swapping the operands gives the highest point first.
				return ry.getPoint().CompareTo(rx.getPoint());
			}
		}
		
		private class RankCompareAsc : IComparer {
			public int Compare(object x, object y) {
				Rank rx = (Rank) x;
				Rank ry = (Rank) y;
				
				return rx.getPoint().CompareTo(ry.getPoint());
			}
		}
	}
}
