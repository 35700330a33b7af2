using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Sh
{
    /// <summary>
    /// A loading step. Start runs Perform; the step calls SetProgress as it goes and Finished once,
    /// which reports to the caller. While it runs the error handler counts it as a current loading
    /// task. Abort stops its coroutines and calls OnAbort.
    /// </summary>
    public abstract class LoadingBaseTask
    {
        private Action _onFinished;
        private Action<float> _onProgress;
        private readonly List<Coroutine> _coroutines = new List<Coroutine>();

        public void Start(Action onFinished, Action<float> onProgress)
        {
            _onFinished = onFinished;
            _onProgress = onProgress;
            ErrorHandler.Instance.GetState().EnterLoadingTask(this);
            Perform();
        }

        public void Abort()
        {
            StopCoroutines();
            ErrorHandler.Instance.GetState().ExitLoadingTask(this);
            _onFinished = null;
            _onProgress = null;
            OnAbort();
        }

        /// <summary>
        /// The step's name in the loading log: the task's type, or for a wrapper the task it
        /// wraps.
        /// </summary>
        public virtual string Name
        {
            get { return GetType().Name; }
        }

        protected abstract void Perform();

        protected virtual void OnAbort()
        {
        }

        protected void SetProgress(float progress)
        {
            if (_onProgress != null)
            {
                _onProgress(progress);
            }
        }

        protected void Finished()
        {
            StopCoroutines();
            ErrorHandler.Instance.GetState().ExitLoadingTask(this);
            SetProgress(1f);
            Action onFinished = _onFinished;
            _onFinished = null;
            _onProgress = null;
            if (onFinished != null)
            {
                onFinished();
            }
        }

        protected Coroutine StartCoroutine(IEnumerator routine)
        {
            Coroutine coroutine = Main.Instance.StartCoroutine(routine);
            _coroutines.Add(coroutine);
            return coroutine;
        }

        private void StopCoroutines()
        {
            foreach (Coroutine coroutine in _coroutines)
            {
                if (coroutine != null && Main.Instance != null)
                {
                    Main.Instance.StopCoroutine(coroutine);
                }
            }
            _coroutines.Clear();
        }
    }
}
