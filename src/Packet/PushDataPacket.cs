/*
 * Sends push settings with URL name "Push" by putting a platform type and a push key in the
 * request. getElementSubName returns null: the packet has no list entries and defines no result
 * accessor.
 */
using Jalvalio.Base;

namespace Jalvalio.Packet
{
	public class PushDataPacket : BaseArrayPacket
	{
		public const string PACKET_ELEMENTNAME	= "pushdata";
		public const string PACKET_URLNAME = "Push";

		public const int PLATFORMTYPE_NONE = 0;
		public const int PLATFORMTYPE_ANDROID = 1;
		public const int PLATFORMTYPE_IOS = 2;
		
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
		
		public void setPlatFormType(int platformtype)
		{
			inPacket.Add("platformtype", platformtype);
		}

		public void setPushKey(string key)
		{
			inPacket.Add("pushkey", key);
		}
	}
}
