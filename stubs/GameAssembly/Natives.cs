// Stand-in for the game's compiled native code (GameAssembly): registers with the runtime stand-in
// the native classes of ST.Scene.InterfaceAdapters.dll and MELRERO.Scene.InterfaceAdapters.dll,
// and the engine and library classes the wrappers reach, each with its fields and the bodies of
// its methods by token.
using System;
using System.Linq;
using Cysharp.Threading.Tasks;
using Il2CppInterop.Runtime;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.SceneManagement;
using Zenject;
using Doozy.Engine.Progress;

namespace GameAssembly;

internal static unsafe class Natives
{
    private const string Mscorlib = "mscorlib.dll", Engine = "UnityEngine.CoreModule.dll";
    private const string StScene = "ST.Scene.InterfaceAdapters.dll", MelreroScene = "MELRERO.Scene.InterfaceAdapters.dll";

    public static void Load()
    {
        var systemObject = NativeRuntime.Class(Mscorlib, "System", "Object");
        NativeRuntime.Class(Mscorlib, "System", "String", systemObject);
        NativeRuntime.Class(Mscorlib, "System", "Boolean", valueSize: 1);
        // Only _message is registered here, unlike the real System.Exception, which also holds
        // fields such as _innerException and _data.
        NativeRuntime.Class(Mscorlib, "System", "Exception", systemObject).Field("_message");
        NativeRuntime.Class(Mscorlib, "System", "Type", systemObject);
        NativeRuntime.Class(Mscorlib, "System.Reflection", "MethodInfo", systemObject);
        // List`1 gets no fields here, unlike the real generic List, which keeps _items, _size and
        // _version.
        NativeRuntime.Class(Mscorlib, "System.Collections.Generic", "List`1", systemObject);

        var engineObject = NativeRuntime.Class(Engine, "UnityEngine", "Object", systemObject);
        NativeRuntime.Class(Engine, "UnityEngine", "GameObject", engineObject);
        var component = NativeRuntime.Class(Engine, "UnityEngine", "Component", engineObject);
        NativeRuntime.Class(Engine, "UnityEngine", "Transform", component);
        var behaviour = NativeRuntime.Class(Engine, "UnityEngine", "Behaviour", component);
        var monoBehaviour = NativeRuntime.Class(Engine, "UnityEngine", "MonoBehaviour", behaviour);
        NativeRuntime.Class("UnityEngine.UIModule.dll", "UnityEngine", "Canvas", behaviour);
        NativeRuntime.Class("UnityEngine.UIModule.dll", "UnityEngine", "CanvasGroup", behaviour);
        NativeRuntime.Class(Engine, "UnityEngine.Events", "UnityEvent", systemObject);
        // These Zenject classes are registered without fields, unlike the real DiContainer,
        // SceneContext and SceneContextRegistry, which all carry state.
        NativeRuntime.Class("Zenject.dll", "Zenject", "DiContainer", systemObject);
        NativeRuntime.Class("Zenject.dll", "Zenject", "SceneContext", systemObject);
        NativeRuntime.Class("Zenject.dll", "Zenject", "SceneContextRegistry", systemObject);
        NativeRuntime.Class("Doozy.dll", "Doozy.Engine.Progress", "Progressor", monoBehaviour);
        // Both structs get a size of zero here, unlike the real UniTask, which holds a source and
        // a token, and the real AsyncUniTaskMethodBuilder, which also has fields.
        NativeRuntime.Class("UniTask.dll", "Cysharp.Threading.Tasks", "UniTask", valueSize: 0);
        NativeRuntime.Class("UniTask.dll", "Cysharp.Threading.Tasks.CompilerServices", "AsyncUniTaskMethodBuilder", valueSize: 0);

        NativeRuntime.Class(StScene, "ST.Scenes.InterfaceAdapters", "CurrentSceneContainerFinder", systemObject)
            .Field("_sceneContextRegistry").Field("_baseCombatContractName").Field("_objectSceneContractName")
            .Method(100663297, ".ctor", (self, args, _) =>
            {
                Set(self, "_sceneContextRegistry", Arg(args, 0));
                Set(self, "_baseCombatContractName", Arg(args, 1));
                Set(self, "_objectSceneContractName", Arg(args, 2));
                return IntPtr.Zero;
            })
            .Method(100663298, "GetCustomContainer", (self, args, _) =>
            {
                var name = IL2CPP.Il2CppStringToManaged(Arg(args, 0));
                var context = new SceneContextRegistry(Get(self, "_sceneContextRegistry")).SceneContexts
                    .FirstOrDefault(x => x.ContractNames.Contains(name));
                if (context == null)
                    return IntPtr.Zero;
                var container = IL2CPP.il2cpp_object_new(IL2CPP.GetIl2CppClass(StScene, "ST.Scenes.InterfaceAdapters", "CustomContainer"));
                Set(container, "_diContainer", context.Container.Pointer);
                return container;
            })
            .Method(100663299, "GetBaseCombatContainer", (self, _, method) =>
                NativeRuntime.Invoke(method.Owner.ByToken(100663298), self, Get(self, "_baseCombatContractName")))
            .Method(100663300, "GetObjectSceneContainer", (self, _, method) =>
                NativeRuntime.Invoke(method.Owner.ByToken(100663298), self, Get(self, "_objectSceneContractName")));

        NativeRuntime.Class(StScene, "ST.Scenes.InterfaceAdapters", "CustomContainer", systemObject)
            .Field("_diContainer")
            .Method(100663301, ".ctor", (self, args, _) => Set(self, "_diContainer", Arg(args, 0)))
            .Method(100663302, "Resolve", (self, _, method) =>
                new DiContainer(Get(self, "_diContainer")).ResolveNative(method.TypeArguments.Single()));

        NativeRuntime.Class(StScene, "ST.Scenes.InterfaceAdapters", "NullFade", systemObject)
            .Method(100663318, "FadeIn", (_, _, _) => NativeRuntime.Box(UniTask.CompletedTask))
            .Method(100663319, "FadeOut", (_, _, _) => NativeRuntime.Box(UniTask.CompletedTask))
            .Method(100663320, ".ctor", (_, _, _) => IntPtr.Zero);

        NativeRuntime.Class(StScene, "ST.Scene.Components", "PrefabFactoryAcrossScene", systemObject)
            .Field("_sceneContextRegistry").Field("_prefab").Field("_contractName").Field("Position", sizeof(Vector3))
            .Method(100663374, ".ctor", (self, args, _) =>
            {
                Set(self, "_prefab", Arg(args, 0));
                *(Vector3*)Address(self, "Position") = *(Vector3*)Arg(args, 1);
                Set(self, "_contractName", Arg(args, 2));
                return Set(self, "_sceneContextRegistry", Arg(args, 3));
            })
            .Method(100663375, "Create", (self, _, method) =>
            {
                var context = new SceneContextRegistry(Get(self, "_sceneContextRegistry")).SceneContexts
                    .First(x => IsTrue(NativeRuntime.Invoke(method.Owner.ByToken(100663376), self, x.Pointer)));
                var instance = context.Container.InstantiatePrefab(new GameObject(Get(self, "_prefab")));
                instance.transform.position = *(Vector3*)Address(self, "Position");
                return instance.Pointer;
            })
            .Method(100663376, "<Create>b__5_0", (self, args, method) => Box(
                new SceneContext(Arg(args, 0)).ContractNames.Any(y =>
                    IsTrue(NativeRuntime.Invoke(method.Owner.ByToken(100663377), self, IL2CPP.ManagedStringToIl2Cpp(y))))))
            .Method(100663377, "<Create>b__5_1", (self, args, _) =>
                Box(IL2CPP.Il2CppStringToManaged(Arg(args, 0)) == IL2CPP.Il2CppStringToManaged(Get(self, "_contractName"))));

        NativeRuntime.Class(StScene, "ST.Scene.Components", "PlayerPrefabFactoryWithSave", systemObject)
            .Field("_prefabFactoryAcrossScene").Field("_currentSaveData")
            .Method(100663372, ".ctor", (self, args, _) =>
            {
                Set(self, "_prefabFactoryAcrossScene", Arg(args, 0));
                return Set(self, "_currentSaveData", Arg(args, 1));
            })
            .Method(100663373, "Create", (self, _, _) =>
            {
                var factory = Get(self, "_prefabFactoryAcrossScene");
                return NativeRuntime.Invoke(NativeRuntime.ClassOf(factory).ByToken(100663375), factory);
            });

        NativeRuntime.Class("ST.Save.ApplicationBusinessRules.dll", "ST.Save.ApplicationBusinessRules", "CurrentSaveData", systemObject);

        NativeRuntime.Class(StScene, "ST.Scene.Components", "ProgressorAdapter", monoBehaviour)
            .Field("progressor").Field("loadedEvent").Field("isLoaded", sizeof(bool))
            .Method(100663384, "Report", (self, args, _) =>
            {
                new Progressor(Get(self, "progressor")).SetProgress(*(float*)Arg(args, 0));
                return IntPtr.Zero;
            })
            .Method(100663385, "SendFirstLoadedEvent", (self, _, _) =>
            {
                if (*(bool*)Address(self, "isLoaded"))
                    return IntPtr.Zero;
                *(bool*)Address(self, "isLoaded") = true;
                new UnityEvent(Get(self, "loadedEvent")).Invoke();
                return IntPtr.Zero;
            })
            .Method(100663386, ".ctor", (_, _, _) => IntPtr.Zero);

        NativeRuntime.Class(StScene, "ST.Scene.Components", "SceneContextRegistryStudy", monoBehaviour)
            .Field("_sceneContextRegistry")
            .Method(100663387, "Start", (self, _, _) =>
            {
                foreach (var context in new SceneContextRegistry(Get(self, "_sceneContextRegistry")).SceneContexts)
                    Debug.Log($"SceneContext: {string.Join(", ", context.ContractNames)}");
                return IntPtr.Zero;
            })
            .Method(100663388, ".ctor", (_, _, _) => IntPtr.Zero);

        NativeRuntime.Class(StScene, "ST.Scene.Components", "StageInformation", monoBehaviour)
            .Field("instance", isStatic: true)
            .Method(100663396, "Awake", (self, _, method) =>
            {
                method.Owner.FindField("instance").Slot = self;
                return IntPtr.Zero;
            })
            .Method(100663397, ".ctor", (_, _, _) => IntPtr.Zero);

        var sceneManageTool = NativeRuntime.Class(MelreroScene, "MELRERO.Scenes.InterfaceAdapters.ViewInterfaces", "ISceneManageTool")
            .Method(100663345, "GetAllScene", null);
        var sceneToolModel = NativeRuntime.Class(MelreroScene, "MELRERO.Scenes.InterfaceAdapters.ViewInterfaces", "SceneToolModel", valueSize: 0)
            .Field("Name").Field("IsSubScene", sizeof(bool))
            // A value type's methods get the unboxed data: the box starts one header before it.
            .Method(100663346, ".ctor", (self, args, _) =>
            {
                Set(self - NativeRuntime.HeaderSize, "Name", Arg(args, 0));
                *(bool*)Address(self - NativeRuntime.HeaderSize, "IsSubScene") = *(bool*)Arg(args, 1);
                return IntPtr.Zero;
            });
        NativeRuntime.Class(MelreroScene, "MELRERO.Scenes.InterfaceAdapters", "SceneManageTool", systemObject)
            .Method(0, "GetAllScene", (_, _, _) => NativeRuntime.NewList(
                Enumerable.Range(0, SceneManager.sceneCount).Select(SceneManager.GetSceneAt).Select(scene =>
                {
                    var model = IL2CPP.il2cpp_object_new(sceneToolModel.Handle);
                    var isSubScene = scene != SceneManager.GetActiveScene();
                    NativeRuntime.Invoke(sceneToolModel.ByToken(100663346), IL2CPP.il2cpp_object_unbox(model),
                        IL2CPP.ManagedStringToIl2Cpp(scene.name), (IntPtr)(&isSubScene));
                    return model;
                })), sceneManageTool.ByToken(100663345));

        var controller = NativeRuntime.Class("MELRERO.Scene.ApplicationBusinessRules.dll", "MELRERO.Scenes.ApplicationBusinessRules", "ICheckPointMenuController")
            .Method(0, "HeldButton", null);
        NativeRuntime.Class(MelreroScene, "MELRERO.Scenes.Components", "CheckPointMenuController", systemObject)
            .Field("heldCount", sizeof(int))
            .Method(0, "HeldButton", (self, _, _) =>
            {
                *(int*)Address(self, "heldCount") += 1;
                return IntPtr.Zero;
            }, controller.ByName("HeldButton"));
        NativeRuntime.Class(MelreroScene, "MELRERO.Scenes.Components", "CheckPointMenuHeldButtonEvent", systemObject)
            .Field("_checkPointMenuController")
            .Method(100663350, ".ctor", (self, args, _) => Set(self, "_checkPointMenuController", Arg(args, 0)))
            .Method(100663351, "CallHeldButtonEvent", (self, _, _) =>
            {
                var target = Get(self, "_checkPointMenuController");
                var held = IL2CPP.il2cpp_object_get_virtual_method(target, controller.ByName("HeldButton").Handle);
                return NativeRuntime.Invoke(NativeRuntime.Get<NativeMethod>(held), target);
            });
    }

    private static IntPtr Arg(void** args, int index) => (IntPtr)args[index];

    private static IntPtr Address(IntPtr obj, string field) => NativeRuntime.FieldAddress(obj, field);

    private static IntPtr Get(IntPtr obj, string field) => *(IntPtr*)Address(obj, field);

    private static IntPtr Set(IntPtr obj, string field, IntPtr value)
    {
        *(IntPtr*)Address(obj, field) = value;
        return IntPtr.Zero;
    }

    private static IntPtr Box(bool value) =>
        IL2CPP.il2cpp_value_box(IL2CPP.GetIl2CppClass(Mscorlib, "System", "Boolean"), (IntPtr)(&value));

    private static bool IsTrue(IntPtr boxed) => *(bool*)IL2CPP.il2cpp_object_unbox(boxed);
}
