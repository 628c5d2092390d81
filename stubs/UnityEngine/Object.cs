// A plain stand-in for the Unity engine: objects, components and scripts.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		internal bool m_Destroyed;

		public virtual string name { get; set; }

		public static implicit operator bool(Object exists)
		{
			return exists != null && !exists.m_Destroyed;
		}

		/// <summary>
		/// This marks the object at once, so it tests false straight away. Unity delays destruction
		/// until after the current Update loop.
		/// </summary>
		public static void Destroy(Object obj)
		{
			obj.m_Destroyed = true;
			Engine.Log(obj.name + " destroyed");
		}

		/// <summary>
		/// Only a Component is accepted here, because a GameObject fails this cast. Unity accepts
		/// any Object. The rotation is ignored.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			Component source = (Component)original;
			GameObject copy = new GameObject(source.name + "(Clone)");
			copy.transform.position = position;
			Component result = null;
			foreach (Component component in source.gameObject.m_Components)
			{
				if (!(component is Transform))
				{
					Component clone = (Component)component.MemberwiseClone();
					clone.gameObject = copy;
					copy.m_Components.Add(clone);
					result = component == source ? clone : result;
				}
			}
			Engine.Log(copy.name + " created at " + position);
			return result;
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> m_Components = new List<Component>();

		public string tag;

		public Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.s_Objects.Add(this);
		}

		public Rigidbody rigidbody
		{
			get { return GetComponent<Rigidbody>(); }
		}

		public Component AddComponent(Type componentType)
		{
			Component component = (Component)Activator.CreateInstance(componentType);
			component.gameObject = this;
			m_Components.Add(component);
			return component;
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component component in m_Components)
			{
				if (component is T)
				{
					return (T)component;
				}
			}
			return null;
		}

		public static GameObject Find(string name)
		{
			return Engine.s_Objects.Find(gameObject => gameObject.name == name);
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return Engine.s_Objects.FindAll(gameObject => gameObject.tag == tag).ToArray();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public override string name
		{
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public AudioSource audio
		{
			get { return gameObject.GetComponent<AudioSource>(); }
		}

		public Rigidbody rigidbody
		{
			get { return gameObject.GetComponent<Rigidbody>(); }
		}
	}

	public class Transform : Component
	{
		public Vector3 position;

		public Vector3 eulerAngles;

		public void Rotate(Vector3 eulers)
		{
			eulerAngles += eulers;
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool m_Started;

		public static void print(object message)
		{
			Engine.Log(message.ToString());
		}

		public void StartCoroutine(IEnumerator routine)
		{
			Engine.Resume(routine);
		}
	}

	public class WaitForSeconds
	{
		internal readonly float m_Seconds;

		public WaitForSeconds(float seconds)
		{
			m_Seconds = seconds;
		}
	}
}
