// Stand-in for the Unity engine's own loop (Unity is not on these machines): it holds the loaded
// scene's objects, calls Unity's messages on the scripts by name, steps frames and coroutines, and
// loads scenes through the loader that the host program sets. Everything the engine does for the
// user is written to Out, one line each.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	internal static class Engine
	{
		internal static TextWriter Out = Console.Out;
		internal static List<GameObject> Objects = new List<GameObject>();
		internal static List<Coroutine> Coroutines = new List<Coroutine>();
		internal static string[] SceneNames;
		internal static Action<int> Loader;
		internal static int Scene, FrameCount;
		internal static int? Pending;
		internal static double Now;
		internal static bool Building, Loaded, Quit;
		internal static GameObject Pointer;

		internal static void Log(string line) => Out.WriteLine(line);

		internal static void Fault(Exception e) => Log("Exception: " + e.GetType().Name + ": " + e.Message);

		/// <summary>A new start of the game: nothing is kept but what the prefs file holds.</summary>
		internal static void Reset(TextWriter output, string prefsFile)
		{
			Out = output;
			Objects.Clear();
			Coroutines.Clear();
			FrameCount = 0;
			Now = 0;
			Pending = null;
			Quit = false;
			Pointer = null;
			Time.timeScale = 1;
			Application.targetFrameRate = -1;
			Application.platform = RuntimePlatform.Android;
			Input.Clear();
			PlayerPrefs.Load(prefsFile);
			SmartLocalization.LanguageManager.instance = null;
			AdmobAdLib.AdmobAd.instance = null;
		}

		internal static void LoadScene(int index)
		{
			foreach (var o in Objects.ToList())
				Destroy(o);
			Objects.Clear();
			Coroutines.Clear();
			Scene = index;
			Loaded = true;
			Log("Scene " + index + " " + SceneNames[index]);
			Building = true;
			Loader(index);
			Building = false;
			Activate(Objects, true);
		}

		/// <summary>Awake the first time, then OnEnable, on what has just become active.</summary>
		internal static void Activate(IEnumerable<GameObject> objects, bool sceneStart)
		{
			foreach (var o in objects.ToList())
				foreach (var b in o.components.OfType<MonoBehaviour>().ToList())
				{
					if (!o.activeInHierarchy || (sceneStart && b.awoken))
						continue;
					bool first = !b.awoken;
					b.awoken = true;
					if (first)
						Call(b, "Awake");
					if (b.enabled)
						Call(b, "OnEnable");
				}
		}

		/// <summary>OnDestroy on the scripts that have woken, then the object is gone.</summary>
		internal static void Destroy(GameObject o)
		{
			foreach (var b in o.components.OfType<MonoBehaviour>().Where(b => b.awoken).ToList())
				Call(b, "OnDestroy");
			o.destroyed = true;
		}

		internal static List<MonoBehaviour> Live() =>
			Objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>()).Where(b => b.enabled).ToList();

		static bool IsLive(MonoBehaviour b) => b.enabled && b.holder.activeInHierarchy;

		internal static object Call(MonoBehaviour b, string message, params object[] args)
		{
			var m = b.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			return m == null ? null : Invoke(b, m, m.GetParameters().Length == 0 ? null : args);
		}

		internal static object Invoke(object target, MethodInfo m, object[] args)
		{
			try
			{
				return m.Invoke(target, args);
			}
			catch (TargetInvocationException e)
			{
				Fault(e.InnerException);
				return null;
			}
		}

		/// <summary>One frame: time, Start before a script's first Update, Update, coroutines, OnGUI,
		/// then a scene load asked for during the frame.</summary>
		internal static void Frame()
		{
			FrameCount++;
			Loaded = false;
			Now += Time.deltaTime;
			List<MonoBehaviour> fresh;
			while ((fresh = Live().Where(b => !b.started).ToList()).Count > 0)
				foreach (var b in fresh)
					if (!b.started && IsLive(b))
					{
						b.started = true;
						Call(b, "Start");
					}
			foreach (var b in Live())
				if (b.started && IsLive(b))
					Call(b, "Update");
			foreach (var c in Coroutines.ToList())
				if (!c.done && Ready(c))
					Step(c);
			Coroutines.RemoveAll(c => c.done);
			GUI.Drawn.Clear();
			GUI.Areas.Clear();
			foreach (var b in Live())
				if (IsLive(b))
					Call(b, "OnGUI");
			GUI.Pressed = null;
			Input.Clear();
			if (Pending.HasValue)
			{
				int index = Pending.Value;
				Pending = null;
				LoadScene(index);
			}
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			var c = new Coroutine { owner = owner, routine = routine };
			Coroutines.Add(c);
			Step(c);
			return c;
		}

		static void Step(Coroutine c)
		{
			try
			{
				c.done = !c.routine.MoveNext() || c.done;
			}
			catch (Exception e)
			{
				Fault(e);
				c.done = true;
			}
			if (c.done)
				return;
			c.wait = c.routine.Current;
			c.frame = FrameCount;
			if (c.wait is WaitForSeconds w)
				c.until = Now + w.seconds - 1e-4;
		}

		static bool Ready(Coroutine c) =>
			c.wait is WaitForSeconds ? Now >= c.until : c.wait is Coroutine inner ? inner.done : c.frame < FrameCount;

		/// <summary>A disabled or destroyed object's coroutines stop.</summary>
		internal static void StopInactive()
		{
			foreach (var c in Coroutines)
				if (!c.owner.holder.activeInHierarchy)
					c.done = true;
		}
	}
}
