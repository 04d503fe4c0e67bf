// Stand-in for the Unity engine: an object of the scene, with its transform and components.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class GameObject : Object
	{
		internal static List<GameObject> scene = new List<GameObject>();
		internal List<Component> components = new List<Component>();
		internal bool destroyed;
		/// <summary>
		/// Set by the host on a prefab's stand-in: it and its children stay out of play.
		/// </summary>
		public bool prefab;
		public int layer;
		public string tag = "Untagged";
		public Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = (Transform)AddComponent(typeof(Transform));
			scene.Add(this);
		}

		public bool activeSelf { get; private set; } = true;

		internal bool live
		{
			get { return !destroyed && (transform.parent == null || transform.parent.gameObject.live); }
		}

		internal bool inPlay
		{
			get { return activeSelf && !prefab && !destroyed && (transform.parent == null || transform.parent.gameObject.inPlay); }
		}

		/// <summary>
		/// The first object in play with that name.
		/// </summary>
		public static GameObject Find(string name)
		{
			return scene.Find(g => g.name == name && g.inPlay);
		}

		public void SetActive(bool value)
		{
			activeSelf = value;
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type type)
		{
			var c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		/// <summary>
		/// Finds a component by its type or a base type.
		/// </summary>
		public T GetComponent<T>() where T : class
		{
			return components.Find(c => c is T) as T;
		}

		/// <summary>
		/// Calls the method, public or private, on each behaviour of the object.
		/// </summary>
		public void SendMessage(string methodName, object value)
		{
			foreach (Component c in components.ToArray())
				if (c is MonoBehaviour)
					((MonoBehaviour)c).Call(methodName, value);
		}
	}
}
