// Stand-ins for Il2CppInterop's managed side: the base of every wrapper, the class pointer store,
// the exception a native exception becomes, reference arrays and the generator's attributes.
using System;
using System.Runtime.CompilerServices;

namespace Il2CppInterop.Runtime.InteropTypes
{
    public class Il2CppObjectBase
    {
        public Il2CppObjectBase(IntPtr pointer) => Pointer = pointer;

        public IntPtr Pointer { get; internal set; }

        internal T State<T>() where T : class, new() => NativeRuntime.State<T>(Pointer);
    }
}

namespace Il2CppInterop.Runtime.InteropTypes.Arrays
{
    public class Il2CppReferenceArray<T>(T[] items) where T : InteropTypes.Il2CppObjectBase
    {
        internal T[] Items => items;
    }
}

namespace Il2CppInterop.Runtime
{
    /// <summary>
    /// Holds the native class of T. First use runs T's static constructor, which sets it for a
    /// wrapper; for any other type it is the class registered under T's namespace and name.
    /// </summary>
    public static class Il2CppClassPointerStore<T>
    {
        public static IntPtr NativeClassPtr;

        static Il2CppClassPointerStore()
        {
            RuntimeHelpers.RunClassConstructor(typeof(T).TypeHandle);
            if (NativeClassPtr == IntPtr.Zero)
                NativeClassPtr = IL2CPP.GetIl2CppClass(null, typeof(T).Namespace, typeof(T).Name);
        }
    }

    public class Il2CppException(IntPtr exception) : Exception(NativeMessage(exception))
    {
        public static void RaiseExceptionIfNecessary(IntPtr returnedException)
        {
            if (returnedException != IntPtr.Zero)
                throw new Il2CppException(returnedException);
        }

        private static unsafe string NativeMessage(IntPtr exception) =>
            IL2CPP.Il2CppStringToManaged(*(IntPtr*)NativeRuntime.FieldAddress(exception, "_message"));
    }
}

namespace Il2CppInterop.Common.Attributes
{
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Constructor)]
    public class CallerCountAttribute(int count) : Attribute
    {
        public int Count => count;
    }

    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Constructor)]
    public class CachedScanResultsAttribute : Attribute
    {
        public int RefRangeStart, RefRangeEnd, XrefRangeStart, XrefRangeEnd;
        public long MetadataInitTokenRva, MetadataInitFlagRva;
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct)]
    public class ObfuscatedNameAttribute(string originalName) : Attribute
    {
        public string OriginalName => originalName;
    }
}
