/*
 * Stand-in for the Unity engine, not the engine: objects, components and behaviours, with only the
 * members the game calls. Every GameObject belongs to the scene that is loaded when it is made, so
 * one made before a load stays out of the scene, as a prefab does. No hierarchy is kept.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name { get; set; }

		/// <summary>Copies the object and its components into the scene as "NAME(Clone)".</summary>
		public static GameObject Instantiate(GameObject original)
		{
			GameObject copy = new GameObject(original.name + "(Clone)");
			copy.tag = original.tag;
			copy.transform.position = original.transform.position;
			copy.SetActive(original.activeSelf);
			foreach (Component component in original.components)
			{
				copy.Add((Component)component.MemberwiseClone());
			}
			return copy;
		}

		public static void Destroy(Object obj)
		{
			if (obj is GameObject gameObject)
			{
				Engine.Remove(gameObject);
			}
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		public string tag = "Untagged";
		public Transform transform { get; }
		public bool activeSelf { get; private set; } = true;

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			Engine.objects.Add(this);
		}

		public void SetActive(bool value)
		{
			activeSelf = value;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			return (T)Add(new T());
		}

		internal Component Add(Component component)
		{
			component.gameObject = this;
			components.Add(component);
			if (component is MonoBehaviour behaviour)
			{
				Engine.fresh.Add(behaviour);
			}
			return component;
		}

		public T GetComponent<T>()
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public T GetComponentInChildren<T>()
		{
			return GetComponent<T>();
		}

		public void SendMessage(string methodName)
		{
			Send(methodName);
		}

		public void SendMessage(string methodName, object value)
		{
			Send(methodName, value);
		}

		void Send(string methodName, params object[] args)
		{
			bool received = false;
			foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToList())
			{
				received |= Engine.Call(behaviour, methodName, args);
			}
			if (!received)
			{
				Engine.Log("SendMessage " + methodName + " has no receiver!");
			}
		}

		public static GameObject Find(string name)
		{
			return Engine.objects.FirstOrDefault(o => o.activeSelf && o.name == name);
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			return Engine.objects.FirstOrDefault(o => o.activeSelf && o.tag == tag);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}

		public T GetComponentInChildren<T>()
		{
			return gameObject.GetComponentInChildren<T>();
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
	}

	public class MonoBehaviour : Component
	{
		public void Invoke(string methodName, float time)
		{
			Engine.timers.Add(new Engine.Timer { owner = this, method = methodName, due = Engine.clock + time });
		}

		public void CancelInvoke(string methodName)
		{
			Engine.timers.RemoveAll(t => t.owner == this && t.method == methodName);
		}

		/// <summary>Runs the routine to its first yield now, and the rest on scaled time.</summary>
		public void StartCoroutine(IEnumerator routine)
		{
			Engine.Step(new Engine.Timer { owner = this, routine = routine });
		}
	}
}
