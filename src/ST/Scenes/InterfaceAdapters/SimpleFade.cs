/*
 * Shows a screen fade by creating a copy of a prefab under a UI canvas and telling its
 * SimpleFadeManager to fade in or out. The overloads without a length use a duration of 1; the
 * others pass their length straight through. Each call stores the new copy in _instance, and Clear
 * destroys whatever copy is stored there. So a caller runs a fade and later calls Clear to remove
 * the overlay.
 */
using System;
using Cysharp.Threading.Tasks;
using UnityEngine;
using Zenject;
using UnityEngine.InputSystem;
using ST.Scene.ABR;
using System.Threading;

namespace ST.Scenes.InterfaceAdapters
{
    public class SimpleFade : IFadeIn, IFadeOut
    {
        #region Attributes
        public GameObject _fadePrefab;
        public Canvas _canvas;
        public DiContainer _diContainer;

        /// <summary>
        /// Null until the first fade. Each fade call overwrites it, so Clear reaches only the most
        /// recently created copy.
        /// </summary>
        public GameObject _instance;
        #endregion

        #region Methods
        /// <summary>
        /// The task finishes after one frame because of UniTask.Yield, not when the fade animation
        /// ends.
        /// </summary>
        public async virtual UniTask FadeOut()
        {
            GameObject loader = GameObject.Instantiate(_fadePrefab);
            _instance = loader;
            // SetParent keeps the world position by default and puts the copy in the canvas
            // hierarchy so it draws as UI.
            loader.transform.SetParent(_canvas.transform);

            // If the prefab has no SimpleFadeManager, GetComponent returns null and the next line
            // throws a NullReferenceException.
            SimpleFadeManager sfm = loader.GetComponent<SimpleFadeManager>();
            sfm.fade_out(1f);
            await UniTask.Yield();       
        }

        public async virtual UniTask FadeIn()
        {
            GameObject loader = GameObject.Instantiate(_fadePrefab);
            _instance = loader;
            loader.transform.SetParent(_canvas.transform);

            SimpleFadeManager sfm = loader.GetComponent<SimpleFadeManager>();
            sfm.fade_in(1f);
            await UniTask.Yield();       
        }

        public SimpleFade(Canvas canvas, DiContainer diContainer, GameObject fadePrefab)
        {
            this._instance = null;
            this._diContainer = diContainer;
            this._canvas = canvas;
            this._fadePrefab = fadePrefab;

        }

        public virtual async UniTask FadeOut(CancellationToken cancellationToken)
        {
            GameObject loader = GameObject.Instantiate(_fadePrefab);
            _instance = loader;
            loader.transform.SetParent(_canvas.transform);

            SimpleFadeManager sfm = loader.GetComponent<SimpleFadeManager>();
            sfm.fade_out(1f);
            await UniTask.Yield();       
        }

        public virtual async UniTask FadeIn(CancellationToken cancellationToken)
        {
            GameObject loader = GameObject.Instantiate(_fadePrefab);
            _instance = loader;
            loader.transform.SetParent(_canvas.transform);

            SimpleFadeManager sfm = loader.GetComponent<SimpleFadeManager>();
            sfm.fade_in(1f);
            await UniTask.Yield();       
        }

        public async virtual UniTask FadeOut(CancellationToken cancellationToken, float length)
        {
            GameObject loader = GameObject.Instantiate(_fadePrefab);
            _instance = loader;
            loader.transform.SetParent(_canvas.transform);

            SimpleFadeManager sfm = loader.GetComponent<SimpleFadeManager>();
            // The given length is the fade duration. For example, 0.5 gives a half-second fade
            // instead of the default 1.
            sfm.fade_out(length);
            await UniTask.Yield();       
        }

        public async virtual UniTask FadeIn(CancellationToken cancellationToken, float length)
        {
            GameObject loader = GameObject.Instantiate(_fadePrefab);
            _instance = loader;
            loader.transform.SetParent(_canvas.transform);

            SimpleFadeManager sfm = loader.GetComponent<SimpleFadeManager>();
            sfm.fade_in(length);
            await UniTask.Yield();       
        }

        /// <summary>
        /// Unity defers the actual removal to the end of the current frame.
        /// </summary>
        public virtual void Clear()
        {
            GameObject.Destroy(this._instance);
        }
        #endregion
    }
}
