/*
 * Exposes a native IL2CPP SceneContextRegistryStudy component to managed code. Start forwards to
 * the native Start method, and _sceneContextRegistry reads and writes the native field holding a
 * Zenject SceneContextRegistry. Handles for the class, the field and both methods are resolved
 * once in the static constructor before any member can use them.
 */
using Zenject;
using UnityEngine;

namespace ST.Scene.Components
{
    public class SceneContextRegistryStudy : MonoBehaviour
    {
        private static readonly System.IntPtr NativeFieldInfoPtr__sceneContextRegistry;
        
        private static readonly System.IntPtr NativeMethodInfoPtr_Start_Private_Void_0;
        
        private static readonly System.IntPtr NativeMethodInfoPtr__ctor_Public_Void_0;

        [Il2CppInterop.Common.Attributes.CallerCount(0)]
        [Il2CppInterop.Common.Attributes.CachedScanResults(RefRangeStart = 0, RefRangeEnd = 0, XrefRangeStart = 880437, XrefRangeEnd = 880443, MetadataInitTokenRva = 0, MetadataInitFlagRva = 0)]
        public unsafe void Start()
        {
            Il2CppInterop.Runtime.IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
            System.IntPtr exception;
            // Calls the native Start with no arguments; any native exception is returned through
            // the out parameter and rethrown on the next line.
            Il2CppInterop.Runtime.IL2CPP.il2cpp_runtime_invoke(SceneContextRegistryStudy.NativeMethodInfoPtr_Start_Private_Void_0, Il2CppInterop.Runtime.IL2CPP.Il2CppObjectBaseToPtrNotNull(this), null, out exception);
            Il2CppInterop.Runtime.Il2CppException.RaiseExceptionIfNecessary(exception);
        }

        /// <summary>
        /// Allocates a native instance, wraps it, then runs the native constructor on it, in the
        /// same two steps as ProgressorAdapter.
        /// </summary>
        [Il2CppInterop.Common.Attributes.CallerCount(290)]
        [Il2CppInterop.Common.Attributes.CachedScanResults(RefRangeStart = 19025, RefRangeEnd = 19315, XrefRangeStart = 19025, XrefRangeEnd = 19315, MetadataInitTokenRva = 0, MetadataInitFlagRva = 0)]
        public unsafe SceneContextRegistryStudy() : this(Il2CppInterop.Runtime.IL2CPP.il2cpp_object_new(Il2CppInterop.Runtime.Il2CppClassPointerStore<SceneContextRegistryStudy>.NativeClassPtr))
        {
            System.IntPtr exception;
            Il2CppInterop.Runtime.IL2CPP.il2cpp_runtime_invoke(SceneContextRegistryStudy.NativeMethodInfoPtr__ctor_Public_Void_0, Il2CppInterop.Runtime.IL2CPP.Il2CppObjectBaseToPtrNotNull(this), null, out exception);
            Il2CppInterop.Runtime.Il2CppException.RaiseExceptionIfNecessary(exception);
        }
        static SceneContextRegistryStudy()
        {
            Il2CppInterop.Runtime.Il2CppClassPointerStore<SceneContextRegistryStudy>.NativeClassPtr = Il2CppInterop.Runtime.IL2CPP.GetIl2CppClass("ST.Scene.InterfaceAdapters.dll", "ST.Scene.Components", "SceneContextRegistryStudy");
            Il2CppInterop.Runtime.IL2CPP.il2cpp_runtime_class_init(Il2CppInterop.Runtime.Il2CppClassPointerStore<SceneContextRegistryStudy>.NativeClassPtr);
            // The field is found by its native name, while the two methods below are resolved by
            // metadata token.
            SceneContextRegistryStudy.NativeFieldInfoPtr__sceneContextRegistry = Il2CppInterop.Runtime.IL2CPP.GetIl2CppField(Il2CppInterop.Runtime.Il2CppClassPointerStore<SceneContextRegistryStudy>.NativeClassPtr, "_sceneContextRegistry");
            SceneContextRegistryStudy.NativeMethodInfoPtr_Start_Private_Void_0 = Il2CppInterop.Runtime.IL2CPP.GetIl2CppMethodByToken(Il2CppInterop.Runtime.Il2CppClassPointerStore<SceneContextRegistryStudy>.NativeClassPtr, 100663387);
            SceneContextRegistryStudy.NativeMethodInfoPtr__ctor_Public_Void_0 = Il2CppInterop.Runtime.IL2CPP.GetIl2CppMethodByToken(Il2CppInterop.Runtime.Il2CppClassPointerStore<SceneContextRegistryStudy>.NativeClassPtr, 100663388);
        }
        /// <summary>
        /// Wraps an existing native pointer without calling the native constructor.
        /// </summary>
        public SceneContextRegistryStudy(System.IntPtr pointer) : base(pointer)
        {
        }
        public unsafe Zenject.SceneContextRegistry _sceneContextRegistry
        {
            get
            {
                byte* field = (byte*)Il2CppInterop.Runtime.IL2CPP.Il2CppObjectBaseToPtrNotNull(this).ToPointer() + (int)Il2CppInterop.Runtime.IL2CPP.il2cpp_field_get_offset(SceneContextRegistryStudy.NativeFieldInfoPtr__sceneContextRegistry);
                System.IntPtr value = *(System.IntPtr*)field;
                // Zero maps to null; otherwise each read builds a new SceneContextRegistry wrapper
                // around the stored pointer.
                return value == System.IntPtr.Zero ? null : new Zenject.SceneContextRegistry(value);
            }
            set
            {
                System.IntPtr ptr = Il2CppInterop.Runtime.IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
                // Stores through the GC write barrier; a null value is written as a zero pointer.
                Il2CppInterop.Runtime.IL2CPP.il2cpp_gc_wbarrier_set_field(ptr, new System.IntPtr((byte*)ptr.ToPointer() + (int)Il2CppInterop.Runtime.IL2CPP.il2cpp_field_get_offset(SceneContextRegistryStudy.NativeFieldInfoPtr__sceneContextRegistry)), Il2CppInterop.Runtime.IL2CPP.Il2CppObjectBaseToPtr(value));
            }
        }
    }
}
