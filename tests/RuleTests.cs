/*
 * Tests of the rules the jobs rest on: the bars' clamping and mapping, names and characters by
 * gender, and the fade's direction, in the host's scenes.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static JobTests;

public class RuleTests
{
	/// <summary>
	/// Draws 3000 names for one gender into a set, so the set's size is the count of distinct names
	/// seen, and it is expected to cover the whole list.
	/// </summary>
	static HashSet<string> Draw(CharacterGender gender)
	{
		return Enumerable.Range(0, 3000).Select(i => Util.GetNameGenerator().GenerateName(gender)).ToHashSet();
	}

	[Fact]
	public void BarsAreClampedAtZeroAndHundredAndTheVectorMapsToThem()
	{
		Util.resourceStress = Util.resourceWork = Util.resourcePopularity = Util.resourceReputation = 50;
		// Components map in order x to stress, y to work, z to popularity and w to reputation:
		// from 50 they give 60, 45, 53 and 43.
		Util.ChangeResources(new Vector4(10, -5, 3, -7));
		Assert.Equal(new[] { 60f, 45, 53, 43 }, new[] { Util.resourceStress, Util.resourceWork, Util.resourcePopularity, Util.resourceReputation });
		// 60+50=110 is clamped to 100 and 45-50=-5 to 0.
		Util.ChangeResources(new Vector4(50, -50, 50, -50));
		Assert.Equal(new[] { 100f, 0, 100, 0 }, new[] { Util.resourceStress, Util.resourceWork, Util.resourcePopularity, Util.resourceReputation });
		Util.ChangeResources(new Vector4(-200, 200, -200, 200));
		Assert.Equal(new[] { 0f, 100, 0, 100 }, new[] { Util.resourceStress, Util.resourceWork, Util.resourcePopularity, Util.resourceReputation });
	}

	[Fact]
	public void NamesComeFromTheListOfTheGenderAndOtherValuesGiveMaleNames()
	{
		Play(1, 2);
		Run("wait 0.01");
		HashSet<string> male = Draw(CharacterGender.Male), female = Draw(CharacterGender.Female);
		// The lists are expected to hold 67 and 55 names with none shared.
		Assert.Equal(67, male.Count);
		Assert.Equal(55, female.Count);
		Assert.False(male.Overlaps(female));
		// A gender value outside the enum yields only male names.
		Assert.Subset(male, Draw((CharacterGender)7));
	}

	[Fact]
	public void CharactersAndTheirPrefabsAreDrawnByGender()
	{
		Play(1, 2);
		Run("wait 0.01");
		HashSet<string> female = Draw(CharacterGender.Female);
		List<Character> characters = Enumerable.Range(0, 100).Select(i => new Character()).ToList();
		Assert.Equal(2, characters.Select(c => c.gender).Distinct().Count());
		// A name is in the female set exactly when the character is female.
		Assert.All(characters, c => Assert.Equal(c.gender == CharacterGender.Female, female.Contains(c.name)));
		Assert.All(characters, c => Assert.Contains(c.GetDialogue(), Dialogues.dialogues));
		CharacterHolder holder = Find("GameController").GetComponent<CharacterHolder>();
		// Each random pick is expected to return the first prefab of its gender's list.
		Assert.Same(holder.femaleCharacters[0], holder.GetRandomCharacter(CharacterGender.Female));
		Assert.Same(holder.maleCharacters[0], holder.GetRandomCharacter(CharacterGender.Male));
	}

	[Fact]
	public void FadingOutDarkensTheOverlayAndFadingInClearsIt()
	{
		Play(0, 1);
		Fading fading = Find("_FadeController").GetComponent<Fading>();
		Image overlay = fading.GetComponent<Image>();
		Run("wait 1.5");
		Assert.Equal(0, overlay.color.a);
		// Direction 1 raises alpha: about 0.4 after 0.5 seconds, then held at 1.
		fading.BeginFade(1);
		Run("wait 0.5");
		Assert.InRange(overlay.color.a, 0.39f, 0.41f);
		Run("wait 1");
		Assert.Equal(1, overlay.color.a);
		// Direction -1 lowers alpha again at once.
		fading.BeginFade(-1);
		Run("wait 0.01");
		Assert.True(overlay.color.a < 1);
	}
}
