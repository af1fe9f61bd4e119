// Stand-in for the Unity engine: only what the game's scripts call, with real vector math and no rendering.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class MonoBehaviour { public string name; }

	public class GameObject
	{
		static readonly List<GameObject> all = new List<GameObject>();
		public Transform transform = new Transform();
		public string tag;
		public bool activeSelf { get; private set; } = true;
		public GameObject() { all.Add(this); }
		public void SetActive(bool value) { activeSelf = value; }
		/// <summary>
		/// Unity returns only active objects, while this returns the latest object made with the
		/// tag, even an inactive one.
		/// </summary>
		public static GameObject FindGameObjectWithTag(string tag) { return all.LastOrDefault(o => o.tag == tag); }
	}

	/// <summary>
	/// Here forward and up stay fixed, unlike Unity, where they follow the rotation.
	/// </summary>
	public class Transform { public Vector3 position, localEulerAngles, forward = new Vector3(0, 0, 1), up = new Vector3(0, 1, 0); }

	public class Material { public Vector2 mainTextureOffset; }

	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static float Dot(Vector3 a, Vector3 b) { return a.x * b.x + a.y * b.y + a.z * b.z; }
		public static Vector3 Cross(Vector3 a, Vector3 b) { return new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x); }
		public static float Distance(Vector3 a, Vector3 b) { return (float)Math.Sqrt(Dot(a - b, a - b)); }
		public static float Angle(Vector3 from, Vector3 to)
		{
			double d = Math.Sqrt((double)Dot(from, from) * Dot(to, to));
			return d == 0 ? 0 : (float)(Math.Acos(Math.Clamp(Dot(from, to) / d, -1, 1)) * 180 / Math.PI);
		}
	}

	public static class Mathf { public static float Sign(float f) { return f >= 0 ? 1 : -1; } }

	public static class Time { public static float deltaTime; }

	public static class Debug { public static void Log(object message) { Console.WriteLine(message); } }
}

namespace UnityEngine.UI { }
