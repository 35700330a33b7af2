/*
 * Base for hero behaviours: Init stores the hero and then runs the subclass setup, and Dispose
 * tears it down.
 */
using Sh.Settings;

namespace Sh.Heroes
{
    public abstract class HeroAi
    {
        protected HeroObjectOnLocation _hero;

        public void Init(HeroObjectOnLocation hero)
        {
            _hero = hero;
            Init();
        }

        protected abstract void Init();

        public abstract void Dispose();
    }
}
