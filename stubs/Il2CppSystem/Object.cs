// Stand-in for mscorlib as IL2CPP sees it: wrappers over native objects of the runtime stand-in.
using System;
using System.Collections;
using System.Linq;
using Il2CppInterop.Runtime;
using Il2CppInterop.Runtime.InteropTypes;
using Il2CppInterop.Runtime.InteropTypes.Arrays;

namespace Il2CppSystem
{
    public class Object : Il2CppObjectBase
    {
        public Object(IntPtr pointer) : base(pointer)
        {
        }

        /// <summary>A stand-in type made on the managed side gets a native object of its nearest native class.</summary>
        public Object() : base(IntPtr.Zero) => Pointer = NativeRuntime.New(NativeRuntime.FindClass(GetType()));
    }

    public class ValueType(IntPtr pointer) : Object(pointer);

    public class Type(IntPtr pointer) : Object(pointer)
    {
        public static Type internal_from_handle(IntPtr handle) =>
            new(NativeRuntime.Box(NativeRuntime.Get<NativeClass>(handle), NativeRuntime.FindClass("mscorlib.dll", "System", "Type")));
    }
}

namespace Il2CppSystem.Reflection
{
    public class MethodInfo(IntPtr pointer) : Object(pointer)
    {
        /// <summary>The method closed over the given types, as a new reflection object.</summary>
        public MethodInfo MakeGenericMethod(Il2CppReferenceArray<Type> typeArguments)
        {
            var closed = NativeRuntime.Unbox<NativeMethod>(Pointer).Close(
                typeArguments.Items.Select(t => NativeRuntime.Unbox<NativeClass>(t.Pointer).Handle).ToArray());
            return new MethodInfo(IL2CPP.il2cpp_method_get_object(closed.Handle, IntPtr.Zero));
        }
    }
}

namespace Il2CppSystem.Collections.Generic
{
    /// <summary>Enumerates the items of a native list, each as a T over its object.</summary>
    public class IEnumerable<T>(IntPtr pointer) : Il2CppObjectBase(pointer), System.Collections.Generic.IEnumerable<T>
    {
        public System.Collections.Generic.IEnumerator<T> GetEnumerator() =>
            NativeRuntime.Unbox<System.Collections.Generic.List<IntPtr>>(Pointer)
                .Select(item => IL2CPP.PointerToValueGeneric<T>(item, false, true)).GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}

namespace Il2CppSystem.Runtime.CompilerServices
{
    public class IAsyncStateMachine(IntPtr pointer) : Il2CppObjectBase(pointer);
}
