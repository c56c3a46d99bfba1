/*
 * Loads one fixed scene additively beside the open ones, waits until the engine reports it done,
 * then returns a ticket naming it.
 */
using Cysharp.Threading.Tasks;
using UnityEngine.SceneManagement;

namespace ST.Scenes.ApplicationBusinessRules
{
    /// <summary>
    /// Preloads the one scene it was made for, additively.
    /// </summary>
    public class PreLoadSceneInteractor : IPreLoadSceneInteractor
    {
        private readonly string _sceneName;

        public PreLoadSceneInteractor(string sceneName)
        {
            _sceneName = sceneName;
        }

        public async UniTask<SceneLoadTicket> PreLoadScene(SceneLoadTicket current)
        {
            var operation = SceneManager.LoadSceneAsync(_sceneName, LoadSceneMode.Additive);
            await UniTask.WaitUntil(() => operation.isDone);
            // The ticket holds only the name, so later activation or unloading finds the scene by
            // that name.
            return new SceneLoadTicket(_sceneName);
        }
    }
}
