// Stand-in for the IL2CPP runtime that the game's native code provides. A small object model:
// classes, fields and methods are handles the runtime hands out, objects live in unmanaged memory
// with a 16-byte header (class first) and their fields at the offsets the classes report.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;

namespace Il2CppInterop.Runtime;

internal unsafe delegate IntPtr NativeBody(IntPtr self, void** args, NativeMethod method);

internal sealed class NativeClass(string assembly, string ns, string name, NativeClass parent, int valueSize)
{
    public readonly string Assembly = assembly, Namespace = ns, Name = name;
    public readonly NativeClass Parent = parent;
    public readonly List<NativeField> Fields = new();
    public readonly List<NativeMethod> Methods = new();
    public int Size = valueSize >= 0 ? NativeRuntime.HeaderSize + valueSize : parent?.Size ?? NativeRuntime.HeaderSize;
    public IntPtr Handle, TypeHandle;

    public NativeClass Field(string fieldName, int size = 8, bool isStatic = false)
    {
        var field = new NativeField(fieldName, isStatic ? 0 : Size);
        field.Handle = NativeRuntime.NewHandle(field);
        if (!isStatic)
            Size += (size + 7) & ~7;
        Fields.Add(field);
        return this;
    }

    public NativeClass Method(int token, string methodName, NativeBody body, NativeMethod overrides = null)
    {
        var method = new NativeMethod(this, token, methodName, body, overrides, []);
        method.Handle = NativeRuntime.NewHandle(method);
        Methods.Add(method);
        return this;
    }

    public NativeField FindField(string fieldName) => Fields.Find(f => f.Name == fieldName) ?? Parent?.FindField(fieldName);

    public NativeMethod ByToken(int token) => Methods.Find(m => m.Token == token);

    public NativeMethod ByName(string methodName) => Methods.Find(m => m.Name == methodName);
}

/// <summary>An instance field at its offset, or a static field with its one slot.</summary>
internal sealed class NativeField(string name, int offset)
{
    public readonly string Name = name;
    public readonly int Offset = offset;
    public IntPtr Slot, Handle;
}

internal sealed class NativeMethod(NativeClass owner, int token, string name, NativeBody body, NativeMethod overrides, IntPtr[] typeArguments)
{
    public readonly NativeClass Owner = owner;
    public readonly int Token = token;
    public readonly string Name = name;
    public readonly NativeBody Body = body;
    public readonly NativeMethod Overrides = overrides;
    /// <summary>The classes a generic method was closed over; empty for an open or plain method.</summary>
    public readonly IntPtr[] TypeArguments = typeArguments;
    public IntPtr Handle;

    public NativeMethod Close(IntPtr[] types)
    {
        var closed = new NativeMethod(Owner, Token, Name, Body, Overrides, types);
        closed.Handle = NativeRuntime.NewHandle(closed);
        return closed;
    }
}

internal static unsafe class NativeRuntime
{
    public const int HeaderSize = 16;

    private static long lastHandle = 0x1000;
    private static readonly ConcurrentDictionary<IntPtr, object> Handles = new();
    private static readonly List<NativeClass> Classes = new();

    /// <summary>
    /// Managed state of the engine and library stand-ins, one entry per native object and state type,
    /// so a wrapper made from a pointer sees the same object as the one that made it.
    /// </summary>
    public static readonly ConcurrentDictionary<(IntPtr, Type), object> States = new();

    static NativeRuntime() => GameAssembly.Natives.Load();

    public static IntPtr NewHandle(object target)
    {
        var handle = (IntPtr)Interlocked.Add(ref lastHandle, 16);
        Handles[handle] = target;
        return handle;
    }

    public static NativeClass Class(string assembly, string ns, string name, NativeClass parent = null, int valueSize = -1)
    {
        var klass = new NativeClass(assembly, ns, name, parent, valueSize);
        klass.Handle = NewHandle(klass);
        klass.TypeHandle = NewHandle(klass);
        lock (Classes)
            Classes.Add(klass);
        return klass;
    }

    public static T Get<T>(IntPtr handle) where T : class => Handles.GetValueOrDefault(handle) as T;

    public static NativeClass FindClass(string assembly, string ns, string name)
    {
        lock (Classes)
            return Classes.Find(k => (assembly == null || k.Assembly == assembly) && k.Namespace == ns && k.Name == name);
    }

    /// <summary>The native class of a managed stand-in type: its own, else its nearest parent's.</summary>
    public static NativeClass FindClass(Type type)
    {
        for (; type != null; type = type.BaseType)
            if (FindClass(null, type.Namespace, type.Name) is { } klass)
                return klass;
        return null;
    }

    public static IntPtr FieldAddress(IntPtr obj, string field) => obj + ClassOf(obj).FindField(field).Offset;

    public static NativeClass ClassOf(IntPtr obj) =>
        obj == IntPtr.Zero ? throw new NullReferenceException("Object reference not set to an instance of an object.") : Get<NativeClass>(*(IntPtr*)obj);

    public static IntPtr New(NativeClass klass, int size = 0)
    {
        size = Math.Max(size, klass.Size);
        var obj = Marshal.AllocHGlobal(size);
        NativeMemory.Clear((void*)obj, (nuint)size);
        *(IntPtr*)obj = klass.Handle;
        return obj;
    }

    public static IntPtr Clone(IntPtr obj)
    {
        var klass = ClassOf(obj);
        var copy = New(klass);
        Buffer.MemoryCopy((void*)(obj + HeaderSize), (void*)(copy + HeaderSize), klass.Size - HeaderSize, klass.Size - HeaderSize);
        return copy;
    }

    public static T State<T>(IntPtr obj) where T : class, new() => (T)States.GetOrAdd((obj, typeof(T)), _ => new T());

    /// <summary>A native object, of T's class unless another is given, that carries a managed value.</summary>
    public static IntPtr Box<T>(T value, NativeClass klass = null)
    {
        var obj = New(klass ?? FindClass(typeof(T)));
        States[(obj, typeof(T))] = value;
        return obj;
    }

    public static T Unbox<T>(IntPtr obj) => (T)States[(obj, typeof(T))];

    public static IntPtr NewList(IEnumerable<IntPtr> items) =>
        Box(items.ToList(), FindClass("mscorlib.dll", "System.Collections.Generic", "List`1"));

    public static IntPtr NewException(string message)
    {
        var exception = New(FindClass("mscorlib.dll", "System", "Exception"));
        *(IntPtr*)FieldAddress(exception, "_message") = IL2CPP.ManagedStringToIl2Cpp(message);
        return exception;
    }

    public static IntPtr Invoke(NativeMethod method, IntPtr self, params IntPtr[] args)
    {
        fixed (IntPtr* arguments = args)
        {
            var result = IL2CPP.il2cpp_runtime_invoke(method?.Handle ?? IntPtr.Zero, self, (void**)arguments, out var exception);
            Il2CppException.RaiseExceptionIfNecessary(exception);
            return result;
        }
    }
}
