/*
 * One answer to a dialogue: its button text, the response the character gives to it, and the
 * changes to the four bars that choosing it makes (x stress, y work, z popularity, w reputation).
 */
using UnityEngine;

public class Option
{
	public string text;
	public string response;
	public Vector4 resourceChanges;

	public Option(string text, string response, Vector4 resourceChanges)
	{
		this.text = text;
		this.response = response;
		this.resourceChanges = resourceChanges;
	}
}
