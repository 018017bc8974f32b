/*
 * A character who comes to the desk: a random gender, a name of that gender from the scene's
 * NameGenerator, and a random dialogue from Dialogues.dialogues, which must already be created.
 */
using UnityEngine;

public class Character
{
	public CharacterGender gender;
	public string name;
	Dialogue dialogue;

	public Character()
	{
		gender = (CharacterGender)Random.Range(0, 2);
		name = Util.GetNameGenerator().GenerateName(gender);
		dialogue = Dialogues.dialogues[Random.Range(0, Dialogues.dialogues.Count)];
	}

	public Dialogue GetDialogue()
	{
		return dialogue;
	}
}
