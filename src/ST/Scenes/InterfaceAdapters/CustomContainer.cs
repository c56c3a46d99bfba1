/*
 * Wraps a native object holding a Zenject DiContainer, letting managed code build one around a
 * container and resolve types from it. The static constructor caches the native class, the
 * container field handle and the open generic Resolve method. A nested generic class turns that
 * open method into a closed one for each type argument on first use. Resolve calls the closed
 * method with no arguments, rethrows native exceptions and converts the returned pointer to T.
 */
using System;
using System.Runtime.CompilerServices;
using Il2CppInterop.Common.Attributes;
using Il2CppInterop.Runtime;
using Il2CppInterop.Runtime.InteropTypes.Arrays;
using ST.Scenes.ApplicationBusinessRules;
using Zenject;

namespace ST.Scenes.InterfaceAdapters;

public class CustomContainer : Il2CppSystem.Object
{
	private static readonly nint NativeFieldInfoPtr__diContainer;

	private static readonly nint NativeMethodInfoPtr__ctor_Public_Void_DiContainer_0;

	private static readonly nint NativeMethodInfoPtr_Resolve_Public_Virtual_Final_New_T_0;

	/// <summary>
	/// Allocates the native object, then runs its native constructor with the given container,
	/// following the same allocate-then-invoke order as the other wrappers.
	/// </summary>
	[CallerCount(152)]
	[CachedScanResults(RefRangeStart = 37580, RefRangeEnd = 37732, XrefRangeStart = 37580, XrefRangeEnd = 37732, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
	public unsafe CustomContainer(DiContainer diContainer)
		: this(IL2CPP.il2cpp_object_new(Il2CppClassPointerStore<CustomContainer>.NativeClassPtr))
	{
		nint ptr = default(nint);
		IntPtr* ptr2 = stackalloc IntPtr[1];
		*ptr2 = IL2CPP.Il2CppObjectBaseToPtr(diContainer);
		IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr__ctor_Public_Void_DiContainer_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)ptr2, out ptr);
		Il2CppException.RaiseExceptionIfNecessary(ptr);
	}

	[CallerCount(0)]
	[CachedScanResults(RefRangeStart = 0, RefRangeEnd = 0, XrefRangeStart = 879826, XrefRangeEnd = 879832, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
	public virtual unsafe T Resolve<T>()
	{
		IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
		nint ptr = default(nint);
		// Reading Pointer for a new T runs the nested class's initializer, which needs the open
		// Resolve handle that this type's static constructor has already set.
		nint ptr2 = IL2CPP.il2cpp_runtime_invoke(MethodInfoStoreGeneric_Resolve_Public_Virtual_Final_New_T_0<T>.Pointer, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), null, out ptr);
		Il2CppException.RaiseExceptionIfNecessary(ptr);
		// Converts the raw native result into a managed value of type T.
		return IL2CPP.PointerToValueGeneric<T>(ptr2, false, true);
	}

	static CustomContainer()
	{
		Il2CppClassPointerStore<CustomContainer>.NativeClassPtr = IL2CPP.GetIl2CppClass("ST.Scene.InterfaceAdapters.dll", "ST.Scenes.InterfaceAdapters", "CustomContainer");
		IL2CPP.il2cpp_runtime_class_init(Il2CppClassPointerStore<CustomContainer>.NativeClassPtr);
		// Handle for the native container field, used by the _diContainer property to find its
		// offset.
		NativeFieldInfoPtr__diContainer = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<CustomContainer>.NativeClassPtr, "_diContainer");
		NativeMethodInfoPtr__ctor_Public_Void_DiContainer_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<CustomContainer>.NativeClassPtr, 100663301);
		NativeMethodInfoPtr_Resolve_Public_Virtual_Final_New_T_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<CustomContainer>.NativeClassPtr, 100663302);
	}

	public CustomContainer(IntPtr pointer)
		: base(pointer)
	{
	}

	public unsafe DiContainer _diContainer
	{
		get
		{
			nint fieldPtr = IL2CPP.Il2CppObjectBaseToPtrNotNull(this) + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr__diContainer);
			nint valuePtr = *(nint*)fieldPtr;
			// A zero reference yields null instead of a wrapper.
			return valuePtr == 0 ? null : new DiContainer(valuePtr);
		}
		set
		{
			nint objectPtr = IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
			IL2CPP.il2cpp_gc_wbarrier_set_field(objectPtr, objectPtr + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr__diContainer), IL2CPP.Il2CppObjectBaseToPtr(value));
		}
	}

	/// <summary>
	/// C# keeps a separate static field for each T, so the closed generic method is built once per
	/// type argument; calling Resolve&lt;A&gt;() twice builds it only the first time.
	/// </summary>
	private sealed class MethodInfoStoreGeneric_Resolve_Public_Virtual_Final_New_T_0<T>
	{
		/// <summary>
		/// Gets a reflection object for the open method, closes it over T's native type with
		/// MakeGenericMethod, then turns it back into a native method pointer.
		/// </summary>
		internal static nint Pointer = IL2CPP.il2cpp_method_get_from_reflection(IL2CPP.Il2CppObjectBaseToPtrNotNull(new Il2CppSystem.Reflection.MethodInfo(IL2CPP.il2cpp_method_get_object(NativeMethodInfoPtr_Resolve_Public_Virtual_Final_New_T_0, Il2CppClassPointerStore<CustomContainer>.NativeClassPtr)).MakeGenericMethod(new Il2CppReferenceArray<Il2CppSystem.Type>(new Il2CppSystem.Type[1] { Il2CppSystem.Type.internal_from_handle(IL2CPP.il2cpp_class_get_type(Il2CppClassPointerStore<T>.NativeClassPtr)) }))));
	}
}
