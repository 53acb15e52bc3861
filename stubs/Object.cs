// Stand-in for Unity's object model: Object, GameObject, Component, Behaviour, MonoBehaviour,
// Transform and coroutines. Only what the game's scripts call, plus what the frame loop in
// Engine.cs needs. Transform carries position only: a parent's rotation and scale do not move its
// children.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }

		public static void Destroy(Object obj)
		{
			Engine.Destroy(obj);
		}

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject g = target as GameObject ?? (target as Component)?.gameObject;
			if (g != null) g.kept = true;
		}

		internal virtual void Dispose()
		{
		}
	}

	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool kept;
		internal bool destroyed;
		bool active = true;

		public GameObject(string name)
		{
			this.name = name;
			Engine.objects.Add(this);
			Engine.held.Add(name);
			transform = AddComponent<Transform>();
		}

		public Transform transform { get; }
		public bool activeSelf => active;
		public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public void SetActive(bool value)
		{
			active = value;
		}

		/// <summary>
		/// The first active object of that name. A name that the loaded scene has never held is
		/// the unwritten scene's art: it gets a blank placeholder.
		/// </summary>
		public static GameObject Find(string name)
		{
			foreach (GameObject g in Engine.objects)
				if (g.name == name && g.activeInHierarchy) return g;
			return Engine.held.Contains(name) ? null : new GameObject(name);
		}

		/// <summary>A missing art component (see IArt) is added blank when it is first asked for.</summary>
		public T GetComponent<T>()
		{
			if (TryGetComponent(out T found)) return found;
			if (typeof(IArt).IsAssignableFrom(typeof(T))) return (T)(object)AddComponent(typeof(T));
			return default(T);
		}

		public bool TryGetComponent<T>(out T component)
		{
			foreach (Component c in components)
				if (c is T t)
				{
					component = t;
					return true;
				}
			component = default(T);
			return false;
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type type)
		{
			foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (!components.Exists(c => r.type.IsInstanceOfType(c))) AddComponent(r.type);
			Component added = (Component)Activator.CreateInstance(type, true);
			added.gameObject = this;
			components.Add(added);
			return added;
		}

		/// <summary>Calls the method of that name, public or not, on each component that has it.</summary>
		public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			bool received = false;
			foreach (Component c in components.ToArray())
				if (!c.destroyed && c.Receive(methodName, value)) received = true;
			if (!received && options == SendMessageOptions.RequireReceiver)
				Engine.Output("SendMessage " + methodName + " has no receiver!");
		}

		internal override void Dispose()
		{
			if (destroyed) return;
			destroyed = true;
			foreach (Transform child in transform.children.ToArray())
				child.gameObject.Dispose();
			foreach (Component c in components.ToArray())
				c.Dispose();
			transform.parent?.children.Remove(transform);
			Engine.objects.Remove(this);
		}
	}

	/// <summary>Art components: added blank where the unwritten scene would have had them.</summary>
	internal interface IArt
	{
	}

	public class Component : Object
	{
		internal bool destroyed;

		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;

		public override string name
		{
			get => gameObject.name;
			set => gameObject.name = value;
		}

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}

		/// <summary>Sends OnDestroy, once; the object's own Dispose leaves its list of components as it is.</summary>
		internal override void Dispose()
		{
			if (destroyed) return;
			Receive("OnDestroy", null);
			destroyed = true;
			if (!gameObject.destroyed) gameObject.components.Remove(this);
		}

		/// <summary>Runs a message on this component; false when it has no such method.</summary>
		internal bool Receive(string methodName, object value)
		{
			MethodInfo method = null;
			for (Type t = GetType(); method == null && t != typeof(Object); t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					int count = m.GetParameters().Length;
					if (m.Name != methodName || count > 1 || (count == 1 && value == null)) continue;
					if (method == null || count == 1) method = m;
				}
			if (method == null) return false;
			try
			{
				object result = method.Invoke(this, method.GetParameters().Length == 1 ? new[] { value } : null);
				if (result is IEnumerator routine && this is MonoBehaviour behaviour)
					behaviour.StartCoroutine(routine);
			}
			catch (Exception e)
			{
				Engine.Report(e);
			}
			return true;
		}
	}

	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		internal bool IsLive()
		{
			return !destroyed && enabled && gameObject.activeInHierarchy;
		}

		/// <summary>Runs the routine to its first yield now, then once a frame as it asks.</summary>
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Coroutine c = new Coroutine(this, routine);
			Engine.coroutines.Add(c);
			c.Advance();
			return c;
		}

		public Coroutine StartCoroutine(string methodName)
		{
			MethodInfo m = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null)
			{
				Engine.Output("Coroutine '" + methodName + "' couldn't be started!");
				return null;
			}
			return StartCoroutine((IEnumerator)m.Invoke(this, null));
		}
	}

	public class YieldInstruction
	{
	}

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;
		internal float until;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public sealed class Coroutine : YieldInstruction
	{
		readonly MonoBehaviour owner;
		readonly IEnumerator routine;
		object waiting;
		int advancedIn = -1;
		internal bool done;

		internal Coroutine(MonoBehaviour owner, IEnumerator routine)
		{
			this.owner = owner;
			this.routine = routine;
		}

		internal void Step()
		{
			if (done) return;
			if (owner.destroyed || !owner.gameObject.activeInHierarchy)
			{
				Finish();
				return;
			}
			if (advancedIn == Engine.frameCount) return;
			if (waiting is WaitForSeconds w && Time.time < w.until) return;
			if (waiting is Coroutine inner && !inner.done) return;
			Advance();
		}

		internal void Advance()
		{
			advancedIn = Engine.frameCount;
			bool more;
			try
			{
				more = routine.MoveNext();
			}
			catch (Exception e)
			{
				Engine.Report(e);
				more = false;
			}
			if (!more)
			{
				Finish();
				return;
			}
			waiting = routine.Current;
			if (waiting is WaitForSeconds w) w.until = Time.time + w.seconds;
		}

		void Finish()
		{
			done = true;
			Engine.coroutines.Remove(this);
		}
	}
}
