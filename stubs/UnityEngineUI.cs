// Stand-in for Unity's UI components (UnityEngine.UI): the values the scripts set and read.
namespace UnityEngine.UI
{
	public class Image : Behaviour
	{
		public Sprite sprite;
	}

	public class Text : Behaviour
	{
		public string text = string.Empty;
	}

	public class Slider : Behaviour
	{
		public float value;
		public float maxValue = 1f;
	}
}
