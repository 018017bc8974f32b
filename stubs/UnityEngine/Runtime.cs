/*
 * Stand-in for the Unity engine, not the engine: time, input, randomness, maths and the
 * application, with only the members the game calls. Engine sets the frame's time and input.
 */
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale = 1;
		public static float deltaTime => Engine.frameLength * timeScale;
		public static int frameCount { get; internal set; }
	}

	public enum KeyCode
	{
		P,
		Escape
	}

	/// <summary>A key or button the host pressed is down until the end of the next frame.</summary>
	public static class Input
	{
		internal static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
		internal static readonly HashSet<int> buttonsDown = new HashSet<int>();
		public static Vector3 mousePosition { get; internal set; }

		public static bool GetKeyDown(KeyCode key)
		{
			return keysDown.Contains(key);
		}

		public static bool GetMouseButtonDown(int button)
		{
			return buttonsDown.Contains(button);
		}
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();

		/// <summary>An int from min up to, and not including, max.</summary>
		public static int Range(int min, int max)
		{
			return random.Next(min, max);
		}
	}

	public static class Mathf
	{
		public static int RoundToInt(float f)
		{
			return (int)Math.Round(f);
		}

		public static float Clamp01(float value)
		{
			return Math.Clamp(value, 0, 1);
		}
	}

	public static class Application
	{
		/// <summary>Tells the host to stop; the process goes on.</summary>
		public static void Quit()
		{
			Engine.quit = true;
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		public RequireComponent(Type type)
		{
		}
	}
}
