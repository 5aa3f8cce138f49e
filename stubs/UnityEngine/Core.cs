// Engine stand-in: a plain replacement for the game engine's object model (objects, components,
// transforms, lifecycle, coroutines). Only the members that src/ calls; the host example drives it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string objectName;
		internal bool destroyed;
		public virtual string name { get { return objectName; } set { objectName = value; } }

		public static implicit operator bool(Object o) { return !ReferenceEquals(o, null) && !o.destroyed; }
		public static bool operator ==(Object a, Object b)
		{
			bool aNull = ReferenceEquals(a, null) || a.destroyed, bNull = ReferenceEquals(b, null) || b.destroyed;
			if (aNull || bNull) return aNull && bNull;
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object o) { return o is Object other ? this == other : o == null && destroyed; }
		public override int GetHashCode() { return base.GetHashCode(); }
		public override string ToString() { return name; }

		public static void Destroy(Object o) { Destroy(o, 0f); }
		public static void Destroy(Object o, float delay)
		{
			if (!o) return;
			if (delay > 0f) { Engine.Later(delay, () => Destroy(o)); return; }
			// A zero delay destroys the object at once, so it is gone for the rest of the frame;
			// Unity destroys it after the current Update loop. OnDestroy is never sent in this
			// stub.
			if (o is GameObject go)
			{
				foreach (Transform child in go.transform.children.ToArray()) Destroy(child.gameObject);
				foreach (Component c in go.components.ToArray()) c.destroyed = true;
				if (go.transform.parent != null) go.transform.parent.children.Remove(go.transform);
				Engine.objects.Remove(go);
			}
			else if (o is Component c) c.gameObject.components.Remove(c);
			o.destroyed = true;
		}
		public static void DestroyImmediate(Object o) { Destroy(o); }
		public static void DontDestroyOnLoad(Object o)
		{
			GameObject go = o is Component c ? c.gameObject : o as GameObject;
			// The root of any object is kept, child or not; Unity keeps only root objects and
			// components on them.
			if (go != null) go.transform.root.gameObject.persistent = true;
		}
		public static Object Instantiate(Object original) { return Instantiate(original, Vector3.zero, Quaternion.identity, false); }
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) { return Instantiate(original, position, rotation, true); }
		static Object Instantiate(Object original, Vector3 position, Quaternion rotation, bool place)
		{
			// Only a GameObject or a component can be copied; any other Object throws
			// InvalidCastException here, while Unity also clones assets such as materials.
			GameObject source = original is Component c ? c.gameObject : (GameObject)original;
			GameObject copy = source.Clone(null);
			if (place) { copy.transform.position = position; copy.transform.rotation = rotation; }
			return original is Component oc ? copy.GetComponent(oc.GetType()) : copy;
		}
		public static Object[] FindObjectsOfType(Type type)
		{
			return Engine.objects.ToArray().Where(g => g.activeInHierarchy).SelectMany(g => g.components)
				.Where(c => type.IsInstanceOfType(c)).Cast<Object>().ToArray();
		}
		public static Object FindObjectOfType(Type type) { return FindObjectsOfType(type).FirstOrDefault(); }
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool persistent;
		internal int scene;
		bool active = true;
		public Transform transform { get; private set; }
		public string tag = "Untagged";
		public int layer;

		public GameObject() : this("New Game Object") { }
		public GameObject(string name)
		{
			this.name = name;
			scene = Application.loadedLevel;
			transform = new Transform();
			Attach(transform);
			Engine.objects.Add(this);
		}
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		/// <summary>
		/// Activation only runs Awake; OnEnable and OnDisable are never sent in this stub, unlike
		/// Unity.
		/// </summary>
		public void SetActive(bool value) { active = value; if (value) Engine.AwakeAll(this); }

		void Attach(Component c) { c.gameObject = this; components.Add(c); }
		public Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type);
			Attach(c);
			if (activeInHierarchy) Engine.Awake(c);
			return c;
		}
		public Component AddComponent(string typeName) { return AddComponent(Engine.FindType(typeName)); }
		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public Component GetComponent(Type type) { return components.FirstOrDefault(type.IsInstanceOfType); }
		public Component GetComponent(string typeName) { return components.FirstOrDefault(c => c.GetType().Name == typeName); }
		public T GetComponent<T>() where T : class { return components.OfType<T>().FirstOrDefault(); }
		public Component[] GetComponents(Type type) { return components.Where(type.IsInstanceOfType).ToArray(); }
		public T[] GetComponents<T>() where T : class { return components.OfType<T>().ToArray(); }
		public Component GetComponentInChildren(Type type)
		{
			// Inactive children are searched too; Unity's default skips components on inactive
			// objects, and GetComponentsInChildren below does the same here.
			Component own = GetComponent(type);
			if (own != null) return own;
			foreach (Transform child in transform.children)
			{
				Component found = child.gameObject.GetComponentInChildren(type);
				if (found != null) return found;
			}
			return null;
		}
		public T GetComponentInChildren<T>() where T : Component { return (T)GetComponentInChildren(typeof(T)); }
		public Component[] GetComponentsInChildren(Type type)
		{
			return components.Where(type.IsInstanceOfType).Concat(transform.children.SelectMany(t => t.gameObject.GetComponentsInChildren(type))).ToArray();
		}
		public T[] GetComponentsInChildren<T>() where T : Component
		{
			return GetComponents<T>().Concat(transform.children.SelectMany(t => t.gameObject.GetComponentsInChildren<T>())).ToArray();
		}
		/// <summary>
		/// A name that no component has is silently ignored; Unity's default SendMessage logs an
		/// error when there is no receiver.
		/// </summary>
		public void SendMessage(string method, object value = null) { foreach (Component c in components.ToArray()) Engine.Call(c, method, value); }

		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }

		public static GameObject Find(string path)
		{
			string[] parts = path.TrimStart('/').Split('/');
			foreach (GameObject go in Engine.objects.ToArray())
			{
				if (go.name != parts[0] || !go.activeInHierarchy || (parts.Length > 1 && go.transform.parent != null)) continue;
				Transform t = parts.Length == 1 ? go.transform : go.transform.Find(string.Join("/", parts.Skip(1)));
				if (t != null) return t.gameObject;
			}
			return null;
		}
		/// <summary>
		/// A tag that is not defined gives null in this stub, unlike Unity, which throws.
		/// </summary>
		public static GameObject FindWithTag(string tag) { return Engine.objects.FirstOrDefault(g => g.tag == tag && g.activeInHierarchy); }
		public static GameObject FindGameObjectWithTag(string tag) { return FindWithTag(tag); }
		public static GameObject[] FindGameObjectsWithTag(string tag) { return Engine.objects.Where(g => g.tag == tag && g.activeInHierarchy).ToArray(); }

		/// <summary>Copies the object and its children; references inside the copied tree are pointed at the copies.</summary>
		internal GameObject Clone(Transform parent)
		{
			var map = new Dictionary<Object, Object>();
			GameObject copy = Clone(parent, map);
			copy.name = name + "(Clone)";
			foreach (Component c in map.Values.OfType<Component>())
				foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
					if (f.GetValue(c) is Object o && map.TryGetValue(o, out Object mapped)) f.SetValue(c, mapped);
			if (parent == null) Engine.AwakeAll(copy);
			return copy;
		}

		GameObject Clone(Transform parent, Dictionary<Object, Object> map)
		{
			GameObject copy = new GameObject(name) { tag = tag, layer = layer, active = active };
			map[this] = copy; map[transform] = copy.transform;
			copy.transform.parent = parent;
			copy.transform.position = transform.position;
			copy.transform.rotation = transform.rotation;
			copy.transform.localScale = transform.localScale;
			foreach (Component c in components.Where(c => !(c is Transform)))
			{
				// The copy is shallow: arrays, lists and other reference fields are shared with
				// the original. Only Object references inside the tree are remapped. Unity copies
				// serialized fields and resets non-serialized ones.
				Component cc = (Component)Engine.MemberwiseCopy(c);
				cc.gameObject = copy;
				cc.ResetRuntimeState();
				copy.components.Add(cc);
				map[c] = cc;
			}
			foreach (Transform child in transform.children.ToArray()) child.gameObject.Clone(copy.transform, map);
			return copy;
		}
	}

	public class Component : Object
	{
		internal bool awoken, started;
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public Component GetComponent(Type type) { return gameObject.GetComponent(type); }
		public Component GetComponent(string typeName) { return gameObject.GetComponent(typeName); }
		public T GetComponent<T>() where T : class { return gameObject.GetComponent<T>(); }
		public Component[] GetComponents(Type type) { return gameObject.GetComponents(type); }
		public T[] GetComponents<T>() where T : class { return gameObject.GetComponents<T>(); }
		public Component GetComponentInChildren(Type type) { return gameObject.GetComponentInChildren(type); }
		public T GetComponentInChildren<T>() where T : Component { return gameObject.GetComponentInChildren<T>(); }
		public T[] GetComponentsInChildren<T>() where T : Component { return gameObject.GetComponentsInChildren<T>(); }
		public Component[] GetComponentsInChildren(Type type) { return gameObject.GetComponentsInChildren(type); }
		public void SendMessage(string method, object value = null) { gameObject.SendMessage(method, value); }
		public Rigidbody rigidbody { get { return gameObject.rigidbody; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public Camera camera { get { return gameObject.camera; } }
		public Collider collider { get { return gameObject.collider; } }
		public AudioSource audio { get { return gameObject.audio; } }
		public HingeJoint hingeJoint { get { return GetComponent<HingeJoint>(); } }
		internal virtual void ResetRuntimeState() { awoken = started = false; destroyed = false; }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
		public bool isActiveAndEnabled { get { return enabled && gameObject.activeInHierarchy; } }
	}

	public class MonoBehaviour : Behaviour
	{
		internal readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal override void ResetRuntimeState() { base.ResetRuntimeState(); Engine.ClearCoroutines(this); }
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Coroutine c = new Coroutine(routine);
			coroutines.Add(c);
			c.Step();
			return c;
		}
		public Coroutine StartCoroutine(string method) { return StartCoroutine((IEnumerator)Engine.Call(this, method, null)); }
		public void StopCoroutine(string method) { coroutines.RemoveAll(c => c.method == method); }
		public void StopAllCoroutines() { coroutines.Clear(); }
		public void Invoke(string method, float delay) { Engine.Later(delay, () => { if (this) Engine.Call(this, method, null); }); }
		public static void print(object message) { Debug.Log(message); }
	}

	public sealed class Coroutine : YieldInstruction
	{
		readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
		internal readonly string method;
		internal bool done;
		internal Coroutine(IEnumerator routine) { stack.Push(routine); method = routine?.GetType().Name.Split('>')[0].TrimStart('<'); done = routine == null; }
		internal override bool Waiting { get { return !done; } }
		internal void Step()
		{
			while (stack.Count > 0)
			{
				IEnumerator top = stack.Peek();
				// WaitForEndOfFrame and WaitForFixedUpdate never wait here, so they resume on the
				// next step like null; Unity resumes them at the end of the frame or after
				// FixedUpdate.
				if (top.Current is YieldInstruction wait && wait.Waiting) return;
				if (!top.MoveNext()) { stack.Pop(); continue; }
				if (top.Current is IEnumerator nested) { stack.Push(nested); continue; }
				if (top.Current is WaitForSeconds w) w.Begin();
				return;
			}
			done = true;
		}
	}

	public class YieldInstruction { internal virtual bool Waiting { get { return false; } } }
	public sealed class WaitForEndOfFrame : YieldInstruction { }
	public sealed class WaitForFixedUpdate : YieldInstruction { }
	public sealed class WaitForSeconds : YieldInstruction
	{
		readonly float seconds;
		float until;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
		internal void Begin() { until = Time.time + seconds; }
		internal override bool Waiting { get { return Time.time < until; } }
	}

	public enum Space { World, Self }

	public class Transform : Component, IEnumerable
	{
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		Vector3 worldPosition;
		/// <summary>World position; setting it carries the children along.</summary>
		public Vector3 position
		{
			get { return worldPosition; }
			set { Vector3 delta = value - worldPosition; worldPosition = value; foreach (Transform c in children) c.position += delta; }
		}
		/// <summary>
		/// Rotation belongs to each object alone: turning a parent neither turns nor moves its
		/// children, unlike Unity.
		/// </summary>
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				if (parentTransform != null) parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null) value.children.Add(this);
			}
		}
		public void SetParent(Transform p) { parent = p; }
		public Transform root { get { return parentTransform == null ? this : parentTransform.root; } }
		public int childCount { get { return children.Count; } }
		public Transform GetChild(int i) { return children[i]; }
		public IEnumerator GetEnumerator() { return children.ToList().GetEnumerator(); }
		public Transform Find(string path)
		{
			Transform t = this;
			foreach (string part in path.Split('/'))
			{
				t = t.children.FirstOrDefault(c => c.gameObject.name == part);
				if (t == null) return null;
			}
			return t;
		}
		public Transform FindChild(string path) { return Find(path); }
		public Vector3 localPosition
		{
			// This is a plain world offset from the parent, ignoring the parent's rotation and
			// scale that Unity applies.
			get { return parentTransform == null ? position : position - parentTransform.position; }
			set { position = parentTransform == null ? value : parentTransform.position + value; }
		}
		/// <summary>
		/// Same as the world rotation, not relative to the parent as in Unity.
		/// </summary>
		public Quaternion localRotation { get { return rotation; } set { rotation = value; } }
		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
		public Vector3 localEulerAngles { get { return eulerAngles; } set { eulerAngles = value; } }
		public Vector3 forward { get { return rotation * Vector3.forward; } }
		public Vector3 right { get { return rotation * Vector3.right; } }
		public Vector3 up { get { return rotation * Vector3.up; } }
		public void Rotate(Vector3 euler, Space space = Space.Self) { Rotate(euler.x, euler.y, euler.z, space); }
		public void Rotate(float x, float y, float z, Space space = Space.Self)
		{
			rotation = space == Space.World ? Quaternion.Euler(x, y, z) * rotation : rotation * Quaternion.Euler(x, y, z);
		}
		public void Translate(Vector3 delta) { position += rotation * delta; }
		public void Translate(float x, float y, float z) { Translate(new Vector3(x, y, z)); }
		public void LookAt(Transform target) { LookAt(target.position); }
		public void LookAt(Vector3 point) { rotation = Quaternion.LookRotation(point - position); }
		/// <summary>
		/// worldUp is ignored; Unity uses it as the up hint for the rotation.
		/// </summary>
		public void LookAt(Transform target, Vector3 worldUp) { rotation = Quaternion.LookRotation(target.position - position); }
		public void Rotate(Vector3 axis, float angle) { rotation = Quaternion.AngleAxis(angle, axis) * rotation; }
		public void RotateAround(Vector3 point, Vector3 axis, float angle)
		{
			Quaternion q = Quaternion.AngleAxis(angle, axis);
			position = point + q * (position - point);
			rotation = q * rotation;
		}
		/// <summary>
		/// Only this object's own scale is applied, not its parents'. InverseTransformPoint below
		/// applies no scale at all, so the two are not inverses when localScale is not one.
		/// </summary>
		public Vector3 TransformPoint(Vector3 p) { return position + rotation * Vector3.Scale(p, localScale); }
		public Vector3 TransformDirection(Vector3 d) { return rotation * d; }
		public Vector3 InverseTransformPoint(Vector3 p) { return Quaternion.Inverse(rotation) * (p - position); }
		public Vector3 InverseTransformDirection(Vector3 d) { return Quaternion.Inverse(rotation) * d; }
	}

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class ExecuteInEditMode : Attribute { }
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute { public RequireComponent(Type t) { } }
	[AttributeUsage(AttributeTargets.Field)]
	public sealed class HideInInspector : Attribute { }
	[AttributeUsage(AttributeTargets.Field)]
	public sealed class SerializeField : Attribute { }

	/// <summary>The host side of the engine stand-in: the object list, the frame loop and scene loading.</summary>
	public static class Engine
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<(float time, Action action)> timers = new List<(float, Action)>();
		static readonly Dictionary<(Type, string), MethodInfo> methodCache = new Dictionary<(Type, string), MethodInfo>();
		const BindingFlags AnyInstance = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

		/// <summary>Called with the scene index whenever the game asks for a level; the host builds that scene.</summary>
		public static Action<int> SceneRequested;
		/// <summary>Receives every line the engine and the stand-ins print.</summary>
		public static Action<string> Output = Console.WriteLine;
		public static int pendingScene = -1;

		public static IEnumerable<GameObject> Objects { get { return objects.ToArray(); } }
		public static void Log(string line) { Output?.Invoke(line); }

		/// <summary>Forgets every object and clock; used before a fresh run.</summary>
		public static void Reset()
		{
			foreach (GameObject go in objects.ToArray()) Object.Destroy(go);
			objects.Clear(); timers.Clear(); pendingScene = -1; Errors = 0;
			Time.Reset(); Input.Reset(); GUI.Reset(); Application.loadedLevel = 0;
		}

		internal static Type FindType(string name)
		{
			foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
			{
				Type t;
				try { t = a.GetTypes().FirstOrDefault(x => x.Name == name && typeof(Component).IsAssignableFrom(x)); }
				catch (ReflectionTypeLoadException) { continue; }
				if (t != null) return t;
			}
			throw new ArgumentException("no component type named " + name);
		}

		internal static object MemberwiseCopy(object o)
		{
			return typeof(object).GetMethod("MemberwiseClone", AnyInstance).Invoke(o, null);
		}

		internal static void ClearCoroutines(MonoBehaviour b)
		{
			typeof(MonoBehaviour).GetField("coroutines", AnyInstance).SetValue(b, new List<Coroutine>());
		}

		internal static void Later(float delay, Action action) { timers.Add((Time.time + delay, action)); }

		static MethodInfo Find(Type type, string method)
		{
			if (!methodCache.TryGetValue((type, method), out MethodInfo m))
			{
				for (Type t = type; t != null && m == null; t = t.BaseType)
					m = t.GetMethods(AnyInstance | BindingFlags.DeclaredOnly).FirstOrDefault(x => x.Name == method);
				methodCache[(type, method)] = m;
			}
			return m;
		}

		/// <summary>Calls a message method by name as the engine does; an IEnumerator result runs as a coroutine.</summary>
		public static object Call(Component c, string method, object arg)
		{
			MethodInfo m = Find(c.GetType(), method);
			if (m == null) return null;
			ParameterInfo[] ps = m.GetParameters();
			object result = m.Invoke(c, ps.Length == 0 ? null : new[] { arg });
			return result;
		}

		static void Message(Component c, string method, object arg = null)
		{
			if (Find(c.GetType(), method) == null) return;
			object result;
			try { result = Call(c, method, arg); }
			catch (TargetInvocationException e)
			{
				// As the engine does, a script's exception is logged and the frame goes on.
				Log("[error] " + c.GetType().Name + "." + method + ": " + Describe(e.InnerException));
				Errors++;
				return;
			}
			if (result is IEnumerator routine && c is MonoBehaviour mb && method != "StartCoroutine") mb.StartCoroutine(routine);
		}

		internal static void Awake(Component c)
		{
			if (c.awoken) return;
			c.awoken = true;
			if (c is MonoBehaviour) Message(c, "Awake");
		}

		internal static void AwakeAll(GameObject go)
		{
			if (!go.activeInHierarchy) return;
			foreach (Component c in go.components.ToArray()) Awake(c);
			foreach (Transform child in go.transform.children.ToArray()) AwakeAll(child.gameObject);
		}

		static IEnumerable<MonoBehaviour> Live()
		{
			return objects.ToArray().Where(g => g.activeInHierarchy).SelectMany(g => g.components.ToArray())
				.OfType<MonoBehaviour>().Where(b => b.enabled && !b.destroyed);
		}

		/// <summary>Sends a message to every live behaviour of one object (triggers, collisions).</summary>
		public static void Send(GameObject go, string method, object arg)
		{
			foreach (MonoBehaviour b in go.components.OfType<MonoBehaviour>().ToArray())
				if (b.enabled && !b.destroyed) Message(b, method, arg);
		}

		/// <summary>Runs one frame: Start, FixedUpdate, Update, coroutines, LateUpdate, then OnGUI.</summary>
		public static void Frame()
		{
			foreach (MonoBehaviour b in Live()) if (!b.started) { b.started = true; Message(b, "Start"); }
			Time.Advance();
			// Physics and FixedUpdate run once per frame, with the bodies moved before
			// FixedUpdate; Unity runs FixedUpdate zero or more times per frame on a fixed step,
			// before the physics step.
			foreach (Rigidbody r in objects.ToArray().SelectMany(g => g.components.OfType<Rigidbody>()).ToArray()) r.Integrate(Time.fixedDeltaTime);
			foreach (MonoBehaviour b in Live()) if (b.started) Message(b, "FixedUpdate");
			foreach (MonoBehaviour b in Live()) if (b.started) Message(b, "Update");
			foreach (var t in timers.Where(t => t.time <= Time.time).ToArray()) { timers.Remove(t); t.action(); }
			foreach (MonoBehaviour b in Live())
			{
				foreach (Coroutine c in b.coroutines.ToArray())
				{
					try { c.Step(); }
					catch (Exception e) { Log("[error] " + b.GetType().Name + " coroutine: " + Describe(e)); Errors++; c.done = true; }
				}
				b.coroutines.RemoveAll(c => c.done);
			}
			foreach (MonoBehaviour b in Live()) if (b.started) Message(b, "LateUpdate");
			GUI.BeginFrame();
			foreach (MonoBehaviour b in Live().OrderBy(b => GUI.DepthOf(b))) if (b.started) { GUI.BeginCall(b); Message(b, "OnGUI"); GUI.EndCall(b); }
			GUI.EndFrame();
			Input.EndFrame();
			if (pendingScene >= 0) { int scene = pendingScene; pendingScene = -1; LoadScene(scene); }
		}

		static string Describe(Exception e)
		{
			return e.GetType().Name + ": " + e.Message + " " + (e.StackTrace ?? "").Split('\n')[0].Trim();
		}

		internal static void RequestScene(int index) { pendingScene = index; }

		/// <summary>Script exceptions logged since the last Reset.</summary>
		public static int Errors;

		/// <summary>Takes an object and its children out of the scene, to serve as a prefab for Instantiate.</summary>
		public static GameObject Prefab(GameObject go)
		{
			objects.Remove(go);
			foreach (Transform child in go.transform.children) Prefab(child.gameObject);
			return go;
		}

		/// <summary>Drops the scene's objects (but not those kept by DontDestroyOnLoad) and asks the host for the next.</summary>
		public static void LoadScene(int index)
		{
			foreach (GameObject go in objects.ToArray()) if (!go.transform.root.gameObject.persistent && go.transform.parent == null) Object.Destroy(go);
			timers.Clear();
			Application.loadedLevel = index;
			Log("[scene] load " + index);
			SceneRequested?.Invoke(index);
		}
	}
}
