// Stand-in for part of the Unity engine, run headless: the host API (Headless.Engine) that boots
// scenes, runs frames, feeds input and lets the player and tests look at the screen.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UObject = UnityEngine.Object;

namespace Headless
{
	public class GUICall
	{
		public string Kind;		// "texture", "label", "button", "box"
		public Rect Rect;		// top-left pixels, group offsets applied
		public string Text;		// label text, or texture name, or null
		public Color Color;		// GUI.color at the call
	}

	public static class Engine
	{
		public static TextWriter Log = Console.Out;
		public static readonly List<string> Exceptions = new List<string>();
		public static int ScreenWidth = 320, ScreenHeight = 480;
		public static bool Quitting { get; internal set; }

		/// <summary>
		/// Time moves a fixed 1/60 second per frame, so Now and Elapsed depend only on frame
		/// counts. Unity uses measured frame time instead.
		/// </summary>
		const double FrameTime = 1.0 / 60, Epsilon = 1e-6;

		internal static readonly List<UObject> pendingDestroy = new List<UObject>();
		internal static int levelToLoad = -1;
		static Action[] scenes = new Action[0];
		static int framesRun, frame;		// frames finished; index of the current (or last) frame
		static bool inFrame;

		internal static double Now { get { return frame * FrameTime; } }
		internal static double Elapsed { get { return framesRun * FrameTime; } }

		public static void Boot(params Action[] scenes)
		{
			foreach (GameObject g in Scene.roots)
				Scene.MarkDestroyed(g);
			Scene.roots.Clear();
			pendingDestroy.Clear();
			routines.Clear();
			invokes.Clear();
			Exceptions.Clear();
			framesRun = frame = 0;
			inFrame = false;
			levelToLoad = -1;
			Quitting = false;
			ScreenWidth = 320;
			ScreenHeight = 480;
			Input.Reset();
			GUI.Reset();
			// Random gets the same seed 0 at every boot, so runs repeat exactly. Unity seeds it
			// differently on each run.
			UnityEngine.Random.source = new System.Random(0);
			PlayerPrefs.Load();
			if (scenes == null)
				Engine.scenes = new Action[0];
			else
				Engine.scenes = scenes;
			if (Engine.scenes.Length > 0)
				SafeCall(Engine.scenes[0], "Engine.LoadLevel");
		}

		public static void Frame()
		{
			frame = framesRun;
			inFrame = true;
			Input.BeginFrame();

			// Start, until a pass finds nothing new (Start may create objects).
			for (bool found = true; found; )
			{
				found = false;
				foreach (MonoBehaviour b in Scene.Behaviours())
					if (b.live && !b.started && !b.destroyed)
					{
						b.started = found = true;
						Message(b, "Start");
					}
			}
			Broadcast("Update");
			RunRoutines();
			RunInvokes();
			Broadcast("LateUpdate");
			// OnGUI runs once per frame here. Unity calls it once per GUI event, often several
			// times a frame.
			RunGUI();

			Input.EndFrame();
			while (pendingDestroy.Count > 0)
			{
				UObject[] batch = pendingDestroy.ToArray();
				pendingDestroy.Clear();
				foreach (UObject o in batch)
					Scene.DestroyNow(o);
			}
			if (levelToLoad >= 0)
				LoadLevel();
			inFrame = false;
			framesRun++;
		}

		public static void Run(float seconds)
		{
			int frames = Math.Max(1, (int)Math.Ceiling(seconds * 60.0 - 1e-4));
			for (int i = 0; i < frames; i++)
				Frame();
		}

		static void LoadLevel()
		{
			int n = levelToLoad;
			levelToLoad = -1;
			if (n >= scenes.Length)
			{
				Debug.LogError("Level " + n + " couldn't be loaded because it is not in the build.");
				return;
			}
			foreach (GameObject root in Scene.roots.ToArray())
				if (!root.keep)
					Scene.DestroyNow(root);
			SafeCall(scenes[n], "Engine.LoadLevel");
		}

		// Calls a message on every started, enabled behaviour of an active object (snapshot first).
		static void Broadcast(string message)
		{
			foreach (MonoBehaviour b in Scene.Behaviours())
				if (b.started && b.live && !b.destroyed)
					Message(b, message);
		}

		static void RunGUI()
		{
			GUI.calls = new List<GUICall>();
			GUI.clickUsed = false;
			List<MonoBehaviour> list = Scene.Behaviours().Where(b => b.started && b.live).OrderBy(b => b.guiDepth).ToList();
			foreach (MonoBehaviour b in list)
			{
				if (!b.live || b.destroyed)
					continue;
				GUI.BeginBehaviour(b);
				Message(b, "OnGUI");
			}
			GUI.BeginBehaviour(null);
		}

		// Messages: found by name, no parameters, on the most derived type declaring one.
		static readonly Dictionary<Type, Dictionary<string, MethodInfo>> methods = new Dictionary<Type, Dictionary<string, MethodInfo>>();

		internal static MethodInfo FindMethod(Type type, string name)
		{
			Dictionary<string, MethodInfo> byName;
			if (!methods.TryGetValue(type, out byName))
			{
				byName = new Dictionary<string, MethodInfo>();
				methods[type] = byName;
			}
			MethodInfo m;
			if (byName.TryGetValue(name, out m))
				return m;
			const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
			for (Type t = type; m == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
				m = t.GetMethod(name, flags, null, Type.EmptyTypes, null);
			byName[name] = m;
			return m;
		}

		internal static void Message(MonoBehaviour b, string name)
		{
			MethodInfo m = FindMethod(b.GetType(), name);
			if (m != null)
				Call(b, m);
		}

		static void Call(MonoBehaviour b, MethodInfo m)
		{
			try
			{
				// The return value is dropped, so a Start written as an IEnumerator never runs as
				// a coroutine. Unity starts such a Start as a coroutine.
				m.Invoke(b, BindingFlags.DoNotWrapExceptions, null, null, null);
			}
			catch (Exception e)
			{
				Report(e, b.GetType().Name + "." + m.Name);
			}
		}

		static void SafeCall(Action action, string where)
		{
			try
			{
				action();
			}
			catch (Exception e)
			{
				Report(e, where);
			}
		}

		static void Report(Exception e, string where)
		{
			string what = e.GetType().Name + ": " + e.Message;
			Exceptions.Add(where + ": " + what);
			Debug.LogError("Exception: " + what + " (in " + where + ")");
		}

		// Coroutines
		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public int frame;			// first frame it may resume in
			public double due;			// and the time it waits for
			public bool dead;
		}

		static readonly List<Routine> routines = new List<Routine>();

		internal static void StartRoutine(MonoBehaviour b, IEnumerator body)
		{
			Routine r = new Routine { owner = b, body = body };
			routines.Add(r);
			if (!Step(r))
				r.dead = true;
		}

		// Runs a routine to its next yield; false when it ended or threw.
		static bool Step(Routine r)
		{
			try
			{
				if (!r.body.MoveNext())
					return false;
			}
			catch (Exception e)
			{
				string n = r.body == null ? "StartCoroutine" : r.body.GetType().Name;
				if (n.StartsWith("<") && n.IndexOf('>') > 0)
					n = n.Substring(1, n.IndexOf('>') - 1);
				Report(e, r.owner.GetType().Name + "." + n);
				return false;
			}
			r.frame = inFrame ? frame + 1 : framesRun;
			// Only WaitForSeconds delays by time. Any other yielded value, including a nested
			// coroutine, resumes on the next frame, whereas Unity waits for a yielded coroutine to
			// finish.
			WaitForSeconds w = r.body.Current as WaitForSeconds;
			if (w != null)
				r.due = Now + w.seconds;
			else
				r.due = 0;
			return true;
		}

		internal static void StopRoutines(MonoBehaviour b)
		{
			foreach (Routine r in routines)
				if (r.owner == (object)b)
					r.dead = true;
		}

		static void RunRoutines()
		{
			foreach (Routine r in routines.ToArray())
			{
				if (r.dead || r.owner.destroyed)
					r.dead = true;
				else if (frame >= r.frame && Now + Epsilon >= r.due && !Step(r))
					r.dead = true;
			}
			routines.RemoveAll(r => r.dead);
		}

		// Invoke and InvokeRepeating
		class Invocation
		{
			public MonoBehaviour owner;
			public MethodInfo method;
			public double due;
			public float rate;
			public bool repeat, dead;
		}

		static readonly List<Invocation> invokes = new List<Invocation>();

		internal static void AddInvoke(MonoBehaviour b, string name, float time, float rate, bool repeat)
		{
			MethodInfo m = FindMethod(b.GetType(), name);
			if (m == null)
			{
				Debug.LogError("Trying to Invoke method: " + b.GetType().Name + "." + name + " couldn't be called.");
				return;
			}
			invokes.Add(new Invocation { owner = b, method = m, due = Now + time, rate = rate, repeat = repeat });
		}

		// Those due when this step begins, in order of due time; ones added meanwhile wait a frame.
		static void RunInvokes()
		{
			List<Invocation> due = invokes.Where(i => !i.dead && Now + Epsilon >= i.due).OrderBy(i => i.due).ToList();
			foreach (Invocation i in due)
			{
				if (i.dead || i.owner.destroyed)
				{
					i.dead = true;
					continue;
				}
				if (i.repeat)
					i.due += i.rate;
				else
					i.dead = true;
				Call(i.owner, i.method);
			}
			invokes.RemoveAll(i => i.dead || i.owner.destroyed);
		}

		// Scene building and input
		public static void SetParent(GameObject child, GameObject parent) { Scene.SetParent(child, parent); }

		public static UnityEngine.TextAsset TextAsset(string name, string text)
		{
			return new UnityEngine.TextAsset { name = name, content = text == null ? "" : text };
		}

		public static void MouseDown(float x, float y)
		{
			MouseMove(x, y);
			Input.nextDown = true;
		}

		public static void MouseMove(float x, float y) { Input.nextMouse = new Vector2(x, y); }
		public static void MouseUp() { Input.nextUp = true; }
		public static void KeyDown(KeyCode key) { Input.nextKeysDown.Add(key); }
		public static void KeyUp(KeyCode key) { Input.nextKeysUp.Add(key); }

		// Inspection
		public static IEnumerable<GameObject> ActiveObjects() { return Scene.Objects(true); }

		public static Rect ScreenRect(GUIElement element)
		{
			if (element is GUITexture)
			{
				Rect r = ((GUITexture)element).PixelRect();
				return new Rect(r.x, ScreenHeight - r.y - r.height, r.width, r.height);
			}
			Vector3 p = element.transform.position;
			Vector2 o = ((GUIText)element).pixelOffset;
			return new Rect(p.x * ScreenWidth + o.x, ScreenHeight - (p.y * ScreenHeight + o.y), 0, 0);
		}

		public static string TextOf(GUIText t) { return t.text; }
		public static Texture TextureOf(GUITexture t) { return t.texture; }
		public static IList<GUICall> LastGUI { get { return GUI.calls; } }
		public static void SavePrefs() { PlayerPrefs.Save(); }
	}
}
