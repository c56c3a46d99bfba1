/*
 * Tests a load-wait component that, in Awake, takes the "Player 1" action from the "Default" map
 * of its input asset, and whose WaitLoadPlay ends only on a release that comes after about five
 * seconds. xUnit builds a new instance for each test, so each test gets its own asset, action and
 * component. The asset is handed to the component in the constructor because Awake reads it.
 */
using System;
using System.Threading.Tasks;
using Cysharp.Threading.Tasks;
using ST.Scene.Components;
using UnityEngine;
using UnityEngine.InputSystem;
using Xunit;

namespace Program.Tests;

public class LoadWaitBehaviourTests
{
    private readonly InputActionAsset _inputs = new();
    private readonly InputAction _button;
    private readonly LoadWaitBehaviour _behaviour = new GameObject("Load wait").AddComponent<LoadWaitBehaviour>();

    public LoadWaitBehaviourTests()
    {
        _button = _inputs.AddActionMap("Default").AddAction("Player 1");
        _behaviour.inputActionAsset = _inputs;
    }

    /// <summary>
    /// Presses and then releases, so the action sees a whole press and release; what the wait
    /// reacts to is the release.
    /// </summary>
    private async UniTask ReleaseAfter(double seconds)
    {
        await UniTask.Delay(TimeSpan.FromSeconds(seconds));
        _button.Press();
        _button.Release();
    }

    [Fact]
    public async Task WaitLoadPlay_EndsOnAReleaseAfterFiveSeconds()
    {
        _behaviour.Awake();
        Assert.Same(_button, _behaviour._inputAction);
        var start = Time.frameCount;

        var wait = _behaviour.WaitLoadPlay();
        await ReleaseAfter(5.2);
        await wait;

        // 5.2 seconds at about 60 frames a second is about 312 frames, so the range allows a
        // little drift either way.
        Assert.InRange(Time.frameCount - start, 300, 330);
    }

    [Fact]
    public async Task WaitLoadPlay_IgnoresAReleaseDuringTheFiveSeconds()
    {
        _behaviour.Awake();
        var wait = _behaviour.WaitLoadPlay();

        // This release comes at one second and then 4.5 more seconds pass, 5.5 in all, yet the
        // wait is still pending: an early release is not kept, and only the new release below ends
        // the wait.
        await ReleaseAfter(1);
        await UniTask.Delay(TimeSpan.FromSeconds(4.5));

        Assert.False(wait.GetAwaiter().IsCompleted);
        await ReleaseAfter(0);
        await wait;
    }

    [Fact]
    public void Awake_ThrowsWithoutTheDefaultMap()
    {
        // An empty asset has no "Default" map, so Awake fails on the missing map.
        _behaviour.inputActionAsset = new InputActionAsset();

        Assert.Throws<NullReferenceException>(() => _behaviour.Awake());
    }
}
