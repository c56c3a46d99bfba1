// Stand-in for the Unity engine's values, time, logging, events and asynchronous operations. The
// frame clock runs on a thread of its own, one frame about every 1/60 s of real time, and runs
// what waits for a frame at its start, as Unity's player loop does.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;

namespace UnityEngine
{
    public struct Vector3(float x, float y, float z)
    {
        public float x = x, y = y, z = z;

        public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
    }

    public static class Mathf
    {
        public static float Lerp(float a, float b, float t) => a + (b - a) * Math.Clamp(t, 0f, 1f);
    }

    public static class Debug
    {
        /// <summary>
        /// Messages go to standard output here; Unity writes them to its own log and console.
        /// </summary>
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Time
    {
        /// <summary>
        /// Always 1/60 s here, however long a frame really took; Unity measures each frame.
        /// </summary>
        public static float deltaTime => 1f / FrameClock.FramesPerSecond;

        public static int frameCount => FrameClock.Frame;
    }

    internal static class FrameClock
    {
        public const int FramesPerSecond = 60;
        public static readonly object Gate = new();
        public static int Frame;
        private static List<Action> waiting = new();

        static FrameClock() => new Thread(Run) { IsBackground = true, Name = "Player loop" }.Start();

        public static void OnNextFrame(Action action)
        {
            lock (Gate)
                waiting.Add(action);
        }

        public static Task NextFrame()
        {
            var frame = new TaskCompletionSource();
            OnNextFrame(frame.SetResult);
            return frame.Task;
        }

        private static void Run()
        {
            var clock = Stopwatch.StartNew();
            for (long frame = 1; ; frame++)
            {
                var wait = frame * 1000 / FramesPerSecond - clock.ElapsedMilliseconds;
                if (wait > 0)
                    Thread.Sleep((int)wait);
                List<Action> due;
                lock (Gate)
                {
                    Frame++;
                    (due, waiting) = (waiting, new List<Action>());
                }
                foreach (var action in due)
                {
                    try
                    {
                        action();
                    }
                    catch (Exception exception)
                    {
                        Console.Error.WriteLine(exception);
                    }
                }
            }
        }
    }

    /// <summary>Work the engine carries out at the start of the next frame.</summary>
    public class AsyncOperation
    {
        /// <summary>
        /// Here progress goes straight from 0 to 1 once the work has run, where Unity reports
        /// values in between.
        /// </summary>
        internal AsyncOperation(Action work) => FrameClock.OnNextFrame(() =>
        {
            work();
            progress = 1f;
            isDone = true;
        });

        public bool isDone { get; private set; }

        public float progress { get; private set; }
    }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent : Il2CppSystem.Object
    {
        public UnityEvent()
        {
        }

        public UnityEvent(IntPtr pointer) : base(pointer)
        {
        }

        public void AddListener(UnityAction call) => State<List<UnityAction>>().Add(call);

        public void Invoke() => State<List<UnityAction>>().ForEach(call => call());
    }
}
