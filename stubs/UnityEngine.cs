// Stand-in for the Unity 4 engine (namespace UnityEngine), which is not rebuilt here: the members that the
// game's scripts call, plus the few that let a console program play the engine's part (Application.scenes,
// Application.quit, Application.Frame, GameObject.scene, Resources.assets, PlayerPrefs.Open, Input.down,
// GUI.click, GUI.drawn, AudioSource.lastPlayed).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		/// <summary>
		/// Only the name with "(Clone)", the tag, the position and the rotation are carried over.
		/// Unity also copies the original's components, which this stub leaves off, and Unity
		/// accepts a component where this cast throws.
		/// </summary>
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			GameObject prefab = (GameObject)original;
			GameObject copy = new GameObject (prefab.name + "(Clone)");
			copy.tag = prefab.tag;
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}

		/// <summary>
		/// The object leaves the scene at once, whereas Unity destroys it after the current frame's
		/// updates. A component passed here fails the cast instead of being removed as Unity would.
		/// </summary>
		public static void Destroy (Object obj)
		{
			GameObject.scene.Remove ((GameObject)obj);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }

		public AudioSource audio { get { return gameObject.audio; } }

		public T GetComponent<T> ()
		{
			return gameObject.GetComponent<T> ();
		}

		// The objects here have no children: the search ends at the object itself.
		public T GetComponentInChildren<T> ()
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
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
	}

	public class AudioSource : Behaviour
	{
		public AudioClip lastPlayed;

		public void PlayOneShot (AudioClip clip, float volumeScale)
		{
			// Only the clip is recorded; no sound plays and the volume scale is ignored, unlike
			// Unity.
			lastPlayed = clip;
		}
	}

	public class Camera : Behaviour
	{
	}

	public class AudioClip : Object
	{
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

	public class GUIStyle
	{
		public string name;
	}

	public sealed class ExecuteInEditMode : Attribute
	{
	}

	public sealed class GameObject : Object
	{
		// The objects of the loaded scene.
		public static readonly List<GameObject> scene = new List<GameObject> ();

		public string tag = "Untagged";
		public bool activeSelf = true;
		public readonly Transform transform;
		readonly List<Component> components = new List<Component> ();

		public GameObject (string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			scene.Add (this);
		}

		public GameObject gameObject { get { return this; } }

		public bool activeInHierarchy { get { return activeSelf; } }

		public AudioSource audio { get { return GetComponent<AudioSource> (); } }

		public void SetActive (bool value)
		{
			activeSelf = value;
		}

		public T AddComponent<T> () where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add (component);
			return component;
		}

		public T GetComponent<T> ()
		{
			return components.OfType<T> ().FirstOrDefault ();
		}

		public T[] GetComponents<T> ()
		{
			return components.OfType<T> ().ToArray ();
		}

		public static GameObject Find (string name)
		{
			return scene.FirstOrDefault (o => o.activeSelf && o.name == name);
		}

		public static GameObject FindGameObjectWithTag (string tag)
		{
			return FindGameObjectsWithTag (tag).FirstOrDefault ();
		}

		public static GameObject[] FindGameObjectsWithTag (string tag)
		{
			return scene.Where (o => o.activeSelf && o.tag == tag).ToArray ();
		}
	}

	public static class Resources
	{
		// What the project's Resources folder holds, by name.
		public static readonly Dictionary<string, Object> assets = new Dictionary<string, Object> ();

		/// <summary>
		/// The type argument is ignored, so any asset under the path comes back, whereas Unity
		/// returns only an asset of that type.
		/// </summary>
		public static Object Load (string path, Type systemTypeInstance)
		{
			Object asset;
			assets.TryGetValue (path, out asset);
			return asset;
		}
	}

	public static class Application
	{
		public static int loadedLevel;
		public static string loadedLevelName;
		// Builds scene n into GameObject.scene and gives its name.
		public static Func<int, string> scenes;
		public static bool quit;
		static int next = -1;
		static readonly HashSet<Component> started = new HashSet<Component> ();

		public static void LoadLevel (int index)
		{
			next = index;
		}

		public static void Quit ()
		{
			quit = true;
		}

		/// <summary>
		/// Prints the address instead of opening it as Unity does.
		/// </summary>
		public static void OpenURL (string url)
		{
			Console.WriteLine (url);
		}

		// One frame of a fiftieth of a second; a level asked for during it is loaded when it ends.
		public static void Frame ()
		{
			Time.deltaTime = 0.02f * Time.timeScale;
			GUI.drawn.Clear ();
			Send ("Start");
			Send ("Update");
			Send ("OnGUI");
			Send ("OnDrawGizmos");
			Input.down = null;
			GUI.click = null;
			if (next < 0)
				return;
			GameObject.scene.Clear ();
			started.Clear ();
			loadedLevel = next;
			next = -1;
			loadedLevelName = scenes (loadedLevel);
		}

		static void Send (string message)
		{
			foreach (Behaviour behaviour in GameObject.scene.ToArray ().SelectMany (o => o.GetComponents<Behaviour> ())) {
				if (!behaviour.enabled || !behaviour.gameObject.activeSelf || !GameObject.scene.Contains (behaviour.gameObject))
					continue;
				if (message == "Start" && !started.Add (behaviour))
					continue;
				MethodInfo method = behaviour.GetType ().GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				try {
					if (method != null)
						method.Invoke (behaviour, null);
				} catch (TargetInvocationException e) {
					Console.WriteLine (e.InnerException);
				}
			}
		}
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, string> prefs = new Dictionary<string, string> ();
		static string file;

		// Reads the prefs kept in this file; with none they are kept in memory only.
		public static void Open (string path)
		{
			file = path;
			prefs.Clear ();
			if (path != null && File.Exists (path))
				foreach (string line in File.ReadAllLines (path))
					prefs[line.Split ('\t')[0]] = line.Split ('\t')[1];
		}

		public static string GetString (string key)
		{
			string value;
			return prefs.TryGetValue (key, out value) ? value : "";
		}

		public static void SetString (string key, string value)
		{
			prefs[key] = value;
		}

		public static int GetInt (string key)
		{
			int value;
			int.TryParse (GetString (key), out value);
			return value;
		}

		public static void SetInt (string key, int value)
		{
			SetString (key, value.ToString ());
		}

		public static void Save ()
		{
			if (file == null)
				return;
			Directory.CreateDirectory (Path.GetDirectoryName (file));
			File.WriteAllLines (file, prefs.Select (p => p.Key + "\t" + p.Value));
		}
	}

	public enum KeyCode
	{
		Escape
	}

	public static class Input
	{
		// The key or button pressed and released in this frame.
		public static string down;

		public static bool GetKeyDown (KeyCode key)
		{
			return down == key.ToString ();
		}

		public static bool GetKeyUp (KeyCode key)
		{
			// True in the same frame as GetKeyDown, whereas Unity reports the release in the frame
			// it happens.
			return down == key.ToString ();
		}

		public static bool GetButtonDown (string buttonName)
		{
			return down == buttonName;
		}
	}

	public static class Time
	{
		public static float timeScale = 1;
		public static float deltaTime;
	}

	public static class Screen
	{
		/// <summary>
		/// A fixed size, unlike Unity, which reports the real screen.
		/// </summary>
		public static int width = 1280;
		public static int height = 800;
	}

	public static class GUI
	{
		public static Matrix4x4 matrix = Matrix4x4.TRS (new Vector3 (0, 0, 0), Quaternion.identity, new Vector3 (1, 1, 1));
		public static GUISkin skin;
		// This frame's click on the screen, and what this frame drew where on the screen.
		public static Vector3? click;
		public static readonly List<KeyValuePair<string, Rect>> drawn = new List<KeyValuePair<string, Rect>> ();

		static Rect Draw (string what, Rect position)
		{
			Vector3 min = matrix.MultiplyPoint3x4 (new Vector3 (position.x, position.y, 0));
			Vector3 max = matrix.MultiplyPoint3x4 (new Vector3 (position.x + position.width, position.y + position.height, 0));
			Rect onScreen = new Rect (min.x, min.y, max.x - min.x, max.y - min.y);
			drawn.Add (new KeyValuePair<string, Rect> (what, onScreen));
			return onScreen;
		}

		public static bool Button (Rect position, string text, GUIStyle style)
		{
			Rect onScreen = Draw ("Button " + style.name, position);
			return click.HasValue && onScreen.Contains (click.Value);
		}

		public static void Label (Rect position, string text, GUIStyle style)
		{
			Draw ("Label " + style.name + ": " + text, position);
		}

		public static void DrawTexture (Rect position, Texture image)
		{
			Draw ("Texture " + image.name, position);
		}
	}

	public static class Gizmos
	{
		public static Color color;

		public static void DrawSphere (Vector3 center, float radius)
		{
			GUI.drawn.Add (new KeyValuePair<string, Rect> ("Sphere " + color + " at " + center + " radius " + radius, new Rect ()));
		}
	}

	public static class Debug
	{
		static object last;

		/// <summary>
		/// A message equal to the previous one is not printed again, while Unity logs every call.
		/// </summary>
		public static void Log (object message)
		{
			if (!Equals (message, last))
				Console.WriteLine (message);
			last = message;
		}
	}

	public static class Mathf
	{
		public static float Round (float f)
		{
			return (float)Math.Round (f);
		}
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random ();

		public static int Range (int min, int max)
		{
			return random.Next (min, max);
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color (float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color yellow { get { return new Color (1, 0.92f, 0.016f, 1); } }

		public override string ToString ()
		{
			return string.Format ("RGBA({0:F3}, {1:F3}, {2:F3}, {3:F3})", r, g, b, a);
		}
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

		public bool Contains (Vector3 point)
		{
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}

		public override string ToString ()
		{
			return string.Format ("(x:{0:F2}, y:{1:F2}, width:{2:F2}, height:{3:F2})", x, y, width, height);
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public float magnitude { get { return (float)Math.Sqrt (x * x + y * y + z * z); } }

		public static Vector3 operator + (Vector3 a, Vector3 b)
		{
			return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator - (Vector3 a, Vector3 b)
		{
			return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static Vector3 operator * (Vector3 a, float d)
		{
			return new Vector3 (a.x * d, a.y * d, a.z * d);
		}

		public static float Distance (Vector3 a, Vector3 b)
		{
			return (a - b).magnitude;
		}

		public static Vector3 MoveTowards (Vector3 current, Vector3 target, float maxDistanceDelta)
		{
			Vector3 toTarget = target - current;
			float distance = toTarget.magnitude;
			if (distance <= maxDistanceDelta || distance == 0)
				return target;
			return current + toTarget * (maxDistanceDelta / distance);
		}

		public override string ToString ()
		{
			return string.Format ("({0:F1}, {1:F1}, {2:F1})", x, y, z);
		}
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		public Quaternion (float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion identity { get { return new Quaternion (0, 0, 0, 1); } }

		// The turn about the y axis, then about the x axis, that points the z axis along forward.
		public static Quaternion LookRotation (Vector3 forward)
		{
			double yaw = Math.Atan2 (forward.x, forward.z) / 2;
			double pitch = -Math.Atan2 (forward.y, Math.Sqrt (forward.x * forward.x + forward.z * forward.z)) / 2;
			return new Quaternion ((float)(Math.Cos (yaw) * Math.Sin (pitch)), (float)(Math.Sin (yaw) * Math.Cos (pitch)),
				(float)(-Math.Sin (yaw) * Math.Sin (pitch)), (float)(Math.Cos (yaw) * Math.Cos (pitch)));
		}

		public static Quaternion Lerp (Quaternion a, Quaternion b, float t)
		{
			t = Math.Clamp (t, 0, 1);
			float side = a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w < 0 ? -1 : 1;
			Quaternion q = new Quaternion (a.x + (side * b.x - a.x) * t, a.y + (side * b.y - a.y) * t, a.z + (side * b.z - a.z) * t, a.w + (side * b.w - a.w) * t);
			float length = (float)Math.Sqrt (q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w);
			return new Quaternion (q.x / length, q.y / length, q.z / length, q.w / length);
		}
	}

	public struct Matrix4x4
	{
		public float m00, m01, m02, m03, m10, m11, m12, m13, m20, m21, m22, m23;

		public static Matrix4x4 TRS (Vector3 pos, Quaternion q, Vector3 s)
		{
			Matrix4x4 m;
			m.m00 = (1 - 2 * (q.y * q.y + q.z * q.z)) * s.x;
			m.m01 = 2 * (q.x * q.y - q.z * q.w) * s.y;
			m.m02 = 2 * (q.x * q.z + q.y * q.w) * s.z;
			m.m03 = pos.x;
			m.m10 = 2 * (q.x * q.y + q.z * q.w) * s.x;
			m.m11 = (1 - 2 * (q.x * q.x + q.z * q.z)) * s.y;
			m.m12 = 2 * (q.y * q.z - q.x * q.w) * s.z;
			m.m13 = pos.y;
			m.m20 = 2 * (q.x * q.z - q.y * q.w) * s.x;
			m.m21 = 2 * (q.y * q.z + q.x * q.w) * s.y;
			m.m22 = (1 - 2 * (q.x * q.x + q.y * q.y)) * s.z;
			m.m23 = pos.z;
			return m;
		}

		public Vector3 MultiplyPoint3x4 (Vector3 p)
		{
			return new Vector3 (m00 * p.x + m01 * p.y + m02 * p.z + m03, m10 * p.x + m11 * p.y + m12 * p.z + m13, m20 * p.x + m21 * p.y + m22 * p.z + m23);
		}
	}
}

// Named by MainManu with `using`; the internal type makes the namespace exist outside this assembly.
namespace UnityEngine.SocialPlatforms
{
	class Named
	{
	}
}
