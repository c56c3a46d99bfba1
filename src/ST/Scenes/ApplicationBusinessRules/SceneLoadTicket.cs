using Cysharp.Threading.Tasks;
using UnityEngine.SceneManagement;

namespace ST.Scenes.ApplicationBusinessRules
{
    /// <summary>
    /// Stands for one scene during a scene start.
    /// </summary>
    public class SceneLoadTicket
    {
        public readonly string SceneName;

        public SceneLoadTicket(string sceneName)
        {
            SceneName = sceneName;
        }

        /// <summary>
        /// Makes this ticket's scene the active one.
        /// </summary>
        public void LoadTicket(SceneLoadTicket current)
        {
            SceneManager.SetActiveScene(SceneManager.GetSceneByName(SceneName));
        }

        /// <summary>
        /// Unloads the current scene, unless it is the next one.
        /// </summary>
        public async UniTask Release(SceneLoadTicket current, SceneLoadTicket next)
        {
            if (current.SceneName == next.SceneName)
                return;
            var operation = SceneManager.UnloadSceneAsync(current.SceneName);
            await UniTask.WaitUntil(() => operation.isDone);
        }
    }
}
