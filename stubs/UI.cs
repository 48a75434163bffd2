// Stand-in for the Unity engine's UI (UnityEngine.UI), not the engine: a text and an image, as the
// game's scripts use them.
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text { get; set; } = "";
    }

    public class Image : Behaviour
    {
        public Sprite sprite { get; set; }
    }
}
