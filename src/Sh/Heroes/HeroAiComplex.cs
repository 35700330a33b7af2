/*
 * Holds one child behaviour at a time. SetCurrentAi disposes the previous child before
 * initialising the new one with this behaviour's hero, and Dispose releases whichever child is
 * current.
 */
namespace Sh.Heroes
{
    public abstract class HeroAiComplex : HeroAi
    {
        private HeroAi _currentAi;

        protected void SetCurrentAi(HeroAi value)
        {
            DestroyCurrentAi();

            _currentAi = value;
            // Relies on _hero, so this works only after this behaviour's own Init has run.
            _currentAi.Init(_hero);
        }

        public override void Dispose()
        {
            DestroyCurrentAi();
        }

        private void DestroyCurrentAi()
        {
            if (_currentAi == null)
            {
                return;
            }

            _currentAi.Dispose();
            _currentAi = null;
        }
    }
}
