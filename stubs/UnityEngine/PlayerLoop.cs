// Engine stand-in (stands in for Unity 4's player loop): the scene registry, the simulated fixed frame
// (1/60 s, no sleeping, so runs repeat exactly), MonoBehaviour messages in Unity's order, coroutines,
// Invoke/InvokeRepeating, delayed Destroy and Time. The start (stubs/UnityPlayer) and the tests drive it
// through the public members of PlayerLoop.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class YieldInstruction { }

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public sealed class WaitForEndOfFrame : YieldInstruction { }

	public sealed class WaitForFixedUpdate : YieldInstruction { }

	/// <summary>A running coroutine: a stack of enumerators, the innermost one resumed first.</summary>
	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		internal IEnumerator root;
		internal string methodName;
		internal object current;
		internal float resumeAt;
		internal bool done;
		internal int lastFrame, lastPhase;

		internal void Stop()
		{
			done = true;
			if (owner != null) owner.coroutines.Remove(this);
			PlayerLoop.coroutines.Remove(this);
		}
	}

	public static class PlayerLoop
	{
		enum Phase { Update, EndOfFrame, Fixed }

		class InvokeEntry
		{
			public MonoBehaviour target;
			public string method;
			public float time;
			public float repeat;
		}

		static readonly List<GameObject> scene = new List<GameObject>();
		static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<InvokeEntry> invokes = new List<InvokeEntry>();
		static readonly List<KeyValuePair<Object, float>> pendingDestroy = new List<KeyValuePair<Object, float>>();
		static readonly Dictionary<string, Type> typeCache = new Dictionary<string, Type>();
		static readonly Dictionary<KeyValuePair<Type, string>, MethodInfo> methodCache = new Dictionary<KeyValuePair<Type, string>, MethodInfo>();

		/// <summary>Length of one simulated frame in seconds.</summary>
		public static float frameLength = 1f / 60f;
		/// <summary>Set by Application.Quit; the start stops when it is set.</summary>
		public static bool quitRequested;
		/// <summary>Exceptions raised by scripts (logged as Unity does, then the frame goes on).</summary>
		public static int exceptionCount;
		/// <summary>Called at the start of every frame, before the scripts run (the start feeds input here).</summary>
		public static event Action BeforeFrame;
		/// <summary>Called while a frame waits for outside work (downloads, threads) the scripts started.</summary>
		internal static readonly List<Func<bool>> pendingWork = new List<Func<bool>>();

		internal static float time, unscaledTime, fixedTime, deltaTime, unscaledDeltaTime, timeScale = 1f;
		internal static float fixedDeltaTime = 0.02f;
		internal static int frameCount;
		internal static bool inFixedStep;
		static Phase currentPhase = Phase.Update;

		/// <summary>Clears the scene and every clock: a fresh player, for the start and for each test.</summary>
		public static void Reset()
		{
			foreach (GameObject go in scene.ToArray())
			{
				go.destroyed = true;
				foreach (Component c in go.components) c.destroyed = true;
			}
			scene.Clear();
			behaviours.Clear();
			coroutines.Clear();
			invokes.Clear();
			pendingDestroy.Clear();
			pendingWork.Clear();
			time = unscaledTime = fixedTime = deltaTime = unscaledDeltaTime = 0f;
			timeScale = 1f;
			fixedDeltaTime = 0.02f;
			frameCount = 0;
			quitRequested = false;
			exceptionCount = 0;
			BeforeFrame = null;
			Input.Reset();
			Physics.Reset();
			Animator.all.Clear();
			Resources.Reset();
		}

		internal static IEnumerable<GameObject> SceneObjects()
		{
			return scene.Where(g => !g.destroyed).ToArray();
		}

		/// <summary>The root objects of the scene, in creation order.</summary>
		public static GameObject[] Roots()
		{
			return scene.Where(g => !g.destroyed && g.transform.parent == null).ToArray();
		}

		internal static void Register(GameObject go)
		{
			go.inScene = true;
			scene.Add(go);
		}

		public static Type FindType(string name)
		{
			Type t;
			if (typeCache.TryGetValue(name, out t)) return t;
			foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
			{
				t = a.GetType(name, false);
				if (t != null) break;
			}
			if (t == null)
			{
				foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
				{
					Type[] types;
					try { types = a.GetTypes(); } catch (ReflectionTypeLoadException e) { types = e.Types.Where(x => x != null).ToArray(); }
					t = types.FirstOrDefault(x => x.Name == name || x.FullName == name);
					if (t != null) break;
				}
			}
			if (t == null) throw new ArgumentException("No type named " + name);
			typeCache[name] = t;
			return t;
		}

		internal static Component CreateComponent(Type type)
		{
			if (!typeof(Component).IsAssignableFrom(type)) throw new ArgumentException(type + " is not a component");
			return (Component)Activator.CreateInstance(type, true);
		}

		// ---- messages ---------------------------------------------------------------------------

		static MethodInfo FindMethod(Type type, string name)
		{
			var key = new KeyValuePair<Type, string>(type, name);
			MethodInfo m;
			if (methodCache.TryGetValue(key, out m)) return m;
			for (Type t = type; t != null && t != typeof(MonoBehaviour) && m == null; t = t.BaseType)
			{
				m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.Where(x => x.Name == name && x.GetParameters().Length <= 1 && !x.IsGenericMethodDefinition)
					.OrderBy(x => x.GetParameters().Length).FirstOrDefault();
			}
			methodCache[key] = m;
			return m;
		}

		internal static bool HasMessage(Component c, string name) { return FindMethod(c.GetType(), name) != null; }

		/// <summary>Calls a message by name, passing the argument where the method takes one. Exceptions are logged.</summary>
		internal static void CallMessage(Component c, string name, object arg = null)
		{
			CallMessageResult(c, name, arg);
		}

		internal static object CallMessageResult(Component c, string name, object arg)
		{
			MethodInfo m = FindMethod(c.GetType(), name);
			if (m == null) return null;
			ParameterInfo[] ps = m.GetParameters();
			object[] args = ps.Length == 0 ? null : new[] { arg };
			try
			{
				return m.Invoke(c, args);
			}
			catch (TargetInvocationException e)
			{
				LogException(e.InnerException ?? e);
			}
			catch (ArgumentException e)
			{
				LogException(e);
			}
			return null;
		}

		internal static void LogException(Exception e)
		{
			exceptionCount++;
			Debug.LogError(e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace);
		}

		// ---- activation -------------------------------------------------------------------------

		/// <summary>Awake (once) and OnEnable for a component added to an active object.</summary>
		internal static void ComponentAdded(Component c)
		{
			MonoBehaviour mb = c as MonoBehaviour;
			if (mb == null) return;
			Wake(mb);
		}

		static void Wake(MonoBehaviour mb)
		{
			if (mb.destroyed) return;
			if (!mb.awoken)
			{
				mb.awoken = true;
				behaviours.Add(mb);
				CallMessage(mb, "Awake");
			}
			if (mb.enabledFlag && !mb.destroyed && mb.owner.activeInHierarchy) CallMessage(mb, "OnEnable");
		}

		internal static void EnabledChanged(Behaviour b)
		{
			MonoBehaviour mb = b as MonoBehaviour;
			if (mb == null || !mb.awoken || mb.owner == null || !mb.owner.activeInHierarchy) return;
			CallMessage(mb, b.enabledFlag ? "OnEnable" : "OnDisable");
		}

		static IEnumerable<GameObject> ActiveSubtree(GameObject go)
		{
			yield return go;
			foreach (Transform child in go.transform.children.ToArray())
			{
				if (!child.gameObject.activeFlag || child.gameObject.destroyed) continue;
				foreach (GameObject g in ActiveSubtree(child.gameObject)) yield return g;
			}
		}

		/// <summary>An object's activeInHierarchy changed: wake or enable its active subtree, or disable it.</summary>
		internal static void HierarchyActivationChanged(GameObject go, bool active)
		{
			if (!go.inScene) return;
			foreach (GameObject g in ActiveSubtree(go).ToArray())
			{
				foreach (Component c in g.components.ToArray())
				{
					if (active && c is Animator && !c.destroyed && g.activeInHierarchy) ((Animator)c).Activated();
					MonoBehaviour mb = c as MonoBehaviour;
					if (mb == null || mb.destroyed) continue;
					if (active)
					{
						if (g.activeInHierarchy) Wake(mb);
					}
					else
					{
						if (mb.awoken && mb.enabledFlag) CallMessage(mb, "OnDisable");
						foreach (Coroutine co in mb.coroutines.ToArray()) co.Stop();
					}
				}
			}
		}

		// ---- destruction ------------------------------------------------------------------------

		internal static void ScheduleDestroy(Object obj, float delay)
		{
			pendingDestroy.Add(new KeyValuePair<Object, float>(obj, time + Math.Max(0f, delay)));
		}

		internal static void DestroyNow(Object obj)
		{
			if ((object)obj == null || obj.destroyed) return;
			GameObject go = obj as GameObject;
			if (go != null)
			{
				if (go.activeInHierarchy) HierarchyActivationChanged(go, false);
				DestroyTree(go);
				if (go.transform.parentTransform != null) go.transform.parentTransform.children.Remove(go.transform);
				go.transform.parentTransform = null;
				return;
			}
			Component c = obj as Component;
			if (c == null)
			{
				obj.destroyed = true;
				return;
			}
			if (c is Transform)
			{
				Debug.LogError("Destroying the transform component is not allowed.");
				return;
			}
			DestroyComponent(c, true);
		}

		static void DestroyTree(GameObject go)
		{
			foreach (Transform child in go.transform.children.ToArray()) DestroyTree(child.gameObject);
			foreach (Component c in go.components.ToArray())
			{
				if (!(c is Transform)) DestroyComponent(c, false);
			}
			go.transform.destroyed = true;
			go.destroyed = true;
			scene.Remove(go);
		}

		static void DestroyComponent(Component c, bool disable)
		{
			MonoBehaviour mb = c as MonoBehaviour;
			if (mb != null)
			{
				if (disable && mb.awoken && mb.enabledFlag && mb.owner.activeInHierarchy) CallMessage(mb, "OnDisable");
				foreach (Coroutine co in mb.coroutines.ToArray()) co.Stop();
				invokes.RemoveAll(i => i.target == mb);
				if (mb.awoken) CallMessage(mb, "OnDestroy");
				behaviours.Remove(mb);
			}
			c.destroyed = true;
			if (c.owner != null) c.owner.components.Remove(c);
		}

		// ---- coroutines and invokes -------------------------------------------------------------

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
		{
			if (routine == null) return null;
			if (!owner.owner.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
				return null;
			}
			var co = new Coroutine { owner = owner, root = routine, methodName = methodName };
			owner.coroutines.Add(co);
			coroutines.Add(co);
			Advance(co, currentPhase);
			return co;
		}

		/// <summary>Runs a coroutine to its next yield and records what it waits for.</summary>
		static void Advance(Coroutine co, Phase phase)
		{
			IEnumerator e = co.root;
			co.lastFrame = frameCount;
			co.lastPhase = (int)phase;
			bool more;
			try
			{
				more = e.MoveNext();
			}
			catch (Exception ex)
			{
				LogException(ex);
				co.Stop();
				return;
			}
			if (!more)
			{
				co.Stop();
				return;
			}
			co.resumeAt = 0f;
			object y = e.Current;
			WaitForSeconds w = y as WaitForSeconds;
			if (w != null) co.resumeAt = time + w.seconds;
			co.current = y;
		}

		static bool Ready(Coroutine co, Phase phase)
		{
			if (co.lastFrame == frameCount && co.lastPhase == (int)phase) return false;
			object y = co.current;
			if (y is WaitForEndOfFrame) return phase == Phase.EndOfFrame;
			if (y is WaitForFixedUpdate) return phase == Phase.Fixed;
			if (phase != Phase.Update) return false;
			if (y is WaitForSeconds) return time >= co.resumeAt;
			Coroutine nested = y as Coroutine;
			if (nested != null) return nested.done;
			WWW www = y as WWW;
			if (www != null) return www.isDone;
			AsyncOperation op = y as AsyncOperation;
			if (op != null) return op.isDone;
			return true;
		}

		static void RunCoroutines(Phase phase)
		{
			Phase before = currentPhase;
			currentPhase = phase;
			foreach (Coroutine co in coroutines.ToArray())
			{
				if (co.done) continue;
				if (co.owner == null || co.owner.destroyed) { co.Stop(); continue; }
				if (!Ready(co, phase)) continue;
				Advance(co, phase);
			}
			currentPhase = before;
		}

		internal static void AddInvoke(MonoBehaviour target, string method, float delay, float repeat)
		{
			invokes.Add(new InvokeEntry { target = target, method = method, time = time + delay, repeat = repeat });
		}

		internal static void CancelInvoke(MonoBehaviour target, string method)
		{
			invokes.RemoveAll(i => i.target == target && (method == null || i.method == method));
		}

		internal static bool IsInvoking(MonoBehaviour target, string method)
		{
			return invokes.Any(i => i.target == target && (method == null || i.method == method));
		}

		static void RunInvokes()
		{
			foreach (InvokeEntry e in invokes.OrderBy(i => i.time).ToArray())
			{
				if (!invokes.Contains(e) || e.time > time) continue;
				if (e.target == null || e.target.destroyed) { invokes.Remove(e); continue; }
				if (e.repeat > 0f) e.time += e.repeat;
				else invokes.Remove(e);
				CallMessage(e.target, e.method);
			}
		}

		// ---- the frame --------------------------------------------------------------------------

		static IEnumerable<MonoBehaviour> Running()
		{
			return behaviours.ToArray().Where(b => !b.destroyed && b.started && b.isActiveAndEnabled);
		}

		/// <summary>Runs one frame: input, FixedUpdate and physics, Start, Update, coroutines and
		/// invokes, LateUpdate, end-of-frame coroutines, then the destroys that are due.</summary>
		public static void Step()
		{
			WaitForPendingWork();
			frameCount++;
			unscaledDeltaTime = frameLength;
			deltaTime = frameLength * timeScale;
			unscaledTime += unscaledDeltaTime;
			time += deltaTime;

			Input.BeginFrame();
			if (BeforeFrame != null) BeforeFrame();

			while (fixedTime + fixedDeltaTime <= time + 1e-6f)
			{
				fixedTime += fixedDeltaTime;
				inFixedStep = true;
				try
				{
					foreach (MonoBehaviour mb in Running()) if (mb.isActiveAndEnabled) CallMessage(mb, "FixedUpdate");
					Physics.Simulate(fixedDeltaTime);
					RunCoroutines(Phase.Fixed);
				}
				finally { inFixedStep = false; }
			}

			foreach (MonoBehaviour mb in behaviours.ToArray())
			{
				if (mb.destroyed || mb.started || !mb.isActiveAndEnabled) continue;
				mb.started = true;
				CallMessage(mb, "Start");
			}
			foreach (MonoBehaviour mb in Running()) if (mb.isActiveAndEnabled) CallMessage(mb, "Update");
			Animator.TickAll();
			RunInvokes();
			RunCoroutines(Phase.Update);
			foreach (MonoBehaviour mb in Running()) if (mb.isActiveAndEnabled) CallMessage(mb, "LateUpdate");
			RunCoroutines(Phase.EndOfFrame);

			foreach (var pair in pendingDestroy.Where(p => p.Value <= time).ToArray())
			{
				pendingDestroy.Remove(pair);
				DestroyNow(pair.Key);
			}
			Input.EndFrame();
		}

		/// <summary>Runs frames until the game quits or the limit is reached; returns the frames run.</summary>
		public static int Run(int maxFrames)
		{
			int n = 0;
			while (n < maxFrames && !quitRequested)
			{
				Step();
				n++;
			}
			return n;
		}

		/// <summary>Runs frames for the given stretch of unscaled time.</summary>
		public static void RunSeconds(float seconds)
		{
			float end = unscaledTime + seconds - 1e-4f;
			while (unscaledTime < end && !quitRequested) Step();
		}

		/// <summary>Outside work (a download, a thread) ends within the frame that waits for it, so that
		/// runs repeat exactly whatever the machine's speed.</summary>
		static void WaitForPendingWork()
		{
			DateTime limit = DateTime.UtcNow.AddSeconds(60);
			foreach (Func<bool> isDone in pendingWork.ToArray())
			{
				while (!isDone() && DateTime.UtcNow < limit) System.Threading.Thread.Sleep(1);
				pendingWork.Remove(isDone);
			}
		}

		/// <summary>Sends a message to every script of the scene (OnApplicationPause, OnApplicationQuit…).</summary>
		public static void Broadcast(string message, object arg = null)
		{
			foreach (MonoBehaviour mb in behaviours.ToArray())
			{
				if (!mb.destroyed && mb.owner.activeInHierarchy) CallMessage(mb, message, arg);
			}
		}
	}
}
