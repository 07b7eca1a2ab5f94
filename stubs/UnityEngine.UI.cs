// Stand-in for Unity's UI (UnityEngine.UI): the components that the scripts in src/ switch on and
// off, colour and write to. Nothing is drawn; the start's `show` prints them.
namespace UnityEngine.UI
{
	public class Graphic : Behaviour
	{
		public Color color = Color.white;
	}

	public class Text : Graphic
	{
		public string text = "";
	}

	public class Image : Graphic
	{
	}

	/// <summary>A disabled button does not answer a click.</summary>
	public class Button : Behaviour
	{
	}

	public class GraphicRaycaster : Behaviour
	{
	}

	public class ScrollRect : Behaviour
	{
	}
}
