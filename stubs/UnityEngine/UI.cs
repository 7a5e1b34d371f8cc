// Stand-in for Unity's UI and scene management (UnityEngine.UI, UnityEngine.SceneManagement):
// plain holders for what the screen shows, and scene loading through Player's registered builders.
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text { get; set; }
        public Color color { get; set; } = new Color(1, 1, 1);
    }

    public class Image : Behaviour { public Sprite sprite { get; set; } }
    public class Slider : Behaviour { public float value { get; set; } }
    public class Dropdown : Behaviour { public int value { get; set; } }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene { public string name { get; internal set; } }

    public static class SceneManager
    {
        /// <summary>Loads the scene at the end of the current frame.</summary>
        public static void LoadScene(string sceneName) => Player.cenaPendente = sceneName;
        public static Scene GetActiveScene() => new Scene { name = Player.cenaAtiva };
    }
}
