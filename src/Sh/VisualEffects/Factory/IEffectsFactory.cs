/*
 * Creates visual effects of the given type by name, and can preload named battle effects or unload
 * them.
 */
using System.Collections.Generic;

namespace Sh.VisualEffects.Factory
{
    /// <summary>
    /// Фабрика визуальных эффектов.
    /// </summary>
    public interface IEffectsFactory<TVisualEffectType> where TVisualEffectType : IVisualEffect
    {
        TVisualEffectType Create(string effectName);

        void UnloadBattleEffects();

        void PreloadBattleEffects(IEnumerable<string> effectNames);
    }
}
