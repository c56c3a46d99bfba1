// The start: does the host's part (the engine calling the components, Zenject handing them their
// parts) and runs every job once, printing what each gave back.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Cysharp.Threading.Tasks;
using Doozy.Engine.Progress;
using Il2CppInterop.Runtime;
using MELRERO.Scenes.ApplicationBusinessRules;
using MELRERO.Scenes.Components;
using ST.Save.ApplicationBusinessRules;
using ST.Scene.Components;
using ST.Scene.View;
using ST.Scenes.ApplicationBusinessRules;
using ST.Scenes.InterfaceAdapters;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.InputSystem;
using UnityEngine.SceneManagement;
using Zenject;
using MelreroSceneManageTool = MELRERO.Scenes.InterfaceAdapters.ViewInterfaces.ISceneManageTool;

internal static class Program
{
    /// <summary>
    /// Sections run in order and share state: the registry filled below also serves the prefab
    /// factory and the study, and each scene section starts from the scenes the section before left
    /// open.
    /// </summary>
    private static async Task Main()
    {
        Console.WriteLine("== NullFade");
        var nullFade = new NullFade();
        await nullFade.FadeIn();
        await nullFade.FadeOut();
        Console.WriteLine("FadeIn and FadeOut completed");

        Console.WriteLine("== Scene containers");
        var registry = new SceneContextRegistry();
        var baseCombat = new SceneContext { ContractNames = new[] { "BaseCombat" } };
        var objectScene = new SceneContext { ContractNames = new[] { "ObjectScene" } };
        registry.Add(baseCombat);
        registry.Add(objectScene);
        // Only the ObjectScene container gets this GameObject, so the Resolve below succeeds only
        // through the container found for ObjectScene.
        objectScene.Container.BindInstance(new GameObject("Bound in ObjectScene"));
        // Each getter looks up the first registered context whose ContractNames include the name
        // it is given.
        var finder = new CurrentSceneContainerFinder(registry, "BaseCombat", "ObjectScene");
        Console.WriteLine($"base combat container: {Describe(finder.GetBaseCombatContainer(), registry)}");
        var found = finder.GetObjectSceneContainer();
        Console.WriteLine($"object scene container: {Describe(found, registry)}");
        // No context lists "Unknown", so the native lookup gives back a zero pointer instead of a
        // container.
        Console.WriteLine($"unknown name: {Describe(finder.GetCustomContainer("Unknown"), registry)}");
        // Wraps the found pointer again to call the generic Resolve, which asks that container's
        // DiContainer for the GameObject bound above.
        Console.WriteLine($"resolved: {new CustomContainer(found.Pointer).Resolve<GameObject>().name}");

        Console.WriteLine("== Prefab factories, progress, registry study, stage");
        // The wrapper sits on a freshly allocated native object whose constructor never runs, so
        // the initializer must set every field Create reads.
        var factory = new PrefabFactoryAcrossScene(IL2CPP.il2cpp_object_new(Il2CppClassPointerStore<PrefabFactoryAcrossScene>.NativeClassPtr))
        {
            _sceneContextRegistry = registry,
            _prefab = new GameObject("Player"),
            _contractName = "ObjectScene",
            Position = new Vector3(1, 2, 3)
        };
        // Create instantiates _prefab through the first context listing _contractName and moves
        // the copy to Position, here (1, 2, 3); with no such context, First throws.
        var created = factory.Create();
        Console.WriteLine($"created {created.name} at {created.transform.position}");
        var saveData = new CurrentSaveData(IL2CPP.il2cpp_object_new(Il2CppClassPointerStore<CurrentSaveData>.NativeClassPtr));
        // This Create forwards to the wrapped factory's Create, so the player is another copy of
        // the same prefab at (1, 2, 3).
        var player = new PlayerPrefabFactoryWithSave(factory, saveData).Create();
        Console.WriteLine($"player {player.name} at {player.transform.position}");

        var loadedCount = 0;
        var adapter = new ProgressorAdapter { progressor = new Progressor(), loadedEvent = new UnityEvent() };
        adapter.loadedEvent.AddListener(() => loadedCount++);
        adapter.Report(0.75f);
        // Only the first call sets isLoaded and fires the event; the second returns early, so
        // loadedCount ends at 1.
        adapter.SendFirstLoadedEvent();
        adapter.SendFirstLoadedEvent();
        Console.WriteLine($"progress {adapter.progressor.Progress}, loaded event fired {loadedCount} time(s)");

        new SceneContextRegistryStudy { _sceneContextRegistry = registry }.Start();

        // Only Awake writes the static instance, storing the object it runs on.
        Console.WriteLine($"stage instance before Awake: {StageInformation.instance?.Pointer.ToString() ?? "null"}");
        var stage = new StageInformation();
        stage.Awake();
        Console.WriteLine($"stage instance is the awoken one: {StageInformation.instance.Pointer == stage.Pointer}");

        Console.WriteLine("== MELRERO");
        // Title loads alone and VcamCommonStaticScene beside it, so Title stays active and only
        // VcamCommonStaticScene counts as a sub scene, meaning any open scene other than the
        // active one.
        await Open("Title", "VcamCommonStaticScene");
        var tool = new MelreroSceneManageTool(IL2CPP.il2cpp_object_new(IL2CPP.GetIl2CppClass("MELRERO.Scene.InterfaceAdapters.dll", "MELRERO.Scenes.InterfaceAdapters", "SceneManageTool")));
        foreach (var scene in tool.GetAllScene())
            Console.WriteLine($"scene {scene.Name}, sub scene: {scene.IsSubScene}");
        var controllerClass = IL2CPP.GetIl2CppClass("MELRERO.Scene.InterfaceAdapters.dll", "MELRERO.Scenes.Components", "CheckPointMenuController");
        var controller = new ICheckPointMenuController(IL2CPP.il2cpp_object_new(controllerClass));
        var heldEvent = new CheckPointMenuHeldButtonEvent(controller);
        // Each call finds HeldButton through the controller's own class and adds one to heldCount,
        // so two calls leave 2.
        heldEvent.CallHeldButtonEvent();
        heldEvent.CallHeldButtonEvent();
        Console.WriteLine($"held button count: {HeldCount(controller)}");

        Console.WriteLine("== Differential scene loading");
        var loader = new DifferentialSceneLoader(null, new SceneManageTool());
        foreach (var request in new[] { new[] { "Stage1", "VcamCommonStaticScene" }, new[] { "Stage2", "Namespace" } })
        {
            // A new log per request keeps each printed line to that request's reports only.
            var progress = new ProgressLog();
            await loader.Load(request, progress);
            Console.WriteLine($"Load({string.Join(", ", request)}): open {OpenScenes()}, progress {string.Join(" ", progress.Values)}");
        }

        Console.WriteLine("== Scene start and fades");
        // Loading Title alone closes the scenes the loader left open.
        await Open("Title");
        var canvas = new GameObject("Canvas").AddComponent<Canvas>();
        var fadePrefab = new GameObject("Fade");
        fadePrefab.AddComponent<CanvasGroup>();
        // SimpleFadeManager reads the CanvasGroup on its own object, so the prefab needs both
        // components.
        fadePrefab.AddComponent<SimpleFadeManager>();
        var fade = new SimpleFade(canvas, new DiContainer(), fadePrefab);
        Console.WriteLine($"before: active {SceneManager.GetActiveScene().name}, open {OpenScenes()}");
        // The same SimpleFade serves as both the fade in and the fade out; CurrentSceneState
        // tickets the active scene, Title.
        await new SimpleSceneStartInteractor(new PreLoadSceneInteractor("Stage1"), fade, fade, new CurrentSceneState()).Play();
        Console.WriteLine($"after: active {SceneManager.GetActiveScene().name}, open {OpenScenes()}");
        Console.WriteLine($"overlays the scene start left: {Overlays(canvas)}");
        while (canvas.transform.childCount > 0)
            UnityEngine.Object.Destroy(canvas.transform.GetChild(0).gameObject);
        await fade.FadeOut();
        await UniTask.Delay(TimeSpan.FromSeconds(0.5));
        Console.WriteLine($"during fade out: {Overlays(canvas)}");
        await UniTask.Delay(TimeSpan.FromSeconds(0.7));
        Console.WriteLine($"after fade out: {Overlays(canvas)}");
        fade.Clear();
        Console.WriteLine($"after Clear: {Overlays(canvas)}");
        await fade.FadeIn();
        await UniTask.Delay(TimeSpan.FromSeconds(0.5));
        Console.WriteLine($"during fade in: {Overlays(canvas)}");
        await UniTask.Delay(TimeSpan.FromSeconds(0.7));
        Console.WriteLine($"after fade in: {Overlays(canvas)}");

        Console.WriteLine("== Waiting for the player");
        var inputs = new InputActionAsset();
        var button = inputs.AddActionMap("Default").AddAction("Player 1");
        var waiter = new GameObject("Load wait").AddComponent<LoadWaitBehaviour>();
        waiter.inputActionAsset = inputs;
        waiter.Awake();
        var started = Time.frameCount;
        var ended = -1;
        var wait = Ended(waiter.WaitLoadPlay(), () => ended = Time.frameCount);
        await UniTask.Delay(TimeSpan.FromSeconds(1));
        button.Press();
        button.Release();
        Console.WriteLine("released during the wait");
        await UniTask.Delay(TimeSpan.FromSeconds(5));
        Console.WriteLine($"still waiting after 6 s: {ended < 0}");
        button.Press();
        button.Release();
        await wait;
        // Dividing frames by 60 gives seconds only at 60 frames per second: 420 frames print 7.0.
        Console.WriteLine($"wait ended {(ended - started) / 60f:F1} s after it started, on the release after the wait");
    }

    /// <summary>
    /// Matches the container's DiContainer pointer against each context's container; First throws
    /// if no registered context owns it.
    /// </summary>
    private static string Describe(ICustomContainer container, SceneContextRegistry registry) =>
        container == null
            ? "null"
            : "the container of " + string.Join(", ", registry.SceneContexts
                .First(c => c.Container.Pointer == new CustomContainer(container.Pointer)._diContainer.Pointer).ContractNames);

    /// <summary>
    /// The first name loads Single, closing other scenes, and the rest load Additive, each
    /// finishing before the next starts; a later name equal to the first loads Single again.
    /// </summary>
    private static async UniTask Open(params string[] sceneNames)
    {
        foreach (var name in sceneNames)
        {
            var operation = SceneManager.LoadSceneAsync(name, name == sceneNames[0] ? LoadSceneMode.Single : LoadSceneMode.Additive);
            await UniTask.WaitUntil(() => operation.isDone);
        }
    }

    private static string OpenScenes() =>
        string.Join(", ", Enumerable.Range(0, SceneManager.sceneCount).Select(i => SceneManager.GetSceneAt(i).name));

    /// <summary>
    /// Reads the native int at the object's address plus the offset of heldCount, which the wrapper
    /// does not expose.
    /// </summary>
    private static unsafe int HeldCount(ICheckPointMenuController controller)
    {
        var field = IL2CPP.GetIl2CppField(IL2CPP.GetIl2CppClass("MELRERO.Scene.InterfaceAdapters.dll", "MELRERO.Scenes.Components", "CheckPointMenuController"), "heldCount");
        return *(int*)(controller.Pointer + (int)IL2CPP.il2cpp_field_get_offset(field));
    }

    /// <summary>
    /// Prints each child's CanvasGroup alpha to two places, e.g. "1 overlay(s), alpha 0.50"; a
    /// child without a CanvasGroup throws.
    /// </summary>
    private static string Overlays(Canvas canvas) =>
        $"{canvas.transform.childCount} overlay(s)" + string.Concat(Enumerable.Range(0, canvas.transform.childCount)
            .Select(i => $", alpha {canvas.transform.GetChild(i).gameObject.GetComponent<CanvasGroup>().alpha:F2}"));

    /// <summary>
    /// If the task fails, the callback never runs and the failure reaches whoever awaits this.
    /// </summary>
    private static async UniTask Ended(UniTask task, Action ended)
    {
        await task;
        ended();
    }

    private sealed class ProgressLog : IProgress<float>
    {
        public readonly List<float> Values = new();

        public void Report(float value) => Values.Add(value);
    }
}
