/*
 * Host side of the engine stand-in, used only by the example program and the tests: the scene
 * table and level loads, the frame loop, the player's mouse and keys, Instantiate and Destroy,
 * and the log. A frame is 1/60 s; its order is Start, fixed steps (FixedUpdate, physics and its
 * messages), mouse messages, Update, due Invokes, coroutines, LateUpdate, end-of-frame
 * coroutines, destroys, then the level that Application.LoadLevel asked for.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;

namespace UnityEngine
{
	public static class Engine
	{
		/// <summary>Scene name to the code that builds it, as Unity's scene files would.</summary>
		public static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action>();
		/// <summary>Every log line; each is also written to the console while Echo is on.</summary>
		public static readonly List<string> Log = new List<string>();
		public static bool Echo = true;
		public static bool QuitRequested;
		/// <summary>The on-screen keyboard opened last.</summary>
		public static TouchScreenKeyboard Keyboard;

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static string levelToLoad;

		class Invocation
		{
			public MonoBehaviour owner;
			public string method;
			public float time;
		}

		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public object wait;
			public float until;
			public int frame;
		}

		static readonly List<GameObject> destroying = new List<GameObject>();
		static readonly List<Invocation> invocations = new List<Invocation>();
		static List<Routine> routines = new List<Routine>();
		static List<Routine> endOfFrame = new List<Routine>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		static int frameCount;
		static float fixedTime;
		static GameObject pressing, pressed;
		static bool pendingDown, pendingUp;
		static KeyCode pendingKey;

		public static IReadOnlyList<GameObject> Objects { get { return objects; } }

		public static void Write(string line)
		{
			Log.Add(line);
			if (Echo)
				Console.WriteLine(line);
		}

		/// <summary>Destroys the loaded scene and builds the named one from the scene table.</summary>
		public static void Load(string name)
		{
			Action build;
			if (!Scenes.TryGetValue(name, out build))
			{
				Write("level " + name + " is unknown: it is not in the scene table");
				return;
			}
			foreach (GameObject g in objects.ToArray())
				Discard(g);
			destroying.Clear();
			invocations.Clear();
			routines.Clear();
			endOfFrame.Clear();
			Physics.Reset();
			pressing = pressed = null;
			Application.loadedLevelName = name;
			build();
			Write("level " + name + " loaded");
		}

		/// <summary>Runs the frames of that many seconds, or until the application quits.</summary>
		public static void Run(float seconds)
		{
			for (int i = (int)Math.Round(seconds * 60); i > 0 && !QuitRequested; i--)
				Frame();
		}

		public static void Frame()
		{
			// A request in flight takes real time, so frames keep to it.
			if (WWW.pending > 0)
				Thread.Sleep(1000 / 60);
			frameCount++;
			Time.deltaTime = Time.timeScale / 60f;
			Time.time += Time.deltaTime;
			Input.down = pendingDown;
			Input.up = pendingUp;
			Input.keyUp = pendingKey;
			pendingDown = pendingUp = false;
			pendingKey = KeyCode.None;
			Input.held = (Input.held || Input.down) && !Input.up;

			foreach (GameObject g in objects.ToArray())
				foreach (Component c in g.components.ToArray())
				{
					MonoBehaviour b = c as MonoBehaviour;
					if (b != null && !b.started && Live(b))
					{
						b.started = true;
						Call(b, "Start", null);
					}
				}
			fixedTime += Time.deltaTime;
			while (Time.timeScale > 0 && fixedTime >= Time.fixedDeltaTime)
			{
				fixedTime -= Time.fixedDeltaTime;
				Broadcast("FixedUpdate", null);
				Physics.Step(Time.fixedDeltaTime);
			}
			if (Input.down)
			{
				pressed = pressing;
				pressing = null;
				if (pressed != null)
					Send(pressed, "OnMouseDown", null);
			}
			if (Input.up && pressed != null)
			{
				Send(pressed, "OnMouseUp", null);
				pressed = null;
			}
			Broadcast("Update", null);
			RunInvocations();
			Resume(ref routines);
			Broadcast("LateUpdate", null);
			Resume(ref endOfFrame);
			foreach (GameObject g in destroying.ToArray())
				Discard(g);
			destroying.Clear();
			Input.down = Input.up = false;
			Input.keyUp = KeyCode.None;
			if (levelToLoad != null)
			{
				string level = levelToLoad;
				levelToLoad = null;
				Load(level);
			}
		}

		/// <summary>Mouse button down on that object: OnMouseDown next frame, then OnMouseUp on Release.</summary>
		public static void Press(GameObject target)
		{
			pressing = target;
			pendingDown = true;
		}

		/// <summary>Mouse button up: OnMouseUp on the pressed object, if any.</summary>
		public static void Release() { pendingUp = true; }

		/// <summary>Mouse button down at a screen point, on no object.</summary>
		public static void MouseDown(float x, float y)
		{
			MouseMove(x, y);
			pressing = null;
			pendingDown = true;
		}

		public static void MouseMove(float x, float y) { Input.position = new Vector3(x, y, 0); }
		public static void KeyUp(KeyCode key) { pendingKey = key; }
		public static void Focus(bool focus) { Broadcast("OnApplicationFocus", focus); }
		public static void Pause(bool pause) { Broadcast("OnApplicationPause", pause); }

		/// <summary>Takes a template out of the scene, as a prefab that Instantiate copies.</summary>
		public static GameObject Prefab(GameObject template)
		{
			objects.Remove(template);
			foreach (Transform child in template.transform.children)
				Prefab(child.gameObject);
			return template;
		}

		/// <summary>The scripts destroy whole objects only.</summary>
		internal static void Destroy(Object obj)
		{
			if (obj != null)
				destroying.Add((GameObject)obj);
		}

		static void Discard(GameObject g)
		{
			if ((object)g.transform.parent != null)
				g.transform.parent.children.Remove(g.transform);
			Unlist(g);
		}

		static void Unlist(GameObject g)
		{
			g.destroyed = true;
			foreach (Component c in g.components)
				c.destroyed = true;
			objects.Remove(g);
			foreach (Transform child in g.transform.children)
				Unlist(child.gameObject);
		}

		/// <summary>
		/// Copies the hierarchy with its components; fields that point inside it point at the copies.
		/// </summary>
		internal static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			Dictionary<Object, Object> copies = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
			GameObject copy = Copy(source, null, copies);
			foreach (Object o in copies.Values)
				if (o is MonoBehaviour)
					Relink(o, copies);
			copy.name = source.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copies[original];
		}

		static GameObject Copy(GameObject source, Transform parent, Dictionary<Object, Object> copies)
		{
			GameObject g = new GameObject(source.name) { tag = source.tag, layer = source.layer, active = source.active };
			copies[source] = g;
			copies[source.transform] = g.transform;
			g.transform.parent = parent;
			g.transform.localPosition = source.transform.localPosition;
			g.transform.localScale = source.transform.localScale;
			g.transform.localEulerAngles = source.transform.localEulerAngles;
			foreach (Component c in source.components)
				if (!(c is Transform))
				{
					Component k = c.Clone();
					g.Attach(k);
					copies[c] = k;
				}
			foreach (Transform child in source.transform.children)
				Copy(child.gameObject, g.transform, copies);
			return g;
		}

		static void Relink(Object script, Dictionary<Object, Object> copies)
		{
			for (Type t = script.GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					object value = f.GetValue(script);
					Object target;
					if (value is Object && copies.TryGetValue((Object)value, out target))
						f.SetValue(script, target);
					else if (value is Array)
					{
						Array array = (Array)((Array)value).Clone();
						for (int i = 0; i < array.Length; i++)
							if (array.GetValue(i) is Object && copies.TryGetValue((Object)array.GetValue(i), out target))
								array.SetValue(target, i);
						f.SetValue(script, array);
					}
				}
		}

		internal static void Invoke(MonoBehaviour owner, string method, float delay)
		{
			invocations.Add(new Invocation { owner = owner, method = method, time = Time.time + delay });
		}

		static void RunInvocations()
		{
			List<Invocation> due = invocations.FindAll(i => i.time <= Time.time);
			due.Sort((a, b) => a.time.CompareTo(b.time));
			foreach (Invocation i in due)
			{
				invocations.Remove(i);
				if (i.owner.destroyed)
					continue;
				if (Method(i.owner.GetType(), i.method) == null)
					Write("Trying to Invoke method: " + i.owner.GetType().Name + "." + i.method + " couldn't be called.");
				else
					Call(i.owner, i.method, null);
			}
		}

		/// <summary>Runs to the first yield at once.</summary>
		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator body)
		{
			Advance(new Routine { owner = owner, body = body });
			return new Coroutine();
		}

		static void Advance(Routine r)
		{
			try
			{
				if (!r.body.MoveNext())
					return;
			}
			catch (Exception e)
			{
				Report(e, r.owner.GetType().Name + " coroutine");
				return;
			}
			r.wait = r.body.Current;
			r.frame = frameCount;
			if (r.wait is WaitForSeconds)
				r.until = Time.time + ((WaitForSeconds)r.wait).seconds;
			(r.wait is WaitForEndOfFrame ? endOfFrame : routines).Add(r);
		}

		/// <summary>
		/// Resumes what waited for the end of this frame, or, from the next frame on, for its request,
		/// its seconds or just that frame; a coroutine whose object is inactive or destroyed stops.
		/// </summary>
		static void Resume(ref List<Routine> list)
		{
			List<Routine> waiting = list;
			list = new List<Routine>();
			foreach (Routine r in waiting)
			{
				if (r.owner.destroyed || !r.owner.gameObject.activeInHierarchy)
					continue;
				bool ready;
				if (r.wait is WaitForEndOfFrame)
					ready = true;
				else if (r.frame == frameCount)
					ready = false;
				else if (r.wait is WWW)
					ready = ((WWW)r.wait).isDone;
				else
					ready = !(r.wait is WaitForSeconds) || Time.time >= r.until;
				if (ready)
					Advance(r);
				else
					list.Add(r);
			}
		}

		static bool Live(MonoBehaviour b) { return b.enabled && !b.destroyed && b.gameObject.activeInHierarchy; }

		static void Broadcast(string message, object arg)
		{
			foreach (GameObject g in objects.ToArray())
				Send(g, message, arg, true);
		}

		/// <summary>Calls the message on each enabled script of an active object.</summary>
		internal static void Send(GameObject g, string message, object arg, bool startedOnly = false)
		{
			foreach (Component c in g.components.ToArray())
			{
				MonoBehaviour b = c as MonoBehaviour;
				if (b != null && Live(b) && (b.started || !startedOnly))
					Call(b, message, arg);
			}
		}

		static MethodInfo Method(Type type, string name)
		{
			MethodInfo m;
			if (!methods.TryGetValue((type, name), out m))
				methods[(type, name)] = m = type.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			return m;
		}

		/// <summary>An exception is logged and the frame goes on, as in Unity.</summary>
		static void Call(MonoBehaviour b, string name, object arg)
		{
			MethodInfo m = Method(b.GetType(), name);
			if (m == null)
				return;
			try
			{
				m.Invoke(b, m.GetParameters().Length == 0 ? null : new[] { arg });
			}
			catch (TargetInvocationException e)
			{
				Report(e.InnerException, b.GetType().Name + "." + name);
			}
		}

		static void Report(Exception e, string where)
		{
			Write(e.GetType().Name + " in " + where + ": " + e.Message);
		}
	}
}
