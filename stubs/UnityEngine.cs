// Stand-in for the Unity engine, with no scene or renderer.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class SerializeField : Attribute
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

		public static Vector3 zero => new Vector3(0, 0, 0);
		public static Vector3 one => new Vector3(1, 1, 1);
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
	}

	public struct Quaternion
	{
		public Vector3 eulerAngles;

		/// <summary>
		/// The angles are kept raw; Unity stores a rotation and gives eulerAngles back within 0 to
		/// 360.
		/// </summary>
		public static Quaternion Euler(float x, float y, float z) => new Quaternion { eulerAngles = new Vector3(x, y, z) };
	}

	public class GameObject
	{
		public string name;
		public bool activeSelf = true;
		public Transform transform;
		internal List<Component> m_Components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
		}

		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T { gameObject = this };
			m_Components.Add(component);
			Call(component, "OnEnable");
			// Start runs here at once, not before the next frame as in Unity; Awake is never
			// called.
			Call(component, "Start");
			return component;
		}

		public void SetActive(bool value)
		{
			if (value == activeSelf)
			{
				return;
			}
			activeSelf = value;
			foreach (var component in m_Components)
			{
				Call(component, value ? "OnEnable" : "OnDisable");
			}
		}

		// The engine calls these private methods by name.
		static void Call(Component component, string method)
		{
			// Only non-public methods are found; Unity also calls public ones.
			component.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(component, null);
		}
	}

	public class Component
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;

		// The stand-in keeps no children, so only the object's own components are found.
		public T[] GetComponentsInChildren<T>() => gameObject.m_Components.OfType<T>().ToArray();
	}

	public class MonoBehaviour : Component
	{
	}

	// A parent's rotation and scale are not applied, only its position.
	public class Transform : Component
	{
		Transform m_Parent;
		public Vector3 localPosition, localEulerAngles, localScale = Vector3.one;
		public Quaternion rotation;

		public Vector3 position
		{
			get { return (m_Parent?.position ?? Vector3.zero) + localPosition; }
			set { localPosition = value + (m_Parent?.position ?? Vector3.zero) * -1; }
		}

		public void SetParent(Transform parent)
		{
			var world = position;
			m_Parent = parent;
			position = world;
		}
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying;

		public void Play()
		{
			isPlaying = true;
		}

		// The stand-in draws no particles, so there is nothing to clear.
		public void Clear()
		{
		}
	}
}
