using Il2CppInterop.Runtime.InteropTypes;
using System;
namespace MELRERO.Scenes.ApplicationBusinessRules;

/// <summary>
/// Managed view of the compiled ICheckPointMenuController type; its held-button method is called
/// by the native CheckPointMenuHeldButtonEvent through the virtual lookup.
/// </summary>
public class ICheckPointMenuController : Il2CppObjectBase
{

public ICheckPointMenuController(IntPtr pointer) : base(pointer) { }
}
