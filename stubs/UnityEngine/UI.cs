// Stand-in for the Unity engine, not the real one: the UI text that the scripts write, and the
// scene-management namespace that LoadProg names.
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text;
    }
}

namespace UnityEngine.SceneManagement
{
}
