// A stand-in for the Unity engine, not the engine: scenes are names in a build order that the host
// registers; there are no scene files, so the host builds a scene's objects after it loads.
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
        public int buildIndex { get; internal set; }
    }

    public static class SceneManager
    {
        static readonly List<string> buildOrder = new List<string>();
        static Scene active = new Scene { buildIndex = -1, name = "" };

        /// <summary>
        /// For the host, starting afresh with no objects: the scene names, the index in the list
        /// being the build index.
        /// </summary>
        public static void SetBuildOrder(params string[] names)
        {
            GameObject.live.Clear();
            buildOrder.Clear();
            buildOrder.AddRange(names);
        }

        public static Scene GetActiveScene() => active;

        public static void LoadScene(string sceneName)
        {
            int index = buildOrder.IndexOf(sceneName);
            if (index < 0)
            {
                throw new ArgumentException("Scene '" + sceneName + "' is not in the build order");
            }
            LoadScene(index);
        }

        /// <summary>
        /// Makes the scene active and drops every object not kept by DontDestroyOnLoad.
        /// </summary>
        public static void LoadScene(int sceneBuildIndex)
        {
            if (sceneBuildIndex < 0 || sceneBuildIndex >= buildOrder.Count)
            {
                throw new ArgumentException("Scene " + sceneBuildIndex + " is not in the build order");
            }
            GameObject.live.RemoveAll(go => !go.kept);
            active = new Scene { name = buildOrder[sceneBuildIndex], buildIndex = sceneBuildIndex };
        }
    }
}
