/*
 * Lists friends with URL name "User" for a category. getResult wraps each parsed "friend" entry as
 * a UserFriend, and ToString adds the entry count to the error and time.
 */
using Jalvalio.Base;
using Jalvalio.Utils;

namespace Jalvalio.Packet
{
	public class UserFriendsInfoPacket : BaseArrayPacket
	{
		public const string PACKET_ELEMENTNAME		= "userfriendsinfo";
		public const string PACKET_ELEMENTNAME_SUB	= "friend";
		public const string PACKET_URLNAME	= "User";
		public const int CATEGORY_ALL = 0;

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
			inPacket.Add("category", category);
		}
		
		/// <summary>
		/// Obsolete with the error flag set, so calls fail to compile; getResult returns the same
		/// kind of object.
		/// </summary>
		[System.Obsolete("use getResult()", true)]
		public Jalvalio.Data.UserFriend getUserFriend(int pos)
		{
			return new Jalvalio.Data.UserFriend(getItem(pos));
		}
		
		public Jalvalio.Data.UserFriend getResult(int pos)
		{
			return new Jalvalio.Data.UserFriend(getItem(pos));
		}
		
		override public string ToString()
		{
			return string.Format("[UserFriendsInfoPacket]ERROR:{0}, TIME:{1}, COUNT:{2}"
				,getError(),getTime(),getItemCount());
		}
	}
}
