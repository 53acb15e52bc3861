// Stand-in for the part of the Unity engine that runs a game: the frame loop (Start, Update,
// coroutines, tweens, deferred Destroy), scene loading and the log. Not a Unity type: the start
// (example/) and the tests call it to do what the Unity player does.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		/// <summary>One frame's step in seconds; a power of two, so waits add up exactly.</summary>
		public const float FrameTime = 1f / 64f;

		/// <summary>Where Debug.Log, scene loads and reported exceptions are written.</summary>
		public static Action<string> Output = Console.WriteLine;

		internal static readonly List<GameObject> objects = new List<GameObject>();
		/// <summary>Names that the loaded scene has held, so Find knows its art from a lost object.</summary>
		internal static readonly HashSet<string> held = new HashSet<string>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<Object> doomed = new List<Object>();
		static readonly List<KeyValuePair<string, Action>> scenes = new List<KeyValuePair<string, Action>>();
		static int pendingLoad = -1;
		internal static int loadedLevel;
		internal static int frameCount;

		/// <summary>Adds a scene to the build order, with what builds it.</summary>
		public static void RegisterScene(string name, Action build)
		{
			scenes.Add(new KeyValuePair<string, Action>(name, build));
		}

		/// <summary>Empties the world: no objects, scenes, tweens or time.</summary>
		public static void Reset()
		{
			objects.Clear();
			held.Clear();
			coroutines.Clear();
			doomed.Clear();
			scenes.Clear();
			iTween.tweens.Clear();
			pendingLoad = -1;
			loadedLevel = 0;
			frameCount = 0;
			Time.time = 0;
			Input.keysHeld.Clear();
			Input.keysHeldBefore.Clear();
			Cursor.visible = true;
		}

		/// <summary>The live object of that name, active or not; null where there is none.</summary>
		public static GameObject Named(string name)
		{
			foreach (GameObject g in objects)
				if (g.name == name) return g;
			return null;
		}

		/// <summary>Runs one frame: Start, Update, coroutines, tweens, then Destroy and a scene load.</summary>
		public static void Frame()
		{
			frameCount++;
			Time.deltaTime = FrameTime;
			Time.time += FrameTime;
			foreach (MonoBehaviour b in Behaviours())
			{
				if (b.started || !b.IsLive()) continue;
				b.started = true;
				b.Receive("Start", null);
			}
			foreach (MonoBehaviour b in Behaviours())
				if (b.started && b.IsLive()) b.Receive("Update", null);
			Input.keysHeldBefore.Clear();
			Input.keysHeldBefore.UnionWith(Input.keysHeld);
			foreach (Coroutine c in coroutines.ToArray())
				c.Step();
			iTween.StepAll(FrameTime);
			EndOfFrame();
		}

		static List<MonoBehaviour> Behaviours()
		{
			List<MonoBehaviour> all = new List<MonoBehaviour>();
			foreach (GameObject g in objects)
				foreach (Component c in g.components)
					if (c is MonoBehaviour b) all.Add(b);
			return all;
		}

		internal static void Destroy(Object o)
		{
			if (o != null) doomed.Add(o);
		}

		internal static void LoadLevel(int index)
		{
			if (index < 0 || index >= scenes.Count)
				Output("Scene with build index " + index + " couldn't be loaded: it is not in the build order");
			else
				pendingLoad = index;
		}

		internal static void LoadLevel(string name)
		{
			int index = scenes.FindIndex(s => s.Key == name);
			if (index < 0)
				Output("Scene '" + name + "' couldn't be loaded: it is not in the build order");
			else
				pendingLoad = index;
		}

		static void EndOfFrame()
		{
			foreach (Object o in doomed.ToArray())
				o.Dispose();
			doomed.Clear();
			if (pendingLoad < 0) return;
			int index = pendingLoad;
			pendingLoad = -1;
			foreach (GameObject g in objects.ToArray())
				if (g.transform.parent == null && !g.kept) g.Dispose();
			held.Clear();
			foreach (GameObject g in objects)
				held.Add(g.name);
			loadedLevel = index;
			Output("Loaded scene " + scenes[index].Key);
			scenes[index].Value();
		}

		/// <summary>Writes an exception from the game's code to the log, as Unity does, and goes on.</summary>
		internal static void Report(Exception e)
		{
			if (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
			string[] trace = (e.StackTrace ?? "").Split('\n');
			Output(e.GetType().Name + ": " + e.Message + " " + trace[0].Trim());
		}
	}
}
