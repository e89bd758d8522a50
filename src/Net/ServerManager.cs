/*
 * Wraps a packet's XML in a SOAP envelope and posts it with Unity's WWW class. SendMessage names
 * the SOAP body element after the packet's element name and stores the whole packet XML under a
 * single "xml" property. It builds the URL from the configured base plus the packet's URL part.
 * StartRequest then sends the envelope as UTF-8 bytes with headers that every request shares. The
 * caller gets the running WWW back and must wait on it for the response.
 */
using System;
using System.Text;
using System.Collections;

using UnityEngine;

using Jalvalio.Utils;
using Jalvalio.Base;

namespace Jalvalio.Net
{
	/// <summary>
	/// Inherits BaseError so that the error code constants can be used here without qualification.
	/// </summary>
	public class ServerManager : BaseError
	{
		public const string NAMESPACE = "http://hub.example";

		/// <summary>
		/// Built once in the constructor and passed to every request this manager starts.
		/// </summary>
		private Hashtable mHeaders;

		public ServerManager() {
			mHeaders = new Hashtable();
			mHeaders["Content-Type"] = "text/xml;";
		}

		public void Close() {

		}

		private WWW StartRequest(SoapObject soap) {
			return new WWW(soap.getSoapUrl(), Encoding.UTF8.GetBytes(soap.toSoap()), mHeaders);
		}
		
		public WWW SendMessage(BasePacket packet) {
			SoapObject soap = new SoapObject(NAMESPACE, packet.getElementName());
			soap.addProperty("xml", packet.toXML());
			soap.setSoapUrl(JalvalioConfig.getURL() + packet.getUrl());
			
			return StartRequest(soap);
		}
	}

	public class SoapObject {
		private string mServiceNS;
		private string mService;

		private string mSoapUrl;
		private Hashtable mProperty;

		public SoapObject(string serviceNS, string service) {
			mService = service;
			mServiceNS = serviceNS;
			mProperty = new Hashtable();
		}

		public void setSoapUrl(string url) {
			mSoapUrl = url;
		}

		public string getSoapUrl() {
			return mSoapUrl;
		}

		/// <summary>
		/// Hashtable.Add throws ArgumentException when the key is already present, so each key can
		/// be added only once per SoapObject.
		/// </summary>
		public void addProperty(string Key, string Data) {
			mProperty.Add(Key, Data);
		}

		public string toSoap() {
			return CreateRequestEnvelop(EnumTree(mProperty));
		}

		/// <summary>
		/// Writes one element per entry in Hashtable enumeration order, which need not match
		/// insertion order. Values are appended as raw text, so packet XML stored as a value stays
		/// nested markup.
		/// </summary>
		private string EnumTree(Hashtable node) {
			StringBuilder sb = new StringBuilder();

			if( node != null )
			{
				IDictionaryEnumerator e = node.GetEnumerator();
				while( e.MoveNext() )
				{
					// A null or empty value gives a self-closing element; for example, key "xml"
					// with value "" gives <xml />.
					if( e.Value == null || e.Value.ToString().Length == 0 )
					{
						sb.Append("<" + e.Key.ToString() + " />");
					}
			
					else
					{
						sb.Append(string.Format("<{0}>", e.Key));
						sb.Append(e.Value);
						sb.Append(string.Format("</{0}>", e.Key));
					}
				}
			}

			return sb.ToString();
		}

		private string CreateRequestEnvelop(string parameters) { 
			string t = "<?xml version=" + '"' + "1.0" + '"' + " encoding=" + '"' + "utf-8" + '"' + "?>\r\n" +
				"<soap:Envelope xmlns:soap=" + '"' + "http://schemas.xmlsoap.org/soap/envelope/\" " +
					"xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' " +
					"xmlns:xsd='http://www.w3.org/2001/XMLSchema'>\r\n" +
					"<soap:Body>\r\n" +
					"<" + mService + " xmlns='" + mServiceNS + "'>\r\n" +
					parameters +
					"</" + mService + ">\r\n" +
					"</soap:Body>\r\n" +
					"</soap:Envelope>\r\n";

			return t;
		}
	}
}
