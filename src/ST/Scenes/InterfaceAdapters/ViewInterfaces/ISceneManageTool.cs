using System;
using System.Collections.Generic;
using Cysharp.Threading.Tasks;
using UnityEngine.SceneManagement;

namespace ST.Scenes.InterfaceAdapters.ViewInterfaces
{
    /// <summary>
    /// The open scenes, and a queue of loads and removals that LoadAllTargetScenes carries out.
    /// </summary>
    public interface ISceneManageTool
    {
        IEnumerable<SceneToolModel> Scenes { get; }

        ISceneAsset GetSceneAssetName(string sceneName);

        UniTask LoadAllTargetScenes(IProgress<float> progress);
    }

    /// <summary>
    /// One scene by name; each call queues its work on the tool that gave it.
    /// </summary>
    public interface ISceneAsset
    {
        void LoadScene(LoadSceneMode loadSceneMode);

        void RemoveScene();
    }

    public class SceneToolModel
    {
        public readonly string Name;
        private readonly bool _isValid;

        public SceneToolModel(string name, bool isValid)
        {
            Name = name;
            _isValid = isValid;
        }

        public bool IsValid() => _isValid;
    }
}
