/*
 * Gives managed code a handle on a native IL2CPP object of class NullFade and on its two nested
 * state-machine value types, with every call forwarded to the native runtime. Each static
 * constructor first resolves the native class pointer and runs the native class initializer. It
 * then caches the field and method handles that the instance members use. FadeIn and FadeOut
 * invoke the native methods on this object and wrap the returned pointer in a UniTask. The nested
 * types read and write their state and builder at the offsets of the native fields. After each
 * invoke, the exception pointer is checked before any result is used.
 */
using System;
using Cysharp.Threading.Tasks;
using Il2CppInterop.Common;
using Il2CppInterop.Common.Attributes;
using Il2CppInterop.Runtime;
using Il2CppInterop.Runtime.InteropTypes;
using Il2CppInterop.Runtime.InteropTypes.Arrays;
using UnityEngine;

namespace ST.Scenes.InterfaceAdapters;

#nullable disable
/// <summary>
/// Instances carry no fields of their own; all reads and calls go through the native object pointer
/// handed to the base constructor.
/// </summary>
public class NullFade : Il2CppSystem.Object
{
    /// <summary>
    /// Native handle for FadeIn, set once by the static constructor and passed to
    /// il2cpp_runtime_invoke on every FadeIn call.
    /// </summary>
    private static readonly IntPtr NativeMethodInfoPtr_FadeIn_Public_Virtual_Final_New_UniTask_0;

    private static readonly IntPtr NativeMethodInfoPtr_FadeOut_Public_Virtual_Final_New_UniTask_0;

    /// <summary>
    /// Used only by the parameterless constructor; the pointer constructor never runs the native
    /// constructor.
    /// </summary>
    private static readonly IntPtr NativeMethodInfoPtr__ctor_Public_Void_0;

    /// <summary>
    /// Proxy for a nested native value type, reached either by field offset from the object pointer
    /// or by unboxing the object before an invoke.
    /// </summary>
    [ObfuscatedName("ST.Scenes.InterfaceAdapters.NullFade/<FadeIn>d__0")]
    public sealed class _FadeIn_d__0 : Il2CppSystem.ValueType
    {
        /// <summary>
        /// Field handle for the native "&lt;&gt;1__state" field; only its offset is used, and it is
        /// fetched again on each access.
        /// </summary>
        private static readonly IntPtr NativeFieldInfoPtr___1__state;

        private static readonly IntPtr NativeFieldInfoPtr___t__builder;

        private static readonly IntPtr NativeMethodInfoPtr_MoveNext_Private_Virtual_Final_New_Void_0;

        private static readonly IntPtr NativeMethodInfoPtr_SetStateMachine_Private_Virtual_Final_New_Void_IAsyncStateMachine_0;

        /// <summary>
        /// Reads and writes go straight to native memory, so a set is seen by the native state
        /// machine at once and nothing is cached on the managed side.
        /// </summary>
        public unsafe int __1__state
        {
            get
            {
                // The address is the object pointer plus the offset the runtime reports; for
                // example, pointer P with an offset of 16 gives P+16, read as a 4-byte int.
                var fieldAddress = (IntPtr)((byte*)(nint)IL2CPP.Il2CppObjectBaseToPtrNotNull((Il2CppObjectBase)this) + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr___1__state));
                return *(int*)fieldAddress;
            }

            // Writes to the address computed exactly as in the getter, so a value set here is what
            // the getter reads back.
            set
            {
                *(int*)((byte*)(nint)IL2CPP.Il2CppObjectBaseToPtrNotNull((Il2CppObjectBase)this) + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr___1__state)) = value;
            }
        }

        /// <summary>
        /// Has only a getter, so the builder can be inspected but not replaced through this proxy.
        /// </summary>
        public unsafe Cysharp.Threading.Tasks.CompilerServices.AsyncUniTaskMethodBuilder __t__builder
        {
            get
            {
                var fieldAddress = (IntPtr)((byte*)(nint)IL2CPP.Il2CppObjectBaseToPtrNotNull((Il2CppObjectBase)this) + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr___t__builder));
                // il2cpp_value_box builds a boxed object of the builder class from the bytes at
                // the field address, and the returned wrapper holds that object's pointer.
                return new Cysharp.Threading.Tasks.CompilerServices.AsyncUniTaskMethodBuilder(
                    IL2CPP.il2cpp_value_box(
                        Il2CppClassPointerStore<Cysharp.Threading.Tasks.CompilerServices.AsyncUniTaskMethodBuilder>.NativeClassPtr,
                        fieldAddress));
            }
        }

        /// <summary>
        /// The nested class is looked up inside NullFade's class, so NullFade's native class
        /// pointer must already be set. This class must be resolved before any field or method can
        /// be looked up in it.
        /// </summary>
        static _FadeIn_d__0()
        {
            Il2CppClassPointerStore<_FadeIn_d__0>.NativeClassPtr =
                IL2CPP.GetIl2CppNestedType(Il2CppClassPointerStore<NullFade>.NativeClassPtr, "<FadeIn>d__0");
            IL2CPP.il2cpp_runtime_class_init(Il2CppClassPointerStore<_FadeIn_d__0>.NativeClassPtr);

            // The names must match the native field names exactly, angle brackets included.
            NativeFieldInfoPtr___1__state = IL2CPP.GetIl2CppField(
                Il2CppClassPointerStore<_FadeIn_d__0>.NativeClassPtr,
                "<>1__state");

            NativeFieldInfoPtr___t__builder = IL2CPP.GetIl2CppField(
                Il2CppClassPointerStore<_FadeIn_d__0>.NativeClassPtr,
                "<>t__builder");

            // Methods here are found by metadata token rather than by name, so each token must
            // belong to this nested class in the loaded native image.
            NativeMethodInfoPtr_MoveNext_Private_Virtual_Final_New_Void_0 = IL2CPP.GetIl2CppMethodByToken(
                Il2CppClassPointerStore<_FadeIn_d__0>.NativeClassPtr,
                100663321);

            NativeMethodInfoPtr_SetStateMachine_Private_Virtual_Final_New_Void_IAsyncStateMachine_0 = IL2CPP.GetIl2CppMethodByToken(
                Il2CppClassPointerStore<_FadeIn_d__0>.NativeClassPtr,
                100663322);
        }

        //
        // Summary:
        //     Creates a representation of the given pointer in Il2Cpp memory as if it were
        //     of this type.
        //
        // Parameters:
        //   pointer:
        //     The Il2Cpp pointer to create a managed representation of.
        public _FadeIn_d__0(IntPtr pointer)
            : base(pointer)
        {
        }

        //
        // Summary:
        //     Executes this method within the Il2Cpp runtime.
        [CallerCount(0)]
        [CachedScanResults(RefRangeStart = 0, RefRangeEnd = 0, XrefRangeStart = 0, XrefRangeEnd = 0, MetadataInitTokenRva = 0, MetadataInitFlagRva = 0)]
        public unsafe void MoveNext()
        {
            IntPtr exc;
            // The instance is unboxed first, so the native method gets a pointer to the value
            // type's own data; no arguments are passed.
            IL2CPP.il2cpp_runtime_invoke(NullFade._FadeIn_d__0.NativeMethodInfoPtr_MoveNext_Private_Virtual_Final_New_Void_0, IL2CPP.il2cpp_object_unbox(IL2CPP.Il2CppObjectBaseToPtrNotNull(this)), null, out exc);
            // A native exception reported through exc is raised here in managed code, after the
            // call has finished.
            Il2CppException.RaiseExceptionIfNecessary(exc);
        }

        //
        // Summary:
        //     Executes this method within the Il2Cpp runtime.
        [CallerCount(0)]
        [CachedScanResults(RefRangeStart = 0, RefRangeEnd = 0, XrefRangeStart = 0, XrefRangeEnd = 0, MetadataInitTokenRva = 0, MetadataInitFlagRva = 0)]
        public unsafe void SetStateMachine(Il2CppSystem.Runtime.CompilerServices.IAsyncStateMachine stateMachine)
        {
            IntPtr exc;
            // One-slot argument array on the stack holding the pointer for stateMachine; it lives
            // only for this call.
            IntPtr* arguments = stackalloc IntPtr[1];
            *arguments = IL2CPP.Il2CppObjectBaseToPtr(stateMachine);
            // Passes the unboxed instance and the argument array, as MoveNext does but with one
            // argument.
            IL2CPP.il2cpp_runtime_invoke(NullFade._FadeIn_d__0.NativeMethodInfoPtr_SetStateMachine_Private_Virtual_Final_New_Void_IAsyncStateMachine_0, IL2CPP.il2cpp_object_unbox(IL2CPP.Il2CppObjectBaseToPtrNotNull(this)), (void**)arguments, out exc);
            Il2CppException.RaiseExceptionIfNecessary(exc);
        }
    }

    /// <summary>
    /// Same layout as the FadeIn proxy above, but bound to "&lt;FadeOut&gt;d__1" with its own
    /// tokens; the two types share no handles.
    /// </summary>
    [ObfuscatedName("ST.Scenes.InterfaceAdapters.NullFade/<FadeOut>d__1")]
    public sealed class _FadeOut_d__1 : Il2CppSystem.ValueType
    {
        /// <summary>
        /// These statics are separate from the FadeIn proxy's, so this type's own static
        /// constructor must fill them.
        /// </summary>
        private static readonly IntPtr NativeFieldInfoPtr___1__state;

        private static readonly IntPtr NativeFieldInfoPtr___t__builder;

        private static readonly IntPtr NativeMethodInfoPtr_MoveNext_Private_Virtual_Final_New_Void_0;

        private static readonly IntPtr NativeMethodInfoPtr_SetStateMachine_Private_Virtual_Final_New_Void_IAsyncStateMachine_0;

        public unsafe int __1__state
        {
            get
            {
                // Offset arithmetic as in the FadeIn proxy, but using this type's field handle.
                var fieldAddress = (IntPtr)((byte*)(nint)IL2CPP.Il2CppObjectBaseToPtrNotNull((Il2CppObjectBase)this) + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr___1__state));
                return *(int*)fieldAddress;
            }

            set
            {
                *(int*)((byte*)(nint)IL2CPP.Il2CppObjectBaseToPtrNotNull((Il2CppObjectBase)this) + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr___1__state)) = value;
            }
        }

        public unsafe Cysharp.Threading.Tasks.CompilerServices.AsyncUniTaskMethodBuilder __t__builder
        {
            get
            {
                var fieldAddress = (IntPtr)((byte*)(nint)IL2CPP.Il2CppObjectBaseToPtrNotNull((Il2CppObjectBase)this) + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr___t__builder));
                // Boxes the builder bytes at this type's field address into a new object of the
                // builder class.
                return new Cysharp.Threading.Tasks.CompilerServices.AsyncUniTaskMethodBuilder(
                    IL2CPP.il2cpp_value_box(
                        Il2CppClassPointerStore<Cysharp.Threading.Tasks.CompilerServices.AsyncUniTaskMethodBuilder>.NativeClassPtr,
                        fieldAddress));
            }
        }

        /// <summary>
        /// Resolves the nested class from NullFade's class pointer, then initializes it before
        /// looking up fields and methods.
        /// </summary>
        static _FadeOut_d__1()
        {
            Il2CppClassPointerStore<_FadeOut_d__1>.NativeClassPtr =
                IL2CPP.GetIl2CppNestedType(Il2CppClassPointerStore<NullFade>.NativeClassPtr, "<FadeOut>d__1");
            IL2CPP.il2cpp_runtime_class_init(Il2CppClassPointerStore<_FadeOut_d__1>.NativeClassPtr);

            NativeFieldInfoPtr___1__state = IL2CPP.GetIl2CppField(
                Il2CppClassPointerStore<_FadeOut_d__1>.NativeClassPtr,
                "<>1__state");

            NativeFieldInfoPtr___t__builder = IL2CPP.GetIl2CppField(
                Il2CppClassPointerStore<_FadeOut_d__1>.NativeClassPtr,
                "<>t__builder");

            NativeMethodInfoPtr_MoveNext_Private_Virtual_Final_New_Void_0 = IL2CPP.GetIl2CppMethodByToken(
                Il2CppClassPointerStore<_FadeOut_d__1>.NativeClassPtr,
                100663323);

            NativeMethodInfoPtr_SetStateMachine_Private_Virtual_Final_New_Void_IAsyncStateMachine_0 = IL2CPP.GetIl2CppMethodByToken(
                Il2CppClassPointerStore<_FadeOut_d__1>.NativeClassPtr,
                100663324);
        }

        //
        // Summary:
        //     Creates a representation of the given pointer in Il2Cpp memory as if it were
        //     of this type.
        //
        // Parameters:
        //   pointer:
        //     The Il2Cpp pointer to create a managed representation of.
        public _FadeOut_d__1(IntPtr pointer)
            : base(pointer)
        {
        }

        //
        // Summary:
        //     Executes this method within the Il2Cpp runtime.
        [CallerCount(0)]
        [CachedScanResults(RefRangeStart = 0, RefRangeEnd = 0, XrefRangeStart = 0, XrefRangeEnd = 0, MetadataInitTokenRva = 0, MetadataInitFlagRva = 0)]
        public unsafe void MoveNext()
        {
            IntPtr exc;
            // Unboxed instance, no arguments; a native exception is checked on the next line.
            IL2CPP.il2cpp_runtime_invoke(NullFade._FadeOut_d__1.NativeMethodInfoPtr_MoveNext_Private_Virtual_Final_New_Void_0, IL2CPP.il2cpp_object_unbox(IL2CPP.Il2CppObjectBaseToPtrNotNull(this)), null, out exc);
            Il2CppException.RaiseExceptionIfNecessary(exc);
        }

        //
        // Summary:
        //     Executes this method within the Il2Cpp runtime.
        [CallerCount(0)]
        [CachedScanResults(RefRangeStart = 0, RefRangeEnd = 0, XrefRangeStart = 0, XrefRangeEnd = 0, MetadataInitTokenRva = 0, MetadataInitFlagRva = 0)]
        public unsafe void SetStateMachine(Il2CppSystem.Runtime.CompilerServices.IAsyncStateMachine stateMachine)
        {
            IntPtr exc;
            // Holds the single stateMachine pointer for the invoke below.
            IntPtr* arguments = stackalloc IntPtr[1];
            *arguments = IL2CPP.Il2CppObjectBaseToPtr(stateMachine);
            IL2CPP.il2cpp_runtime_invoke(NullFade._FadeOut_d__1.NativeMethodInfoPtr_SetStateMachine_Private_Virtual_Final_New_Void_IAsyncStateMachine_0, IL2CPP.il2cpp_object_unbox(IL2CPP.Il2CppObjectBaseToPtrNotNull(this)), (void**)arguments, out exc);
            Il2CppException.RaiseExceptionIfNecessary(exc);
        }
    }

    /// <summary>
    /// Runs before any NullFade member is used. It resolves the class, initializes it, and caches
    /// all three method handles that the instance members depend on.
    /// </summary>
    static NullFade()
    {
        // The assembly file, namespace and class name are passed as three separate strings, and
        // all three must match the native metadata.
        Il2CppClassPointerStore<NullFade>.NativeClassPtr =
            IL2CPP.GetIl2CppClass("ST.Scene.InterfaceAdapters.dll", "ST.Scenes.InterfaceAdapters", "NullFade");
        IL2CPP.il2cpp_runtime_class_init(Il2CppClassPointerStore<NullFade>.NativeClassPtr);

        // Method handles are found by token, so each token must belong to NullFade in the loaded
        // native image.
        NativeMethodInfoPtr_FadeIn_Public_Virtual_Final_New_UniTask_0 = IL2CPP.GetIl2CppMethodByToken(
            Il2CppClassPointerStore<NullFade>.NativeClassPtr,
            100663318);

        NativeMethodInfoPtr_FadeOut_Public_Virtual_Final_New_UniTask_0 = IL2CPP.GetIl2CppMethodByToken(
            Il2CppClassPointerStore<NullFade>.NativeClassPtr,
            100663319);

        NativeMethodInfoPtr__ctor_Public_Void_0 = IL2CPP.GetIl2CppMethodByToken(
            Il2CppClassPointerStore<NullFade>.NativeClassPtr,
            100663320);
    }

    //
    // Summary:
    //     Creates a representation of the given pointer in Il2Cpp memory as if it were
    //     of this type.
    //
    // Parameters:
    //   pointer:
    //     The Il2Cpp pointer to create a managed representation of.
    public NullFade(IntPtr pointer) : base(pointer)
    {
    }

    //
    // Summary:
    //     Executes this method within the Il2Cpp runtime.
    [CallerCount(0)]
    [CachedScanResults(RefRangeStart = 0, RefRangeEnd = 0, XrefRangeStart = 880018, XrefRangeEnd = 880023, MetadataInitTokenRva = 0, MetadataInitFlagRva = 0)]
    public virtual unsafe UniTask FadeIn()
    {
        IntPtr exc;
        // Invoked on this object's pointer with no arguments; the returned pointer is what the
        // UniTask wraps.
        var result = IL2CPP.il2cpp_runtime_invoke(NullFade.NativeMethodInfoPtr_FadeIn_Public_Virtual_Final_New_UniTask_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), null, out exc);
        // Checked before the result is wrapped, so after a native throw no UniTask is built.
        Il2CppException.RaiseExceptionIfNecessary(exc);
        // The UniTask is built from the pointer returned by the invoke.
        return new UniTask(result);
    }

    //
    // Summary:
    //     Executes this method within the Il2Cpp runtime.
    [CallerCount(0)]
    [CachedScanResults(RefRangeStart = 0, RefRangeEnd = 0, XrefRangeStart = 880023, XrefRangeEnd = 880028, MetadataInitTokenRva = 0, MetadataInitFlagRva = 0)]
    public virtual unsafe UniTask FadeOut()
    {
        IntPtr exc;
        // Same call pattern as FadeIn, using the FadeOut handle.
        var result = IL2CPP.il2cpp_runtime_invoke(NullFade.NativeMethodInfoPtr_FadeOut_Public_Virtual_Final_New_UniTask_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), null, out exc);
        Il2CppException.RaiseExceptionIfNecessary(exc);
        // As with FadeIn, the returned pointer is wrapped only once the exception check has
        // passed.
        return new UniTask(result);
    }

    //
    // Summary:
    //     Executes this method within the Il2Cpp runtime.
    [CallerCount(1864)]
    [CachedScanResults(RefRangeStart = 725, RefRangeEnd = 2589, XrefRangeStart = 725, XrefRangeEnd = 2589, MetadataInitTokenRva = 0, MetadataInitFlagRva = 0)]
    public unsafe NullFade()
        : this(IL2CPP.il2cpp_object_new(Il2CppClassPointerStore<NullFade>.NativeClassPtr))
    {
        // The chained constructor has already allocated a fresh native NullFade with
        // il2cpp_object_new. The invoke below then runs the native constructor on that new object.
        IntPtr exc;
        IL2CPP.il2cpp_runtime_invoke(NullFade.NativeMethodInfoPtr__ctor_Public_Void_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), null, out exc);
        // If the native constructor throws, the exception is raised here, after the native object
        // has already been allocated.
        Il2CppException.RaiseExceptionIfNecessary(exc);
    }
}
