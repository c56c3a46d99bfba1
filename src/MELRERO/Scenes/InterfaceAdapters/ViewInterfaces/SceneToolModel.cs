/*
 * Wraps a native value type with a scene Name and an IsSubScene flag, the element type that
 * GetAllScene yields. The static constructor initializes the class and caches both field handles.
 * Each property uses its handle to find the field at a byte offset from the wrapper's pointer and
 * reads or writes it in place.
 */
using Il2CppInterop.Runtime;
using System;
namespace MELRERO.Scenes.InterfaceAdapters.ViewInterfaces;

public sealed class SceneToolModel : Il2CppSystem.ValueType
{

/// <summary>
/// Wraps an existing native pointer, and all property access reads and writes memory at that
/// address.
/// </summary>
public SceneToolModel(IntPtr pointer) : base(pointer) { }

	private static readonly System.IntPtr NativeFieldInfoPtr_Name;

	private static readonly System.IntPtr NativeFieldInfoPtr_IsSubScene;

	private static readonly System.IntPtr NativeMethodInfoPtr__ctor_Public_Void_String_Boolean_0;

	static SceneToolModel()
	{
		Il2CppClassPointerStore<SceneToolModel>.NativeClassPtr = IL2CPP.GetIl2CppClass("MELRERO.Scene.InterfaceAdapters.dll", "MELRERO.Scenes.InterfaceAdapters.ViewInterfaces", "SceneToolModel");
		IL2CPP.il2cpp_runtime_class_init(Il2CppClassPointerStore<SceneToolModel>.NativeClassPtr);
		NativeFieldInfoPtr_Name = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<SceneToolModel>.NativeClassPtr, "Name");
		NativeFieldInfoPtr_IsSubScene = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<SceneToolModel>.NativeClassPtr, "IsSubScene");
		NativeMethodInfoPtr__ctor_Public_Void_String_Boolean_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<SceneToolModel>.NativeClassPtr, 100663346);
	}

	public unsafe string Name
	{
		get
		{
			var __pointer = IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
			var __fieldPtr = (IntPtr)((byte*)__pointer + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr_Name));
			// Converts the native string pointer into a new managed string on every read, so
			// changes to the native field show up on the next read.
			return IL2CPP.Il2CppStringToManaged(*(System.IntPtr*)__fieldPtr);
		}
		set
		{
			var __pointer = IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
			var __fieldPtr = (IntPtr)((byte*)__pointer + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr_Name));
			// Converts the value into a new native string and stores it through the write barrier,
			// since the field holds a collected reference.
			IL2CPP.il2cpp_gc_wbarrier_set_field(__pointer, __fieldPtr, IL2CPP.ManagedStringToIl2Cpp(value));
		}
	}

	public unsafe bool IsSubScene
	{
		get
		{
			var __pointer = IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
			var __fieldPtr = (IntPtr)((byte*)__pointer + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr_IsSubScene));
			// Reads the flag straight from memory. Unlike Name, it is a plain value and not a
			// reference.
			return *(bool*)__fieldPtr;
		}
		set
		{
			var __pointer = IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
			// The setter writes the flag in place without a write barrier, because no collected
			// reference is involved.
			var __fieldPtr = (IntPtr)((byte*)__pointer + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr_IsSubScene));
			*(bool*)__fieldPtr = value;
		}
	}
}
