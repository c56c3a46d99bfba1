/*
 * Tests native classes reached through Il2CppInterop: a scene-listing tool and a held-button event
 * that forwards to a check-point menu controller. Objects are made with il2cpp_object_new, which
 * only allocates, so their fields start zeroed and no constructor runs.
 */
using System.Linq;
using System.Threading.Tasks;
using Il2CppInterop.Runtime;
using MELRERO.Scenes.ApplicationBusinessRules;
using MELRERO.Scenes.Components;
using MELRERO.Scenes.InterfaceAdapters.ViewInterfaces;
using Xunit;

namespace Program.Tests;

public class MelreroTests
{
    private const string Assembly = "MELRERO.Scene.InterfaceAdapters.dll";

    [Fact]
    public async Task GetAllScene_ListsEachLoadedSceneWithTheActiveOneNotASubScene()
    {
        await Host.Open("Title", "VcamCommonStaticScene");
        // Looks up the native SceneManageTool class by assembly, namespace and name, then wraps
        // the bare object in its interface type.
        var tool = new ISceneManageTool(IL2CPP.il2cpp_object_new(IL2CPP.GetIl2CppClass(Assembly, "MELRERO.Scenes.InterfaceAdapters", "SceneManageTool")));

        var scenes = tool.GetAllScene().Select(s => (s.Name, s.IsSubScene)).ToArray();

        // Title, opened first in Single mode, is the active scene and is not a sub scene, while
        // the scene added after it is.
        Assert.Equal(new[] { ("Title", false), ("VcamCommonStaticScene", true) }, scenes);
    }

    [Fact]
    public unsafe void HeldButtonEvent_CallsTheControllersHeldButton()
    {
        var controllerClass = IL2CPP.GetIl2CppClass(Assembly, "MELRERO.Scenes.Components", "CheckPointMenuController");
        var controller = new ICheckPointMenuController(IL2CPP.il2cpp_object_new(controllerClass));
        var heldEvent = new CheckPointMenuHeldButtonEvent(controller);

        heldEvent.CallHeldButtonEvent();
        heldEvent.CallHeldButtonEvent();

        // Reads heldCount straight from native memory at the object pointer plus the field's
        // offset; it starts at zero, so two calls give 2.
        var heldCount = (int)IL2CPP.il2cpp_field_get_offset(IL2CPP.GetIl2CppField(controllerClass, "heldCount"));
        Assert.Equal(2, *(int*)(controller.Pointer + heldCount));
        Assert.Equal(controller.Pointer, heldEvent._checkPointMenuController.Pointer);
    }

    [Fact]
    public void HeldButtonEvent_ThrowsWithoutAController()
    {
        var heldEvent = new CheckPointMenuHeldButtonEvent((ICheckPointMenuController)null);

        Assert.Null(heldEvent._checkPointMenuController);
        // With a null controller stored, the call fails on the native side and comes back as an
        // Il2CppException.
        Assert.Throws<Il2CppException>(() => heldEvent.CallHeldButtonEvent());
    }
}
