// Stand-in for Doozy UI: a view component, and a progressor that keeps the progress it is given.
using System;
using UnityEngine;

namespace Doozy.Engine.UI
{
    public class UIView : MonoBehaviour
    {
    }
}

namespace Doozy.Engine.Progress
{
    public class Progressor : MonoBehaviour
    {
        public Progressor()
        {
        }

        public Progressor(IntPtr pointer) : base(pointer)
        {
        }

        public float Progress => State<Value>().progress;

        public void SetProgress(float progress) => State<Value>().progress = progress;

        private class Value
        {
            public float progress;
        }
    }
}
