/*
 * Brings the open scenes in line with a requested list of scene names. Load turns the names into
 * reload entries. GetSceneDifference compares them with the valid scenes the scene tool reports.
 * Load then removes open scenes that are no longer requested, asks for each missing scene to load
 * additively, and finally awaits the tool's batch load with optional progress. Removals are
 * requested before any load.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cysharp.Threading.Tasks;
using ST.Scenes.ApplicationBusinessRules.GatewayInterfaces;
using ST.Scenes.InterfaceAdapters.ViewInterfaces;
using UnityEngine.SceneManagement;

namespace ST.Scenes.InterfaceAdapters
{
    public class DifferentialSceneLoader
    {
        private readonly ISceneTypeGateWay _sceneTypeGateWay;
        private readonly ISceneManageTool _sceneManageTool;

        public DifferentialSceneLoader(ISceneTypeGateWay sceneTypeGateWay, ISceneManageTool sceneManageTool)
        {
            _sceneTypeGateWay = sceneTypeGateWay;
            _sceneManageTool = sceneManageTool;
        }
        
        /// <summary>
        /// シーンのリロード・ロード処理
        /// </summary>
        public virtual async UniTask Load(IEnumerable<string> loadScenes, IProgress<float> progress = null)
        {
            // Every entry gets ForceReload false, so on this path only scenes that are not already
            // open are loaded.
            var conv = ConvertSceneData(loadScenes);
            
            // シーンIDから実際の読み込みシーンの作成
            var loadData = GetSceneDifference(conv);

            foreach (var load in loadData.ShouldRemoveScenes)
            {
                // This check matches any listed scene, valid or not, while the removal list itself
                // holds only valid names.
                if (_sceneManageTool.Scenes.Any(s => s.Name == load))
                    _sceneManageTool.GetSceneAssetName(load).RemoveScene();
            }

            foreach (var scene in loadData.LoadScenes)
            {
                // A forced reload is skipped here while the scene is still open (listed and valid),
                // because only names that are not open are queued.
                if (_sceneManageTool.Scenes.All(s => s.Name != scene.SceneName || !s.IsValid()))
                    _sceneManageTool.GetSceneAssetName(scene.SceneName).LoadScene(scene.LoadSceneMode);
            }
            // Awaited only after both loops have queued their work; progress may be null.
            await _sceneManageTool.LoadAllTargetScenes(progress);
        }
        
        /// <summary>
        /// シーン数値情報をシーン名の情報に変換する
        /// </summary>
        public IEnumerable<SceneReloadData> ConvertSceneData(IEnumerable<string> sceneNames)
        {
            // This is a deferred Select, so the entries are built only when enumerated, which
            // GetSceneDifference does once through ToList.
            return sceneNames.Select(s => new SceneReloadData
            {
                SceneName = s
            });
        }
        
        /// <summary>
        /// リロードシーンの差分データを取得する
        /// </summary>
        public SceneDifference GetSceneDifference(IEnumerable<SceneReloadData> loadScenes)
        {
            var sceneDifference = new SceneDifference();
            // Materialized once so that the load filter and the removal diff read the same
            // entries.
            var loadSceneSources = loadScenes.ToList();
            var sceneToolModels = _sceneManageTool.Scenes;
            // Only valid scenes count as existing, so an invalid listed scene is loaded again if
            // requested.
            var existingScenes = (from scene in sceneToolModels where scene.IsValid() select scene.Name).ToList();

            // Example: with A and B open and B and C requested, LoadScenes is [C] and
            // ShouldRemoveScenes is [A]. The two named scenes are never loaded here, even when
            // requested. Additive mode means opening a scene does not close the others.
            sceneDifference.LoadScenes = loadSceneSources
                .Where(s =>
                    s.SceneName != SceneName.VcamCommonStaticScene &&
                    s.SceneName != SceneName.Namespace &&
                    (!existingScenes.Contains(s.SceneName) || s.ForceReload)
                )
                .Select(s => new LoadScene
                {
                    SceneName = s.SceneName,
                    LoadSceneMode = LoadSceneMode.Additive
                }).ToList();

            // 廃止になったシーンは
            // 現在あるシーンと今ロードしようとしているシーンの差分を取る
            var newSceneValue = loadSceneSources.Select(s => s.SceneName);
            // An open scene is kept if it is requested, including the two excluded scenes. An
            // empty request marks every valid open scene for removal.
            var difList = existingScenes
                .Where(t => !newSceneValue.Contains(t))
                .ToList();
            sceneDifference.ShouldRemoveScenes = difList;

            return sceneDifference;
        }

        /// <summary>
        /// シーン読み込み関連の情報処理を行う
        /// </summary>
        public class SceneDifference
        {
            public List<LoadScene> LoadScenes;
            public List<string> ShouldRemoveScenes;
        }

        /// <summary>
        /// これからLoadするSceneの情報を保持している
        /// </summary>
        public class LoadScene
        {
            public string SceneName;
            public LoadSceneMode LoadSceneMode;
        }

        /// <summary>
        /// The default value has a null name and ForceReload false, which matches what
        /// ConvertSceneData's initializer produces apart from the name.
        /// </summary>
        public struct SceneReloadData
        {
            public string SceneName;
            
            /// <summary>
            /// シーンが存在している場合でも強制的にリロードするかどうかのフラグ
            /// </summary>
            public bool ForceReload;

            public SceneReloadData(string sceneName, bool forceReload)
            {
                SceneName = sceneName;
                ForceReload = forceReload;
            }
        }
        
    } // class
}
