// Stand-in for the Unity engine, not Unity itself: objects, components and the scene graph, with
// only the members that the game's scripts and the example call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		// A destroyed object compares equal to null, as in Unity
		static bool IsNull(Object o)
		{
			return (object)o == null || o.destroyed;
		}

		public static bool operator ==(Object x, Object y)
		{
			return IsNull(x) || IsNull(y) ? IsNull(x) && IsNull(y) : ReferenceEquals(x, y);
		}

		public static bool operator !=(Object x, Object y)
		{
			return !(x == y);
		}

		public static implicit operator bool(Object exists)
		{
			return !IsNull(exists);
		}

		public override bool Equals(object other)
		{
			return other is Object o && this == o;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		/// <summary>
		/// Destroys at once, so the object tests false on the very next line; Unity instead delays
		/// destruction until after the current frame's update loop.
		/// </summary>
		public static void Destroy(Object obj)
		{
			if (obj)
			{
				obj.Remove();
			}
		}

		internal virtual void Remove()
		{
			destroyed = true;
		}

		// Kept when the next scene loads
		public static void DontDestroyOnLoad(Object target)
		{
			((GameObject)target).kept = true;
		}

		// Copies an object with its children, tag and components; the copy wakes at once
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = ((GameObject)original).Copy();
			copy.transform.position = position;
			foreach (Component c in copy.GetComponentsInChildren<Component>())
			{
				c.Call("Awake", ref c.awoken);
			}
			return copy;
		}
	}

	public class Component : Object
	{
		internal bool awoken, started;

		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}

		internal override void Remove()
		{
			base.Remove();
			gameObject.components.Remove(this);
		}

		// Field values included
		internal Component Copy(GameObject to)
		{
			Component c = (Component)MemberwiseClone();
			c.gameObject = to;
			c.awoken = c.started = false;
			return c;
		}

		// Calls a script's message once, if it has one
		internal void Call(string message, ref bool done)
		{
			if (done || destroyed)
			{
				return;
			}
			done = true;
			Call(message);
		}

		// Gives what the method returns, such as a coroutine's steps
		internal object Call(string message)
		{
			MethodInfo method = GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			return method != null && method.GetParameters().Length == 0 ? method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null) : null;
		}
	}

	public class MonoBehaviour : Component
	{
		public void StartCoroutine(string methodName)
		{
			Host.StartCoroutine(this, methodName);
		}

		public void StopCoroutine(string methodName)
		{
			Host.coroutines.RemoveAll(r => r.owner == this && r.name == methodName);
		}
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		public Transform transform { get; }
		internal bool kept;
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = (Transform)AddComponent(typeof(Transform));
			Host.objects.Add(this);
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type, true);
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() where T : Component
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public T[] GetComponentsInChildren<T>() where T : Component
		{
			return components.OfType<T>().Concat(transform.children.SelectMany(t => t.gameObject.GetComponentsInChildren<T>())).ToArray();
		}

		/// <summary>
		/// Only parameterless methods are called, and a message that no component has is ignored
		/// silently; Unity's default SendMessage logs an error when there is no receiver.
		/// </summary>
		public void SendMessage(string methodName)
		{
			foreach (Component c in components.ToArray())
			{
				c.Call(methodName);
			}
		}

		// By name, or by the end of its path such as "UI/MsgBox"
		public static GameObject Find(string name)
		{
			return Host.objects.FirstOrDefault(g => ("/" + g.Path()).EndsWith("/" + name));
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return Host.objects.Where(g => g.tag == tag).ToArray();
		}

		string Path()
		{
			return transform.parent == null ? name : transform.parent.gameObject.Path() + "/" + name;
		}

		internal GameObject Copy()
		{
			GameObject copy = new GameObject(name) { tag = tag };
			copy.transform.position = transform.position;
			foreach (Component c in components.Where(c => !(c is Transform)))
			{
				copy.components.Add(c.Copy(copy));
			}
			foreach (Transform child in transform.children)
			{
				child.gameObject.Copy().transform.parent = copy.transform;
			}
			return copy;
		}

		// Goes with its components and children
		internal override void Remove()
		{
			base.Remove();
			Host.objects.Remove(this);
			components.ForEach(c => c.destroyed = true);
			transform.children.ToList().ForEach(t => Destroy(t.gameObject));
			transform.parent = null;
		}
	}

	public class Transform : Component
	{
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();

		public Vector3 position { get; set; }

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
			}
		}

		public Transform FindChild(string name)
		{
			return children.FirstOrDefault(t => t.gameObject.name == name);
		}
	}
}
