/*
 * Tickets whichever scene is active, as an already completed task read at once from the
 * SceneManager.
 */
using Cysharp.Threading.Tasks;
using UnityEngine.SceneManagement;

namespace ST.Scenes.ApplicationBusinessRules
{
    public class CurrentSceneState
    {
        public UniTask<SceneLoadTicket> GetCurrentLoadTicket()
        {
            return UniTask.FromResult(new SceneLoadTicket(SceneManager.GetActiveScene().name));
        }
    }
}
