using System.Collections;
using UnityEngine;

namespace Sh
{
    /// <summary>
    /// Waits the given seconds, e.g. to let the loading screen show before heavy work starts.
    /// </summary>
    public class DelayTask : LoadingBaseTask
    {
        private readonly float _seconds;

        public DelayTask(float seconds)
        {
            _seconds = seconds;
        }

        protected override void Perform()
        {
            StartCoroutine(Wait());
        }

        private IEnumerator Wait()
        {
            yield return new WaitForSeconds(_seconds);
            Finished();
        }
    }
}
