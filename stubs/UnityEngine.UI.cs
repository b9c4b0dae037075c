// Stand-in for Unity's UI package (part of the engine, not rebuilt): the two members that src/ uses.
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
    }

    public class Image : Behaviour
    {
        public Sprite sprite;
    }
}
