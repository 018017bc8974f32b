/*
 * One character's dialogue: the line it opens with and the options the player can answer with.
 * Dialogues.CreateDialogues builds the whole set.
 */
public class Dialogue
{
	public string text;
	public Option[] options;

	public Dialogue(string text, Option[] options)
	{
		this.text = text;
		this.options = options;
	}
}
