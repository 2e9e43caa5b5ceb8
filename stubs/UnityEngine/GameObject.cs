// Stand-in for UnityEngine.GameObject: a named node of the scene tree holding components, with
// tag, layer and activity. Objects made with `new GameObject()` are scene roots; placeholder
// prefabs (Resources/AssetBundle) are assets outside the scene until instantiated.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool activeSelfFlag = true;
		internal bool isAsset;
		/// <summary>Below a placeholder prefab: missing children and components are made on demand.</summary>
		internal bool lenient;
		Transform mTransform;

		/// <summary>
		/// Any string is accepted, unlike Unity, which throws when the tag is not defined.
		/// </summary>
		public string tag = "Untagged";
		public int layer;

		public GameObject() : this("New Game Object") { }
		public GameObject(string name) : this(name, false) { }

		internal GameObject(string name, bool asset)
		{
			this.name = name;
			isAsset = asset;
			mTransform = new Transform();
			mTransform.gameObject = this;
			components.Add(mTransform);
			if (!asset) EngineHost.roots.Add(this);
		}

		public Transform transform { get { return mTransform; } }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return activeSelfFlag; } }
		public bool active { get { return activeInHierarchy; } }
		public bool activeInHierarchy
		{
			get
			{
				if (isAsset || destroyed) return false;
				for (Transform t = mTransform; t != null; t = t.parent)
					if (!t.gameObject.activeSelfFlag) return false;
				return true;
			}
		}

		public Collider collider { get { return GetComponent<Collider>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }

		public void SetActive(bool value)
		{
			if (activeSelfFlag == value) return;
			bool before = activeInHierarchy;
			activeSelfFlag = value;
			bool after = activeInHierarchy;
			if (before != after) EngineHost.ActivityChanged(this, after);
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component AddComponent(Type type) { return AddComponent(type, null); }

		internal Component AddComponent(Type type, Action<Component> inspect)
		{
			Component c = (Component)Activator.CreateInstance(type, true);
			c.gameObject = this;
			if (inspect != null) inspect(c);
			components.Add(c);
			if (activeInHierarchy) EngineHost.Awaken(c);
			return c;
		}

		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }

		public Component GetComponent(Type type)
		{
			foreach (Component c in components)
				if (type.IsInstanceOfType(c) && !c.destroyed) return c;
			// A placeholder view has every concrete component the code asks for.
			if (lenient && !type.IsAbstract && !type.IsInterface && typeof(Component).IsAssignableFrom(type) && !Resources.Absent(type))
				return AddComponent(type, Resources.Blank);
			return null;
		}

		/// <summary>The components of type T already on this object (never adds one).</summary>
		public T[] GetComponents<T>() where T : Component
		{
			List<T> found = new List<T>();
			foreach (Component c in components)
				if (c is T typed && !c.destroyed) found.Add(typed);
			return found.ToArray();
		}

		public T GetComponentInChildren<T>() where T : Component
		{
			T[] all = GetComponentsInChildren<T>();
			return all.Length > 0 ? all[0] : null;
		}

		public T[] GetComponentsInChildren<T>() where T : Component
		{
			List<T> found = new List<T>();
			Collect(mTransform, found);
			return found.ToArray();
		}

		static void Collect<T>(Transform t, List<T> found) where T : Component
		{
			if (!t.gameObject.activeSelfFlag && !t.gameObject.isAsset) return;
			foreach (Component c in t.gameObject.components)
				if (c is T typed && !c.destroyed) found.Add(typed);
			foreach (Transform child in t.children) Collect(child, found);
		}

		/// <summary>Calls every method of that name on this object's components (iTween, NGUI, the device's messages).</summary>
		public void SendMessage(string methodName, object value)
		{
			// A message no component receives passes silently, unlike Unity's default, which logs
			// an error when nothing has the method.
			foreach (Component c in components.ToArray())
				if (c is MonoBehaviour && !c.destroyed) Messages.Send(c, methodName, value);
		}

		public static GameObject Find(string name)
		{
			if (name.Contains("/"))
			{
				string first = name.Split('/')[0];
				foreach (GameObject root in EngineHost.roots)
					if (root.name == first && root.activeInHierarchy)
					{
						Transform t = root.transform.FindExisting(name.Substring(first.Length + 1));
						if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
					}
				return null;
			}
			foreach (GameObject go in EngineHost.AllSceneObjects())
				if (go.name == name && go.activeInHierarchy) return go;
			return null;
		}

		public static GameObject FindWithTag(string tag)
		{
			foreach (GameObject go in EngineHost.AllSceneObjects())
				if (go.tag == tag && go.activeInHierarchy) return go;
			return null;
		}

		public static GameObject FindGameObjectWithTag(string tag) { return FindWithTag(tag); }
	}
}
