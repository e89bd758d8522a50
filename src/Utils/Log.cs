/*
 * Prints tagged, timestamped messages to the Unity console as "time::tag::message", but only while
 * JalvalioConfig debug mode is on; d, e and w map to normal, error and warning output.
 */
using System;
using UnityEngine;
namespace Jalvalio.Utils
{
	public class Log
	{
		public static void d(string tag, string msg)
		{
			if (JalvalioConfig.isDebug())
			{
				Debug.Log(DateTime.Now.ToString() + "::" + tag + "::" + msg);
			}
		}
		public static void d(string tag, object msg)
		{
			// msg is converted before the debug check, so a null msg throws even when logging is
			// off.
			Log.d(tag, msg.ToString());
		}
		public static void e(string tag, string msg)
		{
			if (JalvalioConfig.isDebug())
			{
				Debug.LogError(DateTime.Now.ToString() + "::" + tag + "::" + msg);
			}
		}
		public static void w(string tag, string msg)
		{
			if (JalvalioConfig.isDebug())
			{
				Debug.LogWarning(DateTime.Now.ToString() + "::" + tag + "::" + msg);
			}
		}
	}
}
