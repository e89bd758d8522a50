/*
 * Updates a user's nickname and image URL with URL name "User", along with a duplicate flag. There
 * are no list entries, and ToString reports only the error and time.
 */
using Jalvalio.Base;
using Jalvalio.Utils;

namespace Jalvalio.Packet
{
	public class UserDataPacket : BaseArrayPacket
	{
		public const string PACKET_ELEMENTNAME	= "userdata";
		public const string PACKET_URLNAME = "User";

		public const int DUPLICATE_ON = 1;
		public const int DUPLICATE_OFF = 0;

		override public string getElementSubName()
		{
			return null;
		}

		override public string getUrlName()
		{
			return PACKET_URLNAME;
		}

		override public string getElementName()
		{
			return PACKET_ELEMENTNAME;
		}

		public void setNickName(string nickname)
		{
			inPacket.Add("nickname", nickname);
		}

		public void setImageUrl(string imageurl)
		{
			inPacket.Add("imageurl", imageurl);
		}

		public void setDuplicate(int duplicate)
		{
			// The flag, DUPLICATE_ON 1 or DUPLICATE_OFF 0, is stored as its string form from
			// Util.parseString.
			inPacket.Add("duplicate", Util.parseString(duplicate));
		}

		override public string ToString()
		{
			return string.Format("[UserDataPacket]ERROR:{0}, TIME:{1}",getError(),getTime());
		}
	}
}
