/*
 * Builds a batch of user log entries to send under the "User" URL name, with one map per entry
 * holding type, name, message and two long parameters. The public addLog overloads accept only
 * types of MIN_TYPE or above and fill missing fields with " " and 0. addLogFriendRequest skips
 * that check to queue a type 1 entry.
 */
using System.Collections;
using Jalvalio.Base;
using Jalvalio.Utils;
using Jalvalio.Data;

namespace Jalvalio.Packet
{
	public class UserLogDataPacket : BaseArrayPacket
	{
		public const string PACKET_ELEMENTNAME = "userlogdata";
		public const string PACKET_ELEMENTNAME_SUB = "log";
		public const string PACKET_URLNAME = "User";
		public const int MIN_TYPE = 1000;
		
		public override string getElementSubName()
		{
			return PACKET_ELEMENTNAME_SUB;
		}
		
		public override string getUrlName()
		{
			return PACKET_URLNAME;
		}
	
		public override string getElementName()
		{
			return PACKET_ELEMENTNAME;
		}
		
		public bool addLog(int type, string name, string message, long lparam, long rparam)
		{
			// Example: type 999 returns false and queues nothing, while type 1000 is accepted.
			if(MIN_TYPE > type)		return false;
			return addLogs(type, name, message, lparam, rparam);
		}
		
		private bool addLogs(int type, string name, string message, long lparam, long rparam)
		{
			Hashtable data = new Hashtable();
			data.Add("type", type);
			data.Add("name", name);
			data.Add("message", message);
			data.Add("lparam", lparam);
			data.Add("rparam", rparam);
			inArrayData.Add(data);
			return true;
		}
		
		public bool addLog(int type, string name, string message)
		{
			return addLog(type, name, message, 0, 0);
		}
		
		public bool addLog(int type, string name)
		{
			// The message defaults to a single space rather than an empty string.
			return addLog(type, name, " ", 0L, 0L);
		}
		
		public bool addLogFriendRequest(string friendloginid)
		{
			// Type 1 is below MIN_TYPE, so this calls addLogs directly. The friend's login id goes
			// in the name field, matching TYPE_FRIENDREQUEST in UserLogInfoPacket.
			return addLogs(1, friendloginid, " ", 0L, 0L);
		}
	}
}
