// Stand-in for part of the Unity engine, run headless: Object, GameObject, Component, Behaviour,
// MonoBehaviour and Transform.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using Headless;

namespace UnityEngine
{
	/// <summary>
	/// Keeps the scene as trees of GameObjects whose first component is always their Transform, and
	/// sends Awake, OnEnable and OnDisable through Scene as objects are added, activated,
	/// reparented, destroyed or cloned. Destroy only queues the object in Engine.pendingDestroy.
	/// Instantiate first builds a copy of the whole tree, then copies component state through a map
	/// from originals to clones, then activates the copy. Transforms hold plain offsets, with no
	/// rotation.
	/// </summary>
	public class Object
	{
		internal string objectName = "";
		internal bool destroyed;

		// A component's name is its game object's name.
		internal virtual Object NameOwner { get { return this; } }

		public string name
		{
			get { return NameOwner.objectName; }
			set { NameOwner.objectName = value; }
		}

		public static void Destroy(Object obj)
		{
			if (obj)
				Engine.pendingDestroy.Add(obj);
		}

		public static Object Instantiate(Object original)
		{
			if (!original)
				throw new ArgumentException("The Object you want to instantiate is null.");
			return Scene.Instantiate(original);
		}

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = null;
			if (target is GameObject)
				go = (GameObject)target;
			else if (target is Component)
				go = ((Component)target).go;
			if (go)
				Scene.RootOf(go).keep = true;
		}

		public static implicit operator bool(Object exists)
		{
			return !ReferenceEquals(exists, null) && !exists.destroyed;
		}

		public static bool operator ==(Object x, Object y)
		{
			if (ReferenceEquals(x, null) || ReferenceEquals(y, null))
				return !x && !y;
			return ReferenceEquals(x, y);
		}

		public static bool operator !=(Object x, Object y) { return !(x == y); }

		public override bool Equals(object o)
		{
			if (o is Object)
				return this == (Object)o;
			return o == null && destroyed;
		}

		public override int GetHashCode() { return RuntimeHelpers.GetHashCode(this); }
	}

	public class Component : Object
	{
		internal GameObject go;

		internal override Object NameOwner
		{
			get
			{
				if (ReferenceEquals(go, null))
					return this;
				return go;
			}
		}

		public Transform transform { get { return go.transform; } }
		public GameObject gameObject { get { return go; } }
		public T GetComponent<T>() where T : Component { return go.GetComponent<T>(); }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }

		// Instantiate: copy this component's state from the original; map sends originals to clones.
		internal virtual void CopyFrom(Component src, Dictionary<Object, Object> map) { }
	}

	public class Behaviour : Component
	{
		internal bool isEnabled = true;

		public bool enabled
		{
			// The getter is internal, so game code can set enabled but cannot read it, while
			// Unity's getter is public.
			internal get { return isEnabled; }
			set
			{
				if (isEnabled == value)
					return;
				isEnabled = value;
				if (this is MonoBehaviour)
					((MonoBehaviour)this).Refresh();
			}
		}

		internal override void CopyFrom(Component src, Dictionary<Object, Object> map)
		{
			isEnabled = ((Behaviour)src).isEnabled;
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;
		internal bool live;			// OnEnable has run and OnDisable has not since
		internal int guiDepth;

		// Brings OnEnable/OnDisable in line with enabled, awake and active in hierarchy.
		internal void Refresh()
		{
			SetLive(isEnabled && awoken && !destroyed && go != null && go.ActiveInHierarchy);
		}

		internal void SetLive(bool value)
		{
			if (live == value)
				return;
			live = value;
			Engine.Message(this, value ? "OnEnable" : "OnDisable");
		}

		public void StartCoroutine(IEnumerator routine)
		{
			if (!go.ActiveInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the game object '" + name + "' is inactive!");
				return;
			}
			Engine.StartRoutine(this, routine);
		}

		public void Invoke(string methodName, float time) { Engine.AddInvoke(this, methodName, time, 0, false); }

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			Engine.AddInvoke(this, methodName, time, repeatRate, true);
		}

		public static void print(object message) { Debug.Log(message); }

		// Copies enabled and public fields, pointing references into the copied tree at their copies.
		internal override void CopyFrom(Component src, Dictionary<Object, Object> map)
		{
			base.CopyFrom(src, map);
			// Unlike Unity, which copies serialized fields, private fields marked SerializeField
			// are never copied and keep their initial values, public fields marked NonSerialized
			// are copied anyway, and a List field ends up shared between original and clone
			// instead of being copied.
			const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly;
			for (Type t = GetType(); t != null && t != typeof(MonoBehaviour); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(flags))
					f.SetValue(this, Remap(f.GetValue(src), map));
		}

		static object Remap(object value, Dictionary<Object, Object> map)
		{
			if (value is Object)
			{
				Object o = (Object)value;
				Object copy;
				if (map.TryGetValue(o, out copy))
					return copy;
				return o;
			}
			Array a = value as Array;
			if (a != null && a.Rank == 1)
			{
				Array copy = (Array)a.Clone();
				for (int i = 0; i < a.Length; i++)
					copy.SetValue(Remap(a.GetValue(i), map), i);
				return copy;
			}
			return value;
		}
	}

	public sealed class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal readonly Transform tf = new Transform();
		internal readonly int order;		// creation order, for the order of roots
		internal bool activeSelf = true;
		internal bool keep;					// DontDestroyOnLoad

		public GameObject() : this("New Game Object", true) { }

		internal GameObject(string name, bool root)
		{
			objectName = name;
			order = ++Scene.created;
			Attach(tf);
			if (root)
				Scene.AddRoot(this);
		}

		internal bool ActiveInHierarchy
		{
			get { return activeSelf && (ReferenceEquals(tf.parent, null) || tf.parent.go.ActiveInHierarchy); }
		}

		internal void Attach(Component c)
		{
			c.go = this;
			components.Add(c);
		}

		public static GameObject Find(string name)
		{
			// Matches a name only against each object's own name; Unity also accepts a path such
			// as "a/b" here, which this stub never finds.
			foreach (GameObject root in Scene.roots)
			{
				GameObject found = Scene.FindIn(root, name);
				if (found != null)
					return found;
			}
			return null;
		}

		public T AddComponent<T>() where T : Component
		{
			T c = (T)Activator.CreateInstance(typeof(T), true);
			Attach(c);
			if (c is MonoBehaviour && ActiveInHierarchy)
				Scene.Wake((MonoBehaviour)(Component)c);
			return c;
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component c in components)
				if (c is T)
					return (T)c;
			return null;
		}

		public void SetActive(bool value)
		{
			if (activeSelf == value)
				return;
			bool was = ActiveInHierarchy;
			activeSelf = value;
			Scene.ActiveChanged(this, was);
		}

		public Transform transform { get { return tf; } }
		public GameObject gameObject { get { return this; } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
		public GUIText guiText { get { return GetComponent<GUIText>(); } }
	}

	public class Transform : Component
	{
		internal Transform parent;
		internal readonly List<Transform> children = new List<Transform>();
		internal Vector3 localPosition;

		public Vector3 position
		{
			internal get { return ReferenceEquals(parent, null) ? localPosition : parent.position + localPosition; }
			// Positions just add the parents' offsets, so a parent's scale never affects where its
			// children are, as it does in Unity.
			set { localPosition = ReferenceEquals(parent, null) ? value : value - parent.position; }
		}

		Vector3 scale = Vector3.one;

		public Vector3 localScale
		{
			get { return scale; }
			set { scale = value; }
		}

		/// <summary>
		/// Looks only at direct children and compares whole names; Unity's version also follows a
		/// path such as "a/b".
		/// </summary>
		public Transform FindChild(string name)
		{
			foreach (Transform child in children)
				if (child.go.objectName == name)
					return child;
			return null;
		}

		public Transform GetChild(int index)
		{
			// Unity reports the same message, but as a UnityException, not an
			// InvalidOperationException.
			if (index < 0 || index >= children.Count)
				throw new InvalidOperationException("Transform child out of bounds");
			return children[index];
		}

		internal override void CopyFrom(Component src, Dictionary<Object, Object> map)
		{
			Transform t = (Transform)src;
			localPosition = t.localPosition;
			localScale = t.localScale;
		}
	}

	// The scene graph: roots, activation, destruction, cloning.
	internal static class Scene
	{
		internal static readonly List<GameObject> roots = new List<GameObject>();
		internal static int created;

		internal static void AddRoot(GameObject g)
		{
			int i = roots.Count;
			while (i > 0 && roots[i - 1].order > g.order)
				i--;
			roots.Insert(i, g);
		}

		internal static GameObject RootOf(GameObject g)
		{
			while (!ReferenceEquals(g.tf.parent, null))
				g = g.tf.parent.go;
			return g;
		}

		// Every object (or every object active in hierarchy), depth-first in scene order.
		internal static List<GameObject> Objects(bool activeOnly)
		{
			List<GameObject> list = new List<GameObject>();
			foreach (GameObject root in roots)
				Collect(root, activeOnly, list);
			return list;
		}

		static void Collect(GameObject g, bool activeOnly, List<GameObject> list)
		{
			if (activeOnly && !g.activeSelf)
				return;
			list.Add(g);
			foreach (Transform child in g.tf.children)
				Collect(child.go, activeOnly, list);
		}

		// MonoBehaviours of objects active in hierarchy, scene order.
		internal static List<MonoBehaviour> Behaviours()
		{
			List<MonoBehaviour> list = new List<MonoBehaviour>();
			foreach (GameObject g in Objects(true))
				foreach (Component c in g.components)
					if (c is MonoBehaviour)
						list.Add((MonoBehaviour)c);
			return list;
		}

		internal static GameObject FindIn(GameObject g, string name)
		{
			if (!g.activeSelf || g.destroyed)
				return null;
			if (g.objectName == name)
				return g;
			foreach (Transform child in g.tf.children)
			{
				GameObject found = FindIn(child.go, name);
				if (found != null)
					return found;
			}
			return null;
		}

		internal static void Wake(MonoBehaviour b)
		{
			if (!b.awoken)
			{
				b.awoken = true;
				Engine.Message(b, "Awake");
			}
			b.Refresh();
		}

		// After activeSelf or the parent of g changed: was = g's old active-in-hierarchy.
		internal static void ActiveChanged(GameObject g, bool was)
		{
			if (was == g.ActiveInHierarchy)
				return;
			if (was)
				Deactivate(g);
			else
				Activate(g);
		}

		// Parents before children; each behaviour in component order gets Awake (once) then OnEnable.
		static void Activate(GameObject g)
		{
			foreach (Component c in g.components.ToArray())
				if (c is MonoBehaviour && g.ActiveInHierarchy)
					Wake((MonoBehaviour)c);
			foreach (Transform child in g.tf.children.ToArray())
				if (child.go.activeSelf && g.ActiveInHierarchy)
					Activate(child.go);
		}

		static void Deactivate(GameObject g)
		{
			foreach (Component c in g.components.ToArray())
			{
				if (!(c is MonoBehaviour) || g.ActiveInHierarchy)
					continue;
				MonoBehaviour b = (MonoBehaviour)c;
				b.Refresh();
				Engine.StopRoutines(b);
			}
			foreach (Transform child in g.tf.children.ToArray())
				if (child.go.activeSelf && !g.ActiveInHierarchy)
					Deactivate(child.go);
		}

		internal static void SetParent(GameObject child, GameObject parent)
		{
			bool was = child.ActiveInHierarchy;
			Detach(child);
			if (parent == null)
				AddRoot(child);
			else
			{
				child.tf.parent = parent.tf;
				parent.tf.children.Add(child.tf);
			}
			ActiveChanged(child, was);
		}

		static void Detach(GameObject g)
		{
			if (ReferenceEquals(g.tf.parent, null))
				roots.Remove(g);
			else
				g.tf.parent.children.Remove(g.tf);
			g.tf.parent = null;
		}

		internal static void DestroyNow(Object o)
		{
			if (!o)
				return;
			if (o is GameObject)
			{
				GameObject g = (GameObject)o;
				Disable(g);
				Detach(g);
				MarkDestroyed(g);
			}
			else if (o is Transform)
				Debug.LogError("Can't destroy Transform component of '" + o.name + "'. Destroy the game object instead.");
			else if (o is Component)
			{
				Component c = (Component)o;
				if (c is MonoBehaviour)
					((MonoBehaviour)c).SetLive(false);
				c.go.components.Remove(c);
				c.destroyed = true;
			}
			else
				o.destroyed = true;
		}

		static void Disable(GameObject g)
		{
			foreach (Component c in g.components.ToArray())
				if (c is MonoBehaviour)
					((MonoBehaviour)c).SetLive(false);
			foreach (Transform child in g.tf.children.ToArray())
				Disable(child.go);
		}

		internal static void MarkDestroyed(GameObject g)
		{
			g.destroyed = true;
			foreach (Component c in g.components)
				c.destroyed = true;
			foreach (Transform child in g.tf.children)
				MarkDestroyed(child.go);
		}

		// Copies the whole tree first, then activates the clone.
		internal static Object Instantiate(Object original)
		{
			GameObject src;
			if (original is GameObject)
				src = (GameObject)original;
			else
				src = ((Component)original).go;
			Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
			GameObject clone = CloneTree(src, null, map);
			clone.objectName = src.objectName + "(Clone)";
			foreach (KeyValuePair<Object, Object> pair in map)
				if (pair.Key is Component)
					((Component)pair.Value).CopyFrom((Component)pair.Key, map);
			AddRoot(clone);
			if (clone.ActiveInHierarchy)
				Activate(clone);
			return map[original];
		}

		static GameObject CloneTree(GameObject g, GameObject parent, Dictionary<Object, Object> map)
		{
			GameObject copy = new GameObject(g.objectName, false);
			copy.activeSelf = g.activeSelf;
			map[g] = copy;
			map[g.tf] = copy.tf;
			if (parent != null)
			{
				copy.tf.parent = parent.tf;
				parent.tf.children.Add(copy.tf);
			}
			for (int i = 1; i < g.components.Count; i++)
			{
				Component c = (Component)Activator.CreateInstance(g.components[i].GetType(), true);
				copy.Attach(c);
				map[g.components[i]] = c;
			}
			foreach (Transform child in g.tf.children)
				CloneTree(child.go, copy, map);
			return copy;
		}
	}
}
