// Stand-in for Unity's engine services and built-in components: not Unity, only what the game's
// scripts call. The host (Host.cs) sets the time, the input and the screen.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		public static float time { get; internal set; }
		/// <summary>
		/// Unity measures deltaTime from each frame's real duration; this stub returns whatever
		/// Host.Step holds.
		/// </summary>
		public static float deltaTime { get { return Host.Step; } }
		public static float timeSinceLevelLoad { get; internal set; }
		public static float realtimeSinceStartup { get; internal set; }
	}

	public enum KeyCode { None, Escape }

	public static class Input
	{
		internal static bool down, up, held;
		internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
		public static Vector3 mousePosition { get; internal set; }
		/// <summary>
		/// Only button 0 ever reports in this stub; Unity also answers for buttons 1 and 2.
		/// </summary>
		public static bool GetMouseButtonDown(int button) { return button == 0 && down; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && up; }
		public static bool GetMouseButton(int button) { return button == 0 && held; }
		public static bool GetKey(KeyCode key) { return keys.Contains(key); }
	}

	public static class Screen
	{
		public static int width { get; internal set; }
		public static int height { get; internal set; }
	}

	// Kept in memory for the run.
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> s_values = new Dictionary<string, object>();
		public static int GetInt(string key) { object v; return s_values.TryGetValue(key, out v) && v is int ? (int)v : 0; }
		public static void SetInt(string key, int value) { s_values[key] = value; }
		public static float GetFloat(string key) { object v; return s_values.TryGetValue(key, out v) && v is float ? (float)v : 0f; }
		public static void SetFloat(string key, float value) { s_values[key] = value; }
		public static bool HasKey(string key) { return s_values.ContainsKey(key); }
		public static void DeleteAll() { s_values.Clear(); }
	}

	public static class Application
	{
		public static int targetFrameRate;
		public static int loadedLevel { get; internal set; }
		/// <summary>
		/// LoadLevel, Quit and OpenURL only record their argument or a flag for the host, whereas
		/// Unity loads the scene, closes the player or opens the address itself.
		/// </summary>
		public static void LoadLevel(int index) { Host.levelToLoad = index; }
		public static void Quit() { Host.QuitRequested = true; }
		public static void OpenURL(string url) { Host.OpenedURL = url; }
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public class GUIText : Behaviour { public string text = ""; }
	public class GUIStyle { }
	public class Material : Object { }
	public class Renderer : Component { public Material material; }
	public class Collider : Component { }

	// Its velocity moves its object each frame.
	public class Rigidbody : Component { public Vector3 velocity; }

	// A screen point is one world unit a pixel, from the camera's position, looking along +z.
	public class Camera : Behaviour
	{
		public Rect rect = new Rect(0, 0, 1, 1);

		public static Camera main
		{
			get
			{
				GameObject go = Host.scene.Find(g => g.tag == "MainCamera" && g.activeInHierarchy && g.GetComponent<Camera>() != null);
				return go == null ? null : go.GetComponent<Camera>();
			}
		}

		public Ray ScreenPointToRay(Vector3 position)
		{
			return new Ray(transform.position + new Vector3(position.x, position.y, 0), new Vector3(0, 0, 1));
		}
	}

	public struct Ray
	{
		public Vector3 origin, direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
	}

	public struct RaycastHit
	{
		public Collider collider;
		public float distance;
		public Transform transform { get { return collider.transform; } }
	}

	public static class Physics
	{
		// A collider is a box of its object's localScale around its position; the nearest hit wins.
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = default(RaycastHit);
			foreach (Collider c in Host.All<Collider>())
			{
				Vector3 p = c.transform.position, size = c.transform.localScale;
				// Because near starts at 0, a ray that begins inside a box hits it at distance 0,
				// while Unity ignores colliders the ray starts inside; box rotation is ignored
				// here.
				float near = 0, far = hitInfo.collider == null ? maxDistance : hitInfo.distance;
				if (Slab(ray.origin.x, ray.direction.x, p.x, size.x, ref near, ref far)
					&& Slab(ray.origin.y, ray.direction.y, p.y, size.y, ref near, ref far)
					&& Slab(ray.origin.z, ray.direction.z, p.z, size.z, ref near, ref far))
				{
					hitInfo.collider = c;
					hitInfo.distance = near;
				}
			}
			return hitInfo.collider != null;
		}

		static bool Slab(float origin, float dir, float centre, float size, ref float near, ref float far)
		{
			float half = Math.Abs(size) / 2;
			if (Math.Abs(dir) < 1e-6f) return origin >= centre - half && origin <= centre + half;
			float t1 = (centre - half - origin) / dir, t2 = (centre + half - origin) / dir;
			near = Math.Max(near, Math.Min(t1, t2));
			far = Math.Min(far, Math.Max(t1, t2));
			return near <= far;
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	[AttributeUsage(AttributeTargets.Field)] public class SerializeField : Attribute { }
	[AttributeUsage(AttributeTargets.Field)] public class HideInInspector : Attribute { }
}
