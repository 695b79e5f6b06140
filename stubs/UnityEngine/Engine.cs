// The stand-in's own driver, not the Unity engine: what the engine does between the scripts (frames,
// script messages, invokes, destroys, scene loads, the 2D physics step). The host calls it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		/// <summary>One frame, and one fixed step, of game time.</summary>
		public const float Step = 0.02f;
		const double Eps = 1e-6;

		internal class Invocation
		{
			public MonoBehaviour target;
			public string method;
			public double time;
			public float rate;
		}

		/// <summary>The objects of the loaded scene and those kept over loads; prefabs are in no list.</summary>
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Invocation> invokes = new List<Invocation>();
		static readonly Dictionary<GameObject, double> destroys = new Dictionary<GameObject, double>();
		static HashSet<(Collider2D, Collider2D)> overlaps = new HashSet<(Collider2D, Collider2D)>();
		static (string name, Action build)[] scenes;
		static bool building;
		internal static double clock;
		internal static string pendingLevel;
		internal static KeyCode key;

		/// <summary>Errors thrown by scripts: printed, and the frame goes on, as in the engine.</summary>
		public static readonly List<string> errors = new List<string>();
		public static bool hasQuit { get; internal set; }
		public static string loadedScene => scenes[Application.loadedLevel].name;

		/// <summary>Each active object of the scene, in the order they were made.</summary>
		public static IEnumerable<GameObject> shown => objects.Where(o => o.activeInHierarchy);

		/// <summary>Starts afresh with the scene table (index = build index) and loads scene 0.</summary>
		public static void Start(params (string name, Action build)[] table)
		{
			objects.Clear();
			invokes.Clear();
			destroys.Clear();
			overlaps.Clear();
			errors.Clear();
			clock = 0;
			Time.timeScale = 1;
			hasQuit = false;
			pendingLevel = null;
			scenes = table;
			Load(0);
		}

		/// <summary>Takes the object and its children out of the scene: a prefab, only ever instantiated.</summary>
		public static GameObject Prefab(GameObject go)
		{
			objects.Remove(go);
			foreach (var child in go.transform.children)
				Prefab(child.gameObject);
			return go;
		}

		/// <summary>One frame, with the host's mouse and key events for it.</summary>
		public static void Frame(GameObject mouseDown = null, GameObject mouseUp = null, KeyCode pressed = KeyCode.None)
		{
			clock += Time.deltaTime;
			key = pressed;
			RunStarts();
			if (Time.timeScale != 0)
			{
				Each("FixedUpdate");
				Physics();
			}
			if (mouseDown != null)
				Message(mouseDown, "OnMouseDown");
			if (mouseUp != null)
				Message(mouseUp, "OnMouseUp");
			RunStarts();
			Each("Update");
			key = KeyCode.None;
			foreach (var i in invokes.Where(i => i.time <= clock + Eps).OrderBy(i => i.time).ToList())
			{
				if (!invokes.Contains(i))
					continue;
				if (i.rate < 0)
					invokes.Remove(i);
				else
					i.time += i.rate;
				Call(i.target, i.method);
			}
			foreach (var d in destroys.Where(d => d.Value <= clock + Eps).ToList())
				DestroyNow(d.Key);
			if (pendingLevel != null)
				Load(pendingLevel);
		}

		static void Load(object level)
		{
			int index = level is int n ? n : Array.FindIndex(scenes, s => s.name == (string)level);
			foreach (var o in objects.ToList())
				if (o.transform.parent == null && !o.kept)
					DestroyNow(o);
			overlaps.Clear();
			pendingLevel = null;
			Application.loadedLevel = index;
			Console.WriteLine("scene " + scenes[index].name);
			building = true;
			scenes[index].build();
			building = false;
			foreach (var o in objects.ToList())
				if (o.activeInHierarchy)
					AwakeOwn(o);
		}

		/// <summary>Awake, once, for the scripts of an object and its children that are now active.</summary>
		internal static void Awaken(GameObject go)
		{
			if (building || !go.activeInHierarchy)
				return;
			AwakeOwn(go);
			foreach (var child in go.transform.children.ToList())
				Awaken(child.gameObject);
		}

		static void AwakeOwn(GameObject go)
		{
			foreach (var mb in Scripts(go))
				if (!mb.awoken)
				{
					mb.awoken = true;
					Call(mb, "Awake");
				}
		}

		static void RunStarts()
		{
			foreach (var mb in objects.ToList().SelectMany(Scripts).ToList())
				if (mb.awoken && !mb.started && mb.gameObject.activeInHierarchy)
				{
					mb.started = true;
					Call(mb, "Start");
				}
		}

		static void Each(string method)
		{
			foreach (var o in objects.ToList())
				foreach (var mb in Scripts(o))
					if (mb.started && o.activeInHierarchy)
						Call(mb, method);
		}

		static IEnumerable<MonoBehaviour> Scripts(GameObject go) => go.components.OfType<MonoBehaviour>().ToList();

		/// <summary>Calls the method on each script of the object while it is active.</summary>
		internal static void Message(GameObject go, string method, params object[] args)
		{
			foreach (var mb in Scripts(go))
				if (go.activeInHierarchy)
					Call(mb, method, args);
		}

		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		static void Call(MonoBehaviour mb, string method, params object[] args)
		{
			var key = (mb.GetType(), method);
			if (!methods.TryGetValue(key, out var m))
				methods[key] = m = mb.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			try
			{
				m?.Invoke(mb, args.Length == 0 ? null : args);
			}
			catch (TargetInvocationException e)
			{
				var error = $"error in {mb.GetType().Name}.{method} on {mb.name}: {e.InnerException}";
				errors.Add(error);
				Console.WriteLine(error);
			}
		}

		internal static void Schedule(MonoBehaviour target, string method, float time, float rate)
		{
			if (!target.gameObject.destroyed)
				invokes.Add(new Invocation { target = target, method = method, time = clock + time, rate = rate });
		}

		/// <summary>At the end of the frame, or that many seconds of game time later; an earlier request wins.</summary>
		internal static void DestroyLater(GameObject go, float t)
		{
			double when = clock + t;
			if (!go.destroyed && (!destroys.TryGetValue(go, out var was) || when < was))
				destroys[go] = when;
		}

		static void DestroyNow(GameObject go)
		{
			if (go.destroyed)
				return;
			foreach (var child in go.transform.children.ToList())
				DestroyNow(child.gameObject);
			var scripts = Scripts(go).Where(mb => mb.awoken).ToList();
			go.destroyed = true;
			go.transform.SetParent(null);
			objects.Remove(go);
			destroys.Remove(go);
			invokes.RemoveAll(i => i.target.gameObject == go);
			foreach (var mb in scripts)
				Call(mb, "OnDestroy");
		}

		/// <summary>
		/// A deep copy of the object, its children and their components, named "name(Clone)", put in the
		/// scene. References into the original's own hierarchy point at their copies in the clone.
		/// </summary>
		internal static GameObject Clone(GameObject original)
		{
			var map = new Dictionary<Object, Object>();
			GameObject CopyTree(GameObject o, Transform parent)
			{
				var copy = new GameObject(o.name, true) { tag = o.tag };
				copy.activeSelf = o.activeSelf;
				map[o] = copy;
				copy.transform.SetParent(parent);
				copy.transform.localPosition = o.transform.localPosition;
				copy.transform.localScale = o.transform.localScale;
				copy.transform.rotation = o.transform.rotation;
				map[o.transform] = copy.transform;
				foreach (var c in o.components.Where(c => !(c is Transform)))
					map[c] = copy.Attach(c.Copy());
				foreach (var child in o.transform.children)
					CopyTree(child.gameObject, copy.transform);
				return copy;
			}
			var clone = CopyTree(original, null);
			clone.name = original.name + "(Clone)";
			object Remap(object v)
			{
				if (v is Object o && map.TryGetValue(o, out var m))
					return m;
				if (v is Array a)
				{
					var copy = (Array)a.Clone();
					for (int i = 0; i < copy.Length; i++)
						copy.SetValue(Remap(copy.GetValue(i)), i);
					return copy;
				}
				return v;
			}
			foreach (var pair in map)
				if (pair.Key is MonoBehaviour mb)
					mb.CopyFields((MonoBehaviour)pair.Value, Remap);
			return clone;
		}

		/// <summary>
		/// The fixed step: bodies that are not kinematic fall by gravity, move by their velocity and land on
		/// the floor (a collider that is neither a trigger nor on a body); then each pair of active colliders
		/// that begins to overlap, one of them a trigger, gets OnTriggerEnter2D on both sides.
		/// </summary>
		static void Physics()
		{
			var colliders = shown.SelectMany(o => o.components.OfType<Collider2D>()).Where(c => c.enabled).ToList();
			var floors = colliders.Where(c => !c.isTrigger && c.rigidbody2D == null).ToList();
			foreach (var body in shown.Select(o => o.rigidbody2D).Where(b => b != null && !b.isKinematic).ToList())
			{
				var col = body.collider2D;
				float bottom = col?.Box().yMin ?? 0;
				body.velocity.y -= 9.81f * body.gravityScale * Step;
				body.transform.position += (Vector3)body.velocity * Step;
				if (col == null)
					continue;
				foreach (var f in floors.Select(f => f.Box()))
				{
					var b = col.Box();
					if (b.xMax > f.xMin && b.xMin < f.xMax && b.yMin < f.yMax && bottom >= f.yMax - 1e-4f)
					{
						body.transform.position += new Vector3(0, f.yMax - b.yMin);
						body.velocity.y = Math.Max(0, body.velocity.y);
					}
				}
			}
			var now = new HashSet<(Collider2D, Collider2D)>();
			var begun = new List<(Collider2D, Collider2D)>();
			for (int i = 0; i < colliders.Count; i++)
				for (int j = i + 1; j < colliders.Count; j++)
				{
					Collider2D p = colliders[i], q = colliders[j];
					var (a, b) = (p.Box(), q.Box());
					if ((p.isTrigger || q.isTrigger) && a.xMin < b.xMax && b.xMin < a.xMax && a.yMin < b.yMax && b.yMin < a.yMax)
					{
						now.Add((p, q));
						if (!overlaps.Contains((p, q)))
							begun.Add((p, q));
					}
				}
			overlaps = now;
			foreach (var (p, q) in begun)
			{
				Message(p.gameObject, "OnTriggerEnter2D", q);
				Message(q.gameObject, "OnTriggerEnter2D", p);
			}
		}
	}
}
