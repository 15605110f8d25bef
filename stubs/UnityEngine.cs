// Stand-in for the Unity engine: only the members that rainscript and the example call; nothing is drawn.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		// The engine's scene: every copy Instantiate makes.
		public static List<Transform> scene = new List<Transform>();

		public static implicit operator bool(Object o) => o != null;

		public static Transform Instantiate(Transform original, Vector3 position, Quaternion rotation) {
			var copy = (Transform)original.MemberwiseClone();
			copy.position = position;
			scene.Add(copy);
			return copy;
		}
	}

	public class GameObject : Object
	{
		internal List<Component> components = new List<Component>();

		public T AddComponent<T>() where T : Component, new() {
			var component = new T { gameObject = this };
			components.Add(component);
			return component;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public T GetComponent<T>() where T : Component => gameObject.components.Find(c => c is T) as T;
	}

	public class MonoBehaviour : Component {}

	public class Transform : Component
	{
		public Vector3 position;
	}

	public class ParticleEmitter : Component
	{
		Particle[] items = new Particle[0];

		// Reading hands out a copy; only assigning changes the emitter.
		public Particle[] particles { get => (Particle[])items.Clone(); set => items = value; }

		public int particleCount => items.Length;
	}

	public struct Particle { public Vector3 position; public float energy; public Color color; }

	public struct Vector3 { public float x, y, z; }

	public struct Quaternion { public static Quaternion identity; }

	public struct Color { public static Color yellow; }
}
