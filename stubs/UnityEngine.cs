// Stand-in for the Unity engine (UnityEngine), which cannot run here. It holds only the members
// that the scripts in src/ call, kept plain; Engine.cs runs the frames and Scenes.cs holds what
// each scene holds.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine.SocialPlatforms;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }

		/// <summary>Copies a prefab or a live object, with its components, into the scene as
		/// "NAME(Clone)".</summary>
		public static GameObject Instantiate (GameObject original)
		{
			var copy = new GameObject (original.name + "(Clone)") { tag = original.tag };
			copy.components.Clear ();
			foreach (Component c in original.components)
				copy.Add (c.Clone ());
			copy.transform = (Transform)copy.components[0];
			return copy;
		}

		/// <summary>Takes effect at the end of the frame; null is ignored.</summary>
		public static void Destroy (GameObject obj)
		{
			if (obj != null)
				Engine.destroyed.Add (obj);
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component> ();
		public string tag = "Untagged";
		public Transform transform { get; internal set; }

		/// <summary>A new object is live in the scene at once.</summary>
		public GameObject (string name) : this (name, true)
		{
		}

		/// <summary>A prefab (live false) is never found by Find.</summary>
		internal GameObject (string name, bool live)
		{
			this.name = name;
			transform = AddComponent<Transform> ();
			if (live)
				Engine.objects.Add (this);
		}

		public T AddComponent<T> () where T : Component, new() => (T)Add (new T ());

		internal Component Add (Component c)
		{
			c.gameObject = this;
			components.Add (c);
			return c;
		}

		/// <summary>Engine and UI components are given to an object when a script first asks for
		/// them; scripts are not.</summary>
		public T GetComponent<T> () where T : Component
		{
			T found = components.OfType<T> ().FirstOrDefault ();
			if (found != null || typeof (MonoBehaviour).IsAssignableFrom (typeof (T)))
				return found;
			return (T)Add (Activator.CreateInstance<T> ());
		}

		public static GameObject Find (string name) => Engine.objects.Find (o => o.name == name);

		public static GameObject FindGameObjectWithTag (string tag) => Engine.objects.Find (o => o.tag == tag);
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public override string name { get => gameObject.name; set => gameObject.name = value; }

		public T GetComponent<T> () where T : Component => gameObject.GetComponent<T> ();

		internal Component Clone () => (Component)MemberwiseClone ();
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 localScale = new Vector3 (1, 1, 1);
		public Quaternion localRotation;
	}

	public class RectTransform : Transform
	{
		public Vector2 offsetMin, offsetMax;
	}

	public class Canvas : Behaviour
	{
	}

	public class Animator : Behaviour
	{
	}

	public class Renderer : Component
	{
		public bool enabled = true;
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
	}

	public class MeshRenderer : Renderer
	{
	}

	public class Sprite : Object
	{
	}

	/// <summary>Its box is the object's position and scale.</summary>
	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;
	}

	/// <summary>Falls under gravity each frame.</summary>
	public class Rigidbody : Component
	{
		public Vector3 velocity;
	}

	/// <summary>Maps a screen point straight to the world point with that x and y, looking along
	/// z.</summary>
	public class Camera : Behaviour
	{
		public Ray ScreenPointToRay (Vector3 position) =>
			new Ray (new Vector3 (position.x, position.y, transform.position.z), Vector3.forward);
	}

	public struct Ray
	{
		public Vector3 origin, direction;

		public Ray (Vector3 origin, Vector3 direction)
		{
			this.origin = origin;
			this.direction = direction;
		}
	}

	public struct RaycastHit
	{
		public Collider collider;
		public Vector3 point;
	}

	public static class Physics
	{
		/// <summary>Hits the nearest collider whose box holds the ray's x and y.</summary>
		public static bool Raycast (Ray ray, out RaycastHit hit)
		{
			hit = default (RaycastHit);
			foreach (Collider c in Engine.Live<Collider> ().Where (c => c.enabled).OrderBy (c => c.transform.position.z - ray.origin.z)) {
				Vector3 p = c.transform.position, s = c.transform.localScale;
				if (Math.Abs (ray.origin.x - p.x) <= s.x / 2 && Math.Abs (ray.origin.y - p.y) <= s.y / 2) {
					hit.collider = c;
					hit.point = new Vector3 (ray.origin.x, ray.origin.y, p.z);
					return true;
				}
			}
			return false;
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

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 right => new Vector3 (1, 0, 0);
		public static Vector3 back => new Vector3 (0, 0, -1);
		public static Vector3 forward => new Vector3 (0, 0, 1);

		public override string ToString () => FormattableString.Invariant ($"({x:0.###}, {y:0.###}, {z:0.###})");
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		public static Quaternion AngleAxis (float angle, Vector3 axis)
		{
			double half = angle * Math.PI / 360;
			float s = (float)Math.Sin (half);
			return new Quaternion { x = axis.x * s, y = axis.y * s, z = axis.z * s, w = (float)Math.Cos (half) };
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

		public static Color red => new Color (1, 0, 0, 1);
		public static Color green => new Color (0, 1, 0, 1);
		public static Color white => new Color (1, 1, 1, 1);
	}

	public static class Mathf
	{
		public static float PingPong (float t, float length)
		{
			float repeat = t - (float)Math.Floor (t / (length * 2)) * length * 2;
			return length - Math.Abs (repeat - length);
		}

		public static float Round (float f) => (float)Math.Round (f);
	}

	/// <summary>Integer ranges leave out the upper bound, float ranges hold it.</summary>
	public static class Random
	{
		static readonly System.Random random = new System.Random ();

		public static int Range (int min, int max) => min < max ? random.Next (min, max) : min;

		public static float Range (float min, float max) => min + (float)random.NextDouble () * (max - min);

		public static int RandomRange (int min, int max) => Range (min, max);

		public static float RandomRange (float min, float max) => Range (min, max);
	}

	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime => Engine.Step;
		public static float timeScale = 1;
	}

	/// <summary>A portrait phone screen unless a test sets otherwise.</summary>
	public static class Screen
	{
		public static int width { get; set; } = 480;
		public static int height { get; set; } = 800;
	}

	/// <summary>One touch, which the start gives as the mouse button 0.</summary>
	public static class Input
	{
		internal static bool held, down;
		public static Vector3 mousePosition { get; internal set; }

		public static bool GetMouseButton (int button) => held;

		public static bool GetMouseButtonDown (int button) => down;
	}

	public static class Application
	{
		/// <summary>The scene is swapped at the end of the frame.</summary>
		public static void LoadLevel (string name) => Engine.pendingLevel = name;

		public static void Quit () => Engine.Quit = true;
	}

	/// <summary>Kept across scene loads; the start reads them from a file and writes them back when
	/// it ends.</summary>
	public static class PlayerPrefs
	{
		static readonly SortedDictionary<string, object> values = new SortedDictionary<string, object> (StringComparer.Ordinal);
		static string path;

		public static int GetInt (string key) => values.TryGetValue (key, out object v) && v is int i ? i : 0;

		public static float GetFloat (string key) => values.TryGetValue (key, out object v) && v is float f ? f : 0;

		public static void SetInt (string key, int value) => values[key] = value;

		public static void SetFloat (string key, float value) => values[key] = value;

		public static void DeleteAll () => values.Clear ();

		/// <summary>Lines "key int|float value", as Save writes them.</summary>
		public static void Load (string file)
		{
			path = file;
			values.Clear ();
			if (!File.Exists (file))
				return;
			foreach (string[] w in File.ReadAllLines (file).Select (l => l.Split (' '))) {
				if (w[1] == "int")
					SetInt (w[0], int.Parse (w[2], CultureInfo.InvariantCulture));
				else
					SetFloat (w[0], float.Parse (w[2], CultureInfo.InvariantCulture));
			}
		}

		public static void Save ()
		{
			if (path != null)
				File.WriteAllLines (path, values.Select (v => FormattableString.Invariant ($"{v.Key} {(v.Value is int ? "int" : "float")} {v.Value}")));
		}

		internal static string Dump () => string.Join (" ", values.Select (v => FormattableString.Invariant ($"{v.Key}={v.Value}")));
	}

	/// <summary>Forwards to the active platform; with none active the calls do nothing.</summary>
	public static class Social
	{
		public static ISocialPlatform Active { get; set; }
		public static ILocalUser localUser => Active.localUser;

		public static void ReportProgress (string achievementID, double progress, Action<bool> callback) =>
			Active?.ReportProgress (achievementID, progress, callback);

		public static void ReportScore (long score, string board, Action<bool> callback) =>
			Active?.ReportScore (score, board, callback);

		public static void ShowAchievementsUI () => Active?.ShowAchievementsUI ();

		public static void ShowLeaderboardUI () => Active?.ShowLeaderboardUI ();
	}
}

namespace UnityEngine.SocialPlatforms
{
	public interface ILocalUser
	{
		bool authenticated { get; }

		void Authenticate (Action<bool> callback);
	}

	public interface ISocialPlatform
	{
		ILocalUser localUser { get; }

		void ReportProgress (string achievementID, double progress, Action<bool> callback);

		void ReportScore (long score, string board, Action<bool> callback);

		void ShowAchievementsUI ();

		void ShowLeaderboardUI ();
	}
}
