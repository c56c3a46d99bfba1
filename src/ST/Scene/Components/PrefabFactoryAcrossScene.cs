/*
 * Wraps a native factory that holds a SceneContextRegistry, a prefab GameObject, a contract name
 * and a Position vector, and exposes a Create call that returns a GameObject built by the native
 * side. The static constructor resolves the native class, four field handles and four method
 * handles before any member runs. Create and the two bool-returning helpers marshal their
 * arguments into a stack array, invoke the native method, and rethrow any native exception before
 * they touch the result. The reference fields are written through the GC write barrier, the string
 * field is converted in both directions, and Position is copied in and out as raw struct bytes.
 */
using System;
using Il2CppInterop.Common.Attributes;
using UnityEngine;
using Zenject;

namespace ST.Scene.Components
{
    public class PrefabFactoryAcrossScene : Il2CppSystem.Object
    {
        private static readonly IntPtr NativeFieldInfoPtr__sceneContextRegistry;

        private static readonly IntPtr NativeFieldInfoPtr__prefab;

        private static readonly IntPtr NativeFieldInfoPtr__contractName;

        /// <summary>
        /// Position is a value-type field, so its handle locates the Vector3 bytes stored inline in
        /// the native object rather than a pointer to them.
        /// </summary>
        private static readonly IntPtr NativeFieldInfoPtr_Position;

        /// <summary>
        /// Handle of the native four-argument constructor, resolved by the static constructor along
        /// with the other method handles.
        /// </summary>
        private static readonly IntPtr
            NativeMethodInfoPtr__ctor_Public_Void_GameObject_Vector3_String_SceneContextRegistry_0;

        private static readonly IntPtr NativeMethodInfoPtr_Create_Public_Virtual_Final_New_GameObject_0;

        /// <summary>
        /// Handles of the two native methods that take a SceneContext or a string and return a
        /// bool; the wrappers below use them.
        /// </summary>
        private static readonly IntPtr
            NativeMethodInfoPtr__Create_b__5_0_Private_Boolean_SceneContext_0;

        private static readonly IntPtr
            NativeMethodInfoPtr__Create_b__5_1_Private_Boolean_String_0;

        /// <summary>
        /// Forwards to the native Create with no arguments. A zero result pointer becomes null, and
        /// any other pointer is wrapped in a new GameObject.
        /// </summary>
        [CallerCount(0)]
        [CachedScanResults(RefRangeStart = 0, RefRangeEnd = 0, XrefRangeStart = 880366, XrefRangeEnd = 880379,
            MetadataInitTokenRva = 0, MetadataInitFlagRva = 0)]
        public virtual unsafe GameObject Create()
        {
            Il2CppInterop.Runtime.IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
            IntPtr intPtr = Il2CppInterop.Runtime.IL2CPP.il2cpp_runtime_invoke(
                PrefabFactoryAcrossScene.NativeMethodInfoPtr_Create_Public_Virtual_Final_New_GameObject_0,
                Il2CppInterop.Runtime.IL2CPP.Il2CppObjectBaseToPtrNotNull(this), null, out IntPtr exception);
            // Native exceptions come back through the out argument and are rethrown here before the
            // result pointer is touched.
            Il2CppInterop.Runtime.Il2CppException.RaiseExceptionIfNecessary(exception);
            return (intPtr != IntPtr.Zero) ? new GameObject(intPtr) : null;
        }

        /// <summary>
        /// Passes one SceneContext pointer to the native method and returns its bool result.
        /// </summary>
        [CallerCount(0)]
        [CachedScanResults(RefRangeStart = 0, RefRangeEnd = 0, XrefRangeStart = 880379, XrefRangeEnd = 880389,
            MetadataInitTokenRva = 0, MetadataInitFlagRva = 0)]
        public unsafe bool _Create_b__5_0(SceneContext x)
        {
            Il2CppInterop.Runtime.IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
            void** arguments = stackalloc void*[1];
            *arguments = (void*)Il2CppInterop.Runtime.IL2CPP.Il2CppObjectBaseToPtr(x);
            IntPtr result = Il2CppInterop.Runtime.IL2CPP.il2cpp_runtime_invoke(
                PrefabFactoryAcrossScene.NativeMethodInfoPtr__Create_b__5_0_Private_Boolean_SceneContext_0,
                Il2CppInterop.Runtime.IL2CPP.Il2CppObjectBaseToPtrNotNull(this), arguments, out IntPtr exception);
            Il2CppInterop.Runtime.Il2CppException.RaiseExceptionIfNecessary(exception);
            // A value-type return comes back boxed from il2cpp_runtime_invoke, so the result is
            // unboxed and its payload read as a bool. This happens only after the exception check,
            // because the result cannot be used when the call failed.
            return *(bool*)(void*)Il2CppInterop.Runtime.IL2CPP.il2cpp_object_unbox(result);
        }

        [CallerCount(0)]
        [CachedScanResults(RefRangeStart = 0, RefRangeEnd = 0, XrefRangeStart = 880389, XrefRangeEnd = 880390,
            MetadataInitTokenRva = 0, MetadataInitFlagRva = 0)]
        public unsafe bool _Create_b__5_1(string y)
        {
            Il2CppInterop.Runtime.IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
            void** arguments = stackalloc void*[1];
            *arguments = (void*)Il2CppInterop.Runtime.IL2CPP.ManagedStringToIl2Cpp(y);
            IntPtr result = Il2CppInterop.Runtime.IL2CPP.il2cpp_runtime_invoke(
                PrefabFactoryAcrossScene.NativeMethodInfoPtr__Create_b__5_1_Private_Boolean_String_0,
                Il2CppInterop.Runtime.IL2CPP.Il2CppObjectBaseToPtrNotNull(this), arguments, out IntPtr exception);
            Il2CppInterop.Runtime.Il2CppException.RaiseExceptionIfNecessary(exception);
            return *(bool*)(void*)Il2CppInterop.Runtime.IL2CPP.il2cpp_object_unbox(result);
        }

        /// <summary>
        /// The class pointer is set first and then class initialisation runs; all of the field and
        /// method lookups that follow read that pointer, so this order must be kept.
        /// </summary>
        static PrefabFactoryAcrossScene()
        {
            Il2CppInterop.Runtime.Il2CppClassPointerStore<PrefabFactoryAcrossScene>.NativeClassPtr =
                Il2CppInterop.Runtime.IL2CPP.GetIl2CppClass("ST.Scene.InterfaceAdapters.dll", "ST.Scene.Components",
                    "PrefabFactoryAcrossScene");
            Il2CppInterop.Runtime.IL2CPP.il2cpp_runtime_class_init(
                Il2CppInterop.Runtime.Il2CppClassPointerStore<PrefabFactoryAcrossScene>.NativeClassPtr);
            // Field handles are found by their native field names; a wrong name gives a handle
            // that the property offsets cannot use.
            PrefabFactoryAcrossScene.NativeFieldInfoPtr__sceneContextRegistry =
                Il2CppInterop.Runtime.IL2CPP.GetIl2CppField(
                    Il2CppInterop.Runtime.Il2CppClassPointerStore<PrefabFactoryAcrossScene>.NativeClassPtr,
                    "_sceneContextRegistry");
            PrefabFactoryAcrossScene.NativeFieldInfoPtr__prefab =
                Il2CppInterop.Runtime.IL2CPP.GetIl2CppField(
                    Il2CppInterop.Runtime.Il2CppClassPointerStore<PrefabFactoryAcrossScene>.NativeClassPtr, "_prefab");
            PrefabFactoryAcrossScene.NativeFieldInfoPtr__contractName =
                Il2CppInterop.Runtime.IL2CPP.GetIl2CppField(
                    Il2CppInterop.Runtime.Il2CppClassPointerStore<PrefabFactoryAcrossScene>.NativeClassPtr,
                    "_contractName");
            PrefabFactoryAcrossScene.NativeFieldInfoPtr_Position =
                Il2CppInterop.Runtime.IL2CPP.GetIl2CppField(
                    Il2CppInterop.Runtime.Il2CppClassPointerStore<PrefabFactoryAcrossScene>.NativeClassPtr,
                    "Position");
            // The method handles are resolved by metadata token, in the same pattern as the other
            // wrapper class.
            PrefabFactoryAcrossScene
                    .NativeMethodInfoPtr__ctor_Public_Void_GameObject_Vector3_String_SceneContextRegistry_0 =
                Il2CppInterop.Runtime.IL2CPP.GetIl2CppMethodByToken(
                    Il2CppInterop.Runtime.Il2CppClassPointerStore<PrefabFactoryAcrossScene>.NativeClassPtr,
                    100663374);
            PrefabFactoryAcrossScene.NativeMethodInfoPtr_Create_Public_Virtual_Final_New_GameObject_0 =
                Il2CppInterop.Runtime.IL2CPP.GetIl2CppMethodByToken(
                    Il2CppInterop.Runtime.Il2CppClassPointerStore<PrefabFactoryAcrossScene>.NativeClassPtr,
                    100663375);
            PrefabFactoryAcrossScene.NativeMethodInfoPtr__Create_b__5_0_Private_Boolean_SceneContext_0 =
                Il2CppInterop.Runtime.IL2CPP.GetIl2CppMethodByToken(
                    Il2CppInterop.Runtime.Il2CppClassPointerStore<PrefabFactoryAcrossScene>.NativeClassPtr,
                    100663376);
            PrefabFactoryAcrossScene.NativeMethodInfoPtr__Create_b__5_1_Private_Boolean_String_0 =
                Il2CppInterop.Runtime.IL2CPP.GetIl2CppMethodByToken(
                    Il2CppInterop.Runtime.Il2CppClassPointerStore<PrefabFactoryAcrossScene>.NativeClassPtr,
                    100663377);
        }

        /// <summary>
        /// Wraps a native object that already exists without running any native constructor.
        /// </summary>
        public PrefabFactoryAcrossScene(IntPtr pointer) : base(pointer)
        {
        }

        public unsafe SceneContextRegistry _sceneContextRegistry
        {
            get
            {
                IntPtr @ref = Il2CppInterop.Runtime.IL2CPP.Il2CppObjectBaseToPtrNotNull(this) +
                              (int)Il2CppInterop.Runtime.IL2CPP.il2cpp_field_get_offset(
                                  PrefabFactoryAcrossScene.NativeFieldInfoPtr__sceneContextRegistry);
                IntPtr intPtr = *(IntPtr*)(void*)@ref;
                // Returns null for a zero pointer, and otherwise a new wrapper on each read.
                return (intPtr != IntPtr.Zero) ? new SceneContextRegistry(intPtr) : null;
            }
            set
            {
                IntPtr intPtr = Il2CppInterop.Runtime.IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
                Il2CppInterop.Runtime.IL2CPP.il2cpp_gc_wbarrier_set_field(intPtr,
                    intPtr + (int)Il2CppInterop.Runtime.IL2CPP.il2cpp_field_get_offset(
                        PrefabFactoryAcrossScene.NativeFieldInfoPtr__sceneContextRegistry),
                    Il2CppInterop.Runtime.IL2CPP.Il2CppObjectBaseToPtr(value));
            }
        }

        public unsafe GameObject _prefab
        {
            get
            {
                IntPtr @ref = Il2CppInterop.Runtime.IL2CPP.Il2CppObjectBaseToPtrNotNull(this) +
                              (int)Il2CppInterop.Runtime.IL2CPP.il2cpp_field_get_offset(
                                  PrefabFactoryAcrossScene.NativeFieldInfoPtr__prefab);
                IntPtr intPtr = *(IntPtr*)(void*)@ref;
                // The prefab reference is read in the same way, with zero becoming null.
                return (intPtr != IntPtr.Zero) ? new GameObject(intPtr) : null;
            }
            set
            {
                IntPtr intPtr = Il2CppInterop.Runtime.IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
                // Reference stores go through the write barrier so the native GC tracks the new
                // prefab object.
                Il2CppInterop.Runtime.IL2CPP.il2cpp_gc_wbarrier_set_field(intPtr,
                    intPtr + (int)Il2CppInterop.Runtime.IL2CPP.il2cpp_field_get_offset(
                        PrefabFactoryAcrossScene.NativeFieldInfoPtr__prefab),
                    Il2CppInterop.Runtime.IL2CPP.Il2CppObjectBaseToPtr(value));
            }
        }

        /// <summary>
        /// Each read converts the native string into a new managed string. Each write creates a new
        /// native string from the value and stores its pointer through the write barrier.
        /// </summary>
        public unsafe string _contractName
        {
            get
            {
                IntPtr @ref = Il2CppInterop.Runtime.IL2CPP.Il2CppObjectBaseToPtrNotNull(this) +
                              (int)Il2CppInterop.Runtime.IL2CPP.il2cpp_field_get_offset(
                                  PrefabFactoryAcrossScene.NativeFieldInfoPtr__contractName);
                return Il2CppInterop.Runtime.IL2CPP.Il2CppStringToManaged(*(IntPtr*)(void*)@ref);
            }
            set
            {
                IntPtr intPtr = Il2CppInterop.Runtime.IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
                Il2CppInterop.Runtime.IL2CPP.il2cpp_gc_wbarrier_set_field(intPtr,
                    intPtr + (int)Il2CppInterop.Runtime.IL2CPP.il2cpp_field_get_offset(
                        PrefabFactoryAcrossScene.NativeFieldInfoPtr__contractName),
                    Il2CppInterop.Runtime.IL2CPP.ManagedStringToIl2Cpp(value));
            }
        }

        /// <summary>
        /// Vector3 is stored inline in the object, so these accessors copy the struct's bytes
        /// directly. No write barrier is needed because the field holds no object reference.
        /// </summary>
        public unsafe Vector3 Position
        {
            get
            {
                IntPtr @ref = Il2CppInterop.Runtime.IL2CPP.Il2CppObjectBaseToPtrNotNull(this) +
                              (int)Il2CppInterop.Runtime.IL2CPP.il2cpp_field_get_offset(
                                  PrefabFactoryAcrossScene.NativeFieldInfoPtr_Position);
                // The getter returns a copy, so code such as `var p = f.Position; p.x = 5;` leaves
                // the native field unchanged. The whole vector must be assigned back through the
                // setter for the change to take effect.
                return *(Vector3*)(void*)@ref;
            }
            set
            {
                IntPtr @ref = Il2CppInterop.Runtime.IL2CPP.Il2CppObjectBaseToPtrNotNull(this) +
                              (int)Il2CppInterop.Runtime.IL2CPP.il2cpp_field_get_offset(
                                  PrefabFactoryAcrossScene.NativeFieldInfoPtr_Position);
                *(Vector3*)(void*)@ref = value;
            }
        }
    }
}
