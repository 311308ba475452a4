// Stand-in for UnityEngine.UI (Text, Button) and the UnityEngine.SceneManagement namespace.
// A click is the host calling the handler that the button's OnClick names.
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
        public Color color = Color.white;
    }

    public class Button : Behaviour { }
}

namespace UnityEngine.SceneManagement
{
    /// <summary>Present so the namespace exists; the scripts load scenes through Application.</summary>
    public static class SceneManager { }
}
