/*
 * Recycles holder RectTransforms. Get reuses the oldest pooled holder that still exists, or
 * instantiates the prefab when none is left. Release returns a holder one frame later, deactivated
 * and unparented.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Sh.UnityUI.GuiSystem {
    public class GuiHoldersPool {
        private readonly Queue<RectTransform> _pool;
        private readonly RectTransform _prefab;

        public GuiHoldersPool(RectTransform prefab) {
            _pool = new Queue<RectTransform>();
            _prefab = prefab;
        }

        public RectTransform Get() {
            // Holders destroyed while sitting in the pool are dequeued and dropped instead of
            // reused.
            while (_pool.Count > 0) {
                RectTransform result = _pool.Dequeue();
                if (result != null && result.gameObject != null) {
                    result.gameObject.SetActive(true);
                    return result;
                }
            }

            return Object.Instantiate(_prefab);
        }

        public void Release(RectTransform value) {
            if (Main.Instance == null) return;
            // Nothing is pooled once Main.Instance is gone. Otherwise the return is deferred to
            // the next frame through a coroutine.
            Main.Instance.StartCoroutine(ReturnOnToPoolOnNextFrame(value));
        }

        private IEnumerator ReturnOnToPoolOnNextFrame(RectTransform value) {
            yield return null;
            if (value != null && value.gameObject != null) {
                value.gameObject.SetActive(false);
                value.SetParent(null);
                _pool.Enqueue(value);
            }
        }
    }
}
