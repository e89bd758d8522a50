/*
 * Defines one request/response exchange with the server. Subclasses name the XML element, URL and
 * namespace and supply child XML. This base writes request attributes from inPacket and wraps the
 * text according to the secret level. On the reply it strips the matching header, parses the root
 * element's attributes into outPacket and passes the document to setXmlSub. A caller registers a
 * callback and the packet is sent with toXML; one of the OnResult overloads then runs when the
 * exchange ends and always finishes by invoking the callback with this packet.
 */
using System;
using System.Collections;
using System.Text;
using System.Xml;
using Jalvalio;
using Jalvalio.Utils;
namespace Jalvalio.Base
{
	public abstract class BasePacket
	{
		public delegate void onCallbackResult(BasePacket packet);
		/// <summary>
		/// All three headers are five characters long. OnResult relies on this by reading a single
		/// five-character prefix and comparing it with each header.
		/// </summary>
		protected const string SECRET_HAEDER_AES = "S128/";
		protected const string SECRET_HAEDER_AES_PASS = "S128*";
		protected const string SECRET_HAEDER_BASE64 = "S064/";
		public const int SECRET_NONE = 0;
		public const int SECRET_BASE64 = 1;
		public const int SECRET_AES128 = 2;
		/// <summary>
		/// This initializer is overwritten by the constructor with JalvalioConfig's default level.
		/// </summary>
		private int mSecret = BasePacket.SECRET_BASE64;
		private object tagObject;
		private string tag;
		private int mPkCount = 0;
		/// <summary>
		/// inPacket holds the outgoing attributes written by toXML; outPacket collects the reply's
		/// attributes and any error code.
		/// </summary>
		protected Hashtable inPacket;
		protected Hashtable outPacket;
		private event BasePacket.onCallbackResult mCallbackResult;
		public BasePacket()
		{
			this.mSecret = JalvalioConfig.getDefaultSecretLevel();
			this.inPacket = new Hashtable();
			this.outPacket = new Hashtable();
			this.mPkCount = 0;
		}
		public void setTag(string tag)
		{
			this.tag = tag;
		}
		public string getTag()
		{
			return this.tag;
		}
		public void setTagObject(object tagObject)
		{
			this.tagObject = tagObject;
		}
		public object getTagObject()
		{
			return this.tagObject;
		}
		public void setmSecret(int mSecret)
		{
			this.mSecret = mSecret;
		}
		public int getmSecret()
		{
			return this.mSecret;
		}
		public void setmCallbackResult(BasePacket.onCallbackResult mCallbackResult)
		{
			// Uses +=, so each call adds a handler instead of replacing earlier ones; all of them
			// run when OnResult fires.
			this.mCallbackResult += mCallbackResult;
		}
		public BasePacket.onCallbackResult getmCallbackResult()
		{
			return this.mCallbackResult;
		}
		public int getError()
		{
			return Util.parseInt(this.outPacket["error"]);
		}
		public string getTime()
		{
			return Util.parseString(this.outPacket["time"]);
		}
		public void setError(int error)
		{
			// Hashtable.Add throws if an error entry already exists, so a packet can hold only one
			// error set this way.
			this.outPacket.Add("error", error);
		}
		public void setAuthId(string authid)
		{
			this.inPacket.Add("authid", authid);
		}
		public void setPkCount(int mPkCount)
		{
			this.mPkCount = mPkCount;
		}
		public int getPkCount()
		{
			return this.mPkCount;
		}
		public string toXML()
		{
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append("<").Append(this.getElementName());
			// The packet counter set by the request queue always comes first; the inPacket
			// attributes follow, with URL-encrypted values.
			stringBuilder.Append(" pkcount=\"").Append(this.getPkCount()).Append("\"");
			if (this.inPacket != null)
			{
				IDictionaryEnumerator enumerator = this.inPacket.GetEnumerator();
				while (enumerator.MoveNext())
				{
					stringBuilder.Append(" " + enumerator.Key.ToString() + "=\"").Append(SecretManager.encryptURL(enumerator.Value.ToString())).Append("\"");
				}
			}
			stringBuilder.Append(">");
			string xmlSub = this.getXmlSub();
			if (xmlSub != null)
			{
				stringBuilder.Append(xmlSub);
			}
			stringBuilder.Append("</").Append(this.getElementName()).Append(">");
			Log.d("SEND XML", stringBuilder.ToString());
			// With AES and a secret key, the result is "S128*" + game ID + ciphertext; without a
			// key it is "S128/" + ciphertext. Base64 gives "S064/" + encoded text, and level zero
			// returns the escaped XML with no header.
			if (this.getmSecret() == BasePacket.SECRET_AES128)
			{
				if (JalvalioConfig.getSecretKey() != null)
				{
					return BasePacket.SECRET_HAEDER_AES_PASS + JalvalioConfig.getGameID() + SecretManager.encryptAES128(stringBuilder.ToString(), JalvalioConfig.getSecretKey());
				}
				return BasePacket.SECRET_HAEDER_AES + SecretManager.encryptAES128(stringBuilder.ToString());
			}
			else
			{
				if (this.getmSecret() == BasePacket.SECRET_BASE64)
				{
					return BasePacket.SECRET_HAEDER_BASE64 + SecretManager.encryptBASE64(stringBuilder.ToString());
				}
				return SecretManager.escapeXML(stringBuilder.ToString());
			}
		}
		public bool XmlParsing(string xml)
		{
			XmlDocument xmlDocument = new XmlDocument();
			// A null resolver stops LoadXml from fetching external DTDs or entities.
			xmlDocument.XmlResolver = null;
			try
			{
				xmlDocument.LoadXml(xml);
			}
			catch (XmlException)
			{
				return false;
			}
			// On an XmlDocument this path selects only the document element, so parsing fails
			// unless the reply's root carries this packet's element name.
			XmlNode xmlNode = xmlDocument.SelectSingleNode(this.getElementName());
			if (xmlNode == null)
			{
				return false;
			}
			foreach (XmlAttribute xmlAttribute in xmlNode.Attributes)
			{
				// Each reply attribute is URL-decrypted. Add throws if outPacket already has that
				// name, so each packet expects a single reply.
				this.outPacket.Add(xmlAttribute.Name, SecretManager.decryptURL(xmlAttribute.Value));
			}
			this.setXmlSub(xmlDocument);
			return true;
		}
		public void OnResult(string xml)
		{
			// Without a callback nothing happens: the reply is neither decoded nor parsed.
			if (this.mCallbackResult == null)
			{
				return;
			}
			if (string.IsNullOrEmpty(xml))
			{
				this.setError(BaseError.ERROR_CLIENT_NORESPONSE);
			}
			else
			{
				// Math.Min stops replies shorter than five characters from throwing; such replies
				// match no header and fall through to the plain case.
				string header = xml.Substring(0, Math.Min(xml.Length, BasePacket.SECRET_HAEDER_AES.Length));
				if (BasePacket.SECRET_HAEDER_AES.Equals(header))
				{
					xml = SecretManager.decryptAES128(xml.Substring(BasePacket.SECRET_HAEDER_AES.Length, xml.Length - BasePacket.SECRET_HAEDER_AES.Length));
					// Records the scheme the reply used, overwriting the level that was chosen for
					// the request.
					this.setmSecret(BasePacket.SECRET_AES128);
				}
				else if (BasePacket.SECRET_HAEDER_AES_PASS.Equals(header))
				{
					// The game ID sits between the header and the ciphertext, so the configured
					// ID's length must match the one the sender used. For example, a six-character
					// ID puts the ciphertext at index 11.
					int offset = BasePacket.SECRET_HAEDER_AES_PASS.Length + JalvalioConfig.getGameID().Length;
					xml = SecretManager.decryptAES128(xml.Substring(offset, xml.Length - offset), JalvalioConfig.getSecretKey());
					this.setmSecret(BasePacket.SECRET_AES128);
				}
				else if (BasePacket.SECRET_HAEDER_BASE64.Equals(header))
				{
					xml = SecretManager.decryptBASE64(xml.Substring(BasePacket.SECRET_HAEDER_BASE64.Length, xml.Length - BasePacket.SECRET_HAEDER_BASE64.Length));
					this.setmSecret(BasePacket.SECRET_BASE64);
				}
				else
				{
					// An unrecognised prefix is treated as plain escaped XML.
					xml = SecretManager.UnescapeXML(xml);
					this.setmSecret(BasePacket.SECRET_NONE);
				}
				Log.d("RECV PACKET", xml);
				if (!this.XmlParsing(xml))
				{
					this.setError(BaseError.ERROR_CLIENT_XML);
				}
			}
			// Every path past the guard reaches this call, and any failure shows through getError.
			this.mCallbackResult(this);
		}
		public void OnResult(int error)
		{
			if (this.mCallbackResult == null)
			{
				return;
			}
			// Used for transport failures such as a timeout or an HTTP error, where there is no
			// reply text.
			this.setError(error);
			this.mCallbackResult(this);
		}
		public abstract string getElementName();
		public abstract string getNamespace();
		public abstract string getUrl();
		public abstract string getXmlSub();
		public abstract void setXmlSub(XmlDocument doc);
	}
}
