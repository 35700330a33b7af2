/*
 * Runs a fun animation, then idles for a random 3 to 5 seconds through a time wrapper, and then
 * calls the supplied callback. Each step replaces the previous child through SetCurrentAi.
 */
using System;
using UnityEngine;

namespace Sh.Heroes
{
    public class HeroAiStanding : HeroAiComplex
    {
        private readonly Action _onComplete;

        public HeroAiStanding(Action onComplete)
        {
            _onComplete = onComplete;
        }

        protected override void Init()
        {
            HeroAiFun ai = new HeroAiFun(OnFunComplete);
            SetCurrentAi(ai);
        }

        private void OnFunComplete()
        {
            HeroAiIdle idleAi = new HeroAiIdle();
            HeroAiTimeWrapper timeWrapper = new HeroAiTimeWrapper(idleAi, UnityEngine.Random.Range(3f, 5f), _onComplete);
            SetCurrentAi(timeWrapper);
        }
    }
}
