// Stand-in for Zenject: containers that hold bound instances and instantiate prefabs, scene
// contexts with contract names, and the registry of the scene contexts.
using System;
using System.Collections.Generic;
using Il2CppInterop.Runtime;
using Il2CppInterop.Runtime.InteropTypes;
using UnityEngine;

namespace Zenject
{
    public class DiContainer : Il2CppSystem.Object
    {
        public DiContainer()
        {
        }

        public DiContainer(IntPtr pointer) : base(pointer)
        {
        }

        private List<(IntPtr Class, object Instance)> Bindings => State<List<(IntPtr, object)>>();

        /// <summary>
        /// Each call appends here, so a class bound twice resolves to its first instance, whereas
        /// Zenject reports multiple matches when it resolves a single instance.
        /// </summary>
        public void BindInstance<T>(T instance) => Bindings.Add((Il2CppClassPointerStore<T>.NativeClassPtr, instance));

        /// <summary>The native object bound for a native class, as the game's native code resolves it.</summary>
        internal IntPtr ResolveNative(IntPtr klass) =>
            IL2CPP.Il2CppObjectBaseToPtr((Il2CppObjectBase)Bindings.Find(b => b.Class == klass).Instance
                ?? throw new InvalidOperationException($"Unable to resolve '{NativeRuntime.Get<NativeClass>(klass)?.Name}'."));

        public GameObject InstantiatePrefab(GameObject prefab) => UnityEngine.Object.Instantiate(prefab);
    }

    public class SceneContext : Il2CppSystem.Object
    {
        public SceneContext()
        {
        }

        public SceneContext(IntPtr pointer) : base(pointer)
        {
        }

        public IEnumerable<string> ContractNames
        {
            get => State<Contract>().names;
            set => State<Contract>().names = value;
        }

        public DiContainer Container => State<Contract>().container ??= new DiContainer();

        private class Contract
        {
            public IEnumerable<string> names = Array.Empty<string>();
            public DiContainer container;
        }
    }

    public class SceneContextRegistry : Il2CppSystem.Object
    {
        public SceneContextRegistry()
        {
        }

        public SceneContextRegistry(IntPtr pointer) : base(pointer)
        {
        }

        public IEnumerable<SceneContext> SceneContexts => State<List<SceneContext>>();

        public void Add(SceneContext context) => State<List<SceneContext>>().Add(context);
    }
}
