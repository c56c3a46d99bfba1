using System;
using System.IO;
using Doozy.Engine.Progress;
using Il2CppInterop.Runtime;
using ST.Save.ApplicationBusinessRules;
using ST.Scene.Components;
using UnityEngine;
using UnityEngine.Events;
using Xunit;

namespace Program.Tests;

public class ComponentTests
{
    [Fact]
    public void PrefabFactory_InstantiatesACopyThroughTheContractsContainerAtPosition()
    {
        var registry = Host.Registry("BaseCombat", "ObjectScene");
        var prefab = new GameObject("Enemy");
        var factory = Host.Factory(registry, prefab, "ObjectScene", new Vector3(1, 2, 3));

        var created = factory.Create();

        // A different pointer shows the factory returned a new object rather than the prefab
        // itself.
        Assert.NotEqual(prefab.Pointer, created.Pointer);
        Assert.Equal("Enemy(Clone)", created.name);
        // Vector3 prints each coordinate with two decimals, so (1, 2, 3) reads "(1.00, 2.00,
        // 3.00)".
        Assert.Equal("(1.00, 2.00, 3.00)", created.transform.position.ToString());
        // The prefab staying at the origin shows that the position was set on the copy only.
        Assert.Equal("(0.00, 0.00, 0.00)", prefab.transform.position.ToString());
    }

    [Fact]
    public void PrefabFactory_ThrowsWhenNoSceneContextHoldsTheContract()
    {
        // This registry has only a "BaseCombat" context, so no context holds the "ObjectScene"
        // contract the factory asks for.
        var factory = Host.Factory(Host.Registry("BaseCombat"), new GameObject("Enemy"), "ObjectScene", default);

        // The failure is expected as an Il2CppException, the type a native exception is raised as
        // by NativeRuntime.Invoke.
        Assert.Throws<Il2CppException>(() => factory.Create());
    }

    [Fact]
    public void PlayerFactory_CreatesThePlayerThroughItsFactory()
    {
        var factory = Host.Factory(Host.Registry("ObjectScene"), new GameObject("Player"), "ObjectScene", new Vector3(0, 1, 0));
        // The save data is a bare, zeroed native object of CurrentSaveData's class, wrapped
        // without running any constructor.
        var saveData = new CurrentSaveData(IL2CPP.il2cpp_object_new(Il2CppClassPointerStore<CurrentSaveData>.NativeClassPtr));
        var playerFactory = new PlayerPrefabFactoryWithSave(factory, saveData);

        var player = playerFactory.Create();

        Assert.Equal("Player(Clone)", player.name);
        Assert.Equal("(0.00, 1.00, 0.00)", player.transform.position.ToString());
        // Pointers are compared because the fields may hold new wrappers over the same native
        // objects.
        Assert.Equal(factory.Pointer, playerFactory._prefabFactoryAcrossScene.Pointer);
        Assert.Equal(saveData.Pointer, playerFactory._currentSaveData.Pointer);
    }

    [Fact]
    public void ProgressorAdapter_ReportSetsTheProgressorsProgress()
    {
        var adapter = new ProgressorAdapter { progressor = new Progressor() };

        adapter.Report(0.4f);

        Assert.Equal(0.4f, adapter.progressor.Progress);
    }

    [Fact]
    public void ProgressorAdapter_FiresTheLoadedEventOnlyTheFirstTime()
    {
        var fired = 0;
        var adapter = new ProgressorAdapter { loadedEvent = new UnityEvent() };
        adapter.loadedEvent.AddListener(() => fired++);

        adapter.SendFirstLoadedEvent();
        Assert.True(adapter.isLoaded);
        // The second call must find isLoaded already set and leave the listener alone, so the
        // count stays at 1.
        adapter.SendFirstLoadedEvent();

        Assert.Equal(1, fired);
    }

    [Fact]
    public void RegistryStudy_LogsEachSceneContextWithItsContractNames()
    {
        var study = new SceneContextRegistryStudy { _sceneContextRegistry = Host.Registry("BaseCombat", "ObjectScene") };
        var log = new StringWriter();
        var console = Console.Out;
        // Debug.Log writes through Console.WriteLine, so redirecting Console.Out captures what
        // Start logs.
        Console.SetOut(log);
        try
        {
            study.Start();
        }
        finally
        {
            // Restoring in finally keeps later tests from writing into this buffer even if Start
            // throws.
            Console.SetOut(console);
        }

        // Splitting with RemoveEmptyEntries drops the empty piece after the final newline; one
        // line per context is expected, in registry order.
        Assert.Equal(new[] { "SceneContext: BaseCombat", "SceneContext: ObjectScene" }, log.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries));
    }

    [Fact]
    public void StageInformation_AwakeMakesItTheInstance()
    {
        // instance is static and shared across tests, so it is cleared first to prove that Awake
        // is what sets it.
        StageInformation.instance = null;
        Assert.Null(StageInformation.instance);
        var stage = new StageInformation();

        stage.Awake();

        Assert.Equal(stage.Pointer, StageInformation.instance.Pointer);
    }
}
