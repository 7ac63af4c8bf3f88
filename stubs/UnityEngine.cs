// Stand-in for the Unity engine, which can't run here: only the types and members that src/ calls,
// plus the few that the player stand-in (Player.cs) needs. Physics is not simulated and nothing is
// drawn: GUI calls record their controls, Application prints what it would ask of the page or the
// engine, and PlayerPrefs live in playerprefs.txt in the working directory.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		// false when null or destroyed, as Unity's "if (obj)"
		public static implicit operator bool(Object obj)
		{
			return obj != null && !obj.destroyed;
		}

		// Copies the original's GameObject with a copy of each component, puts it in the scene and
		// returns the copy's counterpart of original.
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject from = original as GameObject ?? ((Component)original).gameObject;
			GameObject copy = new GameObject(from.name);
			copy.components = from.components.Select(c => c.CopyTo(copy)).ToList();
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			GameObject.scene.Add(copy);
			if (original is GameObject)
				return copy;
			return copy.components[from.components.IndexOf((Component)original)];
		}

		public static void Destroy(Object obj)
		{
			Destroy(obj, 0);
		}

		// A later call never postpones an earlier one.
		public static void Destroy(Object obj, float t)
		{
			GameObject go = (GameObject)obj;
			go.destroyAt = Math.Min(go.destroyAt, Time.time + t);
		}

		// The frame's destroys, run by the player at the end of each frame.
		internal static void DestroyDue()
		{
			foreach (GameObject go in GameObject.scene.ToArray())
			{
				if (go.destroyAt > Time.time)
					continue;
				GameObject.scene.Remove(go);
				go.destroyed = true;
				foreach (Component c in go.components)
					c.destroyed = true;
			}
		}
	}

	public class GameObject : Object
	{
		// The objects in the scene; prefabs are not in it.
		public static readonly List<GameObject> scene = new List<GameObject>();
		internal List<Component> components = new List<Component>();
		internal float destroyAt = float.MaxValue;

		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
		}

		public Transform transform { get { return GetComponent<Transform>(); } }

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() where T : Component
		{
			return components.OfType<T>().FirstOrDefault();
		}

		// Calls the method of that name, public or not, on each MonoBehaviour that has one.
		public void SendMessage(string methodName, object value = null)
		{
			foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToArray())
			{
				MethodInfo m = b.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (m != null)
					m.Invoke(b, m.GetParameters().Length == 0 ? null : new[] { value });
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}

		internal virtual Component CopyTo(GameObject go)
		{
			Component c = (Component)MemberwiseClone();
			c.gameObject = go;
			return c;
		}
	}

	public class MonoBehaviour : Component
	{
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1, 1, 1);
	}

	public class Material
	{
		public Color color = new Color(1, 1, 1);
	}

	public class Renderer : Component
	{
		public Material[] materials = { new Material() };

		public Material material { get { return materials[0]; } set { materials[0] = value; } }

		internal override Component CopyTo(GameObject go)
		{
			Renderer r = (Renderer)base.CopyTo(go);
			r.materials = materials.Select(m => new Material { color = m.color }).ToArray();
			return r;
		}
	}

	// Keeps the force it was given; the player's physics step reads it.
	public class Rigidbody : Component
	{
		public Vector3 force;

		public void AddForce(float x, float y, float z)
		{
			force = new Vector3(force.x + x, force.y + y, force.z + z);
		}
	}

	public class ParticleEmitter : Component
	{
		public int particleCount;

		public void Emit()
		{
			particleCount++;
		}
	}

	public class AudioSource : Component
	{
		public bool mute;
	}

	public class Collision
	{
		public ContactPoint[] contacts;
	}

	public struct ContactPoint
	{
		public Vector3 point;
		public Vector3 normal;
	}

	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
	}

	public class GUISkin : Object
	{
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static Vector2 zero { get { return new Vector2(0, 0); } }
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
		public static Vector3 up { get { return new Vector3(0, 1, 0); } }
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		public Quaternion(float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }

		// Degrees, applied as Unity does: z first, then x, then y.
		public static Quaternion Euler(float x, float y, float z)
		{
			return Axis(new Vector3(0, 1, 0), y) * Axis(new Vector3(1, 0, 0), x) * Axis(new Vector3(0, 0, 1), z);
		}

		public static Quaternion FromToRotation(Vector3 fromDirection, Vector3 toDirection)
		{
			Vector3 a = Normalized(fromDirection), b = Normalized(toDirection);
			float dot = a.x * b.x + a.y * b.y + a.z * b.z;
			if (dot < -0.999999f)
			{
				Vector3 side = Math.Abs(a.x) < 0.9f ? new Vector3(1, 0, 0) : new Vector3(0, 1, 0);
				return Axis(new Vector3(a.y * side.z - a.z * side.y, a.z * side.x - a.x * side.z, a.x * side.y - a.y * side.x), 180);
			}
			Quaternion q = new Quaternion(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x, 1 + dot);
			float n = (float)Math.Sqrt(q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w);
			return new Quaternion(q.x / n, q.y / n, q.z / n, q.w / n);
		}

		public static Quaternion operator *(Quaternion a, Quaternion b)
		{
			return new Quaternion(
				a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		static Quaternion Axis(Vector3 axis, float degrees)
		{
			Vector3 n = Normalized(axis);
			double half = degrees * Math.PI / 360;
			float s = (float)Math.Sin(half);
			return new Quaternion(n.x * s, n.y * s, n.z * s, (float)Math.Cos(half));
		}

		static Vector3 Normalized(Vector3 v)
		{
			float n = (float)Math.Sqrt(v.x * v.x + v.y * v.y + v.z * v.z);
			return new Vector3(v.x / n, v.y / n, v.z / n);
		}
	}

	// The top three rows of a transform matrix; the bottom row is always 0 0 0 1.
	public struct Matrix4x4
	{
		public float m00, m01, m02, m03, m10, m11, m12, m13, m20, m21, m22, m23;

		public static Matrix4x4 TRS(Vector3 pos, Quaternion q, Vector3 s)
		{
			Matrix4x4 m;
			m.m00 = (1 - 2 * (q.y * q.y + q.z * q.z)) * s.x;
			m.m01 = 2 * (q.x * q.y - q.z * q.w) * s.y;
			m.m02 = 2 * (q.x * q.z + q.y * q.w) * s.z;
			m.m10 = 2 * (q.x * q.y + q.z * q.w) * s.x;
			m.m11 = (1 - 2 * (q.x * q.x + q.z * q.z)) * s.y;
			m.m12 = 2 * (q.y * q.z - q.x * q.w) * s.z;
			m.m20 = 2 * (q.x * q.z - q.y * q.w) * s.x;
			m.m21 = 2 * (q.y * q.z + q.x * q.w) * s.y;
			m.m22 = (1 - 2 * (q.x * q.x + q.y * q.y)) * s.z;
			m.m03 = pos.x;
			m.m13 = pos.y;
			m.m23 = pos.z;
			return m;
		}

		public Vector3 MultiplyPoint3x4(Vector3 p)
		{
			return new Vector3(m00 * p.x + m01 * p.y + m02 * p.z + m03, m10 * p.x + m11 * p.y + m12 * p.z + m13, m20 * p.x + m21 * p.y + m22 * p.z + m23);
		}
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

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			a = 1;
		}

		public static Color green { get { return new Color(0, 1, 0); } }
		public static Color red { get { return new Color(1, 0, 0); } }
		public static Color blue { get { return new Color(0, 0, 1); } }
		public static Color cyan { get { return new Color(0, 1, 1); } }
		public static Color yellow { get { return new Color(1, 0.92f, 0.016f); } }
	}

	public static class Mathf
	{
		public static float Pow(float f, float p)
		{
			return (float)Math.Pow(f, p);
		}

		public static float Log10(float f)
		{
			return (float)Math.Log10(f);
		}

		public static float Sqrt(float f)
		{
			return (float)Math.Sqrt(f);
		}
	}

	// Nothing is drawn: each control is recorded for the frame as "kind x y w h text", placed on
	// the screen through GUI.matrix and the open scroll views (no clipping, no scrolling).
	public static class GUI
	{
		public static GUISkin skin;
		public static Matrix4x4 matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(1, 1, 1));
		internal static readonly List<string> controls = new List<string>();
		static readonly Stack<Vector2> views = new Stack<Vector2>();
		static bool clickUsed;

		internal static void BeginFrame()
		{
			controls.Clear();
			views.Clear();
			views.Push(Vector2.zero);
			clickUsed = false;
		}

		public static void Box(Rect position, string text)
		{
			Place("Box", position, text);
		}

		public static void Label(Rect position, string text)
		{
			Place("Label", position, text);
		}

		public static void Label(Rect position, Texture image)
		{
			Place("Label", position, "[image]");
		}

		public static bool Button(Rect position, Texture image)
		{
			return Button(position, "[image]");
		}

		// True for the frame's click inside it, unless a button before it took the click.
		public static bool Button(Rect position, string text)
		{
			Rect r = Place("Button", position, text);
			Vector2? c = Input.click;
			if (clickUsed || c == null || c.Value.x < r.x || c.Value.x >= r.x + r.width || c.Value.y < r.y || c.Value.y >= r.y + r.height)
				return false;
			clickUsed = true;
			return true;
		}

		public static Vector2 BeginScrollView(Rect position, Vector2 scrollPosition, Rect viewRect)
		{
			Vector2 o = views.Peek();
			views.Push(new Vector2(o.x + position.x - scrollPosition.x, o.y + position.y - scrollPosition.y));
			return scrollPosition;
		}

		public static void EndScrollView()
		{
			views.Pop();
		}

		static Rect Place(string kind, Rect position, string text)
		{
			Vector2 o = views.Peek();
			Vector3 a = matrix.MultiplyPoint3x4(new Vector3(position.x + o.x, position.y + o.y, 0));
			Vector3 b = matrix.MultiplyPoint3x4(new Vector3(position.x + o.x + position.width, position.y + o.y + position.height, 0));
			Rect r = new Rect(a.x, a.y, b.x - a.x, b.y - a.y);
			string plain = Regex.Replace(text, "</?(b|i|size|color)(=[^>]*)?>", "").Replace("\n", " ");
			controls.Add(string.Format(CultureInfo.InvariantCulture, "{0} {1} {2} {3} {4} {5}", kind, r.x, r.y, r.width, r.height, plain));
			return r;
		}
	}

	public static class Screen
	{
		public static int width = 800;
		public static int height = 600;
	}

	public static class Time
	{
		public static float deltaTime;
		public static float time;
	}

	public static class Input
	{
		// The frame's mouse click, in GUI coordinates; null when there is none.
		internal static Vector2? click;

		public static bool GetButtonDown(string buttonName)
		{
			return buttonName == "Fire1" && click != null;
		}
	}

	// The game's other scenes and the hosting page are not here: the calls are printed.
	public static class Application
	{
		public static bool runInBackground;

		public static void LoadLevel(int index)
		{
			Console.WriteLine("load level " + index);
		}

		public static void ExternalCall(string functionName, params object[] args)
		{
			Console.WriteLine(functionName + "(" + string.Join(", ", args) + ")");
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	// Kept in playerprefs.txt, one key=value line each, read at first use, written at each Set.
	public static class PlayerPrefs
	{
		const string path = "playerprefs.txt";
		internal static Dictionary<string, string> prefs;

		public static int GetInt(string key)
		{
			return GetInt(key, 0);
		}

		public static int GetInt(string key, int defaultValue)
		{
			string v;
			return Prefs().TryGetValue(key, out v) ? int.Parse(v, CultureInfo.InvariantCulture) : defaultValue;
		}

		public static float GetFloat(string key)
		{
			string v;
			return Prefs().TryGetValue(key, out v) ? float.Parse(v, CultureInfo.InvariantCulture) : 0;
		}

		public static void SetInt(string key, int value)
		{
			Set(key, value.ToString(CultureInfo.InvariantCulture));
		}

		public static void SetFloat(string key, float value)
		{
			Set(key, value.ToString(CultureInfo.InvariantCulture));
		}

		static void Set(string key, string value)
		{
			Prefs()[key] = value;
			File.WriteAllLines(path, prefs.Select(p => p.Key + "=" + p.Value));
		}

		static Dictionary<string, string> Prefs()
		{
			if (prefs == null)
			{
				prefs = new Dictionary<string, string>();
				if (File.Exists(path))
					foreach (string line in File.ReadAllLines(path))
					{
						int eq = line.IndexOf('=');
						if (eq > 0)
							prefs[line.Substring(0, eq)] = line.Substring(eq + 1);
					}
			}
			return prefs;
		}
	}
}
