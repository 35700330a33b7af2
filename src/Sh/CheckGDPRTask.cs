using UnityEngine;

namespace Sh
{
    /// <summary>
    /// GDPR check runs once per process; the task waits until Finish is called from outside through
    /// Instance (the Android activity answers through PlatformDelegate.AcceptedGDPR). Only the
    /// Android build has the activity that asks: elsewhere the check passes at once.
    /// </summary>
    public class CheckGDPRTask : LoadingBaseTask
    {
        private static bool _performed;

        public static CheckGDPRTask Instance { get; private set; }
        public static bool IsFinished { get; private set; }

        protected override void Perform()
        {
            if (_performed || Application.platform != RuntimePlatform.Android)
            {
                Finished();
                return;
            }
            _performed = true;
            MRGSWrapper.CheckGDPR();
            // Instance is set after the check call, so a synchronous callback would not yet find
            // it.
            Instance = this;
        }

        public void Finish()
        {
            Instance = null;
            Finished();
            IsFinished = true;
        }
    }
}
