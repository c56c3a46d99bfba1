/*
 * Keeps the Zenject SceneContextRegistry passed to its constructor; the class defines no other
 * behavior.
 */
using Zenject;

namespace ST.Scene.Components;

public class PrefabPlant
{
    private static readonly string CONTRACT_NAME;

    private readonly SceneContextRegistry _sceneContextRegistry;

    public PrefabPlant(SceneContextRegistry sceneContextRegistry)
    {
        _sceneContextRegistry = sceneContextRegistry;
    }
}
