/*
 * Placeholder action with empty start and stop that reports complete at once, so the tutorial
 * moves straight on.
 */
namespace Sh.Tutorial
{
    public class TutorialActionNotImplemented : BaseTutorialAction
    {
        protected override void OnStart()
        {
        }

        protected override void OnStop()
        {
        }

        public override bool IsComplete()
        {
            return true;
        }
    }
}
