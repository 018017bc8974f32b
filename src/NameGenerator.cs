/*
 * Holds two fixed name lists and returns a random name for a given gender. Util.GetNameGenerator
 * finds this component on the GameController-tagged object. The lists are filled in Awake; before
 * that both are empty, Random.Range(0, 0) returns 0, and indexing an empty list throws. The enums
 * here are shared types used in character data.
 */
using UnityEngine;
using System.Collections.Generic;

public enum CharacterEthnicity
{
    White,
	Black,
	Asian
}

/// <summary>
/// GenerateName picks a list by gender, and any value outside these two falls through to the male
/// list.
/// </summary>
public enum CharacterGender
{
	Male,
	Female
}

public class NameGenerator : MonoBehaviour
{
    private string characterName;
    
	/// <summary>
	/// Each entry has an equal chance of being drawn; with 67 entries that is 1 in 67.
	/// </summary>
	List<string> possibleMaleNames = new List<string>();

    List<string> possibleFemaleNames = new List<string>();

    void Awake()
    {
        // Both lists are filled in Awake, which runs before any Start in the scene, so Start
        // methods elsewhere can already draw names.
        IntializeMaleNames();
        IntializeFemaleNames();
    }

    /// <summary>
    /// Draws one name uniformly from the list that matches the gender.
    /// </summary>
    public string GenerateName(CharacterGender gender) {
        switch (gender) 
        {
            // The default label sits with Male, so an out-of-range integer cast to CharacterGender
            // still returns a male name instead of failing to compile or return.
            default:
            case CharacterGender.Male:
                // Random.Range with int arguments excludes the upper bound, so with 67 entries the
                // index runs from 0 to 66 and never goes past the end.
                return possibleMaleNames[UnityEngine.Random.Range(0, possibleMaleNames.Count)];
            case CharacterGender.Female:
                // The same draw over 55 entries gives an index from 0 to 54, each name with a 1 in
                // 55 chance.
                return possibleFemaleNames[UnityEngine.Random.Range(0, possibleFemaleNames.Count)];
        }
    }

	/// <summary>
	/// Adds 67 names in a fixed order; the order only decides which index maps to which name, not
	/// the odds.
	/// </summary>
	void IntializeMaleNames ()
	{
		possibleMaleNames.Add("Jerachio");
		possibleMaleNames.Add("Darnell");
		possibleMaleNames.Add("Cameron");
		possibleMaleNames.Add("Gabriel");
		possibleMaleNames.Add("Jayden");
		possibleMaleNames.Add("Joshua");
		possibleMaleNames.Add("William");
		possibleMaleNames.Add("Malik");
		possibleMaleNames.Add("Kevin");
		possibleMaleNames.Add("Benton");
		possibleMaleNames.Add("Rashan");
		possibleMaleNames.Add("Jovan");
		possibleMaleNames.Add("Kojo");
		possibleMaleNames.Add("Kendrick");
		possibleMaleNames.Add("Deole");
		possibleMaleNames.Add("Denzel");
		possibleMaleNames.Add("Devan");
		possibleMaleNames.Add("Jermaine");
		possibleMaleNames.Add("Todd");
		possibleMaleNames.Add("Jeremy");
		possibleMaleNames.Add("Colin");
		possibleMaleNames.Add("Greg");
		possibleMaleNames.Add("Ryan");
		possibleMaleNames.Add("Brian");
		possibleMaleNames.Add("Chad");
		possibleMaleNames.Add("Will");
		possibleMaleNames.Add("Ross");
		possibleMaleNames.Add("Peter");
		possibleMaleNames.Add("Robert");
		possibleMaleNames.Add("Josh");
		possibleMaleNames.Add("Adam");
		possibleMaleNames.Add("Joeri");
		possibleMaleNames.Add("Richard");
		possibleMaleNames.Add("Geordi");
		possibleMaleNames.Add("Austin");
		possibleMaleNames.Add("Jared");
		possibleMaleNames.Add("Fredrick");
		possibleMaleNames.Add("Aaron");
		possibleMaleNames.Add("Aiden");
		possibleMaleNames.Add("Armin");
		possibleMaleNames.Add("Angelo");
		possibleMaleNames.Add("Bryson");
		possibleMaleNames.Add("Butch");
		possibleMaleNames.Add("Cedric");
		possibleMaleNames.Add("Chuck");
		possibleMaleNames.Add("Edward");
		possibleMaleNames.Add("Eric");
		possibleMaleNames.Add("Eduard");
		possibleMaleNames.Add("Earl");
		possibleMaleNames.Add("Leon");
		possibleMaleNames.Add("Lexington");
		possibleMaleNames.Add("Luke");
		possibleMaleNames.Add("Mike");
		possibleMaleNames.Add("Neville");
		possibleMaleNames.Add("Harry");
		possibleMaleNames.Add("Owen");
		possibleMaleNames.Add("Zed");
		possibleMaleNames.Add("Vin");
		possibleMaleNames.Add("Xavier");
		possibleMaleNames.Add("Vernon");
		possibleMaleNames.Add("Yuri");
		possibleMaleNames.Add("Zane");
		possibleMaleNames.Add("Zack");
		possibleMaleNames.Add("Tyrese");
		possibleMaleNames.Add("Thomas");
		possibleMaleNames.Add("Stan");
		possibleMaleNames.Add("Steve");
	}

    /// <summary>
    /// Adds 55 names to their own list, so a female draw never returns a male name.
    /// </summary>
    void IntializeFemaleNames()
    {
        possibleFemaleNames.Add("Anna");
        possibleFemaleNames.Add("Amy");
        possibleFemaleNames.Add("Asha");
        possibleFemaleNames.Add("Carole");
        possibleFemaleNames.Add("Carmen");
        possibleFemaleNames.Add("Bibani");
        possibleFemaleNames.Add("Delia");
        possibleFemaleNames.Add("Cora");
        possibleFemaleNames.Add("Elinore");
        possibleFemaleNames.Add("Erin");
        possibleFemaleNames.Add("Emily");
        possibleFemaleNames.Add("Eden");
        possibleFemaleNames.Add("Giselle");
        possibleFemaleNames.Add("Hilda");
        possibleFemaleNames.Add("Gena");
        possibleFemaleNames.Add("Holly");
        possibleFemaleNames.Add("Ida");
        possibleFemaleNames.Add("Grace");
        possibleFemaleNames.Add("Freya");
        possibleFemaleNames.Add("Ilona");
        possibleFemaleNames.Add("Janet");
        possibleFemaleNames.Add("Jenny");
        possibleFemaleNames.Add("Jane");
        possibleFemaleNames.Add("Kate");
        possibleFemaleNames.Add("Kathryn");
        possibleFemaleNames.Add("Lacy");
        possibleFemaleNames.Add("Liesanne");
        possibleFemaleNames.Add("Lexi");
        possibleFemaleNames.Add("Maegen");
        possibleFemaleNames.Add("Marja");
        possibleFemaleNames.Add("Maddie");
        possibleFemaleNames.Add("Olivia");
        possibleFemaleNames.Add("Odele");
        possibleFemaleNames.Add("Nadene");
        possibleFemaleNames.Add("Myra");
        possibleFemaleNames.Add("Noella");
        possibleFemaleNames.Add("Daisy");
        possibleFemaleNames.Add("Patricia");
        possibleFemaleNames.Add("Paulina");
        possibleFemaleNames.Add("Priscilla");
        possibleFemaleNames.Add("Roxanne");
        possibleFemaleNames.Add("Roxy");
        possibleFemaleNames.Add("Scarlet");
        possibleFemaleNames.Add("Silvia");
        possibleFemaleNames.Add("Serena");
        possibleFemaleNames.Add("Shannon");
        possibleFemaleNames.Add("Tamara");
        possibleFemaleNames.Add("Violet");
        possibleFemaleNames.Add("Victoria");
        possibleFemaleNames.Add("Vivianne");
        possibleFemaleNames.Add("Ursula");
        possibleFemaleNames.Add("Zenna");
        possibleFemaleNames.Add("Zoë");
        possibleFemaleNames.Add("Ysabelle");
        possibleFemaleNames.Add("Xandra");
	}
}
