/*
 * Holds process-wide static settings read by the packet, transport and logging code: server
 * address, connect timeout, debug flag, game ID, secret key and default secret level. Each value
 * takes effect when it is read, so a new default level applies only to packets constructed
 * afterwards.
 */
namespace Jalvalio
{
	public class JalvalioConfig
	{
		private static string serverHost = "127.0.0.1";
		private static int serverPort = 8080;
		/// <summary>
		/// Stored in milliseconds; the default of 20000 is 20 seconds.
		/// </summary>
		private static int connectTimeout = 20000;
		private static bool debug = true;
		private static string gameID;
		private static string secretKey;
		private static int secretLevel = Base.BasePacket.SECRET_BASE64;
		public static void setServerHost(string serverHost)
		{
			JalvalioConfig.serverHost = serverHost;
		}
		public static string getServerHost()
		{
			return JalvalioConfig.serverHost;
		}
		public static void setServerPort(int serverPort)
		{
			JalvalioConfig.serverPort = serverPort;
		}
		public static int getServerPort()
		{
			return JalvalioConfig.serverPort;
		}
		public static string getURL()
		{
			return string.Format("http://{0}:{1}/GWSServer/services/", JalvalioConfig.serverHost, JalvalioConfig.serverPort);
		}
		public static void setConnectTimeout(int seconds)
		{
			// Takes seconds; for example, 30 is stored as 30000 ms, which MainRunnable uses as its
			// deadline.
			JalvalioConfig.connectTimeout = seconds * 1000;
		}
		public static int getConnectTimeout()
		{
			return JalvalioConfig.connectTimeout;
		}
		public static void setDebug(bool isDebug)
		{
			JalvalioConfig.debug = isDebug;
		}
		public static bool isDebug()
		{
			return JalvalioConfig.debug;
		}
		public static void setSecret(string gameid, string secretkey)
		{
			JalvalioConfig.gameID = gameid;
			// Until this is called both values are null, and AES packets go out with the keyless
			// "S128/" header.
			JalvalioConfig.secretKey = secretkey;
		}
		public static string getSecretKey()
		{
			return JalvalioConfig.secretKey;
		}
		public static string getGameID()
		{
			return JalvalioConfig.gameID;
		}
		public static void setDefaultSecretLevel(int secretlevel)
		{
			JalvalioConfig.secretLevel = secretlevel;
		}
		public static int getDefaultSecretLevel()
		{
			return JalvalioConfig.secretLevel;
		}
	}
}
