/*
 * Lets managed code drive one native IL2CPP object: read and write its controller field, create an
 * instance around a controller, and trigger its held-button action. The static constructor
 * resolves the class, runs its native initializer and caches the field and method handles, so
 * every member below depends on it having run first. The public constructor allocates the native
 * object and then runs the native constructor on it with the controller. CallHeldButtonEvent
 * invokes the native method on that same object. After each native invoke, any exception the
 * native code raised is rethrown on the managed side.
 */
using Il2CppInterop.Runtime;
using System;
using MELRERO.Scenes.ApplicationBusinessRules;
using MELRERO.Scenes.InterfaceAdapters.ViewInterfaces;
namespace MELRERO.Scenes.Components;

public class CheckPointMenuHeldButtonEvent : Il2CppSystem.Object
{

/// <summary>
/// Wraps an already existing native object at this address without running the native constructor.
/// The public constructor chains here after allocating.
/// </summary>
public CheckPointMenuHeldButtonEvent(IntPtr pointer) : base(pointer) { }

	private static readonly System.IntPtr NativeFieldInfoPtr__checkPointMenuController;

	private static readonly System.IntPtr NativeMethodInfoPtr__ctor_Public_Void_ICheckPointMenuController_0;

	private static readonly System.IntPtr NativeMethodInfoPtr_CallHeldButtonEvent_Public_Virtual_Final_New_Void_0;

	static CheckPointMenuHeldButtonEvent()
	{
		Il2CppClassPointerStore<CheckPointMenuHeldButtonEvent>.NativeClassPtr = IL2CPP.GetIl2CppClass("MELRERO.Scene.InterfaceAdapters.dll", "MELRERO.Scenes.Components", "CheckPointMenuHeldButtonEvent");
		// Initializes the native class before any field or method lookup, so its static state is
		// ready before anything touches it.
		IL2CPP.il2cpp_runtime_class_init(Il2CppClassPointerStore<CheckPointMenuHeldButtonEvent>.NativeClassPtr);
		NativeFieldInfoPtr__checkPointMenuController = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<CheckPointMenuHeldButtonEvent>.NativeClassPtr, "_checkPointMenuController");
		// Resolves the method by metadata token rather than by name, so the cached handle points
		// at one exact native method.
		NativeMethodInfoPtr__ctor_Public_Void_ICheckPointMenuController_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<CheckPointMenuHeldButtonEvent>.NativeClassPtr, 100663350);
		NativeMethodInfoPtr_CallHeldButtonEvent_Public_Virtual_Final_New_Void_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<CheckPointMenuHeldButtonEvent>.NativeClassPtr, 100663351);
	}

	public unsafe ICheckPointMenuController _checkPointMenuController
	{
		get
		{
			var __pointer = IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
			// Computes the field address as the object pointer plus the byte offset taken from the
			// cached field handle.
			var __fieldPtr = (IntPtr)((byte*)__pointer + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr__checkPointMenuController));
			var __fieldValue = *(System.IntPtr*)__fieldPtr;
			// A zero pointer maps to null. Otherwise each read builds a new wrapper around the
			// stored pointer, so two reads give two distinct wrapper objects.
			return __fieldValue == (IntPtr)0 ? null : new MELRERO.Scenes.ApplicationBusinessRules.ICheckPointMenuController(__fieldValue);
		}
		set
		{
			var __pointer = IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
			var __fieldPtr = (IntPtr)((byte*)__pointer + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr__checkPointMenuController));
			// Stores through the GC write barrier, which lets the collector track the new
			// reference in the native object.
			IL2CPP.il2cpp_gc_wbarrier_set_field(__pointer, __fieldPtr, IL2CPP.Il2CppObjectBaseToPtr(value));
		}
	}

	// Token       : 100663350
	// Caller count: 152
	[global::Il2CppInterop.Common.Attributes.CachedScanResults(RefRangeStart = 37580, RefRangeEnd = 37732, XrefRangeStart = 37580, XrefRangeEnd = 37732, MetadataInitTokenRva = 0, MetadataInitFlagRva = 0)]
	[global::Il2CppInterop.Common.Attributes.CallerCount(152)]
	public unsafe CheckPointMenuHeldButtonEvent(MELRERO.Scenes.ApplicationBusinessRules.ICheckPointMenuController checkPointMenuController) : this(IL2CPP.il2cpp_object_new(Il2CppClassPointerStore<CheckPointMenuHeldButtonEvent>.NativeClassPtr))
	{
		// Builds a one-slot native argument array holding the controller's native pointer for the
		// native constructor.
		var __args = stackalloc System.IntPtr[1];
		__args[0] = IL2CPP.Il2CppObjectBaseToPtr(checkPointMenuController);
		var __exception_object = default(System.IntPtr);
		IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr__ctor_Public_Void_ICheckPointMenuController_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)__args, out __exception_object);
		// If the native constructor threw, the exception surfaces here, after the native object
		// has already been allocated.
		global::Il2CppInterop.Runtime.Il2CppException.RaiseExceptionIfNecessary(__exception_object);
	}

	// Token       : 100663351
	// Caller count: 0
	[global::Il2CppInterop.Common.Attributes.CachedScanResults(RefRangeStart = 0, RefRangeEnd = 0, XrefRangeStart = 880202, XrefRangeEnd = 880206, MetadataInitTokenRva = 0, MetadataInitFlagRva = 0)]
	[global::Il2CppInterop.Common.Attributes.CallerCount(0)]
	public virtual unsafe void CallHeldButtonEvent()
	{
		var __exception_object = default(System.IntPtr);
		var __this_pointer = IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
		// Passes no argument array because the method takes no parameters. It is invoked through
		// the cached handle directly, not resolved against the object's runtime class.
		IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr_CallHeldButtonEvent_Public_Virtual_Final_New_Void_0, __this_pointer, null, out __exception_object);
		global::Il2CppInterop.Runtime.Il2CppException.RaiseExceptionIfNecessary(__exception_object);
	}
}
