/*
 * One test a job of ../shared/JOBS.md, each run through the host's scenes and typed commands and
 * the stand-in's frame loop, as `dotnet run --project host` joins them.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The tests share the static Engine, Util and Time state. For that reason parallel runs are turned
/// off, and each test starts with Play.
/// </summary>
public class JobTests
{
	/// <summary>Sets the state that outlives scenes, and loads a scene of the host's.</summary>
	internal static void Play(int buildIndex, int day)
	{
		Util.currentDay = day;
		// The expected bar values in the tests are worked out from this starting value of 50.
		Util.resourceStress = Util.resourceWork = Util.resourcePopularity = Util.resourceReputation = 50;
		Util.playerIsGrabbingSomething = false;
		Time.timeScale = 1;
		Engine.quit = false;
		// Register remakes the prefabs, and Load clears the object list, so the prefabs stay out
		// of the scene.
		Scenes.Register();
		Engine.Load(buildIndex);
	}

	internal static void Run(params string[] commands)
	{
		foreach (string command in commands)
		{
			// Program.Run is called here rather than Main, so a bad command throws straight into
			// the test and nothing is printed.
			Program.Run(command);
		}
	}

	internal static GameObject Find(string name)
	{
		// Unlike GameObject.Find, this also finds inactive objects. It throws when no object has
		// the name.
		return Engine.Objects.First(o => o.name == name);
	}

	static string Text(string name)
	{
		return Find(name).GetComponent<Text>().text;
	}

	[Fact]
	public void IntroTypesItselfOutAndNextLevelLoadsTheGameAfterTheFade()
	{
		Play(0, 1);
		string line = Text("IntroText");
		Run("wait 0.5");
		Assert.InRange(Text("IntroText").Length, 14, 16);
		Assert.StartsWith(Text("IntroText"), line);
		Run("wait 3");
		Assert.Equal(line, Text("IntroText"));
		Run("send _FadeController NextLevel", "wait 1");
		Assert.Equal("Intro", SceneManager.GetActiveScene().name);
		Assert.True(Find("_FadeController").GetComponent<Image>().color.a > 0.7f);
		Run("wait 1");
		Assert.Equal("Game", SceneManager.GetActiveScene().name);
	}

	[Fact]
	public void DayOneShowsItsBannerAndTheTutorialAndIgnoresPause()
	{
		Play(1, 1);
		Run("wait 3");
		Assert.Equal("Day 1", Text("DayText"));
		Assert.True(Find("DayText").activeSelf);
		// Day one ignores the P key, as the later timeScale and PauseCanvas checks show.
		Run("wait 1", "key P", "wait 1");
		Assert.False(Find("DayText").activeSelf);
		Assert.Equal(" Tutorial", Text("DialogName"));
		Assert.StartsWith(" Welcome", Text("DialogText"));
		Assert.False(Find("Option0").activeSelf);
		Assert.Equal(1, Time.timeScale);
		Assert.False(Find("PauseCanvas").activeSelf);
	}

	[Fact]
	public void OnLaterDaysCharactersComeAndAChoiceMovesTheBarsAndShowsTheResponse()
	{
		Play(1, 2);
		Run("wait 3");
		Assert.Equal("", Text("DialogName"));
		Run("wait 1");
		Character character = Util.currentCharacter;
		Assert.Equal(character.name, Text("DialogName"));
		Assert.Equal(character.GetDialogue().text, Text("DialogText"));
		// The clone's name is built from the gender enum's name, matching the prefab names that
		// Scenes gives, such as "Male character(Clone)".
		Assert.Same(Util.currentCharacterObject, Find(character.gender + " character(Clone)"));
		Option[] options = character.GetDialogue().options;
		Assert.Equal(options.Select(o => o.text), new[] { "Option0", "Option1", "Option2" }.Take(options.Length).Select(Text));
		Assert.Equal(options.Length, new[] { "Option0", "Option1", "Option2" }.Count(o => Find(o).activeSelf));

		Vector4 change = options[1].resourceChanges;
		// The "1" reaches ChooseOption as an int. The short wait lets the bars pick up the new
		// values.
		Run("send DialogBox ChooseOption 1", "wait 0.1");
		// The Vector4 order is x stress, y work, z popularity, w reputation, the same order that
		// Option uses.
		Assert.Equal(new[] { 50 + change.x, 50 + change.y, 50 + change.z, 50 + change.w }, new[] { Util.resourceStress, Util.resourceWork, Util.resourcePopularity, Util.resourceReputation });
		Assert.Equal(Util.resourceWork, Find("WorkBar").GetComponent<Slider>().value);
		Assert.Equal(options[1].response, Text("DialogText"));
		Assert.False(Find("Option0").activeSelf);
		Run("wait 3.5");
		Assert.NotSame(character, Util.currentCharacter);
		// After the Invoked StartingCharacter runs, exactly one clone is left, so the previous
		// character object has gone.
		Assert.Single(Engine.Objects, o => o.name.EndsWith("(Clone)"));
		Assert.Equal(Util.currentCharacter.name, Text("DialogName"));
	}

	[Fact]
	public void BarsFollowUtilAndEachShowsItsHintAndRoundedPercentage()
	{
		Play(1, 2);
		Util.resourceStress = 73.6f;
		Util.resourceWork = 20;
		Util.resourceReputation = 31.2f;
		Util.resourcePopularity = 88;
		// The first wait lets the bars read Util. Then 73.6 rounds to 74% and 31.2 to 31%.
		Run("wait 0.1", "send StressBar ShowInfo", "wait 0.1");
		Assert.Equal(73.6f, Find("StressBar").GetComponent<Slider>().value);
		Assert.True(Find("StressInfo").activeSelf);
		Assert.StartsWith("Try to keep this bar as low as possible to avoid a larger workload.", Text("StressInfo"));
		Assert.EndsWith(" 74%", Text("StressInfo"));
		Assert.EndsWith(" 20%", Text("WorkInfo"));
		Assert.EndsWith(" 31%", Text("ReputationInfo"));
		Assert.EndsWith(" 88%", Text("PopularityInfo"));
		Run("send StressBar HideInfo");
		Assert.False(Find("StressInfo").activeSelf);
	}

	[Fact]
	public void PauseStopsTimeAndHoldsTheDayEndUntilResumed()
	{
		Play(1, 2);
		// With timeScale 0, deltaTime is 0, so the Engine clock stands still and no Invoke falls
		// due. The 80 seconds of frames therefore never end the day.
		Run("wait 1", "key P", "wait 80");
		Assert.Equal(0, Time.timeScale);
		Assert.True(Find("PauseCanvas").activeSelf);
		Assert.Equal(2, Util.currentDay);
		Run("send GameController ResumeGame", "wait 0.1");
		Assert.Equal(1, Time.timeScale);
		Assert.False(Find("PauseCanvas").activeSelf);
		// Escape pauses as well as P.
		Run("key Escape", "wait 0.1");
		Assert.Equal(0, Time.timeScale);
	}

	[Fact]
	public void AfterEightHoursOfTenSecondsTheSceneReloadsAsTheNextDay()
	{
		Play(1, 2);
		GameObject controller = Find("GameController");
		// Eight hours of ten seconds is 80 s. At 79.9 s the day is still 2, and one second later
		// it is 3. The old GameController is still there at that point and is gone one second
		// after that.
		Run("wait 79.9");
		Assert.Equal(2, Util.currentDay);
		Run("wait 1");
		Assert.Equal(3, Util.currentDay);
		Assert.Contains(controller, Engine.Objects);
		Run("wait 1");
		Assert.DoesNotContain(controller, Engine.Objects);
		Assert.Equal("Day 3", Text("DayText"));
	}

	[Fact]
	public void BarsAtTheirBadEndsLoseTheGame()
	{
		Play(1, 2);
		GameObject controller = Find("GameController");
		// Starting from 50, this gives stress 99, work 100, popularity 0 and reputation 0, which
		// does not yet lose. AddStress(1) then takes stress to 100.
		Util.ChangeResources(new Vector4(49, 50, -50, -50));
		Run("wait 0.1");
		Assert.False(Find("LoseCanvas").activeSelf);
		Util.AddStress(1);
		Run("wait 85");
		Assert.True(Find("LoseCanvas").activeSelf);
		Assert.Equal(1, Util.currentDay);
		Assert.True(controller.GetComponent<ParticleSystem>().isPlaying);
		Assert.Contains(controller, Engine.Objects);
	}

	[Fact]
	public void LevelSwitchLoadsByNameAndByIndexOrQuits()
	{
		Play(0, 1);
		Run("send _FadeController ActivateLevelSwitch Game", "wait 2.5");
		Assert.Equal("Intro", SceneManager.GetActiveScene().name);
		Run("wait 0.5");
		Assert.Equal("Game", SceneManager.GetActiveScene().name);
		// The "0" reaches ActivateLevelSwitch as an int, so the build index is used rather than a
		// name.
		Run("send _FadeController ActivateLevelSwitch 0", "wait 1.5");
		Assert.Equal(0, SceneManager.GetActiveScene().buildIndex);
		Run("send _FadeController ActivateLevelSwitch quit", "wait 3");
		Assert.True(Engine.quit);
	}

	[Fact]
	public void PaperFollowsTheMouseWithItsOffsetAndIsThrownOnRelease()
	{
		Play(1, 3);
		// The paper starts at (400, 300), so the grab at (410, 310) holds an offset of (-10, -10).
		// Dragging to (500, 400) puts the paper at (490, 390).
		Run("wait 0.1", "mouse 410 310", "send Paper OnMouseDown", "mouse 500 400", "send Paper OnMouseDrag");
		GameObject paper = Find("Paper");
		Assert.Equal(490, paper.transform.position.x);
		Assert.Equal(390, paper.transform.position.y);
		Assert.True(Util.playerIsGrabbingSomething);
		Run("mouse 502 401", "send Paper OnMouseUp");
		Rigidbody2D body = paper.GetComponent<Rigidbody2D>();
		// The last mouse step was (2, 1), and the throw velocity comes out at 35 times that step.
		Assert.Equal(70, body.velocity.x);
		Assert.Equal(35, body.velocity.y);
		Assert.False(Util.playerIsGrabbingSomething);
		Assert.Equal(10, body.mass);
	}

	[Fact]
	public void NoteMovesByTheMouseAndKeepsItsGrabOffsetOnAnyFrame()
	{
		Play(1, 1);
		// If frameCount is even, "wait 0" runs no frames. If it is odd, "wait 0.01" runs one
		// frame. Either way the first drag starts on an even frame, and the "wait 0.01" further
		// down moves it to an odd one.
		Run(Time.frameCount % 2 == 0 ? "wait 0" : "wait 0.01");
		// The grab at (250, 150) on the note at (200, 100) gives an offset of (-50, -50), so
		// moving to (300, 170) puts the note at (250, 120). The second grab at (0, 0) then keeps
		// (250, 120) as the offset, and (10, 10) puts the note at (260, 130).
		Run("mouse 250 150", "send Note BeginDrag", "mouse 300 170", "send Note OnDrag");
		Transform note = Find("Note").transform;
		Assert.Equal(250, note.position.x);
		Assert.Equal(120, note.position.y);
		Run("wait 0.01", "mouse 0 0", "send Note BeginDrag", "mouse 10 10", "send Note OnDrag");
		Assert.Equal(260, note.position.x);
		Assert.Equal(130, note.position.y);
	}

	[Fact]
	public void ALeftClickOverTheLampSwapsItsSprite()
	{
		Play(1, 1);
		Run("send Lamp OnMouseOver");
		Assert.Equal("Lamp off", Find("Lamp").GetComponent<SpriteRenderer>().sprite.name);
		// The click runs no frame, so button 0 is still down when OnMouseOver is sent.
		Run("click", "send Lamp OnMouseOver");
		Assert.Equal("Lamp on", Find("Lamp").GetComponent<SpriteRenderer>().sprite.name);
	}
}
