/*
 * Plays the engine's part: the game's scenes in Build Settings order, built in code in place of the
 * editor's scene files, with the names, tags and Inspector values that the game's code looks up.
 * Sprites are blank placeholders named after their part.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
	static GameObject[] malePrefabs, femalePrefabs;

	public static void Register()
	{
		// Made before a scene loads, the character prefabs stay out of the scenes, as assets do.
		malePrefabs = new[] { Sprited("Male character", "Male character") };
		femalePrefabs = new[] { Sprited("Female character", "Female character") };
		Engine.scenes = new (string, Action)[] { ("Intro", Intro), ("Game", Game) };
	}

	static void Intro()
	{
		Label("IntroText", "You land overseas with one suitcase and a job offer at a great and fun company.").gameObject.AddComponent<IntroTextAutoType>();
		FadeController();
	}

	static void Game()
	{
		new GameObject("Main Camera") { tag = "MainCamera" }.AddComponent<Camera>();

		GameObject controller = new GameObject("GameController") { tag = "GameController" };
		GameController game = controller.AddComponent<GameController>();
		game.gameState = GameState.Active;
		game.hoursToWork = 8;
		game.loseCanvas = Label("LoseCanvas", "You lost. Back to day one.", false).gameObject;
		game.pauseCanvas = Label("PauseCanvas", "Paused", false).gameObject;
		controller.AddComponent<NameGenerator>();
		CharacterHolder holder = controller.AddComponent<CharacterHolder>();
		holder.maleCharacters = malePrefabs;
		holder.femaleCharacters = femalePrefabs;
		controller.AddComponent<ParticleSystem>();

		Label("DayText", "").gameObject.tag = "DayText";

		GameObject box = new GameObject("DialogBox") { tag = "DialogManager" };
		DialogBoxManager dialog = box.AddComponent<DialogBoxManager>();
		dialog.nameText = Label("DialogName", "");
		dialog.dialogText = Label("DialogText", "");
		dialog.optionTexts = new[] { Label("Option0", ""), Label("Option1", ""), Label("Option2", "") };
		ResourceBarManager bars = box.AddComponent<ResourceBarManager>();
		bars.stressMeter = Bar("Stress", 0);
		bars.workMeter = Bar("Work", 1);
		bars.companyReputation = Bar("Reputation", 2);
		bars.popularityMeter = Bar("Popularity", 3);

		FadeController();
		GameObject paper = Sprited("Paper", "Paper");
		paper.transform.position = new Vector3(400, 300);
		paper.AddComponent<Rigidbody2D>();
		paper.AddComponent<DragRigidbody>();
		new GameObject("Note") { transform = { position = new Vector3(200, 100) } }.AddComponent<DragWithMouse>();
		Sprited("Lamp", "Lamp off").AddComponent<SpriteSwitchOnClick>().newSprite = new Sprite { name = "Lamp on" };
	}

	static void FadeController()
	{
		GameObject fade = new GameObject("_FadeController");
		fade.AddComponent<FadeLevel>();
		fade.AddComponent<Fading>();
		fade.AddComponent<Image>().color = new Color(0, 0, 0, 1);
	}

	static Text Label(string name, string text, bool active = true)
	{
		Text label = new GameObject(name).AddComponent<Text>();
		label.text = text;
		label.gameObject.SetActive(active);
		return label;
	}

	/// <summary>A bar's slider, holding 0 to 100, and its ShowBarStat with a hidden info panel.</summary>
	static Slider Bar(string part, int index)
	{
		GameObject bar = new GameObject(part + "Bar");
		ShowBarStat stat = bar.AddComponent<ShowBarStat>();
		stat.index = index;
		stat.text = Label(part + "Info", "", false);
		stat.infoCanvas = stat.text.gameObject;
		return bar.AddComponent<Slider>();
	}

	static GameObject Sprited(string name, string sprite)
	{
		GameObject gameObject = new GameObject(name);
		gameObject.AddComponent<SpriteRenderer>().sprite = new Sprite { name = sprite };
		return gameObject;
	}
}
