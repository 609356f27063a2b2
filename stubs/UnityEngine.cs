// Stand-in for the Unity engine (UnityEngine), which can't be had here: the members that the game's scripts
// call, with the engine's rules that they rely on (messages found by name, activation down the hierarchy,
// levels built then awakened, frames, Invoke, coroutines). There is no renderer: art is a blank placeholder
// and a screenshot a blank image. Engine is the host's side: it registers levels, runs frames, finds objects.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		/// <summary>
		/// Each frame is a fixed 0.02 s of game time here, unlike Unity, whose frame time is
		/// measured; Run(0.1f) runs Math.Round(0.1 / 0.02) = 5 frames.
		/// </summary>
		public const float step = 0.02f;
		static int frame;
		internal static List<Transform> roots = new List<Transform>();
		internal static List<Behaviour> starts = new List<Behaviour>();
		internal static List<(MonoBehaviour owner, string method, float due)> invokes = new List<(MonoBehaviour, string, float)>();
		internal static List<(MonoBehaviour owner, IEnumerator routine)> routines = new List<(MonoBehaviour, IEnumerator)>();
		static Dictionary<int, Action> levels = new Dictionary<int, Action>();
		static Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		internal static int level = -1;
		internal static bool loading;
		internal static KeyCode key;

		public static float time { get { return frame * step; } }

		public static void RegisterLevel(int index, Action build)
		{
			levels[index] = build;
		}

		/// <summary>A new start on a fresh device: every object destroyed, nothing saved.</summary>
		public static void Reset()
		{
			foreach (Transform root in roots.ToList())
				Destroy(root.gameObject);
			frame = 0;
			PlayerPrefs.DeleteAll();
			AudioListener.volume = 1f;
		}

		public static void Press(KeyCode pressed)
		{
			key = pressed;
		}

		public static void Run(float seconds)
		{
			for (int last = frame + (int)Math.Round(seconds / step); frame < last; )
				Frame();
		}

		public static void Frame()
		{
			if (level >= 0)
				Load();
			while (starts.Count > 0)
			{
				Behaviour b = starts[0];
				starts.RemoveAt(0);
				if (b.live && !b.started)
				{
					b.started = true;
					Send(b, "Start", null);
				}
			}
			Each("Update");
			foreach (var r in routines.ToList())
				if (!r.owner.gameObject.activeInHierarchy || !Next(r.routine))
					routines.Remove(r);
			Each("LateUpdate");
			foreach (var i in invokes.ToList())
				if (i.due <= time + step / 2)
				{
					invokes.Remove(i);
					Send(i.owner, i.method, null);
				}
			key = KeyCode.None;
			frame++;
		}

		/// <summary>The object at a GameObject.Find path, active or not.</summary>
		public static GameObject Find(string path, bool activeOnly = false)
		{
			Transform found = null;
			foreach (string part in path.Split('/'))
			{
				found = (found == null ? roots : found.children).FirstOrDefault(t => t.name == part && (!activeOnly || t.gameObject.activeInHierarchy));
				if (found == null)
					return null;
			}
			return found.gameObject;
		}

		static void Load()
		{
			int index = level;
			level = -1;
			foreach (Transform root in roots.ToList())
				if (!root.gameObject.keep)
					Destroy(root.gameObject);
			loading = true;
			try
			{
				levels[index]();
			}
			finally
			{
				loading = false;
			}
			foreach (Transform root in roots.ToList())
				root.gameObject.Sync();
		}

		static void Destroy(GameObject go)
		{
			foreach (GameObject g in go.Tree())
				g.destroyed = true;
			go.Sync();
			roots.Remove(go.transform);
			starts.RemoveAll(b => b.gameObject.destroyed);
			invokes.RemoveAll(i => i.owner.gameObject.destroyed);
			routines.RemoveAll(r => r.owner.gameObject.destroyed);
		}

		static void Each(string message)
		{
			var scripts = roots.ToList().SelectMany(r => r.gameObject.Tree()).Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
			foreach (MonoBehaviour b in scripts)
				if (b.live && b.started)
					Send(b, message, null);
		}

		static bool Next(IEnumerator routine)
		{
			try
			{
				return routine.MoveNext();
			}
			catch (Exception e)
			{
				Debug.Log(e);
				return false;
			}
		}

		/// <summary>Calls a message by name, private or not; an exception is printed, as Unity logs it.</summary>
		internal static void Send(Component target, string name, object arg)
		{
			Type type = target.GetType();
			if (!methods.TryGetValue((type, name), out MethodInfo m))
			{
				for (Type t = type; m == null && t != null; t = t.BaseType)
					m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.Where(x => x.Name == name && x.GetParameters().Length <= 1).OrderBy(x => x.GetParameters().Length).FirstOrDefault();
				methods[(type, name)] = m;
			}
			if (m == null)
				return;
			try
			{
				m.Invoke(target, m.GetParameters().Length == 0 ? null : new[] { arg });
			}
			catch (TargetInvocationException e)
			{
				Debug.Log(e.InnerException);
			}
		}
	}

	public class Object
	{
		public virtual string name { get; set; }

		/// <summary>
		/// Only a GameObject can be cloned here, and a component throws an invalid cast, while
		/// Unity clones the component's object; references between the original's objects are also
		/// not remapped onto the copy, as Unity does.
		/// </summary>
		public static Object Instantiate(Object original)
		{
			GameObject copy = ((GameObject)original).Copy();
			copy.name += "(Clone)";
			return copy;
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = (GameObject)Instantiate(original);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}

		public static void DontDestroyOnLoad(Object target)
		{
			(target as GameObject ?? ((Component)target).gameObject).keep = true;
		}
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		internal bool active = true, keep, destroyed;
		internal List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.roots.Add(transform);
		}

		public Transform transform { get; private set; }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		public Animation animation { get { return GetComponent<Animation>(); } }

		/// <summary>
		/// A name without '/' finds only a root object in this stub, while Unity searches every
		/// active object for that name.
		/// </summary>
		public static GameObject Find(string name)
		{
			return Engine.Find(name, true);
		}

		public void SetActive(bool value)
		{
			active = value;
			Sync();
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			Attach(c);
			return c;
		}

		public T GetComponent<T>()
		{
			return components.OfType<T>().FirstOrDefault();
		}

		/// <summary>
		/// No receiver is not an error here, whereas Unity's SendMessage by default logs one when
		/// no script on the object has the method.
		/// </summary>
		public void SendMessage(string methodName, object value = null)
		{
			foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToList())
				Engine.Send(b, methodName, value);
		}

		void Attach(Component c)
		{
			c.gameObject = this;
			components.Add(c);
			if (c is Behaviour b)
				b.Sync(activeInHierarchy);
		}

		/// <summary>Awakens, enables or disables the scripts below this object as their activity now is.</summary>
		internal void Sync()
		{
			if (Engine.loading)
				return;
			foreach (Behaviour b in components.OfType<Behaviour>().ToList())
				b.Sync(activeInHierarchy);
			foreach (Transform child in transform.children.ToList())
				child.gameObject.Sync();
		}

		internal IEnumerable<GameObject> Tree()
		{
			return new[] { this }.Concat(transform.children.ToList().SelectMany(c => c.gameObject.Tree()));
		}

		/// <summary>Instantiate: the object and its children, components copied field by field.</summary>
		internal GameObject Copy()
		{
			bool wasLoading = Engine.loading;
			Engine.loading = true;
			GameObject copy = new GameObject(name) { tag = tag, active = active };
			try
			{
				copy.transform.localPosition = transform.localPosition;
				copy.transform.localScale = transform.localScale;
				copy.transform.rotation = transform.rotation;
				foreach (Component c in components.Where(c => !(c is Transform)))
				{
					Component n = (Component)Activator.CreateInstance(c.GetType());
					copy.Attach(n);
					for (Type t = c.GetType(); t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
						foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
							f.SetValue(n, f.GetValue(c));
					if (c is Behaviour b)
						((Behaviour)n).enabled = b.enabled;
				}
				foreach (Transform child in transform.children.ToList())
					child.gameObject.Copy().transform.parent = copy.transform;
			}
			finally
			{
				Engine.loading = wasLoading;
			}
			copy.Sync();
			return copy;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public Animation animation { get { return gameObject.animation; } }

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component
	{
		bool on = true;
		internal bool awoken, live, started;

		public bool enabled
		{
			get { return on; }
			set
			{
				on = value;
				Sync(gameObject.activeInHierarchy);
			}
		}

		internal void Sync(bool active)
		{
			if (Engine.loading)
				return;
			if (active && !awoken)
			{
				awoken = true;
				Engine.Send(this, "Awake", null);
			}
			bool now = active && on;
			if (now == live)
				return;
			live = now;
			Engine.Send(this, now ? "OnEnable" : "OnDisable", null);
			if (now && !started && !Engine.starts.Contains(this))
				Engine.starts.Add(this);
		}
	}

	public class MonoBehaviour : Behaviour
	{
		public void Invoke(string methodName, float time)
		{
			Engine.invokes.Add((this, methodName, Engine.time + time));
		}

		/// <summary>Runs to the first yield at once; any yielded value waits a frame.</summary>
		public void StartCoroutine(IEnumerator routine)
		{
			if (routine.MoveNext())
				Engine.routines.Add((this, routine));
		}

		public static void print(object message)
		{
			Debug.Log(message);
		}
	}

	public class Transform : Component, IEnumerable
	{
		Transform parentTransform;
		internal List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Vector3 localScale = Vector3.one;
		public Quaternion rotation;

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				(parentTransform == null ? Engine.roots : parentTransform.children).Remove(this);
				parentTransform = value;
				(value == null ? Engine.roots : value.children).Add(this);
				gameObject.Sync();
			}
		}

		/// <summary>
		/// Only parents' positions add up here: the parents' rotation and scale are ignored, unlike
		/// Unity.
		/// </summary>
		public Vector3 position
		{
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		public int childCount { get { return children.Count; } }

		public IEnumerator GetEnumerator()
		{
			return children.ToList().GetEnumerator();
		}
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
		public static Vector3 one { get { return new Vector3(1, 1, 1); } }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }

		public override string ToString()
		{
			return FormattableString.Invariant($"({x:0.##}, {y:0.##}, {z:0.##})");
		}
	}

	public struct Vector4
	{
		public float x, y, z, w;

		public Vector4(float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}
	}

	public struct Quaternion
	{
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public class Texture : Object
	{
		public int width, height;
	}

	public enum TextureFormat { RGB24 }

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height)
		{
			this.width = width;
			this.height = height;
		}

		public Texture2D(int width, int height, TextureFormat format, bool mipmap) : this(width, height)
		{
		}

		/// <summary>There is no renderer: the screen read is blank.</summary>
		public void ReadPixels(Rect source, int destX, int destY)
		{
		}

		public void Apply()
		{
		}

		/// <summary>The blank (black) image as a PNG file.</summary>
		public byte[] EncodeToPNG()
		{
			MemoryStream pixels = new MemoryStream();
			using (ZLibStream z = new ZLibStream(pixels, CompressionLevel.Fastest, true))
				for (int y = 0; y < height; y++)
					z.Write(new byte[1 + width * 3]);
			MemoryStream png = new MemoryStream();
			png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 });
			byte[] header = new byte[13];
			BitConverter.GetBytes(IPAddress.HostToNetworkOrder(width)).CopyTo(header, 0);
			BitConverter.GetBytes(IPAddress.HostToNetworkOrder(height)).CopyTo(header, 4);
			header[8] = 8;
			header[9] = 2;
			Chunk(png, "IHDR", header);
			Chunk(png, "IDAT", pixels.ToArray());
			Chunk(png, "IEND", new byte[0]);
			return png.ToArray();
		}

		static void Chunk(Stream png, string type, byte[] data)
		{
			byte[] body = type.Select(c => (byte)c).Concat(data).ToArray();
			uint crc = ~0u;
			foreach (byte b in body)
			{
				crc ^= b;
				for (int k = 0; k < 8; k++)
					crc = (crc & 1) != 0 ? 0xEDB88320 ^ (crc >> 1) : crc >> 1;
			}
			png.Write(BitConverter.GetBytes(IPAddress.HostToNetworkOrder(data.Length)));
			png.Write(body);
			png.Write(BitConverter.GetBytes(IPAddress.HostToNetworkOrder((int)~crc)));
		}
	}

	public class TextAsset : Object
	{
		public string text;
	}

	public static class Resources
	{
		/// <summary>A text file path.txt gives a TextAsset; any other path is art, missing here: a blank placeholder named path.</summary>
		public static Object Load(string path)
		{
			string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".txt");
			if (File.Exists(file))
				return new TextAsset { name = path, text = File.ReadAllText(file) };
			return new Texture2D(1, 1) { name = path };
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public enum RuntimePlatform { WindowsEditor, Android }

	public static class Application
	{
		/// <summary>
		/// Always Android in this stub, whereas Unity reports the platform the game runs on.
		/// </summary>
		public static readonly RuntimePlatform platform = RuntimePlatform.Android;
		public static readonly string persistentDataPath = Path.Combine(Path.GetTempPath(), "com.delicious.sandwich.maker");

		public static void LoadLevel(int index)
		{
			Engine.level = index;
		}

		/// <summary>
		/// Only printed here; Unity opens the address in the device's browser.
		/// </summary>
		public static void OpenURL(string url)
		{
			Debug.Log("OpenURL " + url);
		}

		public static void CaptureScreenshot(string filename)
		{
			Directory.CreateDirectory(persistentDataPath);
			File.WriteAllBytes(Path.Combine(persistentDataPath, filename), new Texture2D(Screen.width, Screen.height).EncodeToPNG());
		}
	}

	public enum KeyCode { None, Escape }

	public static class Input
	{
		public static bool GetKeyDown(KeyCode key)
		{
			return Engine.key == key;
		}
	}

	public static class AudioListener
	{
		public static float volume = 1f;
	}

	public class AudioSource : Behaviour
	{
		/// <summary>
		/// Only printed; Unity plays the clip.
		/// </summary>
		public void Play()
		{
			Debug.Log(name + ": sound plays");
		}
	}

	public class BoxCollider : Component
	{
		public bool enabled = true;
	}

	public class AnimationState
	{
		public float speed = 1f, time;
	}

	public class Animation : Behaviour
	{
		Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

		public AnimationState this[string clip]
		{
			get
			{
				if (!states.ContainsKey(clip))
					states[clip] = new AnimationState();
				return states[clip];
			}
		}

		/// <summary>
		/// Nothing animates here; Unity's Play starts the clip and returns whether it could.
		/// </summary>
		public void Play(string clip)
		{
			Debug.Log(FormattableString.Invariant($"{name}: animation {clip} plays at speed {this[clip].speed} from {this[clip].time}"));
		}
	}

	public static class Mathf
	{
		public static float Lerp(float a, float b, float t)
		{
			return a + (b - a) * Math.Clamp(t, 0f, 1f);
		}
	}

	public static class Screen
	{
		public static int width = 1280, height = 720;
	}

	public class WaitForEndOfFrame
	{
	}

	/// <summary>A web request: printed, and sent nowhere off this machine.</summary>
	public class WWW
	{
		public WWW(string url)
		{
			Debug.Log("WWW " + url);
		}

		public static string EscapeURL(string s)
		{
			return WebUtility.UrlEncode(s);
		}
	}

	public class WWWForm
	{
		internal string fileName;
		internal byte[] contents;

		public void AddBinaryData(string fieldName, byte[] contents, string fileName)
		{
			this.contents = contents;
			this.fileName = fileName;
		}
	}

	public static class SystemInfo
	{
		/// <summary>
		/// The machine's name in this stub, not a device identifier as Unity gives.
		/// </summary>
		public static string deviceUniqueIdentifier { get { return Environment.MachineName; } }
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// Kept in memory only and lost when the process ends, unlike Unity, which stores
		/// PlayerPrefs on the device.
		/// </summary>
		static Dictionary<string, object> prefs = new Dictionary<string, object>();

		public static int GetInt(string key, int defaultValue = 0)
		{
			return prefs.TryGetValue(key, out object v) ? (int)v : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			prefs[key] = value;
		}

		public static string GetString(string key, string defaultValue = "")
		{
			return prefs.TryGetValue(key, out object v) ? (string)v : defaultValue;
		}

		public static void SetString(string key, string value)
		{
			prefs[key] = value;
		}

		public static void DeleteAll()
		{
			prefs.Clear();
		}
	}

	/// <summary>The Android side: a call is printed.</summary>
	public class AndroidJavaObject
	{
		protected string className;

		public AndroidJavaObject(string className)
		{
			this.className = className;
		}

		/// <summary>
		/// Gives a new object named after the field, whatever T is, and any other T throws an
		/// invalid cast, while Unity reads the Java static field.
		/// </summary>
		public T GetStatic<T>(string fieldName)
		{
			return (T)(object)new AndroidJavaObject(className + "." + fieldName);
		}

		public void CallStatic(string methodName, params object[] args)
		{
			Debug.Log("Android: " + className + "." + methodName + "(" + string.Join(", ", args) + ")");
		}

		public override string ToString()
		{
			return className;
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className)
		{
		}
	}

	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName)
		{
		}
	}

	public class RequireComponent : Attribute
	{
		public RequireComponent(Type requiredComponent)
		{
		}
	}
}
