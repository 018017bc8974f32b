/*
 * Reveals a Text component's starting content one character at a time. It clears the text, then
 * appends a character every 0.025 seconds, so 200 characters take 5 seconds.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class IntroTextAutoType : MonoBehaviour {
	Text text;
	string fullText;
	void Start()
	{
		text = gameObject.GetComponent<Text>();
		fullText = text.text;
		StartCoroutine(AutoType());
	}
	
	IEnumerator AutoType()
	{
        int progress = 0;
        text.text = string.Empty;

        while (progress < fullText.Length)
        {
            text.text += fullText[progress];
            progress++;
            yield return new WaitForSeconds(.025f);
        }
	}
}
