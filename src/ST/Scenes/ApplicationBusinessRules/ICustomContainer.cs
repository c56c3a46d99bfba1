using Il2CppInterop.Runtime.InteropTypes;
using System;
namespace ST.Scenes.ApplicationBusinessRules;

/// <summary>
/// Managed view of the compiled ICustomContainer type; a native CustomContainer stands behind it.
/// </summary>
public class ICustomContainer : Il2CppObjectBase
{

public ICustomContainer(IntPtr pointer) : base(pointer) { }
}
