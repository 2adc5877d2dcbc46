// Stand-in for the engine's services and components that the game's scripts call: Time, Input,
// Application, PlayerPrefs, Resources, Screen, Camera, AudioSource, Animator, Debug, plain box
// physics (BoxCollider, Rigidbody, Physics.Raycast), WaitForSeconds and the editor attributes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace UnityEngine
{
	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1;
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public enum KeyCode { Mouse0 }

	public static class Input
	{
		static bool down, up;
		static float horizontal;

		/// <summary>The host's touch: pressed or released before the next frame.</summary>
		public static void Touch(bool pressed) { if (pressed) down = true; else up = true; }
		/// <summary>The host's steering: the Horizontal axis held at x.</summary>
		public static void Steer(float x) { horizontal = Mathf.Clamp(x, -1, 1); }

		internal static void EndFrame() { down = up = false; }

		public static bool GetKeyDown(KeyCode key) { return down; }
		public static bool GetKeyUp(KeyCode key) { return up; }
		public static float GetAxis(string axis) { return axis == "Horizontal" ? horizontal : 0; }
		public static Vector3 acceleration { get { return Vector3.zero; } }
	}

	public enum RuntimePlatform { LinuxPlayer, IPhonePlayer, Android }

	public static class Application
	{
		public static RuntimePlatform platform { get { return RuntimePlatform.LinuxPlayer; } }
		public static string loadedLevelName { get; internal set; } = "";

		/// <summary>Loads at the end of the frame.</summary>
		public static void LoadLevel(int index) { Runtime.levelToLoad = index; }
		public static void LoadLevel(string name) { Runtime.levelToLoad = Runtime.levels.FindIndex(l => l.name == name); }
		public static void OpenURL(string url) { Console.WriteLine("open URL: " + url); }
	}

	/// <summary>Saved strings, kept in a JSON file at Path so they last from run to run.</summary>
	public static class PlayerPrefs
	{
		public static string Path = Environment.GetEnvironmentVariable("GAME_PREFS") ?? "playerprefs.json";
		static string loadedFrom;
		static Dictionary<string, string> values;

		static Dictionary<string, string> Values()
		{
			if (loadedFrom != Path)
			{
				loadedFrom = Path;
				values = File.Exists(Path) ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(Path)) : new Dictionary<string, string>();
			}
			return values;
		}

		public static string GetString(string key) { return GetString(key, ""); }
		public static string GetString(string key, string defaultValue)
		{
			return Values().TryGetValue(key, out string v) ? v : defaultValue;
		}
		public static void SetString(string key, string value)
		{
			Values()[key] = value;
			File.WriteAllText(Path, JsonSerializer.Serialize(values));
		}
	}

	public static class Resources
	{
		internal static readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();
		/// <summary>The host's side: keeps a prefab under a name.</summary>
		public static void Register(string name, GameObject prefab) { prefabs[name] = Runtime.Prefab(prefab); }
		public static Object Load(string name) { return prefabs.TryGetValue(name, out GameObject p) ? p : null; }
	}

	public static class Screen
	{
		public static int width = 480, height = 800;
	}

	public class Camera : Behaviour
	{
		public Rect rect = new Rect(0, 0, 1, 1);
		public float orthographicSize = 1;

		/// <summary>The active camera tagged MainCamera.</summary>
		public static Camera main
		{
			get { return Runtime.Live().Where(g => g.tag == "MainCamera").Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled); }
		}

		/// <summary>Orthographic projection of a point to pixels.</summary>
		public Vector3 WorldToScreenPoint(Vector3 p)
		{
			Vector3 v = transform.rotation.Inverse() * (p - transform.position);
			float aspect = rect.width * Screen.width / (rect.height * Screen.height);
			float vx = (v.x / (orthographicSize * aspect) + 1) / 2, vy = (v.y / orthographicSize + 1) / 2;
			return new Vector3((rect.x + vx * rect.width) * Screen.width, (rect.y + vy * rect.height) * Screen.height, v.z);
		}
	}

	public class AudioClip : Object
	{
		public AudioClip(string name) { this.name = name; }
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1;
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	public class Animator : Behaviour
	{
		readonly Dictionary<string, float> floats = new Dictionary<string, float>();
		public void SetFloat(string name, float value) { floats[name] = value; }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.Error.WriteLine(message); }
		public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
	}

	// ---------- physics ----------

	internal struct Box
	{
		public Vector3 min, max;
		public bool Overlaps(Box o)
		{
			return min.x < o.max.x && o.min.x < max.x && min.y < o.max.y && o.min.y < max.y && min.z < o.max.z && o.min.z < max.z;
		}
		public Vector3 Overlap(Box o)
		{
			return new Vector3(Math.Max(min.x, o.min.x) + Math.Min(max.x, o.max.x), Math.Max(min.y, o.min.y) + Math.Min(max.y, o.max.y), Math.Max(min.z, o.min.z) + Math.Min(max.z, o.max.z)) * 0.5f;
		}
	}

	public class Collider : Component
	{
		public bool isTrigger;
		internal virtual Box Bounds { get { return default; } }
	}

	/// <summary>An axis-aligned box: its object's rotation is not applied.</summary>
	public class BoxCollider : Collider
	{
		public Vector3 center = Vector3.zero;
		public Vector3 size = Vector3.one;

		internal override Box Bounds
		{
			get
			{
				Vector3 s = transform.lossyScale;
				Vector3 c = transform.position + Vector3.Scale(center, s);
				Vector3 h = Vector3.Scale(size, s) * 0.5f;
				h = new Vector3(Math.Abs(h.x), Math.Abs(h.y), Math.Abs(h.z));
				return new Box { min = c - h, max = c + h };
			}
		}
	}

	/// <summary>Holds velocity and gravity; forces move nothing.</summary>
	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public bool useGravity;
		public void AddForceAtPosition(Vector3 force, Vector3 position) { }
	}

	public struct ContactPoint
	{
		public Vector3 point;
	}

	public class Collision
	{
		public Transform transform { get; }
		public ContactPoint[] contacts { get; }
		public Vector3 relativeVelocity { get; }
		internal Collision(Transform other, Vector3 point, Vector3 relativeVelocity)
		{
			transform = other;
			contacts = new[] { new ContactPoint { point = point } };
			this.relativeVelocity = relativeVelocity;
		}
	}

	public struct RaycastHit
	{
		public Transform transform;
		public Vector3 point;
		public float distance;
	}

	public static class Physics
	{
		/// <summary>The nearest non-trigger box ahead within distance; boxes holding the origin are passed over.</summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float distance)
		{
			hit = default;
			bool found = false;
			foreach (Collider c in Runtime.Colliders())
			{
				if (c.isTrigger) continue;
				Box b = c.Bounds;
				float near = 0, far = distance;
				bool miss = false;
				for (int axis = 0; axis < 3 && !miss; axis++)
				{
					float o = axis == 0 ? origin.x : axis == 1 ? origin.y : origin.z;
					float d = axis == 0 ? direction.x : axis == 1 ? direction.y : direction.z;
					float lo = axis == 0 ? b.min.x : axis == 1 ? b.min.y : b.min.z;
					float hi = axis == 0 ? b.max.x : axis == 1 ? b.max.y : b.max.z;
					if (Math.Abs(d) < 1e-9f) { miss = o <= lo || o >= hi; continue; }
					float t1 = (lo - o) / d, t2 = (hi - o) / d;
					near = Math.Max(near, Math.Min(t1, t2));
					far = Math.Min(far, Math.Max(t1, t2));
					miss = near > far;
				}
				bool inside = b.min.x < origin.x && origin.x < b.max.x && b.min.y < origin.y && origin.y < b.max.y && b.min.z < origin.z && origin.z < b.max.z;
				if (miss || inside || (found && near >= hit.distance)) continue;
				found = true;
				hit = new RaycastHit { transform = c.transform, point = origin + direction * near, distance = near };
			}
			return found;
		}
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class SerializeField : Attribute { }
	[AttributeUsage(AttributeTargets.Field)]
	public class HideInInspector : Attribute { }
	[AttributeUsage(AttributeTargets.Class)]
	public class RequireComponent : Attribute { public RequireComponent(Type type) { } }
	[AttributeUsage(AttributeTargets.Class)]
	public class ExecuteInEditMode : Attribute { }
	[AttributeUsage(AttributeTargets.Class)]
	public class AddComponentMenu : Attribute { public AddComponentMenu(string menuName) { } }
}
