// Stand-in for Unity's UI (UnityEngine.UI): an Image keeps its sprite and colour, a Text its text;
// nothing is drawn, the host's `show` lists them.
namespace UnityEngine.UI
{
    public class Image : Component
    {
        public Sprite sprite;
        public Color color = new Color(1.0f, 1.0f, 1.0f);
    }

    public class Text : Component
    {
        public string text = string.Empty;
    }
}
