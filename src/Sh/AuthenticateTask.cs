/*
 * Runs automatic authentication only once per process, guarded by a static flag, and finishes on
 * every run.
 */
namespace Sh
{
    public class AuthenticateTask : LoadingBaseTask
    {
        private static bool _performed;

        protected override void Perform()
        {
            if (!_performed)
            {
                AuthorizationWrapper.Authenticate(AuthorizationReason.Auto, AccountsManager.UserCancelledAuthentication, false);
                _performed = true;
            }
            Finished();
        }
    }
}
