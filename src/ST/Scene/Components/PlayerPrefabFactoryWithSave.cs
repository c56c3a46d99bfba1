/*
 * Wraps a native game object that holds a PrefabFactoryAcrossScene and a CurrentSaveData, and
 * exposes a Create call that returns a GameObject built by the native side. The static constructor
 * resolves the native class, two field handles and two method handles once, and every other member
 * depends on them. The public constructor first allocates a bare native instance and then runs the
 * native two-argument constructor on it. Create and the properties do no work of their own: Create
 * forwards to the native method, and the properties read or write the native fields at their
 * offsets from the object's address.
 */
using System;
using Il2CppInterop.Common.Attributes;
using ST.Save.ApplicationBusinessRules;
using UnityEngine;

namespace ST.Scene.Components
{
    public class PlayerPrefabFactoryWithSave : Il2CppSystem.Object
    {
        /// <summary>
        /// Native field handle, set by the static constructor; the properties turn it into a byte
        /// offset within the native object.
        /// </summary>
        private static readonly IntPtr NativeFieldInfoPtr__prefabFactoryAcrossScene;

        private static readonly IntPtr NativeFieldInfoPtr__currentSaveData;

        /// <summary>
        /// Handle of the native constructor that takes the factory and the save data, used only by
        /// the public constructor below.
        /// </summary>
        private static readonly IntPtr
            NativeMethodInfoPtr__ctor_Public_Void_PrefabFactoryAcrossScene_CurrentSaveData_0;

        private static readonly IntPtr NativeMethodInfoPtr_Create_Public_Virtual_Final_New_GameObject_0;

        /// <summary>
        /// The chained this(...) call allocates an uninitialised native instance of this class and
        /// binds this wrapper to it, so the body can then run the native constructor on an object
        /// that already exists.
        /// </summary>
        [CallerCount(93)]
        [CachedScanResults(RefRangeStart = 38016, RefRangeEnd = 38109, XrefRangeStart = 38016, XrefRangeEnd = 38109,
            MetadataInitTokenRva = 0, MetadataInitFlagRva = 0)]
        public unsafe PlayerPrefabFactoryWithSave(PrefabFactoryAcrossScene prefabFactoryAcrossScene,
            CurrentSaveData currentSaveData)
            : this(Il2CppInterop.Runtime.IL2CPP.il2cpp_object_new(
                Il2CppInterop.Runtime.Il2CppClassPointerStore<PlayerPrefabFactoryWithSave>.NativeClassPtr))
        {
            // The arguments go in the native constructor's parameter order, factory first and save
            // data second; swapping them would pass each object as the other type.
            void** arguments = stackalloc void*[2];
            arguments[0] = (void*)Il2CppInterop.Runtime.IL2CPP.Il2CppObjectBaseToPtr(prefabFactoryAcrossScene);
            arguments[1] = (void*)Il2CppInterop.Runtime.IL2CPP.Il2CppObjectBaseToPtr(currentSaveData);
            // Native failures are not thrown by this call but come back through the exception out
            // argument.
            Il2CppInterop.Runtime.IL2CPP.il2cpp_runtime_invoke(
                PlayerPrefabFactoryWithSave.NativeMethodInfoPtr__ctor_Public_Void_PrefabFactoryAcrossScene_CurrentSaveData_0,
                Il2CppInterop.Runtime.IL2CPP.Il2CppObjectBaseToPtrNotNull(this), arguments, out IntPtr exception);
            // A native exception is reported through the out argument, not thrown. Checking it here
            // rethrows it on the managed side before a half-built object is used.
            Il2CppInterop.Runtime.Il2CppException.RaiseExceptionIfNecessary(exception);
        }

        [CallerCount(0)]
        [CachedScanResults(RefRangeStart = 0, RefRangeEnd = 0, XrefRangeStart = 880344, XrefRangeEnd = 880362,
            MetadataInitTokenRva = 0, MetadataInitFlagRva = 0)]
        public virtual unsafe GameObject Create()
        {
            Il2CppInterop.Runtime.IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
            // The native Create takes no arguments, so null is passed in place of an argument
            // array.
            IntPtr intPtr = Il2CppInterop.Runtime.IL2CPP.il2cpp_runtime_invoke(
                PlayerPrefabFactoryWithSave.NativeMethodInfoPtr_Create_Public_Virtual_Final_New_GameObject_0,
                Il2CppInterop.Runtime.IL2CPP.Il2CppObjectBaseToPtrNotNull(this), null, out IntPtr exception);
            Il2CppInterop.Runtime.Il2CppException.RaiseExceptionIfNecessary(exception);
            // A zero pointer becomes null rather than a wrapper around address zero.
            return (intPtr != IntPtr.Zero) ? new GameObject(intPtr) : null;
        }

        /// <summary>
        /// Runs before any other member of the class is used. The class pointer must be stored
        /// first, because the class initialisation call and every field and method lookup below
        /// take it as input.
        /// </summary>
        static PlayerPrefabFactoryWithSave()
        {
            // The assembly, namespace and class names must match the native metadata exactly, or
            // the class pointer and every lookup that depends on it are not found.
            Il2CppInterop.Runtime.Il2CppClassPointerStore<PlayerPrefabFactoryWithSave>.NativeClassPtr =
                Il2CppInterop.Runtime.IL2CPP.GetIl2CppClass("ST.Scene.InterfaceAdapters.dll", "ST.Scene.Components",
                    "PlayerPrefabFactoryWithSave");
            Il2CppInterop.Runtime.IL2CPP.il2cpp_runtime_class_init(
                Il2CppInterop.Runtime.Il2CppClassPointerStore<PlayerPrefabFactoryWithSave>.NativeClassPtr);
            PlayerPrefabFactoryWithSave.NativeFieldInfoPtr__prefabFactoryAcrossScene =
                Il2CppInterop.Runtime.IL2CPP.GetIl2CppField(
                    Il2CppInterop.Runtime.Il2CppClassPointerStore<PlayerPrefabFactoryWithSave>.NativeClassPtr,
                    "_prefabFactoryAcrossScene");
            PlayerPrefabFactoryWithSave.NativeFieldInfoPtr__currentSaveData =
                Il2CppInterop.Runtime.IL2CPP.GetIl2CppField(
                    Il2CppInterop.Runtime.Il2CppClassPointerStore<PlayerPrefabFactoryWithSave>.NativeClassPtr,
                    "_currentSaveData");
            // Methods are looked up by metadata token rather than by name.
            PlayerPrefabFactoryWithSave
                    .NativeMethodInfoPtr__ctor_Public_Void_PrefabFactoryAcrossScene_CurrentSaveData_0 =
                Il2CppInterop.Runtime.IL2CPP.GetIl2CppMethodByToken(
                    Il2CppInterop.Runtime.Il2CppClassPointerStore<PlayerPrefabFactoryWithSave>.NativeClassPtr,
                    100663372);
            PlayerPrefabFactoryWithSave.NativeMethodInfoPtr_Create_Public_Virtual_Final_New_GameObject_0 =
                Il2CppInterop.Runtime.IL2CPP.GetIl2CppMethodByToken(
                    Il2CppInterop.Runtime.Il2CppClassPointerStore<PlayerPrefabFactoryWithSave>.NativeClassPtr,
                    100663373);
        }

        /// <summary>
        /// Wraps a native object that already exists, so no native constructor runs and the fields
        /// keep whatever values the native object holds.
        /// </summary>
        public PlayerPrefabFactoryWithSave(IntPtr pointer) : base(pointer)
        {
        }

        public unsafe PrefabFactoryAcrossScene _prefabFactoryAcrossScene
        {
            get
            {
                // The field's address is the object's address plus the field offset; the pointer
                // stored there is read directly.
                IntPtr @ref = Il2CppInterop.Runtime.IL2CPP.Il2CppObjectBaseToPtrNotNull(this) +
                              (int)Il2CppInterop.Runtime.IL2CPP.il2cpp_field_get_offset(
                                  PlayerPrefabFactoryWithSave.NativeFieldInfoPtr__prefabFactoryAcrossScene);
                IntPtr intPtr = *(IntPtr*)(void*)@ref;
                // Each read creates a new wrapper, so two reads give different managed objects
                // over the same native object.
                return (intPtr != IntPtr.Zero) ? new PrefabFactoryAcrossScene(intPtr) : null;
            }
            set
            {
                IntPtr intPtr = Il2CppInterop.Runtime.IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
                // The store goes through the GC write barrier rather than a raw write, so the
                // native collector records the new reference.
                Il2CppInterop.Runtime.IL2CPP.il2cpp_gc_wbarrier_set_field(intPtr,
                    intPtr + (int)Il2CppInterop.Runtime.IL2CPP.il2cpp_field_get_offset(
                        PlayerPrefabFactoryWithSave.NativeFieldInfoPtr__prefabFactoryAcrossScene),
                    Il2CppInterop.Runtime.IL2CPP.Il2CppObjectBaseToPtr(value));
            }
        }

        public unsafe CurrentSaveData _currentSaveData
        {
            get
            {
                IntPtr @ref = Il2CppInterop.Runtime.IL2CPP.Il2CppObjectBaseToPtrNotNull(this) +
                              (int)Il2CppInterop.Runtime.IL2CPP.il2cpp_field_get_offset(
                                  PlayerPrefabFactoryWithSave.NativeFieldInfoPtr__currentSaveData);
                IntPtr intPtr = *(IntPtr*)(void*)@ref;
                // Zero becomes null, and any other pointer gets a fresh wrapper on each read, the
                // same as for the factory field.
                return (intPtr != IntPtr.Zero) ? new CurrentSaveData(intPtr) : null;
            }
            set
            {
                IntPtr intPtr = Il2CppInterop.Runtime.IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
                Il2CppInterop.Runtime.IL2CPP.il2cpp_gc_wbarrier_set_field(intPtr,
                    intPtr + (int)Il2CppInterop.Runtime.IL2CPP.il2cpp_field_get_offset(
                        PlayerPrefabFactoryWithSave.NativeFieldInfoPtr__currentSaveData),
                    Il2CppInterop.Runtime.IL2CPP.Il2CppObjectBaseToPtr(value));
            }
        }
    }
}
