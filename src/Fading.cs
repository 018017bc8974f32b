/*
 * Fades the screen through the full-screen overlay Image on the same object. A scene opens black
 * and fades in; BeginFade(1) fades out to black and BeginFade(-1) fades in, at fadeSpeed per
 * second of scaled time.
 */
using UnityEngine;
using UnityEngine.UI;

public class Fading : MonoBehaviour
{
	public float fadeSpeed = 0.8f;

	float alpha = 1;
	int fadeDirection = -1;

	void Update()
	{
		alpha = Mathf.Clamp01(alpha + fadeDirection * fadeSpeed * Time.deltaTime);
		GetComponent<Image>().color = new Color(0, 0, 0, alpha);
	}

	public void BeginFade(int direction)
	{
		fadeDirection = direction;
	}
}
