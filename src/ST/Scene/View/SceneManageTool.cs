/*
 * Scene requests become queued engine operations: each SceneAsset adds a load or unload factory to
 * a list it shares with the tool, and LoadAllTargetScenes starts them one at a time, waiting for
 * each.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cysharp.Threading.Tasks;
using ST.Scenes.InterfaceAdapters.ViewInterfaces;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace ST.Scene.View
{
    /// <summary>
    /// ISceneManageTool over the engine's SceneManager: the queued loads and removals run in order,
    /// each reporting the share of the queue done.
    /// </summary>
    public class SceneManageTool : ISceneManageTool
    {
        /// <summary>
        /// Holds factories, not started operations, so the SceneManager is touched only when
        /// LoadAllTargetScenes runs.
        /// </summary>
        private readonly List<Func<AsyncOperation>> _queue = new();

        public IEnumerable<SceneToolModel> Scenes => Enumerable.Range(0, SceneManager.sceneCount)
            .Select(SceneManager.GetSceneAt)
            .Select(scene => new SceneToolModel(scene.name, scene.IsValid()))
            .ToList();

        public ISceneAsset GetSceneAssetName(string sceneName) => new SceneAsset(sceneName, _queue);

        public async UniTask LoadAllTargetScenes(IProgress<float> progress)
        {
            // Copying, then clearing, sends requests queued during this run to the next call.
            var work = _queue.ToList();
            _queue.Clear();
            for (var i = 0; i < work.Count; i++)
            {
                var operation = work[i]();
                await UniTask.WaitUntil(() => operation.isDone);
                // Three queued operations report 1/3, 2/3 and 1; an empty queue reports nothing.
                progress?.Report((i + 1f) / work.Count);
            }
        }

        private class SceneAsset : ISceneAsset
        {
            private readonly string _sceneName;
            private readonly List<Func<AsyncOperation>> _queue;

            public SceneAsset(string sceneName, List<Func<AsyncOperation>> queue)
            {
                _sceneName = sceneName;
                _queue = queue;
            }

            public void LoadScene(LoadSceneMode loadSceneMode) =>
                _queue.Add(() => SceneManager.LoadSceneAsync(_sceneName, loadSceneMode));

            public void RemoveScene() => _queue.Add(() => SceneManager.UnloadSceneAsync(_sceneName));
        }
    }
}
