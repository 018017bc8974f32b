/*
 * Shows the dialog box: the speaker's name, the text, and the current dialogue's options on their
 * buttons. An option's button calls ChooseOption, which applies the option's changes to the bars,
 * shows the character's response, and has the next character come 3.5 seconds later.
 */
using UnityEngine;
using UnityEngine.UI;

public class DialogBoxManager : MonoBehaviour
{
	public Text nameText;
	public Text dialogText;
	public Text[] optionTexts;

	public void SetName(string name)
	{
		nameText.text = name;
	}

	/// <summary>
	/// Shows the text, and the current dialogue's options when showOptions is set; buttons without
	/// an option are hidden.
	/// </summary>
	public void SetDialogText(string text, bool showOptions)
	{
		dialogText.text = text;
		for (int i = 0; i < optionTexts.Length; i++)
		{
			bool shown = showOptions && i < Util.CurrentDialogue().options.Length;
			optionTexts[i].gameObject.SetActive(shown);
			if (shown)
			{
				optionTexts[i].text = Util.CurrentDialogue().options[i].text;
			}
		}
	}

	public void ChooseOption(int index)
	{
		Option option = Util.CurrentDialogue().options[index];
		Util.ChangeResources(option.resourceChanges);
		SetDialogText(option.response, false);
		Util.GetGameController().Invoke("StartingCharacter", 3.5f);
	}
}
