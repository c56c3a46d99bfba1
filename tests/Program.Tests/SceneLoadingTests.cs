/*
 * Tests DifferentialSceneLoader, which compares the requested scene names with the open scenes.
 * Only requested scenes that are not open yet are loaded, and they are loaded additively. Open
 * scenes that are not requested are unloaded. The loader is built with null as its first argument
 * and a SceneManageTool for reading the open scenes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ST.Scene.View;
using ST.Scenes.InterfaceAdapters;
using UnityEngine.SceneManagement;
using Xunit;

namespace Program.Tests;

public class SceneLoadingTests
{
    private readonly DifferentialSceneLoader _loader = new(null, new SceneManageTool());

    [Fact]
    public async Task Load_MakesTheOpenScenesMatchTheRequestAndReportsProgress()
    {
        await Host.Open("Title", "VcamCommonStaticScene");
        var progress = new ProgressLog();

        // Title and VcamCommonStaticScene are open, so Title is unloaded and Stage1 is added after
        // the scene that stays, which is why the open order is VcamCommonStaticScene then Stage1.
        await _loader.Load(new[] { "Stage1", "VcamCommonStaticScene" }, progress);

        Assert.Equal(new[] { "VcamCommonStaticScene", "Stage1" }, Host.OpenScenes());
        // Progress arrives in two reports that end at 1.
        Assert.Equal(new[] { 0.5f, 1f }, progress.Values);
    }

    [Fact]
    public async Task Difference_LoadsNeitherOpenScenesNorTheBaseScenes()
    {
        await Host.Open("Title");

        // Title is open and is left alone. VcamCommonStaticScene and Namespace are not loaded even
        // though they are not open, so the difference holds only Stage1.
        var difference = _loader.GetSceneDifference(_loader.ConvertSceneData(new[] { "Title", "Stage1", "VcamCommonStaticScene", "Namespace" }));

        Assert.Equal(new[] { "Stage1" }, difference.LoadScenes.Select(s => s.SceneName));
        Assert.Equal(LoadSceneMode.Additive, difference.LoadScenes[0].LoadSceneMode);
        Assert.Empty(difference.ShouldRemoveScenes);
    }

    [Fact]
    public async Task Difference_RemovesEachOpenSceneThatIsNotRequested()
    {
        await Host.Open("Title", "VcamCommonStaticScene", "Stage1");

        // Stage1 is both open and requested, so there is nothing to load; the two other scenes are
        // to be removed, in their open order.
        var difference = _loader.GetSceneDifference(_loader.ConvertSceneData(new[] { "Stage1" }));

        Assert.Equal(new[] { "Title", "VcamCommonStaticScene" }, difference.ShouldRemoveScenes);
        Assert.Empty(difference.LoadScenes);
    }

    /// <summary>
    /// Records each progress report in the order it comes, so tests can check the exact sequence.
    /// </summary>
    private sealed class ProgressLog : IProgress<float>
    {
        public readonly List<float> Values = new();

        public void Report(float value) => Values.Add(value);
    }
}
