// Stand-in for the Unity engine, the host that loads Jalvalio's scripts. It is not the engine:
// it holds only the members that Jalvalio, its example and its tests call, doing just enough for
// them to run outside Unity (components, messages, coroutines, WWW, Random and Debug).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net.Http;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;

namespace UnityEngine
{
	public class Object
	{
		private static readonly List<Object> live = new List<Object>();

		internal static void register(Object obj)
		{
			lock (live)
			{
				live.Add(obj);
			}
		}

		public static Object FindObjectOfType(Type type)
		{
			lock (live)
			{
				return live.Find(type.IsInstanceOfType);
			}
		}

		public static void DontDestroyOnLoad(Object target)
		{
			// There are no scenes to load here, so nothing is destroyed anyway.
		}
	}

	public class GameObject : Object
	{
		private readonly List<MonoBehaviour> components = new List<MonoBehaviour>();

		/// <summary>
		/// The name is ignored in this stub, unlike Unity, which sets it as the object's name.
		/// </summary>
		public GameObject(string name)
		{
		}

		public T AddComponent<T>() where T : MonoBehaviour, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			register(component);
			// Only Awake runs here; Unity also calls Start once before a component's first Update,
			// which this stub never does.
			call(component, "Awake");
			return component;
		}

		public void SendMessage(string methodName)
		{
			foreach (MonoBehaviour component in components.ToArray())
			{
				call(component, methodName);
			}
		}

		private static void call(object target, string methodName)
		{
			MethodInfo method = target.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			// When no component has the method, this stub does nothing, unlike Unity's
			// SendMessage, which by default logs an error when nothing receives the message.
			if (method != null)
			{
				try
				{
					method.Invoke(target, null);
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}
	}

	public class MonoBehaviour : Object
	{
		public GameObject gameObject;

		// Runs the routine to its end at once: a yielded value goes straight on to the next step.
		public object StartCoroutine(IEnumerator routine)
		{
			while (routine.MoveNext())
			{
			}
			return null;
		}
	}

	public class WWW : IDisposable
	{
		private static readonly HttpClient client = new HttpClient(new HttpClientHandler { UseProxy = false }) { Timeout = Timeout.InfiniteTimeSpan };

		private readonly CancellationTokenSource cancel = new CancellationTokenSource();
		private readonly Task task;
		private string body;
		private string fail;

		public WWW(string url, byte[] postData, Hashtable headers)
		{
			HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Post, url);
			request.Content = new ByteArrayContent(postData);
			foreach (DictionaryEntry header in headers)
			{
				if (!request.Headers.TryAddWithoutValidation(header.Key.ToString(), header.Value.ToString()))
				{
					request.Content.Headers.TryAddWithoutValidation(header.Key.ToString(), header.Value.ToString());
				}
			}
			task = send(request);
		}

		private async Task send(HttpRequestMessage request)
		{
			try
			{
				using (HttpResponseMessage response = await client.SendAsync(request, cancel.Token).ConfigureAwait(false))
				{
					body = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
					if (!response.IsSuccessStatusCode)
					{
						fail = (int)response.StatusCode + " " + response.ReasonPhrase;
					}
				}
			}
			catch (Exception e)
			{
				fail = e.Message;
			}
		}

		public bool isDone
		{
			get { return task.IsCompleted; }
		}

		public string text
		{
			get { return body; }
		}

		public string error
		{
			get { return fail; }
		}

		public void Dispose()
		{
			cancel.Cancel();
		}
	}

	public static class Random
	{
		private static readonly System.Random random = new System.Random();

		public static int Range(int min, int max)
		{
			lock (random)
			{
				return random.Next(min, max);
			}
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}

		public static void LogError(object message)
		{
			Console.Error.WriteLine(message);
		}

		public static void LogWarning(object message)
		{
			Console.WriteLine(message);
		}
	}
}
