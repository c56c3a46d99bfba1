/*
 * Contract for an awaitable, cancellable fade out over a given length.
 */
using System.Threading;
using Cysharp.Threading.Tasks;

namespace ST.Scene.ABR
{
    public interface IFadeOut
    {
        UniTask FadeOut(CancellationToken cancellationToken, float length);
    }
}
