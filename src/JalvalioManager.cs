/*
 * A Unity component that owns one MainRunnable, starts its update coroutine every frame and
 * forwards packets to it. Instance() finds the scene object lazily and caches it. Awake keeps the
 * object alive across scene loads and creates the runnable. After Close, addRequest does nothing
 * and isRun returns false.
 */
using Jalvalio.Base;
using Jalvalio.Utils;
using Jalvalio.Packet;
using Jalvalio.Data;
using UnityEngine;

namespace Jalvalio
{
	public class JalvalioManager : MonoBehaviour
	{
		static JalvalioManager _Instance = null;
		
		public static JalvalioManager Instance()
		{
			if(_Instance == null)
			{
				_Instance = FindObjectOfType(typeof(JalvalioManager)) as JalvalioManager;
				if(_Instance == null)
				{
					Log.e("JalvalioManager", "Instance null");
				}
			}
			return _Instance;
		}
		
		private void Awake()
		{
			DontDestroyOnLoad(gameObject);
			Init();
		}
		
		private void Start()
		{	
		}

		
		private void Update()
		{
			if(mRunnable != null)
			{
				// A new coroutine is started from mRunnable.update() on every frame while the
				// runnable exists.
				StartCoroutine(mRunnable.update());
			}
		}
		
		private MainRunnable mRunnable;
		
		public void Init()
		{
			mRunnable = new MainRunnable();
		}
		
		public void Close()
		{
			if(mRunnable != null)
			{
				mRunnable.Close();
				mRunnable = null;
			}
		}
		
		public void addRequest(BasePacket packet)
		{
			if(mRunnable != null)
			{
				mRunnable.addRequest(packet);
			}
		}
		
		public bool isRun()
		{
			if(null == mRunnable)
			{
				return false;
			}
			
			return true;
		}
	}
}
