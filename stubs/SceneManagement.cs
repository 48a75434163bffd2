// Stand-in for the Unity engine's scene loading (UnityEngine.SceneManagement), not the engine:
// there are no scene files, so a scene is built by the builder registered under its name.
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        static Scene active;

        // Stand-in only: scene name to the builder that makes its objects, filled by the example and
        // the tests in place of the scene files.
        public static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();

        // Destroys every object of the scene that is loaded, then builds the named one.
        public static void LoadScene(string sceneName)
        {
            Engine.Clear();
            active = new Scene { name = sceneName };
            if (builders.TryGetValue(sceneName, out Action build))
            {
                build();
            }
        }

        public static Scene GetActiveScene() => active;
    }
}
