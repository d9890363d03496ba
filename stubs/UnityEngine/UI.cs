/*
 * Stand-in for Unity's UI components (UnityEngine.UI): a label's text and an image's sprite, kept
 * as data for the host to show.
 */
namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text;
	}

	public class Image : Behaviour
	{
		public Sprite sprite;
	}
}
