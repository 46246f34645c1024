// Stand-in for the Unity engine's scene manager: the loaded scene holds its objects, invokes and coroutines.
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Invocation> invokes = new List<Invocation>();
        static Scene active;

        public static Scene GetActiveScene() => active;

        /// <summary>Drops the current scene's objects, invokes and coroutines; PlayerPrefs stay.</summary>
        public static void LoadScene(string sceneName)
        {
            objects.Clear();
            invokes.Clear();
            active.name = sceneName;
        }
    }
}
