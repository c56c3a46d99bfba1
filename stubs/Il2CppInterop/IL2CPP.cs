// Stand-in for Il2CppInterop's IL2CPP class: the runtime's exported functions that the wrappers call,
// working on the object model of NativeRuntime.
using System;
using Il2CppInterop.Runtime.InteropTypes;

namespace Il2CppInterop.Runtime;

public static unsafe class IL2CPP
{
    public static IntPtr GetIl2CppClass(string assemblyName, string namespaze, string className) =>
        NativeRuntime.FindClass(assemblyName, namespaze, className)?.Handle ?? IntPtr.Zero;

    /// <summary>Nested classes are registered under "Outer/Inner" beside the class that holds them.</summary>
    public static IntPtr GetIl2CppNestedType(IntPtr enclosingType, string nestedTypeName) =>
        NativeRuntime.Get<NativeClass>(enclosingType) is { } outer
            ? GetIl2CppClass(outer.Assembly, outer.Namespace, $"{outer.Name}/{nestedTypeName}")
            : IntPtr.Zero;

    /// <summary>The stand-in's classes have no native static constructors: their static slots start at zero.</summary>
    public static void il2cpp_runtime_class_init(IntPtr klass)
    {
    }

    public static IntPtr GetIl2CppField(IntPtr clazz, string fieldName) =>
        NativeRuntime.Get<NativeClass>(clazz)?.FindField(fieldName)?.Handle ?? IntPtr.Zero;

    public static IntPtr GetIl2CppMethodByToken(IntPtr clazz, int token) =>
        NativeRuntime.Get<NativeClass>(clazz)?.ByToken(token)?.Handle ?? IntPtr.Zero;

    public static uint il2cpp_field_get_offset(IntPtr field) => (uint)NativeRuntime.Get<NativeField>(field).Offset;

    public static void il2cpp_field_static_get_value(IntPtr field, void* value) =>
        *(IntPtr*)value = NativeRuntime.Get<NativeField>(field).Slot;

    public static void il2cpp_field_static_set_value(IntPtr field, void* value) =>
        NativeRuntime.Get<NativeField>(field).Slot = (IntPtr)value;

    /// <summary>
    /// The target pointer is written directly here, with no garbage-collector write barrier, unlike
    /// the IL2CPP export, which tells the collector about the store.
    /// </summary>
    public static void il2cpp_gc_wbarrier_set_field(IntPtr obj, IntPtr targetAddress, IntPtr gcObj) =>
        *(IntPtr*)targetAddress = gcObj;

    public static IntPtr il2cpp_object_new(IntPtr klass) => NativeRuntime.New(NativeRuntime.Get<NativeClass>(klass));

    public static IntPtr il2cpp_value_box(IntPtr klass, IntPtr data)
    {
        var obj = il2cpp_object_new(klass);
        var size = NativeRuntime.ClassOf(obj).Size - NativeRuntime.HeaderSize;
        Buffer.MemoryCopy((void*)data, (void*)il2cpp_object_unbox(obj), size, size);
        return obj;
    }

    public static IntPtr il2cpp_object_unbox(IntPtr obj) => obj + NativeRuntime.HeaderSize;

    /// <summary>Runs the method's body; an exception it throws comes back in exc as a native exception.</summary>
    public static IntPtr il2cpp_runtime_invoke(IntPtr method, IntPtr obj, void** param, out IntPtr exc)
    {
        exc = IntPtr.Zero;
        try
        {
            var target = NativeRuntime.Get<NativeMethod>(method) ?? throw new MissingMethodException("No method at this handle.");
            if (target.Body == null)
                throw new MissingMethodException($"{target.Owner.Name}.{target.Name} is abstract.");
            return target.Body(obj, param, target);
        }
        catch (Exception exception)
        {
            exc = NativeRuntime.NewException(exception.Message);
            return IntPtr.Zero;
        }
    }

    /// <summary>The method of the object's class, or of a parent, that implements the given method.</summary>
    public static IntPtr il2cpp_object_get_virtual_method(IntPtr obj, IntPtr method)
    {
        var declared = NativeRuntime.Get<NativeMethod>(method);
        for (var klass = NativeRuntime.ClassOf(obj); klass != null; klass = klass.Parent)
            if (klass.Methods.Find(m => m == declared || m.Overrides == declared) is { } found)
                return found.Handle;
        return IntPtr.Zero;
    }

    /// <summary>
    /// The refclass argument is ignored in this stub, while the IL2CPP export uses it as the
    /// reflected class of the returned method object.
    /// </summary>
    public static IntPtr il2cpp_method_get_object(IntPtr method, IntPtr refclass) =>
        NativeRuntime.Box(NativeRuntime.Get<NativeMethod>(method), NativeRuntime.FindClass("mscorlib.dll", "System.Reflection", "MethodInfo"));

    public static IntPtr il2cpp_method_get_from_reflection(IntPtr method) => NativeRuntime.Unbox<NativeMethod>(method).Handle;

    public static IntPtr il2cpp_class_get_type(IntPtr klass) => NativeRuntime.Get<NativeClass>(klass).TypeHandle;

    public static IntPtr Il2CppObjectBaseToPtr(Il2CppObjectBase obj) => obj?.Pointer ?? IntPtr.Zero;

    public static IntPtr Il2CppObjectBaseToPtrNotNull(Il2CppObjectBase obj) =>
        obj?.Pointer ?? throw new NullReferenceException("Object reference not set to an instance of an object.");

    /// <summary>A native string: the header, the length, then the UTF-16 characters.</summary>
    public static IntPtr ManagedStringToIl2Cpp(string str)
    {
        if (str == null)
            return IntPtr.Zero;
        var native = NativeRuntime.New(NativeRuntime.FindClass("mscorlib.dll", "System", "String"), NativeRuntime.HeaderSize + 4 + 2 * str.Length);
        *(int*)(native + NativeRuntime.HeaderSize) = str.Length;
        fixed (char* chars = str)
            Buffer.MemoryCopy(chars, (void*)(native + NativeRuntime.HeaderSize + 4), 2 * str.Length, 2 * str.Length);
        return native;
    }

    public static string Il2CppStringToManaged(IntPtr il2CppString) =>
        il2CppString == IntPtr.Zero
            ? null
            : new string((char*)(il2CppString + NativeRuntime.HeaderSize + 4), 0, *(int*)(il2CppString + NativeRuntime.HeaderSize));

    /// <summary>A wrapper of type T over the object a native call returned; zero gives null.</summary>
    public static T PointerToValueGeneric<T>(IntPtr objectPointer, bool isFieldPointer, bool valueTypeWouldBeBoxed) =>
        objectPointer == IntPtr.Zero ? default : (T)Activator.CreateInstance(typeof(T), objectPointer);
}
