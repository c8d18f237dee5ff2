// Stand-in for the Unity engine (UnityEngine): only the members the game's scripts call. It runs
// frames of a fixed 1/60 s (see Host), keeps the scene's objects, and logs sounds and Android calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		private string ownName;

		public virtual string name { get { return ownName; } set { ownName = value; } }
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T> () where T : Component
		{
			return gameObject.GetComponent<T> ();
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		public void Invoke (string methodName, float time)
		{
			Host.Schedule (this, methodName, time, -1f);
		}

		public void InvokeRepeating (string methodName, float time, float repeatRate)
		{
			Host.Schedule (this, methodName, time, repeatRate);
		}

		public Coroutine StartCoroutine (IEnumerator routine)
		{
			Host.StartCoroutine (routine);
			return new Coroutine ();
		}
	}

	public class Coroutine
	{
	}

	public class GameObject : Object
	{
		private bool active = true;
		private readonly List<Component> components = new List<Component> ();

		public readonly Transform transform;

		public GameObject (string name)
		{
			this.name = name;
			transform = AddComponent<Transform> ();
			Host.objects.Add (this);
		}

		public bool activeSelf { get { return active; } }

		public bool activeInHierarchy {
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		/// <summary>
		/// Only the flag changes. Unity would also call OnEnable or OnDisable on the object's
		/// scripts.
		/// </summary>
		public void SetActive (bool value)
		{
			active = value;
		}

		public T AddComponent<T> () where T : Component, new()
		{
			T component = new T ();
			component.gameObject = this;
			components.Add (component);
			return component;
		}

		/// <summary>An engine component (Image, Text, AudioSource...) is added when missing, as
		/// the scene file would hold it; a game script never is.</summary>
		public T GetComponent<T> () where T : Component
		{
			T found = components.OfType<T> ().FirstOrDefault ();
			// Unity returns null for a missing component. Here an engine type is made instead, and
			// a game script still gives null.
			if (found == null && typeof(T).Assembly == typeof(GameObject).Assembly && !typeof(T).IsAbstract) {
				found = (T)Activator.CreateInstance (typeof(T));
				found.gameObject = this;
				components.Add (found);
			}
			return found;
		}

		public IEnumerable<Component> Components { get { return components; } }

		public static GameObject Find (string name)
		{
			// Matches the whole name only. Unlike Unity, a name holding "/" is not taken as a
			// path.
			return Host.objects.FirstOrDefault (o => o.name == name && o.activeInHierarchy);
		}

		public void SendMessage (string methodName, object value)
		{
			foreach (MonoBehaviour script in components.OfType<MonoBehaviour> ().ToList ()) {
				MethodInfo method = Host.Method (script.GetType (), methodName);
				if (method == null)
					continue;
				ParameterInfo[] parameters = method.GetParameters ();
				bool convert = parameters.Length > 0 && value is string && parameters [0].ParameterType != typeof(string);
				Host.Call (script, methodName, convert ? Convert.ChangeType (value, parameters [0].ParameterType) : value);
			}
		}
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2 (float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}

	public struct Vector3
	{
		public float x, y, z;
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public class Transform : Component
	{
		private Transform parentTransform;
		private readonly List<Transform> children = new List<Transform> ();

		public Vector3 eulerAngles;

		public Transform parent {
			get { return parentTransform; }
			set {
				if (parentTransform != null)
					parentTransform.children.Remove (this);
				parentTransform = value;
				if (value != null)
					value.children.Add (this);
			}
		}

		public IEnumerable<Transform> Children { get { return children; } }

		/// <summary>Stands in for the scene file: a child the scene does not hold is made, active.</summary>
		public Transform FindChild (string name)
		{
			// Unity gives null for a missing child. This stub makes the child instead.
			Transform child = children.FirstOrDefault (c => c.name == name);
			if (child == null) {
				child = new GameObject (name).transform;
				child.parent = this;
			}
			return child;
		}

		public void Rotate (float xAngle, float yAngle, float zAngle)
		{
			eulerAngles.x = (eulerAngles.x + xAngle) % 360f;
			eulerAngles.y = (eulerAngles.y + yAngle) % 360f;
			eulerAngles.z = (eulerAngles.z + zAngle) % 360f;
		}
	}

	[AttributeUsage (AttributeTargets.Field)]
	public class HideInInspector : Attribute
	{
	}

	public class Sprite : Object
	{
		public static Sprite Create (Texture2D texture, Rect rect, Vector2 pivot)
		{
			return new Sprite { name = texture.name };
		}
	}

	public class Texture2D : Object
	{
		public int width, height;
	}

	public class AudioClip : Object
	{
	}

	public class RuntimeAnimatorController : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;

		public void Play ()
		{
			if (!AudioListener.pause)
				Debug.Log ("[sound] " + name + " plays " + (clip == null ? "nothing" : clip.name));
		}

		public void PlayOneShot (AudioClip clip)
		{
			if (!AudioListener.pause)
				Debug.Log ("[sound] " + clip.name);
		}
	}

	public static class AudioListener
	{
		public static bool pause;
	}

	/// <summary>Logs each change of a trigger or parameter, so a run shows the moves.</summary>
	public class Animator : Behaviour
	{
		public RuntimeAnimatorController runtimeAnimatorController;
		private string state;

		public void SetTrigger (string name)
		{
			Change ("trigger " + name);
		}

		public void SetFloat (string name, float value)
		{
			Change (name + " " + value);
		}

		private void Change (string newState)
		{
			if (newState != state)
				Debug.Log ("[anim] " + this.name + ": " + newState);
			state = newState;
		}
	}

	public class Collider2D : Behaviour
	{
	}

	public static class Resources
	{
		private static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object> ();

		/// <summary>A blank placeholder, one instance per path and type.</summary>
		public static T Load<T> (string path) where T : Object, new()
		{
			string key = typeof(T).Name + ":" + path;
			// Never null here, unlike Unity, which gives null for a path with no asset.
			if (!loaded.ContainsKey (key))
				loaded [key] = new T { name = path };
			return (T)loaded [key];
		}

		public static Object Load (string path)
		{
			if (path.StartsWith ("Animations/"))
				return Load<RuntimeAnimatorController> (path);
			return Load<Object> (path);
		}
	}

	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, object> values = new Dictionary<string, object> ();

		public static int GetInt (string key, int defaultValue)
		{
			object value;
			return values.TryGetValue (key, out value) && value is int ? (int)value : defaultValue;
		}

		public static void SetInt (string key, int value)
		{
			values [key] = value;
			Host.SavePrefs ();
		}

		public static string GetString (string key, string defaultValue)
		{
			object value;
			return values.TryGetValue (key, out value) && value is string ? (string)value : defaultValue;
		}

		public static void SetString (string key, string value)
		{
			values [key] = value;
			Host.SavePrefs ();
		}
	}

	public enum RuntimePlatform
	{
		Android,
		IPhonePlayer
	}

	public static class Application
	{
		public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }

		/// <summary>The scene goes at the end of the frame and the host builds the named one.</summary>
		public static void LoadLevel (string name)
		{
			Host.levelToLoad = name;
		}
	}

	public static class Random
	{
		internal static System.Random random = new System.Random ();

		/// <summary>Max exclusive.</summary>
		public static int Range (int min, int max)
		{
			return random.Next (min, max);
		}

		public static float Range (float min, float max)
		{
			return min + (float)random.NextDouble () * (max - min);
		}
	}

	public static class Time
	{
		/// <summary>
		/// Fixed at 1/60 s. In Unity it is the length of the frame just run.
		/// </summary>
		public static float deltaTime { get { return 1f / 60f; } }
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Console.WriteLine (message);
		}
	}

	public delegate void AndroidJavaRunnable ();

	/// <summary>Stands for an object of the Android runtime or a Java plug-in: each call is logged.</summary>
	public class AndroidJavaObject
	{
		protected readonly string className;

		public AndroidJavaObject (string className, params object[] args)
		{
			this.className = className;
			Debug.Log ("[android] new " + className + Arguments (args));
		}

		protected static string Arguments (object[] args)
		{
			return "(" + string.Join (", ", args.Select (a => a is AndroidJavaObject ? ((AndroidJavaObject)a).className : "" + a)) + ")";
		}

		public void Call (string methodName, params object[] args)
		{
			Debug.Log ("[android] " + className + "." + methodName + Arguments (args));
			// The runnable runs at once, on this thread and inside Call. In Unity it is queued for
			// the Android UI thread.
			if (methodName == "runOnUiThread")
				((AndroidJavaRunnable)args [0]) ();
		}

		public void CallStatic (string methodName, params object[] args)
		{
			Debug.Log ("[android] " + className + "." + methodName + Arguments (args));
		}

		public T GetStatic<T> (string fieldName) where T : AndroidJavaObject
		{
			return (T)new AndroidJavaObject (className + "." + fieldName);
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass (string className) : base (className)
		{
		}
	}

	/// <summary>Sign-in service where nobody signs in.</summary>
	public static class Social
	{
		public static SocialPlatforms.ILocalUser localUser = new SocialPlatforms.LocalUser ();

		public static void ShowLeaderboardUI ()
		{
			Debug.Log ("[social] leaderboard screen asked for");
		}

		public static void ShowAchievementsUI ()
		{
			Debug.Log ("[social] achievements screen asked for");
		}
	}

	namespace SocialPlatforms
	{
		public interface ILocalUser
		{
			void Authenticate (Action<bool> callback);
		}

		internal class LocalUser : ILocalUser
		{
			public void Authenticate (Action<bool> callback)
			{
				Debug.Log ("[social] sign-in asked: not signed in");
				callback (false);
			}
		}
	}
}
