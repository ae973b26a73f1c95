// Stand-in for the Unity engine, which is not on this machine: the objects, values and services
// that the scripts call, and the engine's frame step. Nothing is rendered or played; what the
// engine would show or play is printed.
using System;
using System.Globalization;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		/// <summary>Makes a copy of original, named as the engine names clones, and prints where it is placed.</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			Object copy = (Object)original.MemberwiseClone();
			copy.name = original.name + "(Clone)";
			Console.WriteLine("Instantiate " + copy.name + " at " + position);
			return copy;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
	}

	public class MonoBehaviour : Component
	{
	}

	public class GameObject : Object
	{
		public GameObject(string name)
		{
			this.name = name;
		}

		public AudioSource audio { get; } = new AudioSource();

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			return component;
		}
	}

	public class AudioSource
	{
		public AudioClip clip;

		public void Play()
		{
			Console.WriteLine("Play " + clip.name);
		}
	}

	public class AudioClip : Object
	{
	}

	public class Texture : Object
	{
	}

	/// <summary>A blank texture: a name only.</summary>
	public class Texture2D : Texture
	{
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

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "({0:F1}, {1:F1}, {2:F1})", x, y, z);
		}
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		public static Quaternion identity => new Quaternion { w = 1 };

		/// <summary>The rotation of z degrees about the z axis, then x about the x axis, then y about the y axis.</summary>
		public static Quaternion Euler(float x, float y, float z)
		{
			double hx = x * Math.PI / 360, hy = y * Math.PI / 360, hz = z * Math.PI / 360;
			double sx = Math.Sin(hx), cx = Math.Cos(hx), sy = Math.Sin(hy), cy = Math.Cos(hy), sz = Math.Sin(hz), cz = Math.Cos(hz);
			return new Quaternion
			{
				x = (float)(sx * cy * cz + cx * sy * sz),
				y = (float)(cx * sy * cz - sx * cy * sz),
				z = (float)(cx * cy * sz - sx * sy * cz),
				w = (float)(cx * cy * cz + sx * sy * sz)
			};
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

		public bool Contains(Vector3 point)
		{
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color white => new Color(1, 1, 1, 1);
		public static Color black => new Color(0, 0, 0, 1);
	}

	public enum TextAnchor
	{
		UpperLeft,
		UpperCenter
	}

	public static class Random
	{
		static readonly System.Random generator = new System.Random();

		/// <summary>A whole number from min up to max, max excluded; min when the two are equal.</summary>
		public static int Range(int min, int max)
		{
			return generator.Next(min, max);
		}

		/// <summary>A number from min to max, both included.</summary>
		public static float Range(float min, float max)
		{
			return (float)(min + (max - min) * (generator.Next(int.MaxValue) / (double)(int.MaxValue - 1)));
		}
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float timeScale { get; set; } = 1;
	}

	/// <summary>A phone held upright.</summary>
	public static class Screen
	{
		public static int width => 720;
		public static int height => 1280;
	}

	public static class Application
	{
		public static void OpenURL(string url)
		{
			Console.WriteLine("OpenURL " + url);
		}
	}

	/// <summary>
	/// The engine's frame step: Start once, then for each frame deltaTime, a cleared GUI record,
	/// Update and OnGUI. The script's methods are found by name, as the engine finds them.
	/// </summary>
	public static class Engine
	{
		public static void Start(MonoBehaviour script)
		{
			Call(script, "Start");
		}

		/// <summary>Runs one frame of the given length; a tap, in GUI coordinates, goes to the first button under it.</summary>
		public static void Frame(MonoBehaviour script, float seconds, Vector3? tap = null)
		{
			Time.deltaTime = seconds * Time.timeScale;
			GUI.drawn.Clear();
			GUI.tap = tap;
			Call(script, "Update");
			Call(script, "OnGUI");
		}

		static void Call(MonoBehaviour script, string method)
		{
			script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(script, null);
		}
	}
}
