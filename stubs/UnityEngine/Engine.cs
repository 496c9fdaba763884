// Stand-in for the Unity player loop: messages by name, frame and fixed steps, coroutines,
// deferred Destroy, Instantiate (deep clone), 2D trigger dispatch and scene switches.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	internal static class Engine
	{
		internal const float FixedStep = 0.02f;

		// Live objects and components in creation order (destroyed ones are dropped at the end of each frame).
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Component> components = new List<Component>();
		internal static readonly List<AsyncOperation> loads = new List<AsyncOperation>();
		internal static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		internal static string sceneName = "";
		internal static int frame;
		internal static double time, accumulator;

		static readonly Dictionary<Object, double> pendingDestroy = new Dictionary<Object, double>(ReferenceEqualityComparer.Instance);
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static Dictionary<long, Collider2D[]> contacts = new Dictionary<long, Collider2D[]>();
		static readonly Dictionary<Type, Dictionary<string, MethodInfo>> methods = new Dictionary<Type, Dictionary<string, MethodInfo>>();
		static readonly Dictionary<Type, FieldInfo[]> cloneFields = new Dictionary<Type, FieldInfo[]>();

		internal static void Register(GameObject go) { objects.Add(go); }

		internal static void Attach(GameObject go, Component c)
		{
			c.go = go;
			go.components.Add(c);
			components.Add(c);
		}

		// ---- messages ----

		// A method of that name (public or not, own or inherited) with at most one parameter.
		static MethodInfo Method(Type type, string name)
		{
			if (!methods.TryGetValue(type, out Dictionary<string, MethodInfo> byName))
				methods[type] = byName = new Dictionary<string, MethodInfo>();
			if (byName.TryGetValue(name, out MethodInfo found))
				return found;
			for (Type t = type; found == null && t != typeof(MonoBehaviour) && t != null; t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (m.Name == name && m.GetParameters().Length <= 1)
					{
						found = m;
						break;
					}
			byName[name] = found;
			return found;
		}

		// Calls the message if the component has it; exceptions from the game's code are rethrown as they are.
		internal static bool Send(Component c, string name, object arg)
		{
			MethodInfo m = Method(c.GetType(), name);
			if (m == null)
				return false;
			try
			{
				m.Invoke(c, m.GetParameters().Length == 0 ? null : new object[] { arg });
			}
			catch (TargetInvocationException e)
			{
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
			}
			return true;
		}

		// To every component of an object that is live and active in the hierarchy.
		internal static bool SendAll(GameObject go, string name, object arg)
		{
			bool any = false;
			foreach (Component c in go.components.ToArray())
				if (!c.destroyed && !go.destroyed && go.activeInHierarchy && Send(c, name, arg))
					any = true;
			return any;
		}

		internal static void Awake(Component c)
		{
			if (c.awoken)
				return;
			c.awoken = true;
			Send(c, "Awake", null);
		}

		// Awake for everything that has just become active in the hierarchy.
		internal static void AwakeTree(GameObject go)
		{
			foreach (Component c in go.components.ToArray())
				if (!c.destroyed)
					Awake(c);
			foreach (Transform child in go.transform.children.ToArray())
				if (child.gameObject.activeSelf)
					AwakeTree(child.gameObject);
		}

		static bool Runs(Component c)
		{
			return !c.destroyed && c.go.activeInHierarchy && (!(c is Behaviour b) || b.enabled);
		}

		static void Starts(Component[] snapshot)
		{
			foreach (Component c in snapshot)
				if (!c.started && Runs(c))
				{
					Awake(c);
					c.started = true;
					Send(c, "Start", null);
				}
		}

		static void Phase(Component[] snapshot, string name)
		{
			foreach (Component c in snapshot)
				if (c.started && Runs(c))
					Send(c, name, null);
		}

		// ---- frame loop ----

		internal static void Frame(float dt)
		{
			frame++;
			double scaled = (double)dt * Time.timeScale;
			time += scaled;
			accumulator += scaled;
			// A long dt runs every fixed step it covers, with no cap like Unity's maximum allowed
			// timestep.
			while (accumulator >= FixedStep - 1e-7)
			{
				accumulator -= FixedStep;
				Time.delta = FixedStep;
				Component[] fixedSnapshot = components.ToArray();
				Starts(fixedSnapshot);
				Phase(fixedSnapshot, "FixedUpdate");
				Triggers(fixedSnapshot);
			}
			Time.delta = dt * Time.timeScale;
			Component[] snapshot = components.ToArray();
			Starts(snapshot);
			Phase(snapshot, "Update");
			Coroutines(false);
			Phase(snapshot, "LateUpdate");
			Coroutines(true);
			DestroyDue();
			LoadScenes();
			objects.RemoveAll(o => o.destroyed);
			components.RemoveAll(c => c.destroyed);
		}

		// ---- coroutines ----

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			Coroutine co = new Coroutine { owner = owner, routine = routine };
			coroutines.Add(co);
			Step(co);
			return co;
		}

		static void Step(Coroutine co)
		{
			if (!co.routine.MoveNext())
			{
				coroutines.Remove(co);
				return;
			}
			// Only WaitForEndOfFrame is told apart, so a WaitForSeconds or a nested coroutine
			// resumes on the next frame here, while Unity waits for the time or for the inner
			// routine to finish.
			co.endOfFrame = co.routine.Current is WaitForEndOfFrame;
			co.frame = frame;
		}

		// yield null (or anything else) resumes after Update of a later frame; WaitForEndOfFrame at the end of the frame.
		static void Coroutines(bool endOfFrame)
		{
			foreach (Coroutine co in coroutines.ToArray())
			{
				if (co.endOfFrame != endOfFrame || !endOfFrame && co.frame >= frame)
					continue;
				if (co.owner.destroyed || !co.owner.go.activeInHierarchy)
					coroutines.Remove(co);
				else
					Step(co);
			}
		}

		// ---- destroy ----

		internal static void Destroy(Object obj, float t)
		{
			if (obj == null)
				return;
			double due = time + Math.Max(t, 0);
			if (pendingDestroy.TryGetValue(obj, out double earlier) && earlier <= due)
				return;
			pendingDestroy[obj] = due;
		}

		static void DestroyDue()
		{
			if (pendingDestroy.Count == 0)
				return;
			List<Object> due = new List<Object>();
			foreach (KeyValuePair<Object, double> p in pendingDestroy)
				if (p.Value <= time + 1e-6)
					due.Add(p.Key);
			foreach (Object o in due)
			{
				pendingDestroy.Remove(o);
				DestroyNow(o);
			}
		}

		static void DestroyNow(Object o)
		{
			if (o.destroyed)
				return;
			if (o is GameObject go)
			{
				// Children are flagged destroyed with no OnDisable or OnDestroy, which Unity sends
				// before removing them.
				if ((object)go.transform.parentT != null)
					RemoveRef(go.transform.parentT.children, go.transform);
				DestroyTree(go);
			}
			else if (o is Component c && !(c is Transform))
			{
				c.destroyed = true;
				RemoveRef(c.go.components, c);
			}
		}

		static void DestroyTree(GameObject go)
		{
			go.destroyed = true;
			foreach (Component c in go.components)
				c.destroyed = true;
			foreach (Transform child in go.transform.children)
				DestroyTree(child.gameObject);
		}

		// Everything at once, without messages (scene switch, host reset).
		internal static void DestroyAll()
		{
			foreach (GameObject go in objects)
				DestroyTree(go);
			objects.Clear();
			components.Clear();
			pendingDestroy.Clear();
			coroutines.Clear();
			contacts.Clear();
		}

		// Lists of engine objects are searched by reference: destroyed objects all compare equal to null.
		static void RemoveRef<T>(List<T> list, T item) where T : class
		{
			int i = list.FindIndex(x => ReferenceEquals(x, item));
			if (i >= 0)
				list.RemoveAt(i);
		}

		internal static void Reparent(Transform t, Transform parent)
		{
			bool wasActive = t.gameObject.activeInHierarchy;
			if ((object)t.parentT != null)
				RemoveRef(t.parentT.children, t);
			t.parentT = parent;
			if ((object)parent != null)
				parent.children.Add(t);
			if (!wasActive && t.gameObject.activeInHierarchy)
				AwakeTree(t.gameObject);
		}

		// ---- scenes ----

		static void LoadScenes()
		{
			// The switch happens at the end of the first frame whose operation allows activation,
			// with no load time across frames as in Unity.
			foreach (AsyncOperation op in loads.ToArray())
			{
				if (!op.allowSceneActivation)
					continue;
				loads.Remove(op);
				op.progress = 1;
				op.isDone = true;
				DestroyAll();
				sceneName = op.sceneName;
				if (scenes.TryGetValue(op.sceneName, out Action build))
					build();
				Host.RaiseSceneLoaded(op.sceneName);
			}
		}

		// ---- Instantiate ----

		// Clones the whole hierarchy; references into it are remapped to the copies.
		internal static Object Clone(Object original, Vector3? position, Quaternion? rotation)
		{
			GameObject src = original as GameObject ?? ((Component)original).go;
			Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
			List<Component> sources = new List<Component>();
			GameObject copy = CloneTree(src, map, sources);
			copy.name = src.name + "(Clone)";
			copy.transform.localPos = position ?? src.transform.position;
			copy.transform.localRot = rotation ?? src.transform.rotation;
			foreach (Component c in sources)
			{
				Component to = (Component)map[c];
				foreach (FieldInfo f in Fields(c.GetType()))
					f.SetValue(to, Remap(f.GetValue(c), map));
			}
			if (copy.activeInHierarchy)
				AwakeTree(copy);
			return map[original];
		}

		static GameObject CloneTree(GameObject src, Dictionary<Object, Object> map, List<Component> sources)
		{
			GameObject go = new GameObject(src.name);
			go.tag = src.tag;
			go.active = src.active;
			Transform from = src.transform, to = go.transform;
			to.localPos = from.localPos;
			to.localRot = from.localRot;
			to.localScl = from.localScl;
			map[src] = go;
			map[from] = to;
			foreach (Component c in src.components)
			{
				if (c is Transform || c.destroyed)
					continue;
				Component nc = (Component)Activator.CreateInstance(c.GetType(), true);
				Attach(go, nc);
				map[c] = nc;
				sources.Add(c);
			}
			foreach (Transform child in from.children)
			{
				if (child.destroyed)
					continue;
				Transform t = CloneTree(child.gameObject, map, sources).transform;
				t.parentT = to;
				to.children.Add(t);
			}
			return go;
		}

		// Fields that a clone copies: all fields of the stand-in components, public fields of the game's scripts.
		static FieldInfo[] Fields(Type type)
		{
			if (cloneFields.TryGetValue(type, out FieldInfo[] found))
				return found;
			List<FieldInfo> list = new List<FieldInfo>();
			for (Type t = type; t != typeof(Component); t = t.BaseType)
			{
				bool all = t.Assembly == typeof(Engine).Assembly;
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (all || f.IsPublic)
						list.Add(f);
			}
			return cloneFields[type] = list.ToArray();
		}

		static object Remap(object value, Dictionary<Object, Object> map)
		{
			if (value is Object o)
				return map.TryGetValue(o, out Object mapped) ? mapped : o;
			if (value is Array a)
			{
				Array copy = (Array)a.Clone();
				if (a.Rank == 1 && !a.GetType().GetElementType().IsValueType)
					for (int i = 0; i < a.Length; i++)
						copy.SetValue(Remap(a.GetValue(i), map), i);
				return copy;
			}
			if (value is IList list && value.GetType().IsGenericType && value.GetType().GetGenericTypeDefinition() == typeof(List<>))
			{
				IList copy = (IList)Activator.CreateInstance(value.GetType());
				foreach (object item in list)
					copy.Add(Remap(item, map));
				return copy;
			}
			return value;
		}

		// ---- 2D triggers ----

		// Every pair of enabled colliders on live active objects that overlap gets Enter once, then Stay
		// each step, then Exit when they separate or one of them is gone, disabled or deactivated.
		static void Triggers(Component[] snapshot)
		{
			List<Collider2D> cols = new List<Collider2D>();
			foreach (Component c in snapshot)
				if (c is Collider2D col && !col.destroyed && col.enabled && col.go.activeInHierarchy)
					cols.Add(col);
			int n = cols.Count;
			float[] cx = new float[n], cy = new float[n], hx = new float[n], hy = new float[n];
			for (int i = 0; i < n; i++)
			{
				Vector3 p = cols[i].transform.position;
				Vector3 s = cols[i].transform.lossyScale;
				Vector2 size = cols[i].Size;
				cx[i] = p.x + cols[i].offset.x * s.x;
				cy[i] = p.y + cols[i].offset.y * s.y;
				hx[i] = Math.Abs(size.x * s.x) / 2;
				hy[i] = Math.Abs(size.y * s.y) / 2;
			}
			Dictionary<long, Collider2D[]> now = new Dictionary<long, Collider2D[]>();
			for (int i = 0; i < n; i++)
				for (int j = i + 1; j < n; j++)
					if (!ReferenceEquals(cols[i].go, cols[j].go)
						&& Math.Abs(cx[i] - cx[j]) <= hx[i] + hx[j] && Math.Abs(cy[i] - cy[j]) <= hy[i] + hy[j])
						now[Key(cols[i], cols[j])] = new Collider2D[] { cols[i], cols[j] };
			Dictionary<long, Collider2D[]> before = contacts;
			contacts = now;
			foreach (KeyValuePair<long, Collider2D[]> p in now)
				Pair(p.Value, before.ContainsKey(p.Key) ? "OnTriggerStay2D" : "OnTriggerEnter2D");
			foreach (KeyValuePair<long, Collider2D[]> p in before)
				if (!now.ContainsKey(p.Key))
					Pair(p.Value, "OnTriggerExit2D");
		}

		static long Key(Collider2D a, Collider2D b)
		{
			return a.id < b.id ? ((long)a.id << 32) | (uint)b.id : ((long)b.id << 32) | (uint)a.id;
		}

		// Each side gets the other's collider.
		static void Pair(Collider2D[] pair, string message)
		{
			SendAll(pair[0].go, message, pair[1]);
			SendAll(pair[1].go, message, pair[0]);
		}
	}
}
