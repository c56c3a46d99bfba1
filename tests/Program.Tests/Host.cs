using System.Linq;
using Cysharp.Threading.Tasks;
using Il2CppInterop.Runtime;
using ST.Scene.Components;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using Zenject;

// The engine's scenes, frame clock and the runtime's tables are global: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Program.Tests;

/// <summary>The host's part that several tests share: open scenes, scene contexts, a factory.</summary>
internal static class Host
{
    public static async UniTask Open(params string[] sceneNames)
    {
        foreach (var name in sceneNames)
        {
            var operation = SceneManager.LoadSceneAsync(name, name == sceneNames[0] ? LoadSceneMode.Single : LoadSceneMode.Additive);
            await UniTask.WaitUntil(() => operation.isDone);
        }
    }

    public static string[] OpenScenes() =>
        Enumerable.Range(0, SceneManager.sceneCount).Select(i => SceneManager.GetSceneAt(i).name).ToArray();

    public static SceneContextRegistry Registry(params string[] contractNames)
    {
        var registry = new SceneContextRegistry();
        foreach (var name in contractNames)
            registry.Add(new SceneContext { ContractNames = new[] { name } });
        return registry;
    }

    public static SceneContext Context(SceneContextRegistry registry, string contractName) =>
        registry.SceneContexts.First(c => c.ContractNames.Contains(contractName));

    /// <summary>A factory as the game makes one: its native object allocated and its fields set.</summary>
    public static PrefabFactoryAcrossScene Factory(SceneContextRegistry registry, GameObject prefab, string contractName, Vector3 position) =>
        new(IL2CPP.il2cpp_object_new(Il2CppClassPointerStore<PrefabFactoryAcrossScene>.NativeClassPtr))
        {
            _sceneContextRegistry = registry,
            _prefab = prefab,
            _contractName = contractName,
            Position = position
        };
}
