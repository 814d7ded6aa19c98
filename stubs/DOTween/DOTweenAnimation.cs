// Stand-in for DOTween Pro's DOTweenAnimation, the tween a scene sets on an object. Here it is the
// open animation the scenes give their windows: when enabled it brings the object to full scale
// and its Image to full opacity over its duration, then raises onComplete.
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace DG.Tweening
{
    public class DOTweenAnimation : MonoBehaviour
    {
        public float duration = 0.3f;
        public bool isIndependentUpdate = true;
        public bool autoPlay = true;
        public UnityEvent onComplete = new UnityEvent();
        Tween scale, fade;

        void OnEnable()
        {
            if (autoPlay) DORestart();
        }

        public void DORestart()
        {
            if (scale != null) scale.killed = true;
            if (fade != null) fade.killed = true;
            scale = transform.DOScale(Vector3.one, duration).SetEase(Ease.OutBack).SetUpdate(isIndependentUpdate).OnComplete(() => onComplete.Invoke());
            var image = GetComponent<Image>();
            fade = image == null ? null : image.DOFade(1f, duration).SetEase(Ease.Linear).SetUpdate(isIndependentUpdate);
        }

        public void DOPause()
        {
            if (scale != null) scale.paused = true;
            if (fade != null) fade.paused = true;
        }
    }
}
