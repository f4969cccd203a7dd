// Stand-in for the Unity engine (UnityEngine): the player loop. A host registers its scene builders
// and steps the loop by game time; each frame runs Start, FixedUpdate, physics, mouse messages, Update,
// invokes, coroutines, LateUpdate and the end of the frame, as Unity orders them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	public sealed class Coroutine {
		internal MonoBehaviour owner;
		internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
		internal int resumeFrame;
		internal double resumeTime;
		internal bool endOfFrame, done;
	}

	public sealed class WaitForSeconds {
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public sealed class WaitForEndOfFrame { }

	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	internal sealed class Invocation {
		internal MonoBehaviour owner;
		internal string method;
		internal double next;
		internal float rate;
	}

	public static class Engine {
		/// <summary>
		/// Every frame lasts exactly this long, and it runs one FixedUpdate per Update; in Unity,
		/// frame time varies and FixedUpdate can run zero or several times per frame.
		/// </summary>
		public const float FrameTime = 0.02f;
		const double Epsilon = 1e-4;

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		internal static readonly List<Invocation> invokes = new List<Invocation>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<Object> toDestroy = new List<Object>();
		static readonly Dictionary<string, KeyValuePair<string, Action>> scenes = new Dictionary<string, KeyValuePair<string, Action>>();
		static readonly Dictionary<Tuple<Type, string>, MethodInfo> methods = new Dictionary<Tuple<Type, string>, MethodInfo>();
		static readonly HashSet<Tuple<Collider, Collider>> touching = new HashSet<Tuple<Collider, Collider>>();
		static bool loading;
		static string pendingScene;
		static int frame;
		static Collider hovered, pressed;

		public static readonly List<string> Errors = new List<string>();
		public static IReadOnlyList<GameObject> Objects { get { return objects; } }

		public static void AddScene(int index, string name, Action build) {
			scenes[index.ToString()] = scenes[name] = new KeyValuePair<string, Action>(name, build);
		}

		internal static void LoadScene(string key) {
			if (!scenes.ContainsKey(key))
				throw new ArgumentException("Level '" + key + "' is not in the build");
			pendingScene = key;
		}

		// Clears every object, timer and input, as a new start of the player does.
		public static void Reset() {
			foreach (GameObject go in objects.ToArray())
				Destroy(go, true);
			invokes.Clear();
			coroutines.Clear();
			toDestroy.Clear();
			touching.Clear();
			Errors.Clear();
			pendingScene = Application.loadedLevelName = null;
			frame = 0;
			Time.time = Time.fixedTime = 0;
			Input.Clear();
			hovered = pressed = null;
		}

		// Runs the frames that fill the given game time (at least one).
		public static void Step(float seconds) {
			int frames = Math.Max(1, (int)Math.Round(seconds / FrameTime));
			for (int i = 0; i < frames; i++)
				Frame();
		}

		static void Frame() {
			if (pendingScene != null)
				LoadPendingScene();
			frame++;
			Time.deltaTime = FrameTime;
			Time.time = Time.fixedTime = (float)(frame * (double)FrameTime);

			foreach (MonoBehaviour mb in behaviours.ToArray()) {
				if (mb.onEnabled && !mb.started) {
					mb.started = true;
					IEnumerator routine = Call(mb, "Start", null) as IEnumerator;
					if (routine != null)
						StartCoroutine(mb, routine);
				}
			}
			ForEachEnabled("FixedUpdate");
			PhysicsStep();
			MouseMessages();
			ForEachEnabled("Update");
			RunInvokes();
			RunCoroutines(false);
			ForEachEnabled("LateUpdate");
			RunCoroutines(true);
			foreach (Object o in toDestroy.ToArray())
				Destroy(o, true);
			toDestroy.Clear();
			Input.EndFrame();
			if (pendingScene != null)
				LoadPendingScene();
		}

		static void LoadPendingScene() {
			Action build = scenes[pendingScene].Value;
			Application.loadedLevelName = scenes[pendingScene].Key;
			pendingScene = null;
			foreach (GameObject go in objects.ToArray())
				if (go.transform.parent == null && !go.keep)
					Destroy(go, true);
			loading = true;
			try {
				// While build runs, Sync wakes no behaviour, so Awake and OnEnable for the whole
				// scene come only after build returns; Unity's AddComponent runs Awake at once on
				// an active object.
				build();
			} finally {
				loading = false;
			}
			foreach (MonoBehaviour mb in behaviours.ToArray())
				Sync(mb);
		}

		static void ForEachEnabled(string method) {
			foreach (MonoBehaviour mb in behaviours.ToArray())
				if (mb.onEnabled)
					Call(mb, method, null);
		}

		// Tells a behaviour what its object's state now asks: Awake once, then OnEnable / OnDisable.
		internal static void Sync(MonoBehaviour mb) {
			bool on = !mb.destroyed && !loading && mb.gameObject.activeInHierarchy;
			if (on && !mb.awoken) {
				mb.awoken = true;
				Call(mb, "Awake", null);
			}
			bool enabledNow = on && mb.enabled;
			if (enabledNow != mb.onEnabled) {
				mb.onEnabled = enabledNow;
				Call(mb, enabledNow ? "OnEnable" : "OnDisable", null);
			}
		}

		internal static void SyncTree(GameObject go) {
			foreach (Component c in go.components.ToArray())
				if (c is MonoBehaviour)
					Sync((MonoBehaviour)c);
			foreach (Transform child in go.transform.children.ToArray())
				SyncTree(child.gameObject);
		}

		internal static void Destroy(Object o, bool now) {
			if (!o)
				return;
			if (!now) {
				toDestroy.Add(o);
				return;
			}
			GameObject go = o as GameObject;
			if (go is object) {
				foreach (Transform child in go.transform.children.ToArray())
					Destroy(child.gameObject, true);
				foreach (Component c in go.components.ToArray())
					Destroy(c, true);
				go.destroyed = true;
				if (go.transform.parent != null)
					go.transform.parent.children.Remove(go.transform);
				objects.Remove(go);
				return;
			}
			o.destroyed = true;
			Component component = o as Component;
			if (component is null)
				return;
			component.gameObject.components.Remove(component);
			MonoBehaviour mb = o as MonoBehaviour;
			// A destroyed behaviour gets OnDisable through Sync but never OnDestroy, which Unity
			// sends.
			if (mb is object) {
				Sync(mb);
				behaviours.Remove(mb);
				invokes.RemoveAll(i => i.owner == mb);
			}
		}

		// Unity's serializer gives each [Serializable] class field of a component an instance.
		internal static void GiveSerializedInstances(Component c) {
			foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance)) {
				Type t = f.FieldType;
				if (t.IsClass && !t.IsArray && t != typeof(string) && !typeof(Delegate).IsAssignableFrom(t)
					&& !typeof(Object).IsAssignableFrom(t) && t.IsDefined(typeof(SerializableAttribute), false)
					&& t.GetConstructor(Type.EmptyTypes) != null && f.GetValue(c) == null)
					f.SetValue(c, Activator.CreateInstance(t));
			}
		}

		static MethodInfo FindMethod(Type type, string name) {
			Tuple<Type, string> key = Tuple.Create(type, name);
			MethodInfo found;
			if (methods.TryGetValue(key, out found))
				return found;
			for (Type t = type; found == null && t != typeof(MonoBehaviour) && t != null; t = t.BaseType)
				found = t.GetMethod(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly);
			methods[key] = found;
			return found;
		}

		// Calls a script's method by name, as Unity's messages do; a script's exception is logged, not thrown.
		internal static object Call(MonoBehaviour mb, string method, object argument) {
			MethodInfo m = FindMethod(mb.GetType(), method);
			if (m == null)
				return null;
			try {
				return m.Invoke(mb, m.GetParameters().Length == 0 ? null : new object[] { argument });
			} catch (TargetInvocationException e) {
				Report(e.InnerException ?? e, mb.GetType().Name + "." + method);
				return null;
			}
		}

		static void Report(Exception e, string where) {
			Errors.Add(e.ToString());
			Debug.LogError(e.GetType().Name + ": " + e.Message + " (in " + where + ")");
		}

		internal static void Send(GameObject go, string method, object argument, SendMessageOptions options) {
			bool received = false;
			foreach (Component c in go.components.ToArray()) {
				MonoBehaviour mb = c as MonoBehaviour;
				if (mb != null && !mb.destroyed && FindMethod(mb.GetType(), method) != null) {
					received = true;
					Call(mb, method, argument);
				}
			}
			if (!received && options == SendMessageOptions.RequireReceiver)
				Debug.LogError("SendMessage " + method + " has no receiver!");
		}

		internal static void AddInvoke(MonoBehaviour owner, string method, float time, float rate) {
			invokes.Add(new Invocation { owner = owner, method = method, next = frame * (double)FrameTime + time, rate = rate });
		}

		static void RunInvokes() {
			foreach (Invocation i in invokes.ToArray()) {
				if (!invokes.Contains(i) || i.next > Time.time + Epsilon)
					continue;
				if (i.rate < 0)
					invokes.Remove(i);
				else
					i.next += i.rate;
				Call(i.owner, i.method, null);
			}
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine) {
			Coroutine c = new Coroutine { owner = owner };
			c.stack.Push(routine);
			coroutines.Add(c);
			Advance(c);
			return c;
		}

		static void Advance(Coroutine c) {
			while (c.stack.Count > 0 && !c.done) {
				IEnumerator top = c.stack.Peek();
				bool moved;
				try {
					moved = top.MoveNext();
				} catch (Exception e) {
					Report(e, "a coroutine of " + c.owner.GetType().Name);
					break;
				}
				if (!moved) {
					c.stack.Pop();
					continue;
				}
				object yielded = top.Current;
				if (yielded is IEnumerator) {
					c.stack.Push((IEnumerator)yielded);
					continue;
				}
				// Any other yield, including a Coroutine object, waits only one frame; Unity waits
				// for a yielded Coroutine to finish.
				c.resumeFrame = frame + 1;
				c.resumeTime = 0;
				if (yielded is WaitForSeconds)
					c.resumeTime = frame * (double)FrameTime + ((WaitForSeconds)yielded).seconds;
				c.endOfFrame = yielded is WaitForEndOfFrame;
				return;
			}
			c.done = true;
			coroutines.Remove(c);
		}

		static void RunCoroutines(bool endOfFrame) {
			foreach (Coroutine c in coroutines.ToArray()) {
				if (c.done || !c.owner || !c.owner.gameObject.activeInHierarchy) {
					coroutines.Remove(c);
					continue;
				}
				if (c.endOfFrame != endOfFrame)
					continue;
				if (endOfFrame || (frame >= c.resumeFrame && Time.time + Epsilon >= c.resumeTime)) {
					c.endOfFrame = false;
					Advance(c);
				}
			}
		}

		// Moves each non-kinematic rigidbody by its velocity, then tells colliders whose boxes start to overlap.
		static void PhysicsStep() {
			List<Collider> colliders = new List<Collider>();
			List<bool> moves = new List<bool>();
			foreach (GameObject go in objects.ToArray()) {
				if (!go.activeInHierarchy)
					continue;
				Rigidbody body = go.GetComponent<Rigidbody>();
				// Bodies only move by velocity: no gravity and no collision response, so
				// overlapping bodies pass through each other.
				if (body != null && !body.isKinematic)
					go.transform.position += body.velocity * FrameTime;
				Collider c = go.GetComponent<Collider>();
				if (c != null && c.enabled) {
					colliders.Add(c);
					moves.Add(body != null);
				}
			}
			HashSet<Tuple<Collider, Collider>> now = new HashSet<Tuple<Collider, Collider>>();
			for (int i = 0; i < colliders.Count; i++) {
				for (int j = i + 1; j < colliders.Count; j++)
					if ((moves[i] || moves[j]) && colliders[i].Overlaps(colliders[j]))
						now.Add(Tuple.Create(colliders[i], colliders[j]));
			}
			// Only Enter messages are sent; OnTriggerStay, OnTriggerExit, OnCollisionStay and
			// OnCollisionExit never come, unlike Unity.
			foreach (Tuple<Collider, Collider> pair in now) {
				if (touching.Contains(pair))
					continue;
				Collider a = pair.Item1, b = pair.Item2;
				if (a.isTrigger || b.isTrigger) {
					Send(a.gameObject, "OnTriggerEnter", b, SendMessageOptions.DontRequireReceiver);
					Send(b.gameObject, "OnTriggerEnter", a, SendMessageOptions.DontRequireReceiver);
				} else {
					Send(a.gameObject, "OnCollisionEnter", new Collision(b), SendMessageOptions.DontRequireReceiver);
					Send(b.gameObject, "OnCollisionEnter", new Collision(a), SendMessageOptions.DontRequireReceiver);
				}
			}
			touching.Clear();
			touching.UnionWith(now);
		}

		internal static Collider Usable(Collider c) {
			return c && c.enabled && c.gameObject.activeInHierarchy ? c : null;
		}

		// OnMouseEnter / OnMouseExit when the pointer moves, OnMouseDown, OnMouseUp and OnMouseUpAsButton on clicks.
		static void MouseMessages() {
			Collider over = Usable(Input.pointer);
			if (over != hovered) {
				if (hovered)
					Send(hovered.gameObject, "OnMouseExit", null, SendMessageOptions.DontRequireReceiver);
				hovered = over;
				if (over)
					Send(over.gameObject, "OnMouseEnter", null, SendMessageOptions.DontRequireReceiver);
			}
			// Only the left button counts, and OnMouseOver and OnMouseDrag are never sent; Unity
			// sends them every frame while hovering or dragging.
			if (Input.GetMouseButtonDown(0) && over) {
				pressed = over;
				Send(over.gameObject, "OnMouseDown", null, SendMessageOptions.DontRequireReceiver);
			}
			if (Input.GetMouseButtonUp(0) && pressed) {
				Send(pressed.gameObject, "OnMouseUp", null, SendMessageOptions.DontRequireReceiver);
				if (pressed == over)
					Send(pressed.gameObject, "OnMouseUpAsButton", null, SendMessageOptions.DontRequireReceiver);
				pressed = null;
			}
		}
	}
}
