/*
 * Tests of the rules the jobs rest on: the bars' clamping and mapping, names and characters by
 * gender, a choice's changes and response, and the fade's direction. Each test builds the few
 * objects it needs in a scene of its own and runs it through the stand-in's frame loop.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class RuleTests
{
	static void Scene(Action build)
	{
		Time.timeScale = 1;
		Engine.scenes = new[] { ("Test", build) };
		Engine.Load(0);
		Engine.Frame();
	}

	static NameGenerator Names()
	{
		GameObject controller = new GameObject("GameController") { tag = "GameController" };
		return controller.AddComponent<NameGenerator>();
	}

	static HashSet<string> Draw(NameGenerator names, CharacterGender gender)
	{
		return Enumerable.Range(0, 3000).Select(i => names.GenerateName(gender)).ToHashSet();
	}

	[Fact]
	public void BarsAreClampedAtZeroAndHundredAndTheVectorMapsToThem()
	{
		Util.resourceStress = Util.resourceWork = Util.resourcePopularity = Util.resourceReputation = 50;
		Util.ChangeResources(new Vector4(10, -5, 3, -7));
		Assert.Equal(new[] { 60f, 45, 53, 43 }, new[] { Util.resourceStress, Util.resourceWork, Util.resourcePopularity, Util.resourceReputation });
		Util.ChangeResources(new Vector4(50, -50, 50, -50));
		Assert.Equal(new[] { 100f, 0, 100, 0 }, new[] { Util.resourceStress, Util.resourceWork, Util.resourcePopularity, Util.resourceReputation });
		Util.ChangeResources(new Vector4(-200, 200, -200, 200));
		Assert.Equal(new[] { 0f, 100, 0, 100 }, new[] { Util.resourceStress, Util.resourceWork, Util.resourcePopularity, Util.resourceReputation });
	}

	[Fact]
	public void NamesComeFromTheListOfTheGenderAndOtherValuesGiveMaleNames()
	{
		NameGenerator names = null;
		Scene(() => names = Names());
		HashSet<string> male = Draw(names, CharacterGender.Male), female = Draw(names, CharacterGender.Female);
		Assert.Equal(67, male.Count);
		Assert.Equal(55, female.Count);
		Assert.False(male.Overlaps(female));
		Assert.Subset(male, Draw(names, (CharacterGender)7));
	}

	[Fact]
	public void CharactersAndTheirPrefabsAreDrawnByGender()
	{
		NameGenerator names = null;
		GameObject man = new GameObject("Man"), woman = new GameObject("Woman");
		CharacterHolder holder = null;
		Scene(() =>
		{
			names = Names();
			holder = names.gameObject.AddComponent<CharacterHolder>();
			holder.maleCharacters = new[] { man };
			holder.femaleCharacters = new[] { woman };
		});
		Dialogues.CreateDialogues();
		HashSet<string> female = Draw(names, CharacterGender.Female);
		List<Character> characters = Enumerable.Range(0, 100).Select(i => new Character()).ToList();
		Assert.Equal(2, characters.Select(c => c.gender).Distinct().Count());
		Assert.All(characters, c => Assert.Equal(c.gender == CharacterGender.Female, female.Contains(c.name)));
		Assert.All(characters, c => Assert.Contains(c.GetDialogue(), Dialogues.dialogues));
		Assert.Same(woman, holder.GetRandomCharacter(CharacterGender.Female));
		Assert.Same(man, holder.GetRandomCharacter(CharacterGender.Male));
	}

	[Fact]
	public void ChoosingAnOptionMovesTheBarsAndShowsTheResponseWithoutOptions()
	{
		DialogBoxManager box = null;
		Scene(() =>
		{
			Names();
			box = new GameObject("DialogBox") { tag = "DialogManager" }.AddComponent<DialogBoxManager>();
			box.nameText = box.gameObject.AddComponent<Text>();
			box.dialogText = box.gameObject.AddComponent<Text>();
			box.optionTexts = new[] { new GameObject("Option0").AddComponent<Text>(), new GameObject("Option1").AddComponent<Text>() };
		});
		GameObject.Find("GameController").AddComponent<GameController>();
		Option option = new Option("Yes", "Thanks!", new Vector4(2, 4, -6, 8));
		Util.currentCharacter = new Character();
		Util.CurrentDialogue().options = new[] { new Option("No", "Pity.", new Vector4(1, 1, 1, 1)), option };
		box.SetDialogText("Help me?", true);
		Assert.Equal("Yes", box.optionTexts[1].text);
		Util.resourceStress = Util.resourceWork = Util.resourcePopularity = Util.resourceReputation = 50;
		box.ChooseOption(1);
		Assert.Equal(new[] { 52f, 54, 44, 58 }, new[] { Util.resourceStress, Util.resourceWork, Util.resourcePopularity, Util.resourceReputation });
		Assert.Equal("Thanks!", box.dialogText.text);
		Assert.All(box.optionTexts, text => Assert.False(text.gameObject.activeSelf));
	}

	[Fact]
	public void FadingOutDarkensTheOverlayAndFadingInClearsIt()
	{
		Fading fading = null;
		Scene(() =>
		{
			fading = new GameObject("_FadeController").AddComponent<Fading>();
			fading.gameObject.AddComponent<Image>();
		});
		Image overlay = fading.GetComponent<Image>();
		for (int i = 0; i < 90; i++) Engine.Frame();
		Assert.Equal(0, overlay.color.a);
		fading.BeginFade(1);
		for (int i = 0; i < 30; i++) Engine.Frame();
		Assert.InRange(overlay.color.a, 0.39f, 0.41f);
		for (int i = 0; i < 60; i++) Engine.Frame();
		Assert.Equal(1, overlay.color.a);
		fading.BeginFade(-1);
		Engine.Frame();
		Assert.True(overlay.color.a < 1);
	}
}
