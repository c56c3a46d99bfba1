using Cysharp.Threading.Tasks;
using UnityEngine;

namespace ST.Scenes.InterfaceAdapters
{
    /// <summary>
    /// Carried by the fade prefab beside its CanvasGroup: fades the overlay over a given length.
    /// </summary>
    public class SimpleFadeManager : MonoBehaviour
    {
        public void fade_out(float length)
        {
            Fade(0f, 1f, length).Forget();
        }

        /// <summary>
        /// Once the overlay is clear it is removed.
        /// </summary>
        public void fade_in(float length)
        {
            FadeAndRemove(length).Forget();
        }

        private async UniTask FadeAndRemove(float length)
        {
            await Fade(1f, 0f, length);
            Destroy(gameObject);
        }

        private async UniTask Fade(float from, float to, float length)
        {
            var canvasGroup = gameObject.GetComponent<CanvasGroup>();
            for (var time = 0f; time < length; time += Time.deltaTime)
            {
                canvasGroup.alpha = Mathf.Lerp(from, to, time / length);
                await UniTask.Yield();
            }
            canvasGroup.alpha = to;
        }
    }
}
