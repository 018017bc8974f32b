/*
 * Stand-in for the Unity engine, not the engine: the UI components the game uses, holding their
 * values; nothing is drawn. Image is the full-screen overlay that Fading tints.
 */
namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text = "";
	}

	public class Slider : Component
	{
		public float value;
	}

	public class Image : Component
	{
		public Color color;
	}
}
