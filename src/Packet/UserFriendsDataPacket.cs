/*
 * Adds or removes friends with URL name "User". The operation code goes in the request's "TYPE"
 * field, and each friend becomes one table of id, name and url in the array payload.
 */
using System.Collections;
using Jalvalio.Base;
using Jalvalio.Utils;

namespace Jalvalio.Packet
{
	public class UserFriendsDataPacket : BaseArrayPacket
	{
		public const string PACKET_ELEMENTNAME		= "userfriendsdata";
		public const string PACKET_ELEMENTNAME_SUB	= "friend";
		public const string PACKET_URLNAME	= "User";
		public const int CATEGORY_ADD = 0; 
		public const int CATEGORY_REMOVE = 1;
		public const int CATEGORY_ADD_AUTHSEQ = 10; 
		public const int CATEGORY_REMOVE_AUTHSEQ = 11;

		override public string getElementSubName()
		{
			return PACKET_ELEMENTNAME_SUB;
		}
		
		override public string getUrlName()
		{
			return PACKET_URLNAME;
		}
		
		override public string getElementName()
		{
			return PACKET_ELEMENTNAME;
		}
		
		public void setCategory(int category)
		{
			// The key is uppercase "TYPE", not "category", and the code is stored as a string.
			inPacket.Add("TYPE", Util.parseString(category));
		}
		
		public void addFriend(string id, string name, string url)
		{
			Hashtable data = new Hashtable();
			data.Add("id", id);
			data.Add("name", name);
			data.Add("url", url);
			inArrayData.Add(data);
		}
		
		public void addFriend(string id)
		{
			// Name and url are sent as empty strings, so every entry has all three keys.
			addFriend(id, "", "");
		}
		
		override public string ToString()
		{
			return string.Format("[UserFriendsDataPacket]ERROR:{0}, TIME:{1}",getError(),getTime());
		}
	}
}
