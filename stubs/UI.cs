// Stand-in for Unity's UI package (UnityEngine.UI): the components that the game's scripts set and
// read. The host prints what they show.
namespace UnityEngine.UI
{
	public class Graphic : MonoBehaviour
	{
		public Color color = Color.white;
	}

	public class Text : Graphic
	{
		public string text;
		public int fontSize = 14;
	}

	public class Image : Graphic { }

	public class Slider : MonoBehaviour
	{
		public float value;

		public bool IsActive() => enabled && gameObject.activeInHierarchy;
	}

	public class Scrollbar : MonoBehaviour
	{
		public float value;
	}
}
