/*
 * Reports a store purchase with URL name "Shop". The request carries a bill code, a result string,
 * an optional target and message, and the purchase and signature data. The response's "result" and
 * "toauthseq" fields and its "shop" entries are read back, the entries as ShopResult.
 */
using Jalvalio.Base;
using Jalvalio.Utils;
using Jalvalio.Data;

namespace Jalvalio.Packet
{
	public class ShopResultPacket : BaseArrayPacket
	{
		public const string PACKET_ELEMENTNAME	= "shopresult";
		public const string PACKET_ELEMENTNAME_SUB = "shop";
		public const string PACKET_URLNAME = "Shop";
		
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
		
		public void setCode(string code)
		{
			inPacket.Add("billcode", code);
		}
		
		public void setResult(string result)
		{
			inPacket.Add("result", result);
		}

		public void setToAuthSeq(string authseq)
		{
			// Null or empty arguments add nothing, so the field is absent rather than blank.
			if(!string.IsNullOrEmpty(authseq)){
				inPacket.Add("toauthseq",authseq);
			}
		}

		public void setToMessage(string message)
		{
			if(!string.IsNullOrEmpty(message)){
				inPacket.Add("tomessage",message);
			}
		}

		/// <summary>
		/// This parameterless overload reads the response's "result" field, while getResult(int)
		/// wraps a list entry; ToString uses this overload.
		/// </summary>
		public string getResult()
		{
			return Util.parseString(outPacket["result"]);
		}

		public string getToAuthSeq()
		{
			return Util.parseString(outPacket["toauthseq"]);
		}
		public Jalvalio.Data.ShopResult getResult(int pos)
		{
			return new ShopResult(getItem(pos));
		}

		override public string ToString()
		{
			return string.Format("{0}, RESULT:{1}",base.ToString(),getResult());
		}
		
		/// <summary>
		/// Sets the purchase data.
		/// </summary>
		/// <param name="data">Data.</param>
		public void setPurchaseData(string data)
		{
			inPacket.Add("purchase", data);
		}

		/// <summary>
		/// Sets the signature data.
		/// </summary>
		/// <param name="data">Data.</param>
		public void setSignatureData(string data)
		{
			inPacket.Add("signature", data);
		}

	}
}
