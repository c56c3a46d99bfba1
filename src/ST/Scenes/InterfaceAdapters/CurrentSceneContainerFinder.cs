/*
 * Wraps a native IL2CPP object so that managed code can build it and ask it for custom containers.
 * The static constructor resolves the native class, three field handles and four method handles
 * once, and the other members reach native code through those cached handles. Each method fills a
 * stack array with native argument pointers, calls il2cpp_runtime_invoke, rethrows any native
 * exception, and wraps a non-zero result in a managed ICustomContainer or returns null. The three
 * properties read and write the native object's fields directly at their runtime offsets.
 */
using System;
using System.Runtime.CompilerServices;
using Il2CppInterop.Common.Attributes;
using Il2CppInterop.Runtime;
using ST.Scenes.ApplicationBusinessRules;
using Zenject;

namespace ST.Scenes.InterfaceAdapters;

public class CurrentSceneContainerFinder : Il2CppSystem.Object
{
	/// <summary>
	/// Field handle set in the static constructor; the property of the same name uses it to look up
	/// the field's byte offset.
	/// </summary>
	private static readonly nint NativeFieldInfoPtr__sceneContextRegistry;

	private static readonly nint NativeFieldInfoPtr__baseCombatContractName;

	private static readonly nint NativeFieldInfoPtr__objectSceneContractName;

	/// <summary>
	/// Method handles set in the static constructor and passed to il2cpp_runtime_invoke; each is
	/// zero until that constructor has run.
	/// </summary>
	private static readonly nint NativeMethodInfoPtr__ctor_Public_Void_SceneContextRegistry_String_String_0;

	private static readonly nint NativeMethodInfoPtr_GetCustomContainer_Public_Virtual_Final_New_ICustomContainer_String_0;

	private static readonly nint NativeMethodInfoPtr_GetBaseCombatContainer_Public_Virtual_Final_New_ICustomContainer_0;

	private static readonly nint NativeMethodInfoPtr_GetObjectSceneContainer_Public_Virtual_Final_New_ICustomContainer_0;

	/// <summary>
	/// Allocates an empty native object through the pointer constructor, then runs the native
	/// constructor on it with the three arguments, so a native constructor failure is raised after
	/// the object already exists.
	/// </summary>
	[CallerCount(16)]
	[CachedScanResults(RefRangeStart = 370465, RefRangeEnd = 370481, XrefRangeStart = 370465, XrefRangeEnd = 370481, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
	public unsafe CurrentSceneContainerFinder(SceneContextRegistry sceneContextRegistry, string baseCombatContractName, string objectSceneContractName)
		: this(IL2CPP.il2cpp_object_new(Il2CppClassPointerStore<CurrentSceneContainerFinder>.NativeClassPtr))
	{
		nint ptr = default(nint);
		// Slots follow the native signature order (registry, base-combat name, object-scene name);
		// swapping them would pass the names to the wrong parameters.
		IntPtr* ptr2 = stackalloc IntPtr[3];
		*ptr2 = IL2CPP.Il2CppObjectBaseToPtr(sceneContextRegistry);
		ptr2[1] = IL2CPP.ManagedStringToIl2Cpp(baseCombatContractName);
		ptr2[2] = IL2CPP.ManagedStringToIl2Cpp(objectSceneContractName);
		// The out value receives a native exception pointer, which stays zero when the call
		// succeeds.
		IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr__ctor_Public_Void_SceneContextRegistry_String_String_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)ptr2, out ptr);
		Il2CppException.RaiseExceptionIfNecessary(ptr);
	}

	[CallerCount(2)]
	[CachedScanResults(RefRangeStart = 879822, RefRangeEnd = 879824, XrefRangeStart = 879791, XrefRangeEnd = 879822, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
	public virtual unsafe ICustomContainer? GetCustomContainer(string targetContractName)
	{
		IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
		nint ptr = default(nint);
		IntPtr* ptr2 = stackalloc IntPtr[1];
		*ptr2 = IL2CPP.ManagedStringToIl2Cpp(targetContractName);
		IntPtr intPtr = IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr_GetCustomContainer_Public_Virtual_Final_New_ICustomContainer_String_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)ptr2, out ptr);
		Il2CppException.RaiseExceptionIfNecessary(ptr);
		// A zero return means the native method returned null, so callers get null rather than a
		// wrapper around an empty pointer.
		return intPtr == IntPtr.Zero ? null : new ICustomContainer(intPtr);
	}

	[CallerCount(0)]
	[CachedScanResults(RefRangeStart = 0, RefRangeEnd = 0, XrefRangeStart = 879824, XrefRangeEnd = 879825, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
	public virtual unsafe ICustomContainer? GetBaseCombatContainer()
	{
		IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
		nint ptr = default(nint);
		// A null argument array is passed because the native method takes no parameters.
		nint intPtr = IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr_GetBaseCombatContainer_Public_Virtual_Final_New_ICustomContainer_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), null, out ptr);
		Il2CppException.RaiseExceptionIfNecessary(ptr);
		// Same null mapping as GetCustomContainer.
		return intPtr == 0 ? null : new ICustomContainer(intPtr);
	}

	[CallerCount(0)]
	[CachedScanResults(RefRangeStart = 0, RefRangeEnd = 0, XrefRangeStart = 879825, XrefRangeEnd = 879826, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
	public virtual unsafe ICustomContainer? GetObjectSceneContainer()
	{
		IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
		nint ptr = default(nint);
		nint intPtr = IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr_GetObjectSceneContainer_Public_Virtual_Final_New_ICustomContainer_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), null, out ptr);
		Il2CppException.RaiseExceptionIfNecessary(ptr);
		return intPtr == 0 ? null : new ICustomContainer(intPtr);
	}

	/// <summary>
	/// Runs once before first use; the class pointer must be stored first because class init and
	/// every field and method lookup below take it.
	/// </summary>
	static CurrentSceneContainerFinder()
	{
		Il2CppClassPointerStore<CurrentSceneContainerFinder>.NativeClassPtr = IL2CPP.GetIl2CppClass("ST.Scene.InterfaceAdapters.dll", "ST.Scenes.InterfaceAdapters", "CurrentSceneContainerFinder");
		// Runs the native class's static initializer before any of its fields or methods are
		// touched.
		IL2CPP.il2cpp_runtime_class_init(Il2CppClassPointerStore<CurrentSceneContainerFinder>.NativeClassPtr);
		NativeFieldInfoPtr__sceneContextRegistry = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<CurrentSceneContainerFinder>.NativeClassPtr, "_sceneContextRegistry");
		NativeFieldInfoPtr__baseCombatContractName = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<CurrentSceneContainerFinder>.NativeClassPtr, "_baseCombatContractName");
		NativeFieldInfoPtr__objectSceneContractName = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<CurrentSceneContainerFinder>.NativeClassPtr, "_objectSceneContractName");
		// Methods are found by metadata token, not by name, so each handle is tied to one specific
		// native method.
		NativeMethodInfoPtr__ctor_Public_Void_SceneContextRegistry_String_String_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<CurrentSceneContainerFinder>.NativeClassPtr, 100663297);
		NativeMethodInfoPtr_GetCustomContainer_Public_Virtual_Final_New_ICustomContainer_String_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<CurrentSceneContainerFinder>.NativeClassPtr, 100663298);
		NativeMethodInfoPtr_GetBaseCombatContainer_Public_Virtual_Final_New_ICustomContainer_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<CurrentSceneContainerFinder>.NativeClassPtr, 100663299);
		NativeMethodInfoPtr_GetObjectSceneContainer_Public_Virtual_Final_New_ICustomContainer_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<CurrentSceneContainerFinder>.NativeClassPtr, 100663300);
	}

	/// <summary>
	/// Wraps an existing native object without running its native constructor; the public
	/// constructor chains here after allocation.
	/// </summary>
	public CurrentSceneContainerFinder(IntPtr pointer)
		: base(pointer)
	{
	}

	public unsafe SceneContextRegistry _sceneContextRegistry
	{
		get
		{
			// Field address is object base plus field offset, e.g. an object at 0x1000 with offset
			// 0x10 reads the reference stored at 0x1010.
			nint fieldPtr = IL2CPP.Il2CppObjectBaseToPtrNotNull(this) + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr__sceneContextRegistry);
			nint valuePtr = *(nint*)fieldPtr;
			return valuePtr == 0 ? null : new SceneContextRegistry(valuePtr);
		}
		set
		{
			nint objectPtr = IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
			// The store goes through the GC write barrier so the collector tracks the new
			// reference; a raw pointer write could leave it unseen.
			IL2CPP.il2cpp_gc_wbarrier_set_field(objectPtr, objectPtr + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr__sceneContextRegistry), IL2CPP.Il2CppObjectBaseToPtr(value));
		}
	}

	public unsafe string _baseCombatContractName
	{
		get
		{
			nint fieldPtr = IL2CPP.Il2CppObjectBaseToPtrNotNull(this) + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr__baseCombatContractName);
			// Converts the native string to a new managed string on every get, so repeated reads
			// do not return the same instance.
			return IL2CPP.Il2CppStringToManaged(*(nint*)fieldPtr);
		}
		set
		{
			nint objectPtr = IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
			// The managed value is converted to a native string first, then stored through the
			// write barrier like the registry field.
			IL2CPP.il2cpp_gc_wbarrier_set_field(objectPtr, objectPtr + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr__baseCombatContractName), IL2CPP.ManagedStringToIl2Cpp(value));
		}
	}

	public unsafe string _objectSceneContractName
	{
		get
		{
			nint fieldPtr = IL2CPP.Il2CppObjectBaseToPtrNotNull(this) + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr__objectSceneContractName);
			return IL2CPP.Il2CppStringToManaged(*(nint*)fieldPtr);
		}
		set
		{
			nint objectPtr = IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
			IL2CPP.il2cpp_gc_wbarrier_set_field(objectPtr, objectPtr + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr__objectSceneContractName), IL2CPP.ManagedStringToIl2Cpp(value));
		}
	}
}
