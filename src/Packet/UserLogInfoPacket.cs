/*
 * A query packet for user log entries under the "User" URL name, with results read back as UserLog
 * objects. A setLog call puts type, expirytime, name, lparam and rparam into the request map. The
 * typed helpers only choose one of the private TYPE_* codes and fill unused fields with "" or 0.
 * setLastLog adds a separate count flag.
 */
using Jalvalio.Base;
using Jalvalio.Utils;
using Jalvalio.Data;

namespace Jalvalio.Packet
{
	public class UserLogInfoPacket : BaseArrayPacket
	{
		public const string PACKET_ELEMENTNAME = "userloginfo";
		public const string PACKET_ELEMENTNAME_SUB = "log";
		public const string PACKET_URLNAME = "User";
		
		/**
		 * UserLog type - 친구초대
		 */
		private const int TYPE_FRIENDREQUEST = 1;
		/**
		 * UserLog type - 상품구매
		 */
		private const int TYPE_SHOPRESULT = 2;
		/**
		 * UserLog type - 쌓은 메시지 갯수 초기화
		 */
		private const int TYPE_USERDROP = 3;
		/**
		 * UserLog type - 보낸 아이템
		 */
		private const int TYPE_ITEMGIFT = 4;
		/**
		 * UserLog type - 이벤트매니저
		 */
		private const int TYPE_WEBEVENT = 5;
		
		/**
		 * UserLog type - 포인트로 구입함
		 */
		private const int TYPE_POINTRESULT = 7;
		/**
		 * UserLog type - 팀 가입 요청
		 */
		private const int TYPE_TEAMJOINREQUEST = 10;
		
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
		
		public void setLog(int type, long expirytime, string name, long lparam, long rparam)
		{
			// Every overload ends here and writes all five keys, so the shorter forms still send
			// an empty name and zero parameters.
			inPacket.Add("type", type);
			inPacket.Add("expirytime", expirytime);
			inPacket.Add("name", name);
			inPacket.Add("lparam", lparam);
			inPacket.Add("rparam", rparam);
		}
		
		public void setLastLog(bool isLastlog)
		{
			// true is sent as count 1 and false as count 0.
			inPacket.Add("count", isLastlog ? 1 : 0);
		}
		
		public void setLog(int type, long expirytime, string name)
		{
			setLog(type, expirytime, name, 0, 0);
		}
		
		public void setLog(int type, long expirytime)
		{
			setLog(type, expirytime, "", 0, 0);
		}
		
		public void setLog(int type)
		{
			setLog(type, 0, "", 0, 0);
		}
				
		public void setLogShopResult(long expirytime, string name)
		{
			setLog(TYPE_SHOPRESULT, expirytime, name);
		}
		
		public void setLogShopResult(long expirytime)
		{
			setLog(TYPE_SHOPRESULT, expirytime);
		}
		
		public void setLogShopResult()
		{
			setLog(TYPE_SHOPRESULT);
		}
		
		public void setLogPointShopResult(long expirytime, string name)
		{
			setLog(TYPE_POINTRESULT, expirytime, name);
		}
		
		public void setLogPointShopResult(long expirytime)
		{
			setLog(TYPE_POINTRESULT, expirytime);
		}
		
		public void setLogPointShopResult()
		{
			setLog(TYPE_POINTRESULT);
		}
		
		public void setLogTeamJoinRequest(long expirytime, string name)
		{
			setLog(TYPE_TEAMJOINREQUEST, expirytime, name);
		}
		
		public void setLogTeamJoinRequest(long expirytime)
		{
			setLog(TYPE_TEAMJOINREQUEST, expirytime);
		}
		
		public void setLogTeamJoinRequest()
		{
			setLog(TYPE_TEAMJOINREQUEST);
		}
		
		public void setLogMessageGift(long expirytime, string name, int itemid)
		{
			// The item id travels in lparam, widened from int to long.
			setLog(TYPE_ITEMGIFT, expirytime, name, itemid, 0);
		}
		
		public void setLogMessageGift(long expirytime, string name)
		{
			setLog(TYPE_ITEMGIFT, expirytime, name);
		}
		
		public void setLogMessageGift(long expirytime)
		{
			setLog(TYPE_ITEMGIFT, expirytime);
		}
		
		public void setLogMessageGift()
		{
			setLog(TYPE_ITEMGIFT);
		}
		
		public void setLogWebEvent(long expirytime, int eventidx)
		{
			// The name is fixed to "EVENTMANAGER" and the event index goes into lparam.
			setLog(TYPE_WEBEVENT, expirytime, "EVENTMANAGER", eventidx, 0);
		}
		
		public void setLogWebEvent(long expirytime)
		{
			setLog(TYPE_WEBEVENT, expirytime);
		}
		
		public void setLogWebEvent()
		{
			setLog(TYPE_WEBEVENT);
		}
		
		public void setLogFriendRequest(long expirytime, string friendloginid)
		{
			// The friend's login id travels in the name field, the same place
			// UserLogDataPacket.addLogFriendRequest puts it.
			setLog(TYPE_FRIENDREQUEST, expirytime, friendloginid);
		}
		
		public void setLogFriendRequest(long expirytime)
		{
			setLog(TYPE_FRIENDREQUEST, expirytime);
		}
		
		public void setLogFriendRequest()
		{
			setLog(TYPE_FRIENDREQUEST);
		}
		
		public UserLog getResult(int pos)
		{
			// getItem returns one response entry, and UserLog reads its TYPE, NAME, REG_TIME,
			// MESSAGE, LPARAM and RPARAM keys.
			return new UserLog(getItem(pos));
		}
	}
}
