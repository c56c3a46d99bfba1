/*
 * Exposes a native scene-tool interface through one call, GetAllScene, which yields the native
 * collection of scene models. The static constructor caches the class pointer and the abstract
 * method handle. GetAllScene maps that handle to the runtime object's own implementation before
 * invoking it.
 */
using Il2CppInterop.Runtime;
using Il2CppInterop.Runtime.InteropTypes;
using System;
namespace MELRERO.Scenes.InterfaceAdapters.ViewInterfaces;

public class ISceneManageTool : Il2CppObjectBase
{

public ISceneManageTool(IntPtr pointer) : base(pointer) { }

	private static readonly System.IntPtr NativeMethodInfoPtr_GetAllScene_Public_Abstract_Virtual_New_IEnumerable_1_SceneToolModel_0;

	static ISceneManageTool()
	{
		Il2CppClassPointerStore<ISceneManageTool>.NativeClassPtr = IL2CPP.GetIl2CppClass("MELRERO.Scene.InterfaceAdapters.dll", "MELRERO.Scenes.InterfaceAdapters.ViewInterfaces", "ISceneManageTool");
		NativeMethodInfoPtr_GetAllScene_Public_Abstract_Virtual_New_IEnumerable_1_SceneToolModel_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<ISceneManageTool>.NativeClassPtr, 100663345);
	}

	// Token       : 100663345
	// Caller count: 0
	[global::Il2CppInterop.Common.Attributes.CallerCount(0)]
	public unsafe virtual global::Il2CppSystem.Collections.Generic.IEnumerable<global::MELRERO.Scenes.InterfaceAdapters.ViewInterfaces.SceneToolModel> GetAllScene()
	{
		// The result is discarded. The call only checks that the wrapper has a native pointer
		// before any native work starts.
		global::Il2CppInterop.Runtime.IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
		System.IntPtr __exception_object;
		// il2cpp_object_get_virtual_method turns the abstract handle into the override of the
		// object's actual class. That override is then invoked with no arguments.
		var asPtr = global::Il2CppInterop.Runtime.IL2CPP.il2cpp_runtime_invoke(global::Il2CppInterop.Runtime.IL2CPP.il2cpp_object_get_virtual_method(global::Il2CppInterop.Runtime.IL2CPP.Il2CppObjectBaseToPtr(this), NativeMethodInfoPtr_GetAllScene_Public_Abstract_Virtual_New_IEnumerable_1_SceneToolModel_0), global::Il2CppInterop.Runtime.IL2CPP.Il2CppObjectBaseToPtrNotNull(this), null, out __exception_object);
		// A native exception stored in __exception_object is rethrown here as a managed exception
		// before the result is used.
		global::Il2CppInterop.Runtime.Il2CppException.RaiseExceptionIfNecessary(__exception_object);
		// A zero result maps to null. Otherwise the pointer is wrapped as a native IEnumerable and
		// not enumerated here.
		return asPtr == (IntPtr)0 ? null : new global::Il2CppSystem.Collections.Generic.IEnumerable<global::MELRERO.Scenes.InterfaceAdapters.ViewInterfaces.SceneToolModel>(asPtr);
	}
}
