// Stand-in for the Unity engine's player loop. Every member here is for the host (example/) and
// the tests only: the game's scripts never call them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		private class Scheduled
		{
			public MonoBehaviour script;
			public string method;
			public double time;
			public float repeat;
		}

		internal static readonly List<GameObject> objects = new List<GameObject> ();
		private static readonly List<Scheduled> scheduled = new List<Scheduled> ();
		private static readonly List<IEnumerator> routines = new List<IEnumerator> ();
		private static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour> ();
		internal static string levelToLoad;

		/// <summary>Builds the named scene: the host's part.</summary>
		public static Action<string> SceneBuilder;
		/// <summary>Where PlayerPrefs are written through, if anywhere.</summary>
		public static string PrefsFile;
		/// <summary>Seconds of game time run so far.</summary>
		private static double Now;
		/// <summary>A test's own call: every ad network has an ad ready.</summary>
		public static bool AdsReady;
		/// <summary>A test's own call: the market takes the payment.</summary>
		public static bool MarketPays;

		/// <summary>The scripts of the scene, in the order they were added.</summary>
		public static IEnumerable<MonoBehaviour> Scripts {
			get { return objects.ToList ().SelectMany (o => o.Components.OfType<MonoBehaviour> ()); }
		}

		/// <summary>The objects of the scene that have no parent.</summary>
		public static IEnumerable<GameObject> Roots {
			get { return objects.Where (o => o.transform.parent == null).ToList (); }
		}

		public static void Reset ()
		{
			ClearScene ();
			PlayerPrefs.values.Clear ();
			PrefsFile = null;
			Now = 0;
			AdsReady = MarketPays = AudioListener.pause = false;
			Random.random = new System.Random (1);
			Soomla.Store.SoomlaStore.Clear ();
		}

		public static void LoadPrefs (string file)
		{
			PrefsFile = file;
			if (!File.Exists (file))
				return;
			foreach (string[] parts in File.ReadAllLines (file).Select (l => l.Split ('\t')).Where (p => p.Length == 3))
				PlayerPrefs.values [parts [1]] = parts [0] == "int" ? (object)int.Parse (parts [2]) : parts [2];
		}

		internal static void SavePrefs ()
		{
			if (PrefsFile != null)
				File.WriteAllLines (PrefsFile, PlayerPrefs.values.Select (p => (p.Value is int ? "int" : "string") + "\t" + p.Key + "\t" + p.Value));
		}

		public static void LoadScene (string name)
		{
			ClearScene ();
			Debug.Log ("[scene] " + name);
			SceneBuilder (name);
		}

		private static void ClearScene ()
		{
			objects.Clear ();
			scheduled.Clear ();
			routines.Clear ();
			started.Clear ();
			levelToLoad = null;
		}

		/// <summary>One frame: Start once for each new active script, Update, the Invoke calls that
		/// are due, the coroutines, then a scene the game asked for.</summary>
		public static void Frame ()
		{
			Now += Time.deltaTime;
			List<MonoBehaviour> running = Scripts.Where (s => s.enabled && s.gameObject.activeInHierarchy).ToList ();
			foreach (MonoBehaviour script in running.Where (s => started.Add (s)).ToList ())
				Call (script, "Start");
			foreach (MonoBehaviour script in running)
				Call (script, "Update");
			foreach (Scheduled due in scheduled.Where (s => s.time <= Now + 1e-6).OrderBy (s => s.time).ToList ()) {
				if (due.repeat < 0)
					scheduled.Remove (due);
				else
					due.time += due.repeat;
				Call (due.script, due.method);
			}
			foreach (IEnumerator routine in routines.ToList ()) {
				routines.Remove (routine);
				Step (routine);
			}
			if (levelToLoad != null)
				LoadScene (levelToLoad);
		}

		internal static void Schedule (MonoBehaviour script, string method, float time, float repeat)
		{
			scheduled.Add (new Scheduled { script = script, method = method, time = Now + time, repeat = repeat });
		}

		internal static void StartCoroutine (IEnumerator routine)
		{
			Step (routine);
		}

		private static void Step (IEnumerator routine)
		{
			if (!routine.MoveNext ())
				return;
			if (routine.Current is WWW)
				((WWW)routine.Current).Wait ();
			routines.Add (routine);
		}

		internal static MethodInfo Method (Type type, string name)
		{
			return type.GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).FirstOrDefault (m => m.Name == name);
		}

		/// <summary>Calls a script's method by name, as the engine does; an exception is logged and
		/// the frame goes on.</summary>
		public static void Call (MonoBehaviour script, string name, params object[] args)
		{
			MethodInfo method = Method (script.GetType (), name);
			try {
				if (method != null)
					method.Invoke (script, method.GetParameters ().Length == 0 ? null : args);
			} catch (TargetInvocationException e) {
				Debug.Log ("[error] " + e.InnerException);
			}
		}
	}
}
