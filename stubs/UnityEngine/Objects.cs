// A plain stand-in of the Unity engine's objects, not the engine itself: only the members that src/
// and host/ call. Engine.cs runs them.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }

		public override string ToString() => name;

		/// <summary>A deep copy of a GameObject, placed at the position; see Engine.Clone.</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			var clone = Engine.Clone((GameObject)original);
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			Engine.Awaken(clone);
			return clone;
		}

		public static void Destroy(Object obj) => Destroy(obj, 0);

		public static void Destroy(Object obj, float t)
		{
			if (obj is GameObject go)
				Engine.DestroyLater(go, t);
		}

		public static void DontDestroyOnLoad(Object obj)
		{
			if (obj is GameObject go)
				go.kept = true;
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public bool activeSelf { get; internal set; } = true;
		internal bool kept, destroyed;
		internal readonly List<Component> components = new List<Component>();

		public Transform transform { get; }

		/// <summary>A new object in the loaded scene.</summary>
		public GameObject(string name) : this(name, true) { }

		internal GameObject(string name, bool inScene)
		{
			this.name = name;
			transform = Attach(new Transform());
			if (inScene)
				Engine.objects.Add(this);
		}

		public bool activeInHierarchy =>
			activeSelf && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public Rigidbody2D rigidbody2D => GetComponent<Rigidbody2D>();

		public void SetActive(bool value)
		{
			bool was = activeInHierarchy;
			activeSelf = value;
			if (!was && activeInHierarchy)
				Engine.Awaken(this);
		}

		public T AddComponent<T>() where T : Component, new() => Attach(new T());

		internal T Attach<T>(T c) where T : Component
		{
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public Component GetComponent(Type type) => components.Find(type.IsInstanceOfType);

		public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));

		/// <summary>The first component of the type on this object, else on its children, depth first.</summary>
		public Component GetComponentInChildren(Type type)
		{
			var c = GetComponent(type);
			foreach (var child in transform.children)
				c = c ?? child.gameObject.GetComponentInChildren(type);
			return c;
		}

		/// <summary>Calls the method on each script of the object; an inactive object gets nothing.</summary>
		public void SendMessage(string methodName) => Engine.Message(this, methodName);

		/// <summary>The first active object of that name in the scene, or null.</summary>
		public static GameObject Find(string name) => Engine.objects.Find(o => o.name == name && o.activeInHierarchy);
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		public Collider2D collider2D => GetComponent<Collider2D>();
		public Rigidbody2D rigidbody2D => GetComponent<Rigidbody2D>();

		public Component GetComponent(Type type) => gameObject.GetComponent(type);

		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();

		/// <summary>This component's copy for an instantiated object; the engine's own components copy every field.</summary>
		internal virtual Component Copy() => (Component)MemberwiseClone();
	}

	public class Transform : Component
	{
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition { get; set; }
		public Vector3 localScale { get; set; } = Vector3.one;
		public Quaternion rotation { get; set; } = Quaternion.identity;

		/// <summary>Setting the parent keeps the world position.</summary>
		public Transform parent
		{
			get => parentTransform;
			set
			{
				var p = position;
				SetParent(value);
				position = p;
			}
		}

		internal void SetParent(Transform value)
		{
			parentTransform?.children.Remove(this);
			parentTransform = value;
			value?.children.Add(this);
		}

		internal Vector3 lossyScale => parentTransform == null ? localScale : Vector3.Scale(parentTransform.lossyScale, localScale);

		/// <summary>World position: the parent's position plus the parent's scale times the local position.</summary>
		public Vector3 position
		{
			get => parentTransform == null ? localPosition : parentTransform.position + Vector3.Scale(parentTransform.lossyScale, localPosition);
			set
			{
				if (parentTransform == null)
				{
					localPosition = value;
					return;
				}
				Vector3 s = parentTransform.lossyScale, d = value - parentTransform.position;
				localPosition = new Vector3(s.x == 0 ? 0 : d.x / s.x, s.y == 0 ? 0 : d.y / s.y, s.z == 0 ? 0 : d.z / s.z);
			}
		}

		public void Translate(float x, float y, float z) => Translate(new Vector3(x, y, z));

		/// <summary>Moves along the object's own rotation, not its scale.</summary>
		public void Translate(Vector3 translation) => position += rotation * translation;
	}

	public class MonoBehaviour : Component
	{
		internal bool awoken, started;

		public void Invoke(string methodName, float time) => Engine.Schedule(this, methodName, time, -1);

		public void InvokeRepeating(string methodName, float time, float repeatRate) =>
			Engine.Schedule(this, methodName, time, repeatRate);

		public void CancelInvoke(string methodName) => Engine.invokes.RemoveAll(i => i.target == this && i.method == methodName);

		public static void print(object message) => Console.WriteLine(message);

		/// <summary>
		/// A new script of the same class (its constructor gives the private fields) with the public,
		/// serialized fields copied; Engine.Clone re-points references into the copied hierarchy.
		/// </summary>
		internal override Component Copy() => (Component)Activator.CreateInstance(GetType());

		internal void CopyFields(MonoBehaviour copy, Func<object, object> remap)
		{
			foreach (var f in GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
				if (!f.Attributes.HasFlag(FieldAttributes.NotSerialized) && !f.IsInitOnly)
					f.SetValue(copy, remap(f.GetValue(this)));
		}
	}
}
