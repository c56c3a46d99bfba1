/*
 * Wraps a native MonoBehaviour from the IL2CPP runtime so managed code can create it, read or
 * replace its static instance field, and call its Awake method. The static constructor looks up
 * the class, field and method handles once. Each member then forwards through IL2CPP runtime calls
 * and rethrows any native exception as a managed one.
 */
using System;
using Il2CppInterop.Runtime;
using Il2CppInterop.Runtime.InteropTypes;
using Il2CppInterop.Runtime.InteropTypes.Arrays;
using UnityEngine;
using UnityEngine.Events;

namespace ST.Scene.Components;

public class StageInformation(nint pointer) : MonoBehaviour(pointer)
{
    private static readonly nint NativeFieldInfoPtr_instance;
    private static readonly nint NativeMethodInfoPtr_Awake_Public_Void_0;
    private static readonly nint NativeMethodInfoPtr__ctor_Public_Void_0;

    static StageInformation()
    {
        // The class pointer has to be stored and initialized first, because the field and method
        // lookups below take it as input.
        Il2CppClassPointerStore<StageInformation>.NativeClassPtr = IL2CPP.GetIl2CppClass("ST.Scene.InterfaceAdapters.dll", "ST.Scene.Components", "StageInformation");
        IL2CPP.il2cpp_runtime_class_init(Il2CppClassPointerStore<StageInformation>.NativeClassPtr);
        NativeFieldInfoPtr_instance = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<StageInformation>.NativeClassPtr, "instance");
        NativeMethodInfoPtr_Awake_Public_Void_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<StageInformation>.NativeClassPtr, 100663396);
        NativeMethodInfoPtr__ctor_Public_Void_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<StageInformation>.NativeClassPtr, 100663397);
    }

    /// <summary>
    /// Allocates the native object first, then runs the native constructor on it with no arguments.
    /// </summary>
    public unsafe StageInformation()
        : this(IL2CPP.il2cpp_object_new(Il2CppClassPointerStore<StageInformation>.NativeClassPtr))
    {
        void** arguments = null;
        IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr__ctor_Public_Void_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), arguments, out nint exception);
        Il2CppException.RaiseExceptionIfNecessary(exception);
    }

    public static unsafe StageInformation instance
    {
        get
        {
            nint value;
            IL2CPP.il2cpp_field_static_get_value(NativeFieldInfoPtr_instance, &value);
            // A zero pointer means the field is unset, so null is returned. Otherwise each read
            // builds a new wrapper around the same native object.
            return value == 0 ? null : new StageInformation(value);
        }
        set
        {
            IL2CPP.il2cpp_field_static_set_value(NativeFieldInfoPtr_instance, (void*)IL2CPP.Il2CppObjectBaseToPtr(value));
        }
    }

    public unsafe void Awake()
    {
        IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
        void** arguments = null;
        IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr_Awake_Public_Void_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), arguments, out nint exception);
        Il2CppException.RaiseExceptionIfNecessary(exception);
    }
}
