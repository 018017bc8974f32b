/*
 * Plays the engine's part: loads the first scene and runs 60 frames a second of game time on the
 * commands typed on standard input, one a line (wait SECONDS, key P, key Escape, mouse X Y, click,
 * send OBJECT METHOD [ARG]), printing what changed on the screen after each, in place of a renderer.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
	// What each active object showed at the last print, and the first object of the scene then.
	static readonly Dictionary<GameObject, Dictionary<string, string>> shown = new Dictionary<GameObject, Dictionary<string, string>>();
	static GameObject sceneFirst;

	/// <summary>
	/// Scenes must be registered before Engine.Load(0) can build the first scene. Each line runs
	/// and is then printed, so the screen changes from every command show up, including a refused
	/// one. The loop ends at the end of input or as soon as a command makes the game quit.
	/// </summary>
	public static void Main()
	{
		Scenes.Register();
		Engine.Load(0);
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null)
		{
			try
			{
				Run(line);
			}
			catch (Exception e) when (e is FormatException || e is ArgumentException || e is IndexOutOfRangeException)
			{
				// Only a bad number, an unknown key name or a missing word lands here. Any other
				// exception ends the program.
				Console.WriteLine("refused: " + line);
			}
			Print();
		}
		if (Engine.quit)
		{
			Console.WriteLine("the game quit");
		}
	}

	/// <summary>
	/// Empty entries are dropped, so extra spaces between words do no harm. An empty line gives
	/// null from FirstOrDefault, which falls to the default branch and is refused.
	/// </summary>
	public static void Run(string line)
	{
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		switch (words.FirstOrDefault())
		{
			case "wait":
				// Seconds become whole frames by rounding: 0.5 s at 1/60 s a frame is 30 frames,
				// 0.01 s is 0.6 and rounds to 1, and 0 or a negative number runs none.
				for (int frames = (int)Math.Round(float.Parse(words[1], CultureInfo.InvariantCulture) / Engine.frameLength); frames > 0 && !Engine.quit; frames--)
				{
					Engine.Frame();
				}
				break;
			case "key":
				// Enum.Parse matches case, so "key p" throws ArgumentException and is refused.
				Engine.PressKey(Enum.Parse<KeyCode>(words[1]));
				break;
			case "mouse":
				Engine.MoveMouse(new Vector3(float.Parse(words[1], CultureInfo.InvariantCulture), float.Parse(words[2], CultureInfo.InvariantCulture)));
				break;
			case "click":
				// The click only marks button 0 as down. Code sees it until the end of the next
				// frame, including a send made before any wait.
				Engine.PressMouseButton(0);
				break;
			case "send":
				// Find skips inactive objects, so a hidden canvas cannot take a send.
				GameObject target = GameObject.Find(words[1]);
				if (target == null)
				{
					Console.WriteLine("refused: no active object " + words[1]);
				}
				else if (words.Length > 3)
				{
					// A fourth word that parses as an int is passed as an int, and any other
					// fourth word as a string. Words after the fourth are ignored.
					target.SendMessage(words[2], int.TryParse(words[3], out int number) ? number : words[3]);
				}
				else
				{
					target.SendMessage(words[2]);
				}
				break;
			default:
				Console.WriteLine("refused: " + line);
				break;
		}
	}

	static void Print()
	{
		// Engine.Load clears and rebuilds the object list, so a new first object means a scene
		// load. Everything shown before is forgotten at that point.
		if (Engine.Objects.FirstOrDefault() != sceneFirst)
		{
			sceneFirst = Engine.Objects.FirstOrDefault();
			shown.Clear();
			Console.WriteLine("scene " + SceneManager.GetActiveScene().name);
		}
		foreach (GameObject gone in shown.Keys.Where(o => !o.activeSelf || !Engine.Objects.Contains(o)).ToList())
		{
			Console.WriteLine(gone.name + ": hidden");
			shown.Remove(gone);
		}
		foreach (GameObject gameObject in Engine.Objects.Where(o => o.activeSelf))
		{
			Dictionary<string, string> now = State(gameObject);
			bool seen = shown.TryGetValue(gameObject, out Dictionary<string, string> before);
			// An object seen for the first time prints every key except position. A known object
			// prints only the keys whose value changed. A key that disappears, such as particles
			// once stopped, prints nothing.
			foreach (KeyValuePair<string, string> pair in now.Where(p => seen ? before.GetValueOrDefault(p.Key) != p.Value : p.Key != "position"))
			{
				Console.WriteLine(gameObject.name + ": " + pair.Key + " " + pair.Value);
			}
			shown[gameObject] = now;
		}
	}

	static Dictionary<string, string> State(GameObject gameObject)
	{
		Dictionary<string, string> state = new Dictionary<string, string>();
		Vector3 position = gameObject.transform.position;
		state["position"] = Point(position.x, position.y);
		if (gameObject.GetComponent<Text>() is Text text)
		{
			// Newlines are escaped so that each change stays on one output line.
			state["text"] = "\"" + text.text.Replace("\n", "\\n") + "\"";
		}
		if (gameObject.GetComponent<Slider>() is Slider slider)
		{
			state["value"] = Number(slider.value);
		}
		if (gameObject.GetComponent<SpriteRenderer>() is SpriteRenderer renderer)
		{
			state["sprite"] = renderer.sprite?.name;
		}
		if (gameObject.GetComponent<Rigidbody2D>() is Rigidbody2D body)
		{
			state["velocity"] = Point(body.velocity.x, body.velocity.y);
			state["mass"] = Number(body.mass);
		}
		if (gameObject.GetComponent<ParticleSystem>() is ParticleSystem particles && particles.isPlaying)
		{
			state["particles"] = "playing";
		}
		if (gameObject.GetComponent<Image>() is Image overlay)
		{
			state["fade alpha"] = Number(overlay.color.a);
		}
		return state;
	}

	static string Point(float x, float y)
	{
		return "(" + Number(x) + ", " + Number(y) + ")";
	}

	static string Number(float value)
	{
		// At most two decimals, with trailing zeros dropped: 73.6 prints "73.6", 0.333 prints
		// "0.33" and 2.0 prints "2".
		return value.ToString("0.##", CultureInfo.InvariantCulture);
	}
}
