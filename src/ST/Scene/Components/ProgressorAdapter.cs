/*
 * Wraps a native IL2CPP object of the ProgressorAdapter class so that managed code can call its
 * methods and reach its fields. The static constructor resolves the native class, three field
 * handles and three method handles once, before any member can run. Each method forwards to
 * il2cpp_runtime_invoke and rethrows any native exception. Each property reads or writes the
 * native field at the byte offset the runtime reports for its handle.
 */
using Doozy.Engine.Progress;
using UnityEngine;

namespace ST.Scene.Components
{
    public class ProgressorAdapter : MonoBehaviour
    {
        /// <summary>
        /// Filled once in the static constructor; the properties turn this handle into a byte
        /// offset on every access rather than caching the offset.
        /// </summary>
        private static readonly System.IntPtr NativeFieldInfoPtr_progressor;
        
        private static readonly System.IntPtr NativeFieldInfoPtr_loadedEvent;
        
        private static readonly System.IntPtr NativeFieldInfoPtr_isLoaded;
        
        /// <summary>
        /// Method handles are looked up by metadata token in the static constructor and passed to
        /// il2cpp_runtime_invoke.
        /// </summary>
        private static readonly System.IntPtr NativeMethodInfoPtr_Report_Public_Virtual_Final_New_Void_Single_0;
        
        private static readonly System.IntPtr NativeMethodInfoPtr_SendFirstLoadedEvent_Public_Void_0;
        
        private static readonly System.IntPtr NativeMethodInfoPtr__ctor_Public_Void_0;

        [Il2CppInterop.Common.Attributes.CallerCount(0)]
        [Il2CppInterop.Common.Attributes.CachedScanResults(RefRangeStart = 0, RefRangeEnd = 0, XrefRangeStart = 880436, XrefRangeEnd = 880437, MetadataInitTokenRva = 0, MetadataInitFlagRva = 0)]
        public unsafe void SendFirstLoadedEvent()
        {
            // The converted pointer is discarded here; the same conversion is repeated as the
            // instance argument of the invoke.
            Il2CppInterop.Runtime.IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
            System.IntPtr exception;
            // There are no arguments, so null is passed; a native exception comes back through the
            // out parameter instead of unwinding.
            Il2CppInterop.Runtime.IL2CPP.il2cpp_runtime_invoke(ProgressorAdapter.NativeMethodInfoPtr_SendFirstLoadedEvent_Public_Void_0, Il2CppInterop.Runtime.IL2CPP.Il2CppObjectBaseToPtrNotNull(this), null, out exception);
            // Turns a non-zero exception pointer into a managed throw, so failures in the native
            // method reach the caller.
            Il2CppInterop.Runtime.Il2CppException.RaiseExceptionIfNecessary(exception);
        }

        [Il2CppInterop.Common.Attributes.CallerCount(0)]
        public virtual unsafe void Report(float value)
        {
            Il2CppInterop.Runtime.IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
            // The one float argument is passed by its address, as value-type arguments are.
            System.IntPtr* arguments = stackalloc System.IntPtr[1];
            *arguments = (System.IntPtr)(&value);
            System.IntPtr exception;
            // The one-slot array is cast to the void** argument list the runtime expects; it lives
            // on this stack frame, so it is valid only for this call.
            Il2CppInterop.Runtime.IL2CPP.il2cpp_runtime_invoke(ProgressorAdapter.NativeMethodInfoPtr_Report_Public_Virtual_Final_New_Void_Single_0, Il2CppInterop.Runtime.IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)arguments, out exception);
            Il2CppInterop.Runtime.Il2CppException.RaiseExceptionIfNecessary(exception);
        }

        /// <summary>
        /// Builds a new object in two steps: il2cpp_object_new allocates the native instance and
        /// the pointer constructor wraps it, then the native parameterless constructor runs on it;
        /// without the invoke the native constructor's work would not happen.
        /// </summary>
        [Il2CppInterop.Common.Attributes.CallerCount(290)]
        [Il2CppInterop.Common.Attributes.CachedScanResults(RefRangeStart = 19025, RefRangeEnd = 19315, XrefRangeStart = 19025, XrefRangeEnd = 19315, MetadataInitTokenRva = 0, MetadataInitFlagRva = 0)]
        public unsafe ProgressorAdapter() : this(Il2CppInterop.Runtime.IL2CPP.il2cpp_object_new(Il2CppInterop.Runtime.Il2CppClassPointerStore<ProgressorAdapter>.NativeClassPtr))
        {
            System.IntPtr exception;
            Il2CppInterop.Runtime.IL2CPP.il2cpp_runtime_invoke(ProgressorAdapter.NativeMethodInfoPtr__ctor_Public_Void_0, Il2CppInterop.Runtime.IL2CPP.Il2CppObjectBaseToPtrNotNull(this), null, out exception);
            Il2CppInterop.Runtime.Il2CppException.RaiseExceptionIfNecessary(exception);
        }
        static ProgressorAdapter()
        {
            // The class is found by assembly, namespace and name, and class_init runs before the
            // field and method lookups that depend on it.
            Il2CppInterop.Runtime.Il2CppClassPointerStore<ProgressorAdapter>.NativeClassPtr = Il2CppInterop.Runtime.IL2CPP.GetIl2CppClass("ST.Scene.InterfaceAdapters.dll", "ST.Scene.Components", "ProgressorAdapter");
            Il2CppInterop.Runtime.IL2CPP.il2cpp_runtime_class_init(Il2CppInterop.Runtime.Il2CppClassPointerStore<ProgressorAdapter>.NativeClassPtr);
            ProgressorAdapter.NativeFieldInfoPtr_progressor = Il2CppInterop.Runtime.IL2CPP.GetIl2CppField(Il2CppInterop.Runtime.Il2CppClassPointerStore<ProgressorAdapter>.NativeClassPtr, "progressor");
            ProgressorAdapter.NativeFieldInfoPtr_loadedEvent = Il2CppInterop.Runtime.IL2CPP.GetIl2CppField(Il2CppInterop.Runtime.Il2CppClassPointerStore<ProgressorAdapter>.NativeClassPtr, "loadedEvent");
            ProgressorAdapter.NativeFieldInfoPtr_isLoaded = Il2CppInterop.Runtime.IL2CPP.GetIl2CppField(Il2CppInterop.Runtime.Il2CppClassPointerStore<ProgressorAdapter>.NativeClassPtr, "isLoaded");
            // Methods are resolved by their metadata token, not by name.
            ProgressorAdapter.NativeMethodInfoPtr_Report_Public_Virtual_Final_New_Void_Single_0 = Il2CppInterop.Runtime.IL2CPP.GetIl2CppMethodByToken(Il2CppInterop.Runtime.Il2CppClassPointerStore<ProgressorAdapter>.NativeClassPtr, 100663384);
            ProgressorAdapter.NativeMethodInfoPtr_SendFirstLoadedEvent_Public_Void_0 = Il2CppInterop.Runtime.IL2CPP.GetIl2CppMethodByToken(Il2CppInterop.Runtime.Il2CppClassPointerStore<ProgressorAdapter>.NativeClassPtr, 100663385);
            ProgressorAdapter.NativeMethodInfoPtr__ctor_Public_Void_0 = Il2CppInterop.Runtime.IL2CPP.GetIl2CppMethodByToken(Il2CppInterop.Runtime.Il2CppClassPointerStore<ProgressorAdapter>.NativeClassPtr, 100663386);
        }
        /// <summary>
        /// Wraps an existing native object without running any native constructor; the getters
        /// below build their Progressor and UnityEvent wrappers through this same kind of pointer
        /// constructor.
        /// </summary>
        public ProgressorAdapter(System.IntPtr pointer) : base(pointer)
        {
        }
        public unsafe Doozy.Engine.Progress.Progressor progressor
        {
            get
            {
                // The field address is the object's base pointer plus the field offset the runtime
                // reports for the handle.
                byte* field = (byte*)Il2CppInterop.Runtime.IL2CPP.Il2CppObjectBaseToPtrNotNull(this).ToPointer() + (int)Il2CppInterop.Runtime.IL2CPP.il2cpp_field_get_offset(ProgressorAdapter.NativeFieldInfoPtr_progressor);
                System.IntPtr value = *(System.IntPtr*)field;
                // A zero pointer maps to null; otherwise a fresh wrapper is built on every read,
                // so two reads give different managed objects for the same native one.
                return value == System.IntPtr.Zero ? null : new Doozy.Engine.Progress.Progressor(value);
            }
            set
            {
                System.IntPtr ptr = Il2CppInterop.Runtime.IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
                // References are stored through the GC write barrier call rather than a raw store,
                // so the collector sees the new reference; the value goes through
                // Il2CppObjectBaseToPtr, not the not-null form used for this, so null can be
                // written as zero.
                Il2CppInterop.Runtime.IL2CPP.il2cpp_gc_wbarrier_set_field(ptr, new System.IntPtr((byte*)ptr.ToPointer() + (int)Il2CppInterop.Runtime.IL2CPP.il2cpp_field_get_offset(ProgressorAdapter.NativeFieldInfoPtr_progressor)), Il2CppInterop.Runtime.IL2CPP.Il2CppObjectBaseToPtr(value));
            }
        }
        public unsafe UnityEngine.Events.UnityEvent loadedEvent
        {
            get
            {
                byte* field = (byte*)Il2CppInterop.Runtime.IL2CPP.Il2CppObjectBaseToPtrNotNull(this).ToPointer() + (int)Il2CppInterop.Runtime.IL2CPP.il2cpp_field_get_offset(ProgressorAdapter.NativeFieldInfoPtr_loadedEvent);
                System.IntPtr value = *(System.IntPtr*)field;
                // Same null-to-zero mapping as progressor; each read wraps the native event anew.
                return value == System.IntPtr.Zero ? null : new UnityEngine.Events.UnityEvent(value);
            }
            set
            {
                System.IntPtr ptr = Il2CppInterop.Runtime.IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
                Il2CppInterop.Runtime.IL2CPP.il2cpp_gc_wbarrier_set_field(ptr, new System.IntPtr((byte*)ptr.ToPointer() + (int)Il2CppInterop.Runtime.IL2CPP.il2cpp_field_get_offset(ProgressorAdapter.NativeFieldInfoPtr_loadedEvent)), Il2CppInterop.Runtime.IL2CPP.Il2CppObjectBaseToPtr(value));
            }
        }
        public unsafe bool isLoaded
        {
            get
            {
                // A bool is a value field, so it is read and written in place with no wrapper and
                // no write barrier.
                byte* ptr = (byte*)Il2CppInterop.Runtime.IL2CPP.Il2CppObjectBaseToPtrNotNull(this).ToPointer() + (int)Il2CppInterop.Runtime.IL2CPP.il2cpp_field_get_offset(ProgressorAdapter.NativeFieldInfoPtr_isLoaded);
                return *(bool*)(ptr);
            }
            set
            {
                byte* ptr = (byte*)Il2CppInterop.Runtime.IL2CPP.Il2CppObjectBaseToPtrNotNull(this).ToPointer() + (int)Il2CppInterop.Runtime.IL2CPP.il2cpp_field_get_offset(ProgressorAdapter.NativeFieldInfoPtr_isLoaded);
                *(bool*)(ptr) = value;
            }
        }
    }
}
