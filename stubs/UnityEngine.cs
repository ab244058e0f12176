// Plain stand-in for the Unity engine, which these machines lack: a scene of live objects, frames
// that the host steps, input that the host feeds, and only the members that the scripts call. No
// rendering, physics or asset loading; what the scripts read back is what was set or computed.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using static System.FormattableString;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }

		// Copies the original's object into the scene, each component with its field values, and
		// returns the copy's counterpart of what was passed.
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			GameObject copy = new GameObject(source.name + "(Clone)") { tag = source.tag };
			copy.components.Clear();
			foreach (Component component in source.components)
			{
				Component clone = (Component)component.MemberwiseClone();
				clone.gameObject = copy;
				if (clone is MonoBehaviour behaviour)
					behaviour.started = false;
				copy.components.Add(clone);
			}
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			copy.transform.parent = null;
			Host.Scene.Add(copy);
			return original is GameObject ? copy : copy.GetComponent(original.GetType());
		}

		/// <summary>
		/// Removes a GameObject from the scene at once, whereas Unity destroys at the end of the
		/// frame; a component passed here is not removed, unlike Unity, which removes that
		/// component.
		/// </summary>
		public static void Destroy(Object obj)
		{
			Host.Scene.Remove(obj as GameObject);
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";

		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
		}

		public Transform transform { get { return GetComponent<Transform>(); } }

		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }

		public Renderer renderer { get { return GetComponent<Renderer>(); } }

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public Component GetComponent(Type type)
		{
			return components.FirstOrDefault(type.IsInstanceOfType);
		}

		public T GetComponent<T>()
		{
			return (T)(object)GetComponent(typeof(T));
		}

		public T[] GetComponents<T>()
		{
			return components.OfType<T>().ToArray();
		}

		public static GameObject Find(string name)
		{
			return Host.Scene.FirstOrDefault(o => o.name == name);
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return Host.Scene.Where(o => o.tag == tag).ToArray();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public Transform transform { get { return gameObject.transform; } }

		public Animation animation { get { return gameObject.GetComponent<Animation>(); } }

		public GUITexture guiTexture { get { return gameObject.guiTexture; } }

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}

		// What the component holds that a job changes, for the host to print; empty where nothing.
		public override string ToString()
		{
			return "";
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;
	}

	public enum Space { World, Self }

	public class Transform : Component
	{
		public Vector3 position;

		public Quaternion rotation = Quaternion.identity;

		/// <summary>
		/// Setting parent only records it and position does not follow it, unlike Unity, where a
		/// child moves with its parent.
		/// </summary>
		public Transform parent;

		public void Rotate(Vector3 eulers, Space relativeTo = Space.Self)
		{
			Quaternion turn = Quaternion.Euler(eulers.x, eulers.y, eulers.z);
			rotation = relativeTo == Space.Self ? rotation * turn : turn * rotation;
		}

		public void Translate(Vector3 translation)
		{
			position = position + rotation * translation;
		}

		public override string ToString()
		{
			return "at " + position + " rot " + rotation + (parent != null ? " in " + parent.name : "");
		}
	}

	public class Light : Behaviour
	{
		public float intensity = 1f;

		public override string ToString()
		{
			return Invariant($"light {(enabled ? "on" : "off")} {intensity:F2}");
		}
	}

	public class Renderer : Component
	{
		public bool enabled = true;

		public override string ToString()
		{
			return enabled ? "shown" : "hidden";
		}
	}

	public class GUITexture : Behaviour
	{
		public Rect pixelInset;

		public override string ToString()
		{
			return (enabled ? "shown " : "hidden ") + pixelInset;
		}
	}

	public class GUIText : Behaviour
	{
		public string text;

		public override string ToString()
		{
			return "text \"" + text + "\"";
		}
	}

	public class Animator : Behaviour
	{
		readonly Dictionary<string, int> integers = new Dictionary<string, int>();

		public int GetInteger(string name)
		{
			return integers.TryGetValue(name, out int value) ? value : 0;
		}

		public void SetInteger(string name, int value)
		{
			integers[name] = value;
		}

		public override string ToString()
		{
			return "animator" + string.Concat(integers.Select(p => " " + p.Key + "=" + p.Value));
		}
	}

	public class AnimationClip : Object
	{
		public float length;
	}

	// A clip that is played loops until another is played.
	public class Animation : Behaviour
	{
		public AnimationClip clip;

		string playing;

		public bool Play()
		{
			return Play(clip.name);
		}

		/// <summary>
		/// Any name is accepted and true returned, unlike Unity, which returns false when no clip
		/// has that name.
		/// </summary>
		public bool Play(string animation)
		{
			playing = animation;
			return true;
		}

		public bool IsPlaying(string name)
		{
			return playing == name;
		}

		public override string ToString()
		{
			return "plays " + (playing ?? "nothing");
		}
	}

	public class Camera : Behaviour
	{
		public static Camera main
		{
			get { return GameObject.FindGameObjectsWithTag("MainCamera").Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null); }
		}

		// A pinhole camera with a 60° vertical field of view over the whole screen.
		public Ray ScreenPointToRay(Vector3 position)
		{
			float scale = (float)Math.Tan(Math.PI / 6) / (Screen.height / 2f);
			Vector3 direction = new Vector3((position.x - Screen.width / 2f) * scale, (position.y - Screen.height / 2f) * scale, 1f);
			return new Ray(transform.position, transform.rotation * direction);
		}
	}

	public struct Ray
	{
		public Vector3 origin;

		public Vector3 direction;

		public Ray(Vector3 origin, Vector3 direction)
		{
			this.origin = origin;
			this.direction = direction.normalized;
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

		public static Vector3 zero { get { return new Vector3(0f, 0f, 0f); } }
		public static Vector3 back { get { return new Vector3(0f, 0f, -1f); } }

		/// <summary>
		/// A zero vector gives NaN here, where Unity returns the zero vector.
		/// </summary>
		public Vector3 normalized { get { return this * (1f / (float)Math.Sqrt(x * x + y * y + z * z)); } }

		public static Vector3 Cross(Vector3 a, Vector3 b)
		{
			return new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
		}

		public static Vector3 operator +(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator *(Vector3 a, float d)
		{
			return new Vector3(a.x * d, a.y * d, a.z * d);
		}

		public override string ToString()
		{
			return Invariant($"({x:F2}, {y:F2}, {z:F2})");
		}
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

		public static Quaternion identity { get { return new Quaternion(0f, 0f, 0f, 1f); } }

		// Turns about z, then x, then y, all in degrees.
		public static Quaternion Euler(float x, float y, float z)
		{
			return Axis(0f, 1f, 0f, y) * Axis(1f, 0f, 0f, x) * Axis(0f, 0f, 1f, z);
		}

		static Quaternion Axis(float x, float y, float z, float degrees)
		{
			float sine = (float)Math.Sin(degrees * Math.PI / 360.0);
			return new Quaternion(x * sine, y * sine, z * sine, (float)Math.Cos(degrees * Math.PI / 360.0));
		}

		public static Quaternion operator *(Quaternion a, Quaternion b)
		{
			return new Quaternion(
				a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y + a.y * b.w + a.z * b.x - a.x * b.z,
				a.w * b.z + a.z * b.w + a.x * b.y - a.y * b.x,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			Vector3 axis = new Vector3(q.x, q.y, q.z);
			Vector3 twice = Vector3.Cross(axis, v) * 2f;
			return v + twice * q.w + Vector3.Cross(axis, twice);
		}

		public override string ToString()
		{
			return Invariant($"({x:F2}, {y:F2}, {z:F2}, {w:F2})");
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

		public override string ToString()
		{
			return Invariant($"({x:F2}, {y:F2}, {width:F2}, {height:F2})");
		}
	}

	public enum KeyCode { C, X, Z }

	public static class Input
	{
		internal static KeyCode? key;

		internal static bool click;

		public static Vector3 mousePosition { get; internal set; }

		public static bool GetKeyDown(KeyCode key)
		{
			return Input.key == key;
		}

		/// <summary>
		/// Any button other than 0 always reads false.
		/// </summary>
		public static bool GetMouseButtonDown(int button)
		{
			return button == 0 && click;
		}
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
	}

	public static class Screen
	{
		public static int width, height;
	}

	public static class Mathf
	{
		public static float Round(float f)
		{
			return (float)Math.Round(f);
		}
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();

		public static int Range(int min, int max)
		{
			return random.Next(min, max);
		}
	}

	// The engine's player loop, stepped by the program that plays the engine's part.
	public static class Host
	{
		public static readonly List<GameObject> Scene = new List<GameObject>();

		// One frame: Start for each behaviour that has not started, OnMouseDown for a click on an
		// enabled GUITexture, then Update for each behaviour that is still in the scene.
		public static void Frame(float deltaTime, KeyCode? key = null, Vector3? click = null)
		{
			Time.deltaTime = deltaTime;
			Input.key = key;
			Input.click = click.HasValue;
			Input.mousePosition = click ?? Input.mousePosition;
			MonoBehaviour[] behaviours = Scene.SelectMany(o => o.GetComponents<MonoBehaviour>()).ToArray();
			foreach (MonoBehaviour behaviour in behaviours.Where(b => !b.started))
			{
				behaviour.started = true;
				Call(behaviour, "Start");
			}
			if (click.HasValue)
			{
				foreach (MonoBehaviour behaviour in behaviours.Where(b => b.guiTexture != null && b.guiTexture.enabled && b.guiTexture.pixelInset.Contains(click.Value)).ToArray())
					Call(behaviour, "OnMouseDown");
			}
			// Update runs whether or not the behaviour is enabled, unlike Unity, which skips
			// disabled behaviours.
			foreach (MonoBehaviour behaviour in behaviours.Where(b => Scene.Contains(b.gameObject)))
				Call(behaviour, "Update");
		}

		static void Call(MonoBehaviour behaviour, string message)
		{
			MethodInfo method = behaviour.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null)
				method.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, null, null);
		}
	}
}
