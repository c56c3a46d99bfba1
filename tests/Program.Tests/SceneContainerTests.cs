/*
 * Tests how scene containers are found and used. CurrentSceneContainerFinder searches a
 * SceneContextRegistry for the context whose contract names hold a given name and gives a
 * container wrapping that context's DiContainer. CustomContainer then resolves types through that
 * DiContainer. Host.Registry makes one scene context for each name, so each name picks out exactly
 * one context.
 */
using Il2CppInterop.Runtime;
using ST.Scenes.InterfaceAdapters;
using UnityEngine;
using Xunit;

namespace Program.Tests;

public class SceneContainerTests
{
    [Fact]
    public void NullFade_RunsItsNativeConstructorAndGivesCompletedFades()
    {
        var fade = new NullFade();

        // A NullFade's fades are already complete when they are returned, so awaiting them costs
        // no frames.
        Assert.True(fade.FadeIn().GetAwaiter().IsCompleted);
        Assert.True(fade.FadeOut().GetAwaiter().IsCompleted);
    }

    [Fact]
    public void Finder_GivesTheContainerOfTheSceneContextHoldingEachName()
    {
        var registry = Host.Registry("BaseCombat", "ObjectScene", "Menu");
        var finder = new CurrentSceneContainerFinder(registry, "BaseCombat", "ObjectScene");

        // Each found container is wrapped again as a CustomContainer so that its _diContainer can
        // be compared by pointer with the Container of the context that holds the name.
        Assert.Equal(Host.Context(registry, "BaseCombat").Container.Pointer, new CustomContainer(finder.GetBaseCombatContainer().Pointer)._diContainer.Pointer);
        Assert.Equal(Host.Context(registry, "ObjectScene").Container.Pointer, new CustomContainer(finder.GetObjectSceneContainer().Pointer)._diContainer.Pointer);
        Assert.Equal(Host.Context(registry, "Menu").Container.Pointer, new CustomContainer(finder.GetCustomContainer("Menu").Pointer)._diContainer.Pointer);
        Assert.Equal(registry.Pointer, finder._sceneContextRegistry.Pointer);
        Assert.Equal("BaseCombat", finder._baseCombatContractName);
        Assert.Equal("ObjectScene", finder._objectSceneContractName);
    }

    [Fact]
    public void Finder_GivesNullForANameNoSceneContextHolds()
    {
        // The registry holds only BaseCombat, so both an unknown name and the configured
        // ObjectScene name find no context and give null rather than throwing.
        var finder = new CurrentSceneContainerFinder(Host.Registry("BaseCombat"), "BaseCombat", "ObjectScene");

        Assert.Null(finder.GetCustomContainer("Unknown"));
        Assert.Null(finder.GetObjectSceneContainer());
    }

    [Fact]
    public void Resolve_GivesTheBoundInstanceThroughAFoundContainer()
    {
        var registry = Host.Registry("ObjectScene");
        var bound = new GameObject("Bound");
        // The instance is bound before the lookup. Resolving through the found container and
        // through a wrapper made straight from the context's Container both give this same object.
        Host.Context(registry, "ObjectScene").Container.BindInstance(bound);
        var found = new CurrentSceneContainerFinder(registry, "BaseCombat", "ObjectScene").GetObjectSceneContainer();

        var resolved = new CustomContainer(found.Pointer).Resolve<GameObject>();

        Assert.Equal(bound.Pointer, resolved.Pointer);
        Assert.Equal("Bound", resolved.name);
        Assert.Equal(bound.Pointer, new CustomContainer(Host.Context(registry, "ObjectScene").Container).Resolve<GameObject>().Pointer);
    }

    [Fact]
    public void Resolve_ThrowsTheNativeMessageForATypeNotBound()
    {
        // A new DiContainer has no bindings, so any type fails to resolve.
        var container = new CustomContainer(new Zenject.DiContainer());

        var thrown = Assert.Throws<Il2CppException>(() => container.Resolve<Transform>());

        // Zenject's own message is carried through in the Il2CppException.
        Assert.Contains("Unable to resolve 'Transform'", thrown.Message);
    }
}
