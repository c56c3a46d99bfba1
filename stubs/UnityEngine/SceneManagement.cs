// Stand-in for the Unity engine's scene management: the loaded scenes and the active one. Loads
// and unloads are carried out at the start of the next frame.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode
    {
        Single,
        Additive
    }

    public readonly record struct Scene(int handle, string name)
    {
        public bool IsValid() => SceneManager.Loaded.Contains(this);
    }

    public static class SceneManager
    {
        internal static readonly List<Scene> Loaded = new();
        private static Scene active;
        private static int lastHandle;

        public static int sceneCount => Loaded.Count;

        public static Scene GetSceneAt(int index) => Loaded[index];

        public static Scene GetSceneByName(string name) => Loaded.FirstOrDefault(s => s.name == name);

        public static Scene GetActiveScene() => active;

        public static bool SetActiveScene(Scene scene)
        {
            if (!scene.IsValid())
                return false;
            active = scene;
            return true;
        }

        public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode) => new(() =>
        {
            if (mode == LoadSceneMode.Single)
                Loaded.Clear();
            Loaded.Add(new Scene(++lastHandle, sceneName));
            if (!active.IsValid())
                active = Loaded[^1];
        });

        public static AsyncOperation UnloadSceneAsync(string sceneName) => new(() =>
        {
            // Unloading the last scene here empties the list and leaves a default Scene active;
            // Unity refuses to unload the last loaded scene.
            Loaded.Remove(GetSceneByName(sceneName));
            if (!active.IsValid())
                active = Loaded.FirstOrDefault();
        });
    }
}
