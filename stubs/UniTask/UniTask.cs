// Stand-in for UniTask: awaitable tasks for async methods, driven by the engine stand-in's frame
// clock. An await resumes where the awaited work finished, on the player loop after a frame wait.
using System;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Cysharp.Threading.Tasks.CompilerServices;
using Il2CppInterop.Runtime;
using UnityEngine;

namespace Cysharp.Threading.Tasks
{
    [AsyncMethodBuilder(typeof(AsyncUniTaskMethodBuilder))]
    public readonly struct UniTask
    {
        private readonly Task task;

        internal UniTask(Task task) => this.task = task;

        /// <summary>Reads a UniTask that native code returned boxed.</summary>
        public UniTask(IntPtr pointer) => this = NativeRuntime.Unbox<UniTask>(pointer);

        public static UniTask CompletedTask => default;

        public static UniTask<T> FromResult<T>(T value) => new(Task.FromResult(value));

        /// <summary>Completes at the start of the next frame.</summary>
        public static UniTask Yield() => new(FrameClock.NextFrame());

        public static async UniTask Delay(TimeSpan delayTimeSpan)
        {
            for (var elapsed = 0f; elapsed < delayTimeSpan.TotalSeconds; elapsed += Time.deltaTime)
                await Yield();
        }

        /// <summary>Completes once the predicate holds, checked now and then once a frame.</summary>
        public static async UniTask WaitUntil(Func<bool> predicate)
        {
            while (!predicate())
                await Yield();
        }

        public ConfiguredTaskAwaitable.ConfiguredTaskAwaiter GetAwaiter() =>
            (task ?? Task.CompletedTask).ConfigureAwait(false).GetAwaiter();

        /// <summary>Runs on without a waiter; a failure is written to the error output.</summary>
        public void Forget() =>
            task?.ContinueWith(t => Console.Error.WriteLine(t.Exception), TaskContinuationOptions.OnlyOnFaulted);
    }

    [AsyncMethodBuilder(typeof(AsyncUniTaskMethodBuilder<>))]
    public readonly struct UniTask<T>
    {
        private readonly Task<T> task;

        internal UniTask(Task<T> task) => this.task = task;

        /// <summary>
        /// A default UniTask&lt;T&gt; has no task here, so awaiting it throws a
        /// NullReferenceException; in UniTask a default UniTask&lt;T&gt; completes at once with
        /// default(T).
        /// </summary>
        public ConfiguredTaskAwaitable<T>.ConfiguredTaskAwaiter GetAwaiter() => task.ConfigureAwait(false).GetAwaiter();
    }
}

namespace Cysharp.Threading.Tasks.CompilerServices
{
    public struct AsyncUniTaskMethodBuilder
    {
        private AsyncTaskMethodBuilder builder;

        /// <summary>Reads a builder that native code boxed.</summary>
        public AsyncUniTaskMethodBuilder(IntPtr pointer) => this = NativeRuntime.Unbox<AsyncUniTaskMethodBuilder>(pointer);

        public static AsyncUniTaskMethodBuilder Create() => new() { builder = AsyncTaskMethodBuilder.Create() };

        public UniTask Task => new(builder.Task);

        public void Start<TStateMachine>(ref TStateMachine stateMachine) where TStateMachine : IAsyncStateMachine =>
            builder.Start(ref stateMachine);

        public void SetStateMachine(IAsyncStateMachine stateMachine) => builder.SetStateMachine(stateMachine);

        public void SetResult() => builder.SetResult();

        public void SetException(Exception exception) => builder.SetException(exception);

        public void AwaitOnCompleted<TAwaiter, TStateMachine>(ref TAwaiter awaiter, ref TStateMachine stateMachine)
            where TAwaiter : INotifyCompletion where TStateMachine : IAsyncStateMachine =>
            builder.AwaitOnCompleted(ref awaiter, ref stateMachine);

        public void AwaitUnsafeOnCompleted<TAwaiter, TStateMachine>(ref TAwaiter awaiter, ref TStateMachine stateMachine)
            where TAwaiter : ICriticalNotifyCompletion where TStateMachine : IAsyncStateMachine =>
            builder.AwaitUnsafeOnCompleted(ref awaiter, ref stateMachine);
    }

    public struct AsyncUniTaskMethodBuilder<T>
    {
        private AsyncTaskMethodBuilder<T> builder;

        public static AsyncUniTaskMethodBuilder<T> Create() => new() { builder = AsyncTaskMethodBuilder<T>.Create() };

        public UniTask<T> Task => new(builder.Task);

        public void Start<TStateMachine>(ref TStateMachine stateMachine) where TStateMachine : IAsyncStateMachine =>
            builder.Start(ref stateMachine);

        public void SetStateMachine(IAsyncStateMachine stateMachine) => builder.SetStateMachine(stateMachine);

        public void SetResult(T result) => builder.SetResult(result);

        public void SetException(Exception exception) => builder.SetException(exception);

        public void AwaitOnCompleted<TAwaiter, TStateMachine>(ref TAwaiter awaiter, ref TStateMachine stateMachine)
            where TAwaiter : INotifyCompletion where TStateMachine : IAsyncStateMachine =>
            builder.AwaitOnCompleted(ref awaiter, ref stateMachine);

        public void AwaitUnsafeOnCompleted<TAwaiter, TStateMachine>(ref TAwaiter awaiter, ref TStateMachine stateMachine)
            where TAwaiter : ICriticalNotifyCompletion where TStateMachine : IAsyncStateMachine =>
            builder.AwaitUnsafeOnCompleted(ref awaiter, ref stateMachine);
    }
}
