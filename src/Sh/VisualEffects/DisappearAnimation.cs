using System;
using UnityEngine;

namespace Sh
{
    /// <summary>
    /// Makes the figure it is added to disappear: it shrinks away, then its renderers are turned
    /// off, its size is given back and the complete handler runs. Removing the component early
    /// gives the size back as well.
    /// </summary>
    public class DisappearAnimation : MonoBehaviour
    {
        private const float Duration = 0.5f;

        private Vector3 _scale;
        private float _elapsed;
        private bool _finished;
        private Action _onComplete;

        public void SetOnCompleteHandler(Action onComplete)
        {
            _onComplete = onComplete;
        }

        private void Awake()
        {
            _scale = transform.localScale;
        }

        private void Update()
        {
            if (_finished)
            {
                return;
            }

            _elapsed += Time.deltaTime;
            if (_elapsed < Duration)
            {
                transform.localScale = _scale * (1f - _elapsed / Duration);
                return;
            }

            _finished = true;
            foreach (var figureRenderer in GetComponentsInChildren<Renderer>())
            {
                figureRenderer.enabled = false;
            }

            transform.localScale = _scale;
            if (_onComplete != null)
            {
                _onComplete();
            }
        }

        private void OnDestroy()
        {
            if (!_finished)
            {
                transform.localScale = _scale;
            }
        }
    }
}
