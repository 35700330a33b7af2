/*
 * Runs a wrapped behaviour for a set number of real seconds, timed by a coroutine started on
 * Main.Instance, and then calls the callback. The wrapped behaviour is disposed only in Dispose,
 * not when the time runs out.
 */
using System;
using System.Collections;
using UnityEngine;

namespace Sh.Heroes
{
    public class HeroAiTimeWrapper : HeroAi
    {
        private readonly HeroAi _targetAi;
        private readonly float _seconds;
        private IEnumerator _coroutine;
        private readonly Action _onComplete;

        public HeroAiTimeWrapper(HeroAi targetAi, float seconds, Action onComplete)
        {
            _targetAi = targetAi;
            _seconds = seconds;
            _onComplete = onComplete;
        }

        protected override void Init()
        {
            _targetAi.Init(_hero);
            _coroutine = Finish();
            Main.Instance.StartCoroutine(_coroutine);
        }

        private IEnumerator Finish()
        {
            // The realtime wait does not depend on Time.timeScale.
            yield return new WaitForSecondsRealtime(_seconds);
            // Cleared before the callback, so a Dispose triggered from that callback finds no
            // coroutine left to stop.
            _coroutine = null;
            _onComplete.Invoke();
        }

        public override void Dispose()
        {
            _targetAi.Dispose();
            StopCoroutine();
        }

        private void StopCoroutine()
        {
            if (_coroutine == null)
            {
                return;
            }

            // Guarded because Main.Instance may be null by the time Dispose runs. The reference is
            // cleared either way.
            if (Main.Instance != null)
            {
                Main.Instance.StopCoroutine(_coroutine);
            }

            _coroutine = null;
        }
    }
}
