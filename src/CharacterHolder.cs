/*
 * Holds the character prefabs, one list for each gender, filled in the scene. GameController
 * spawns a random one of the arriving character's gender.
 */
using UnityEngine;

public class CharacterHolder : MonoBehaviour
{
	public GameObject[] maleCharacters;
	public GameObject[] femaleCharacters;

	public GameObject GetRandomCharacter(CharacterGender gender)
	{
		GameObject[] characters = gender == CharacterGender.Female ? femaleCharacters : maleCharacters;
		return characters[Random.Range(0, characters.Length)];
	}
}
