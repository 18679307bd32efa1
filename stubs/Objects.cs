// Stand-in for Unity's object model (UnityEngine.Object, GameObject, Component, Behaviour,
// MonoBehaviour, coroutines and the editor attributes), with the members that the game's scripts use.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	/// <summary>
	/// Only the bool conversion knows about destruction; == is not overloaded as in Unity, so a
	/// destroyed object still compares unequal to null.
	/// </summary>
	public class Object
	{
		public string name;
		internal bool destroyed;

		/// <summary>A missing or destroyed object tests false.</summary>
		public static implicit operator bool(Object o) => o != null && !o.destroyed;

		/// <summary>
		/// Unity destroys at the end of the frame; here OnDestroy runs and the object leaves
		/// Engine.Objects at once.
		/// </summary>
		public static void Destroy(Object o)
		{
			if (o is GameObject g)
				Engine.Destroy(g);
			o.destroyed = true;
			Engine.Objects.Remove(o as GameObject);
			Engine.StopInactive();
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public GameObject parent;
		internal List<Component> components = new List<Component>();
		bool activeSelf = true;

		public GameObject(string name, GameObject parent = null)
		{
			this.name = name;
			this.parent = parent;
			Engine.Objects.Add(this);
		}

		public GameObject gameObject => this;

		public bool activeInHierarchy => activeSelf && !destroyed && (parent == null || parent.activeInHierarchy);

		public void SetActive(bool value)
		{
			bool was = activeInHierarchy;
			activeSelf = value;
			if (Engine.Building || was == activeInHierarchy)
				return;
			if (value)
				Engine.Activate(Engine.Objects.Where(o => o.IsIn(this)), false);
			else
				Engine.StopInactive();
		}

		internal bool IsIn(GameObject root)
		{
			for (var g = this; g != null; g = g.parent)
				if (g == root)
					return true;
			return false;
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		/// <summary>
		/// Unlike Unity, adding a script to an active object at runtime calls neither Awake nor
		/// OnEnable here.
		/// </summary>
		public T AddComponent<T>() where T : Component, new()
		{
			var c = new T { holder = this, name = name };
			components.Add(c);
			return c;
		}
	}

	public class Component : Object
	{
		internal GameObject holder;

		/// <summary>As in Unity, a destroyed object's scripts can no longer reach it.</summary>
		public GameObject gameObject => holder.destroyed
			? throw new MissingReferenceException("The object of type " + GetType().Name + " has been destroyed") : holder;

		public string tag => gameObject.tag;

		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public Coroutine StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine);

		public void StopAllCoroutines() => Engine.Coroutines.Where(c => c.owner == this).ToList().ForEach(c => c.done = true);

		public static void print(object message) => Debug.Log(message);
	}

	public class MissingReferenceException : Exception
	{
		public MissingReferenceException(string message) : base(message) { }
	}

	public class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal object wait;
		internal int frame;
		internal double until;
		internal bool done;
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds(float seconds) => this.seconds = seconds;
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class HideInInspector : Attribute { }

	[AttributeUsage(AttributeTargets.Class)]
	public class ExecuteInEditMode : Attribute { }
}
