// Stand-in for Unity's UnityEngine.Object, GameObject and components: not Unity, only what the
// game's scripts call. Copying, destroying and the scene live in Host.cs.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		string m_name;
		internal bool destroyed;

		public virtual string name { get { return m_name; } set { m_name = value; } }

		// As in Unity, a destroyed object compares equal to null.
		public static bool operator ==(Object a, Object b)
		{
			bool aNull = a is null || a.destroyed, bNull = b is null || b.destroyed;
			return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object o) { return ReferenceEquals(this, o); }
		public override int GetHashCode() { return base.GetHashCode(); }

		public static Object Instantiate(Object original) { return Host.Copy(original, null, default(Quaternion)); }
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) { return Host.Copy(original, position, rotation); }

		// Takes effect at the end of the frame.
		public static void Destroy(Object obj) { if (obj != null) Host.destroyQueue.Add(obj); }

		public static void DontDestroyOnLoad(Object obj)
		{
			GameObject go = obj as GameObject ?? ((Component)obj).gameObject;
			go.kept = true;
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool inScene, kept, m_active = true;
		public string tag = "Untagged";
		public Transform transform { get; private set; }
		public GameObject gameObject { get { return this; } }

		public GameObject() : this("New Game Object") { }
		public GameObject(string name) : this(name, true) { }
		internal GameObject(string name, bool join)
		{
			this.name = name;
			transform = new Transform();
			transform.gameObject = this;
			components.Add(transform);
			if (join) { inScene = true; Host.scene.Add(this); }
		}

		public bool activeSelf { get { return m_active; } }
		public bool activeInHierarchy { get { return m_active && (transform.parent is null || transform.parent.gameObject.activeInHierarchy); } }
		public bool active { get { return activeSelf; } set { SetActive(value); } }

		public void SetActive(bool value)
		{
			if (m_active == value) return;
			m_active = value;
			if (value && inScene && activeInHierarchy) Host.Wake(this);
		}

		public T GetComponent<T>()
		{
			foreach (Component c in components) if (c is T t) return t;
			return default(T);
		}

		public T AddComponent<T>() where T : Component
		{
			T c = Activator.CreateInstance<T>();
			c.gameObject = this;
			components.Add(c);
			if (inScene && activeInHierarchy) Host.Wake(c);
			return c;
		}

		public T[] GetComponentsInChildren<T>()
		{
			List<T> found = new List<T>();
			foreach (GameObject go in Host.Tree(this)) foreach (Component c in go.components) if (c is T t) found.Add(t);
			return found.ToArray();
		}

		// Active objects only; "A/B" finds B whose parent is A.
		public static GameObject Find(string name)
		{
			if (name == null) return null;
			string[] path = name.Split('/');
			foreach (GameObject go in Host.scene)
			{
				if (!go.activeInHierarchy || go.name != path[path.Length - 1]) continue;
				Transform up = go.transform.parent;
				int i = path.Length - 2;
				while (i >= 0 && up != null && up.name == path[i]) { up = up.parent; i--; }
				if (i < 0) return go;
			}
			return null;
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			GameObject[] all = FindGameObjectsWithTag(tag);
			return all.Length > 0 ? all[0] : null;
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return Host.scene.FindAll(go => go.tag == tag && go.activeInHierarchy).ToArray();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
		internal bool awoken, started;
	}

	public class MonoBehaviour : Behaviour
	{
		public void Invoke(string methodName, float time) { Host.Later(this, time, methodName, null); }
		public void StartCoroutine(IEnumerator routine) { Host.Resume(this, routine); }
		public static void print(object message) { Debug.Log(message); }
	}

	// A position is a world position: moving a parent does not move its children.
	public class Transform : Component, IEnumerable
	{
		internal readonly List<Transform> children = new List<Transform>();
		Transform m_parent;
		Vector3 m_euler;
		public Vector3 position;
		public Vector3 localScale = new Vector3(1, 1, 1);

		// Read back within 0 to 360, as Unity does.
		public Vector3 eulerAngles
		{
			get { return m_euler; }
			set { m_euler = new Vector3(Wrap(value.x), Wrap(value.y), Wrap(value.z)); }
		}
		static float Wrap(float a) { a %= 360f; return a < 0 ? a + 360f : a; }

		public Transform parent
		{
			get { return m_parent; }
			set
			{
				if (m_parent is object) m_parent.children.Remove(this);
				m_parent = value;
				if (value is null) return;
				value.children.Add(this);
				// A child of a prefab is part of the prefab.
				if (!value.gameObject.inScene && gameObject.inScene) Host.MakePrefab(gameObject);
			}
		}

		public int childCount { get { return children.Count; } }
		public Transform GetChild(int index) { return children[index]; }
		public IEnumerator GetEnumerator() { return children.ToArray().GetEnumerator(); }
		public void Translate(float x, float y, float z) { position += new Vector3(x, y, z); }
		public void Rotate(float x, float y, float z) { eulerAngles = m_euler + new Vector3(x, y, z); }
	}
}
