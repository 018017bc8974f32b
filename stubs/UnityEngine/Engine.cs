/*
 * Stand-in for the Unity engine, not the engine: the frame loop that a host drives. The host hands
 * it the scenes in build order, the frame's length and the input, runs frames, and reads back the
 * scene's objects and whether the game quit. No rendering, physics or raycasting is done here.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		/// <summary>The scenes by build index, each a name and the builder that makes its objects.</summary>
		public static (string name, Action build)[] scenes = new (string, Action)[0];
		public static float frameLength = 1f / 60;
		public static bool quit;
		public static IReadOnlyList<GameObject> Objects => objects;

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<MonoBehaviour> fresh = new List<MonoBehaviour>();
		internal static readonly List<Timer> timers = new List<Timer>();
		internal static double clock;
		internal static int sceneIndex = -1;
		internal static int? sceneToLoad;

		internal class Timer
		{
			public MonoBehaviour owner;
			public string method;
			public IEnumerator routine;
			public double due;
		}

		/// <summary>Drops the scene's objects with their Invokes and coroutines and builds the scene.</summary>
		public static void Load(int buildIndex)
		{
			objects.Clear();
			fresh.Clear();
			timers.Clear();
			sceneIndex = buildIndex;
			sceneToLoad = null;
			scenes[buildIndex].build();
		}

		public static void Frame()
		{
			Time.frameCount++;
			clock += Time.deltaTime;
			List<MonoBehaviour> starting = fresh.Where(b => b.gameObject.activeSelf).ToList();
			fresh.RemoveAll(starting.Contains);
			starting.ForEach(b => Call(b, "Awake"));
			starting.ForEach(b => Call(b, "Start"));
			foreach (MonoBehaviour behaviour in objects.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<MonoBehaviour>()).Except(fresh).ToList())
			{
				Call(behaviour, "Update");
			}
			foreach (Timer timer in timers.Where(t => t.due <= clock).OrderBy(t => t.due).ToList())
			{
				if (!timers.Remove(timer))
				{
					continue;
				}
				if (timer.routine == null)
				{
					Call(timer.owner, timer.method);
				}
				else
				{
					Step(timer);
				}
			}
			Input.keysDown.Clear();
			Input.buttonsDown.Clear();
			if (sceneToLoad != null)
			{
				Load(sceneToLoad.Value);
			}
		}

		public static void PressKey(KeyCode key)
		{
			Input.keysDown.Add(key);
		}

		public static void PressMouseButton(int button)
		{
			Input.buttonsDown.Add(button);
		}

		public static void MoveMouse(Vector3 position)
		{
			Input.mousePosition = position;
		}

		internal static void Remove(GameObject gameObject)
		{
			objects.Remove(gameObject);
			fresh.RemoveAll(b => b.gameObject == gameObject);
			timers.RemoveAll(t => t.owner.gameObject == gameObject);
		}

		/// <summary>Runs a coroutine to its next yield and schedules the step after it.</summary>
		internal static void Step(Timer timer)
		{
			try
			{
				if (!timer.routine.MoveNext())
				{
					return;
				}
			}
			catch (Exception e)
			{
				LogException(e);
				return;
			}
			timer.due = clock + ((timer.routine.Current as WaitForSeconds)?.seconds ?? 0);
			timers.Add(timer);
		}

		/// <summary>Calls a method of any visibility whose parameters take the arguments; false when there is none.</summary>
		internal static bool Call(MonoBehaviour target, string methodName, params object[] args)
		{
			MethodInfo method = target.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).FirstOrDefault(m => m.Name == methodName
				&& m.GetParameters().Length == args.Length && m.GetParameters().Zip(args, (p, a) => p.ParameterType.IsInstanceOfType(a)).All(fits => fits));
			if (method == null)
			{
				return false;
			}
			try
			{
				method.Invoke(target, args);
			}
			catch (TargetInvocationException e)
			{
				LogException(e.InnerException);
			}
			return true;
		}

		internal static void Log(string message)
		{
			Console.WriteLine(message);
		}

		static void LogException(Exception e)
		{
			Log(e.GetType().Name + ": " + e.Message);
		}
	}
}
