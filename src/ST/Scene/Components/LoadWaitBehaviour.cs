/*
 * Unity component whose awaitable wait pauses five seconds in all, then finishes on the frame the
 * "Player 1" action in the "Default" map is released.
 */
using UnityEngine;
using Doozy.Engine.UI;
using ST.Scene.View;
using Cysharp.Threading.Tasks;
using Zenject;
using UnityEngine.InputSystem;

namespace ST.Scene.Components
{
    public class LoadWaitBehaviour: MonoBehaviour
    {
        public UIView nextButton;

        public UnityEngine.Events.UnityEvent OnClickEvent;

        public InputActionAsset inputActionAsset;
        public InputAction _inputAction;


        public virtual async UniTask WaitLoadPlay()
        {
            _inputAction = inputActionAsset.FindActionMap("Default").FindAction("Player 1");

            await UniTask.Delay(System.TimeSpan.FromSeconds(3));

            await UniTask.Delay(System.TimeSpan.FromSeconds(2));

            // Checked once per frame, so a button held when the delays end must be let go first.
            await UniTask.WaitUntil(() => _inputAction.WasReleasedThisFrame());
        }

        public void Awake()
        {
            _inputAction = inputActionAsset.FindActionMap("Default").FindAction("Player 1");
        }
    }
}
