// A plain stand-in for the Unity engine, which can't be had here: only the members that the scripts
// in src/, the example and the tests call. No physics, rendering, messages or scene loading.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 forward { get { return new Vector3(0, 0, 1); } }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public override string ToString() { return "(" + x + ", " + y + ", " + z + ")"; }
	}

	public struct Quaternion
	{
		public Vector3 eulerAngles;
	}

	public struct Color
	{
		public float r, g, b, a;
	}

	public class Object
	{
		// A new GameObject of the original's name at that position and rotation; components are not copied.
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = new GameObject(((GameObject)original).name);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}
	}

	public class GameObject : Object
	{
		private static readonly List<GameObject> scene = new List<GameObject>();
		private readonly List<Component> components = new List<Component>();
		public string name;
		public Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			scene.Add(this);
		}

		// The newest object of that name, so that each new scene shadows the ones before it.
		public static GameObject Find(string name)
		{
			return scene.FindLast(o => o.name == name);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			return (T)components.Find(c => c is T);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation;

		public void Rotate(Vector3 eulers)
		{
			Vector3 angles = rotation.eulerAngles + eulers;
			rotation.eulerAngles = new Vector3(angles.x % 360, angles.y % 360, angles.z % 360);
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
	}

	public class GUITexture : Component
	{
		public Color color;
	}

	public class GUIText : Component
	{
		public string text;
	}

	public static class Time
	{
		public static float deltaTime;
	}

	public static class Mathf
	{
		public static float Floor(float f) { return (float)Math.Floor(f); }
	}

	public static class Random
	{
		private static readonly System.Random generator = new System.Random();

		// The max is left out.
		public static int Range(int min, int max) { return generator.Next(min, max); }

		// The max is taken in.
		public static float Range(float min, float max) { return min + (max - min) * (float)(generator.Next(int.MaxValue) / (int.MaxValue - 1.0)); }
	}
}
