// Stand-in for the Unity engine's UI, which is not here: the text, slider and image of the game's
// screens, with the members that its scripts use.
namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = string.Empty;
	}

	public class Slider : Behaviour
	{
		public float value;
	}

	public class Image : Behaviour
	{
	}
}
