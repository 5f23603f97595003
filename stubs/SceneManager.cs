// Stand-in for the Unity engine's scene manager (not the engine): the build's scene list is filled by
// the program, and a load takes effect at the end of the frame.
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public int buildIndex { get; internal set; }
    }

    public static class SceneManager
    {
        static int pending = -1;
        static Scene active;

        /// <summary>Stand-in only: the build's scene list, each scene a call that makes its objects.</summary>
        public static readonly List<Action> scenesInBuild = new List<Action>();

        public static void LoadScene(int sceneBuildIndex)
        {
            pending = sceneBuildIndex;
        }

        public static Scene GetActiveScene() => active;

        // Destroys every object of the scene, then builds the scene asked for.
        internal static bool LoadPending()
        {
            if (pending < 0)
            {
                return false;
            }
            active = new Scene { buildIndex = pending };
            pending = -1;
            foreach (GameObject go in PlayerLoop.SceneObjects())
            {
                PlayerLoop.Remove(go);
            }
            scenesInBuild[active.buildIndex]();
            return true;
        }
    }
}
