/*
 * Extends the packet base with a repeated child element. Callers queue Hashtables in inArrayData,
 * and getXmlSub turns each one into a child element whose attributes hold URL-encrypted values;
 * the base's toXML nests that text inside the packet element. On the reply, the base's XmlParsing
 * calls setXmlSub, which gathers every child element of the same name into outArrayData.
 * getItemCount and getItem read those rows back. The URL, namespace and SOAP action all derive
 * from getUrlName and getElementSubName.
 */
using System.Collections;
using System.Text;
using System.Xml;
using Jalvalio;
using Jalvalio.Utils;
namespace Jalvalio.Base
{
	public abstract class BaseArrayPacket : BasePacket
	{
		/// <summary>
		/// Request rows; each Hashtable becomes one child element. Hashtable enumeration order is
		/// unspecified, so the attribute order within an element can vary.
		/// </summary>
		protected ArrayList inArrayData;
		/// <summary>
		/// Response rows. This stays null until a reply is parsed, which is why the readers below
		/// check for null.
		/// </summary>
		protected ArrayList outArrayData;
		public BaseArrayPacket()
		{
			this.inArrayData = new ArrayList();
		}
		public abstract string getElementSubName();
		public abstract string getUrlName();
		public override string getUrl()
		{
			// For example, a URL name of "Item" gives "Item?wsdl".
			return this.getUrlName() + "?wsdl";
		}
		public override string getNamespace()
		{
			return "http://hub.example/" + this.getUrlName();
		}
		public override string getXmlSub()
		{
			// Returning null rather than an empty string lets toXML skip the child part entirely.
			if (this.inArrayData.Count == 0)
			{
				return null;
			}
			StringBuilder stringBuilder = new StringBuilder();
			foreach (Hashtable hashtable in this.inArrayData)
			{
				stringBuilder.Append("<").Append(this.getElementSubName());
				IDictionaryEnumerator enumerator = hashtable.GetEnumerator();
				while (enumerator.MoveNext())
				{
					stringBuilder.Append(" " + enumerator.Key.ToString() + "=\"").Append(SecretManager.encryptURL(enumerator.Value.ToString())).Append("\"");
				}
				stringBuilder.Append(">");
				// Each element gets an explicit closing tag and no content; all of the data lives
				// in the attributes.
				stringBuilder.Append("</").Append(this.getElementSubName()).Append(">");
			}
			return stringBuilder.ToString();
		}
		public int getItemCount()
		{
			if (this.outArrayData != null)
			{
				return this.outArrayData.Count;
			}
			return 0;
		}
		public Hashtable getItem(int pos)
		{
			if (this.outArrayData != null)
			{
				// An index outside 0 to getItemCount()-1 throws from the ArrayList indexer.
				return (Hashtable)this.outArrayData[pos];
			}
			return null;
		}
		public string getSoapActionSub()
		{
			return this.getNamespace() + "/" + this.getElementSubName();
		}
		public override void setXmlSub(XmlDocument doc)
		{
			if (this.getElementSubName() == null)
			{
				return;
			}
			this.outArrayData = new ArrayList();
			// GetElementsByTagName matches at any depth, so every element with the child name
			// anywhere in the reply becomes a row, in document order. The list is replaced on each
			// call.
			foreach (XmlNode xmlNode in doc.GetElementsByTagName(this.getElementSubName()))
			{
				Hashtable hashtable = new Hashtable();
				foreach (XmlAttribute xmlAttribute in xmlNode.Attributes)
				{
					hashtable.Add(xmlAttribute.Name, SecretManager.decryptURL(xmlAttribute.Value));
				}
				this.outArrayData.Add(hashtable);
			}
		}
		public override string ToString()
		{
			return string.Format("[{3}]ERROR:{0}, TIME:{1}, COUNT:{2}", this.getError(), this.getTime(), this.getItemCount(), base.GetType().Name);
		}
	}
}
