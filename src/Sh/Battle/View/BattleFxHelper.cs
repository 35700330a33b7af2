/*
 * Static entry points that battle code uses to show text, artefact effects, named visual effects
 * and projectiles on units. Effects are created through the shared EffectsFactory.
 */
using System;
using Sh.Battle.Visualizers;
using Sh.Settings;
using Sh.Utils.Log;
using Sh.VisualEffects;
using Sh.VisualEffects.Factory;
using UnityEngine;

namespace Sh.Battle.View
{
    public static class BattleFxHelper
    {
        private static GameObject _effectHolder;

        /// <summary>
        /// The holder is found once by name and cached. If the lookup fails, or the cached object
        /// is destroyed, the next access searches again.
        /// </summary>
        private static GameObject EffectHolder
        {
            get
            {
                if (_effectHolder != null)
                    return _effectHolder;
                
                _effectHolder = GameObject.Find("effects");
                return _effectHolder;
            }
        }

        public static void ShowTextOnUnit(BattleUnit unit, string text, string themeId)
        {
            unit.ShowText(text, themeId);
        }

        public static void ShowArtifactEffect(BattleUnit unit, string icon, Rarity rarity)
        {
            unit.ShowArtifactEffect(icon, rarity);
        }

        public static IVisualEffect ShowEffectOnTarget(IVisualizerTarget target, string effectName, bool attach = false, bool flipped = false)
        {
            var effect = EffectsFactory.Instance.Create(effectName);
            // Unattached effects go under the shared holder, and attached ones are left for the
            // target to place. With a null target the effect is still created, flipped and
            // returned.
            if (!attach)
                effect.SetParent(EffectHolder.transform);
            target?.AddEffect(effect, attach);
            effect.Flip(flipped);
            return effect;
        }

        public static void CreateProjectile(string projectileName, ProjectileEmitter source, IProjectileTarget target, float speed, Action landDelegate)
        {
            var effect = EffectsFactory.Instance.Create(projectileName);

            var projectile = effect.AsProjectile();
            if (projectile == null)
            {
                Sh.Utils.Log.Logger.Error("Try to create projectile without IProjectile component on GameObject");
                // Without a projectile component the land callback runs immediately, so code
                // waiting on the landing is not left pending.
                landDelegate?.Invoke();
                return;
            }
            
            projectile.SetSpeed(speed);
            projectile.Init(source, target, landDelegate);
        }
    }
}
