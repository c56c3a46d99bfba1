/*
 * Tests SimpleFade, which puts a copy of a prefab that has a CanvasGroup and a SimpleFadeManager
 * under a canvas and changes its alpha over frames, and SimpleSceneStartInteractor, which uses
 * those fades to move to another scene. An awaited FadeOut or FadeIn returns once its overlay
 * exists, while the alpha keeps changing afterwards; that is why the tests poll the alpha after
 * awaiting.
 */
using System;
using System.Threading.Tasks;
using Cysharp.Threading.Tasks;
using ST.Scene.Components;
using ST.Scenes.ApplicationBusinessRules;
using ST.Scenes.InterfaceAdapters;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

namespace Program.Tests;

public class SceneStartTests
{
    private readonly Canvas _canvas = new GameObject("Canvas").AddComponent<Canvas>();
    private readonly GameObject _fadePrefab = new("Fade");
    private readonly SimpleFade _fade;

    public SceneStartTests()
    {
        _fadePrefab.AddComponent<CanvasGroup>();
        _fadePrefab.AddComponent<SimpleFadeManager>();
        // The fade gets the canvas to put overlays under, an empty DiContainer and the prefab to
        // copy.
        _fade = new SimpleFade(_canvas, new Zenject.DiContainer(), _fadePrefab);
    }

    /// <summary>
    /// Overlays are children of the canvas in the order they were made, so index 0 is the oldest.
    /// </summary>
    private CanvasGroup Overlay(int index) => _canvas.transform.GetChild(index).gameObject.GetComponent<CanvasGroup>();

    [Fact]
    public async Task Fades_PutACopyOfThePrefabOnTheCanvasAndFadeIt()
    {
        await _fade.FadeOut(default, 0.2f);
        var fadeOut = Overlay(0);
        // The overlay is a new copy, not the prefab itself.
        Assert.NotEqual(_fadePrefab.Pointer, fadeOut.gameObject.Pointer);
        Assert.InRange(fadeOut.alpha, 0f, 0.5f);
        await UniTask.WaitUntil(() => fadeOut.alpha >= 1f);

        await _fade.FadeIn(default, 0.2f);
        var fadeIn = Overlay(1);
        Assert.InRange(fadeIn.alpha, 0.5f, 1f);
        // The fade-in overlay is removed once it is fully transparent, which leaves only the
        // fade-out overlay at index 0.
        await UniTask.WaitUntil(() => _canvas.transform.childCount == 1);
        Assert.Equal(0f, fadeIn.alpha);
        Assert.Equal(fadeOut.gameObject.Pointer, Overlay(0).gameObject.Pointer);
    }

    [Fact]
    public async Task Fades_TakeTheGivenLengthOrOneSecond()
    {
        // At about 60 frames a second, 0.5 seconds is about 30 frames and the default of one
        // second is about 60.
        Assert.InRange(await FramesToOpaque(_fade.FadeOut(default, 0.5f)), 29, 33);
        Assert.InRange(await FramesToOpaque(_fade.FadeOut()), 59, 63);
    }

    private async UniTask<int> FramesToOpaque(UniTask fade)
    {
        var start = Time.frameCount;
        await fade;
        // The last child of the canvas is the overlay the fade just made.
        var overlay = Overlay(_canvas.transform.childCount - 1);
        await UniTask.WaitUntil(() => overlay.alpha >= 1f);
        return Time.frameCount - start;
    }

    [Fact]
    public async Task Clear_RemovesTheOverlayOfTheLatestFade()
    {
        await _fade.FadeOut(default, 0.1f);
        var first = Overlay(0).gameObject.Pointer;
        await _fade.FadeOut(default, 0.1f);

        // Clear removes only the overlay of the second fade; the first fade's overlay stays.
        _fade.Clear();

        Assert.Equal(1, _canvas.transform.childCount);
        Assert.Equal(first, Overlay(0).gameObject.Pointer);
    }

    [Fact]
    public async Task Play_FadesOutLoadsTheNextSceneMakesItActiveAndUnloadsTheCurrent()
    {
        await Host.Open("Title");
        // The same SimpleFade is passed for both fade arguments.
        var interactor = new SimpleSceneStartInteractor(new PreLoadSceneInteractor("Stage1"), _fade, _fade, new CurrentSceneState());

        await interactor.Play();

        Assert.Equal("Stage1", SceneManager.GetActiveScene().name);
        Assert.Equal(new[] { "Stage1" }, Host.OpenScenes());
        // Play returns while the fades are still running, so both the fade-out and fade-in
        // overlays are still there and their alphas are part way through.
        Assert.Equal(2, _canvas.transform.childCount);
        Assert.True(Overlay(0).alpha > 0f, "the fade out has begun");
        Assert.True(Overlay(1).alpha < 1f, "the fade in has begun");
    }
}
