// Stands in for the Unity engine's scene loading: no scene files, each scene is built by code
// that the host registers under its name.
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();

        /// <summary>
        /// A load asked for during a frame happens at that frame's end.
        /// </summary>
        public static void LoadScene(string sceneName)
        {
            Engine.pendingScene = sceneName;
            if (!Engine.inFrame)
                Engine.Load();
        }
    }
}
