// A stand-in for the Unity engine's UI, not the engine: the values that the scripts set and read,
// with nothing drawn.
namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        public Color32 color = new Color32(255, 255, 255, 255);
    }

    public class Button : Behaviour
    {
        public bool interactable = true;
    }

    public class Scrollbar : Behaviour
    {
        public float value;
    }
}
