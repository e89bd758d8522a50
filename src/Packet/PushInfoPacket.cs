/*
 * Asks for push details for a platform type and reads "projectid" and "pushid" back from the
 * response fields. With a null sub-element name there are no list entries, and ToString appends
 * both values to the base summary.
 */
using Jalvalio.Base;
using Jalvalio.Utils;

namespace Jalvalio.Packet
{
	public class PushInfoPacket : BaseArrayPacket
	{
		public const string PACKET_ELEMENTNAME	= "pushinfo";
		public const string PACKET_URLNAME = "Push";

		/// <summary>
		/// Unlike PushDataPacket, no zero platform constant is defined here.
		/// </summary>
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
		
		public string getProjectID()
		{
			return Util.parseString(outPacket["projectid"]);
		}
		
		public string getPushID()
		{
			return Util.parseString(outPacket["pushid"]);
		}
		
		override public string ToString()
		{
			return string.Format("{0}, PROJECTID:{1}, PUSHID:{2}",base.ToString()
				,getProjectID(),getPushID());
		}
	}
}
