// Stand-in for the Unity Input System: an asset of named maps of named actions, which the host
// presses and releases. A release is seen in the frame after it, as the engine processes input
// at the start of a frame.
using System.Collections.Generic;

namespace UnityEngine.InputSystem
{
    public class InputActionAsset
    {
        private readonly List<InputActionMap> maps = new();

        public InputActionMap AddActionMap(string name)
        {
            var map = new InputActionMap(name);
            maps.Add(map);
            return map;
        }

        public InputActionMap FindActionMap(string nameOrId) => maps.Find(map => map.name == nameOrId);
    }

    public class InputActionMap(string name)
    {
        private readonly List<InputAction> actions = new();

        public string name { get; } = name;

        public InputAction AddAction(string name)
        {
            var action = new InputAction(name);
            actions.Add(action);
            return action;
        }

        public InputAction FindAction(string nameOrId) => actions.Find(action => action.name == nameOrId);
    }

    public class InputAction(string name)
    {
        private bool pressed;
        private int releasedFrame = -2;

        public string name { get; } = name;

        public void Press() => pressed = true;

        public void Release()
        {
            lock (FrameClock.Gate)
            {
                if (pressed)
                    releasedFrame = FrameClock.Frame;
                pressed = false;
            }
        }

        public bool WasReleasedThisFrame() => Time.frameCount == releasedFrame + 1;
    }
}
