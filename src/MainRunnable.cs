/*
 * Runs queued packets one at a time as a Unity coroutine. addRequest enqueues a packet, and each
 * pass of update takes the next one only while idle. It stamps the packet with a counter, sends it
 * through ServerManager and polls the WWW request every frame until it finishes or the connect
 * timeout passes. The first ns:return element of the reply goes to the packet's OnResult; a
 * timeout, HTTP failure or unusable XML produces an error code instead. State returns to Idle at
 * every end, so the next pass can pick up the following packet.
 */
using System;
using System.Collections;
using System.Xml;
using Jalvalio.Base;
using Jalvalio.Net;
using Jalvalio.Packet;
using Jalvalio.Utils;
namespace Jalvalio
{
	public class MainRunnable
	{
		private enum State
		{
			Idle,
			Call
		}
		/// <summary>
		/// Unsynchronised queue shared by addRequest and update.
		/// </summary>
		private Queue mRequestQueue = new Queue();
		private MainRunnable.State mState;
		private ServerManager mServerManager;
		private int pkcount;
		public MainRunnable()
		{
			this.mServerManager = new ServerManager();
			this.mState = MainRunnable.State.Idle;
		}
		public void Close()
		{
			if (this.mServerManager != null)
			{
				this.mServerManager.Close();
			}
		}
		public void addRequest(BasePacket request)
		{
			this.mRequestQueue.Enqueue(request);
		}
		public IEnumerator update()
		{
            // While a call is in flight, update does nothing, so at most one request is
            // outstanding.
            if (this.mState == MainRunnable.State.Idle)
            {
                BasePacket request = null;
                try
                {
                    // Queue.Dequeue throws when empty; the catch turns that into an immediate end
                    // of this pass.
                    request = (BasePacket)this.mRequestQueue.Dequeue();
                }
                catch (InvalidOperationException)
                {
                    yield break;
                }
                if (request is LoginPacket)
                {
                    // Login restarts the counter at a random value from 1 to 1023, since the upper
                    // bound is exclusive. Version and game-info packets reuse the current value,
                    // and every other packet increments it. For example, if login draws 500, the
                    // next two ordinary packets get 501 and 502.
                    this.pkcount = UnityEngine.Random.Range(1, 1024);
                }
                else if (!(request is ServerVersionPacket) && !(request is GameInfoPacket))
                {
                    this.pkcount++;
                }
                request.setPkCount(this.pkcount);
                this.mState = MainRunnable.State.Call;
                UnityEngine.WWW www = this.mServerManager.SendMessage(request);
                // The deadline is measured from the send, and the configured timeout is in
                // milliseconds.
                DateTime limit = DateTime.Now.AddMilliseconds(JalvalioConfig.getConnectTimeout());
                while (!www.isDone)
                {
                    if (DateTime.Now > limit)
                    {
                        www.Dispose();
                        request.OnResult(BaseError.ERROR_CLIENT_TIMEOUT);
                        this.mState = MainRunnable.State.Idle;
                        yield break;
                    }
                    // Yields one frame between checks of isDone.
                    yield return null;
                }
                if (string.IsNullOrEmpty(www.error))
                {
                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.XmlResolver = null;
                    XmlNodeList xmlNodeList = null;
                    try
                    {
                        xmlDoc.LoadXml(www.text);
                        // The packet text is the inner XML of the first ns:return element. A load
                        // failure is swallowed, so it falls into the same error branch as a
                        // missing element.
                        xmlNodeList = xmlDoc.GetElementsByTagName("ns:return");
                    }
                    catch (XmlException)
                    {
                    }
                    if (xmlNodeList == null || xmlNodeList.Count == 0)
                    {
                        request.OnResult(BaseError.ERROR_CLIENT_XML);
                    }
                    else
                    {
                        request.OnResult(xmlNodeList[0].InnerXml);
                    }
                }
                else
                {
                    Log.e("RESPONSE ERROR:", www.error);
                    request.OnResult(BaseError.ERROR_CLIENT_HTTP);
                }
                this.mState = MainRunnable.State.Idle;
            }
		}
	}
}
