/*
 * Contract for an awaitable, cancellable fade in over a given length.
 */
using System.Threading;
using Cysharp.Threading.Tasks;

namespace ST.Scene.ABR
{
    public interface IFadeIn
    {
        UniTask FadeIn(CancellationToken cancellationToken, float length);
    }
}
