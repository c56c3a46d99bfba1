using Cysharp.Threading.Tasks;

namespace ST.Scenes.ApplicationBusinessRules
{
    public interface IPreLoadSceneInteractor
    {
        /// <summary>
        /// Loads the next scene beside the current one and gives its ticket.
        /// </summary>
        UniTask<SceneLoadTicket> PreLoadScene(SceneLoadTicket current);
    }
}
