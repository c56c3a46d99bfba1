using System;
namespace ST.Save.ApplicationBusinessRules;

/// <summary>
/// Managed view of the native save data that the player factory is given.
/// </summary>
public class CurrentSaveData : Il2CppSystem.Object
{

public CurrentSaveData(IntPtr pointer) : base(pointer) { }
}
