/*
 * Runs a scene transition: it reads the current scene's load ticket, starts a fade-out, preloads
 * the next scene from that ticket, loads it, starts a fade-in, and then awaits release of both
 * tickets.
 */
using Cysharp.Threading.Tasks;
using ST.Scene.ABR;
using System;
using ST.Scenes.ApplicationBusinessRules;
using UnityEngine;
using Zenject;
using Object = UnityEngine.Object;

namespace ST.Scene.Components
{
    public class SimpleSceneStartInteractor
    {
        private readonly IPreLoadSceneInteractor _preLoadSceneInteractor;
        private readonly IFadeIn fadeIn;
        private readonly IFadeOut fadeOut;
        private readonly CurrentSceneState currentSceneState;

        public SimpleSceneStartInteractor(IPreLoadSceneInteractor preLoadSceneInteractor, IFadeIn fadeIn, IFadeOut fadeOut,
            CurrentSceneState currentSceneState)
        {
            _preLoadSceneInteractor = preLoadSceneInteractor;
            this.fadeIn = fadeIn;
            this.fadeOut = fadeOut;
            this.currentSceneState = currentSceneState;
        }

        public async UniTask Play()
        {
            var ticketOfCurrentScene = await currentSceneState.GetCurrentLoadTicket();
            // Forget means the fade-out is not awaited, so the preload on the next line starts
            // while the fade is still running.
            fadeOut.FadeOut(default, 0.1f).Forget();
            var ticketOfNextScene = await _preLoadSceneInteractor.PreLoadScene(ticketOfCurrentScene);
            ticketOfNextScene.LoadTicket(ticketOfCurrentScene);
            fadeIn.FadeIn(default, 0.1f);
            // Play completes only after this release finishes.
            await ticketOfNextScene.Release(ticketOfCurrentScene, ticketOfNextScene);
        }
    }
}
