namespace Sh.VisualEffects.Factory
{
    /// <summary>
    /// Where the battle effects live: one asset bundle per platform, preloaded with the battle
    /// resources.
    /// </summary>
    public abstract class BaseEffectsFactory
    {
        public static string GetBattleEffectsBundleFileName()
        {
            return "assets/effects/battleeffects_" + DeviceUtils.Platform() + ".unity3d";
        }
    }

    public abstract class BaseEffectsFactory<TVisualEffectType> : BaseEffectsFactory, IEffectsFactory<TVisualEffectType>
        where TVisualEffectType : IVisualEffect
    {
        public abstract TVisualEffectType Create(string effectName);

        public abstract void UnloadBattleEffects();

        public abstract void PreloadBattleEffects(System.Collections.Generic.IEnumerable<string> effectNames);
    }
}
