/*
 * Creates visual effects by name from a battle-effects asset bundle, through a lazily built
 * singleton. For each name it caches a prefab plus a serialized settings blob; Create instantiates
 * the prefab and applies the settings with ComponentsSerializer, and when loading or building
 * fails it swaps the cache entry for a placeholder holding an EmptyEffect. The bundle is opened on
 * first use and released by UnloadBattleEffects, which also empties the cache.
 * PreloadBattleEffects walks a list of names, plus the sub-projectiles of composite projectiles,
 * to fill the cache ahead of time.
 */
using System.Collections.Generic;
using Sh.Utils.Log;
using UnityEngine;
using Logger = Sh.Utils.Log.Logger;

namespace Sh.VisualEffects.Factory
{
    public class EffectsFactory : BaseEffectsFactory<IVisualEffect>
    {
        private struct PrefabAndSettings
        {
            public GameObject Prefab;
            public byte[] Settings;
        }

        private static EffectsFactory _instance;
        private readonly Dictionary<string, PrefabAndSettings> _nameToPrefab = new Dictionary<string, PrefabAndSettings>();

        private AssetBundle _battleEffectsBundle;

        private EffectsFactory()
        {
        }

        public static EffectsFactory Instance
        {
            get { return _instance ?? (_instance = new EffectsFactory()); }
        }

        public override IVisualEffect Create(string effectName)
        {
            return InnerCreate(effectName);
        }

        private IVisualEffect InnerCreate(string effectName)
        {
            LazyInitAssetBundle();

            if (_nameToPrefab.ContainsKey(effectName) == false)
            {
                // The entry is stored before anything is instantiated, so a name is looked up in
                // the bundle at most once until the cache is cleared, even when that lookup fails.
                _nameToPrefab[effectName] = LoadPrefab(effectName, _battleEffectsBundle);
            }

            var pair = _nameToPrefab[effectName];
            if (pair.Prefab == null || pair.Settings == null)
            {
                Logger.Error("EffectFactory.Create: no prefab or settings for '" + effectName + "'");
                return null;
            }

            var prefab = Object.Instantiate(pair.Prefab) as GameObject;
            // Scale and rotation are reset on the copy so each effect starts at unit scale and no
            // rotation, whatever the prefab holds.
            prefab.transform.localScale = Vector3.one;
            prefab.transform.localRotation = Quaternion.identity;
            EffectBase result = null;
            if (ComponentsSerializer.Deserialize(prefab, pair.Settings))
            {
                result = prefab.GetComponentInChildren<EffectBase>();

                if (result == null)
                {
                    Logger.Error("Try to instantiate effect without EffectBase : " + effectName);
                }
            }
            else
            {
                Logger.Error("cannot deserialize effect '" + effectName + "'");
            }



            // On any failure the copy is destroyed, the entry becomes a placeholder and Create
            // runs again, this time instantiating the placeholder.
            if (result == null)
            {
                Object.Destroy(prefab);
                _nameToPrefab[effectName] = CreateFakeEffect(effectName);
                return Create(effectName);
            }

            return result;
        }

        private static PrefabAndSettings LoadPrefab(string effectName, AssetBundle bundle)
        {
            var result = new PrefabAndSettings();
            result.Prefab = bundle.LoadAsset<GameObject>(effectName);
            // Expects two assets per effect, for example "fireball" and "fireball_settings"; if
            // either is missing the placeholder is returned instead.
            var settings = bundle.LoadAsset<TextAsset>(effectName + "_settings");
            if (result.Prefab == null || settings == null)
            {
                Logger.Error("EffectFactory.LoadPrefab " + effectName + " no effect or settings in bundle");
                return CreateFakeEffect(effectName);
            }
            result.Settings = settings.bytes;

            return result;
        }

        private static PrefabAndSettings CreateFakeEffect(string originalEffectName)
        {
            var result = new PrefabAndSettings();
            result.Prefab = new GameObject();
            result.Prefab.name = "FakeEffect_" + originalEffectName;
            // The placeholder has a real GameObject with an EmptyEffect and zero-length, non-null
            // settings, so the null check in InnerCreate accepts it.
            result.Prefab.AddComponent<EmptyEffect>().SetIsOriginal();
            result.Settings = new byte[0];

            return result;
        }

        private void MagicResetShadersOnLoad(GameObject gameObject)
        {
            // Looks each shared material's shader up again by name and assigns the result; empty
            // material slots are logged and skipped, and names that Shader.Find cannot resolve
            // keep their old shader.
            var renderers = gameObject.GetComponentsInChildren<Renderer>();
            foreach (var r in renderers)
            {
                foreach (var m in r.sharedMaterials)
                {
                    if (m == null)
                    {
                        Logger.Log("MagicResetShadersOnLoad: no shared material");
                        continue;
                    }
                    var fixedShader = Shader.Find(m.shader.name);
                    if (fixedShader != null)
                    {
                        m.shader = fixedShader;
                    }
                    else
                    {
                        Logger.Error("no shader with name " + m.shader.name);
                    }
                }
            }
        }

        private void LazyInitAssetBundle()
        {
            if (_battleEffectsBundle == null)
            {
                _battleEffectsBundle = Main.Instance.ResourcesManager.GetLocal<AssetBundle>(GetBattleEffectsBundleFileName());
            }
        }

        public override void UnloadBattleEffects()
        {
            if (_battleEffectsBundle != null)
            {
                // Unload(true) also destroys objects loaded from the bundle, so cached prefabs
                // would be dead; clearing the cache forces reloading from the bundle that the next
                // LazyInitAssetBundle reopens.
                _battleEffectsBundle.Unload(true);
                _battleEffectsBundle = null;
            }

            _nameToPrefab.Clear();
        }

        public override void PreloadBattleEffects(IEnumerable<string> effectNames)
        {
            LazyInitAssetBundle();
            InnerPreloadBattleEffects(effectNames);
        }

        private void InnerPreloadBattleEffects(IEnumerable<string> effectNames)
        {
            foreach (var effectName in effectNames)
            {
                // Names already cached are skipped; since InnerCreate caches a name before the
                // recursion below, repeated or mutually referencing sub-projectile names do not
                // loop.
                if (_nameToPrefab.ContainsKey(effectName))
                {
                    continue;
                }
                var effect = InnerCreate(effectName);
                if (effect == null)
                {
                    continue;
                }
                var projectile = effect.AsProjectile();
                var compositeProjectile = projectile as CompositeProjectile;
                if (compositeProjectile != null)
                {
                    InnerPreloadBattleEffects(compositeProjectile.GetSubProjectilesNames());
                }

                // The instance only served to fill the cache, so it is asked to be destroyed with
                // zero delay.
                effect.DestroyAfter(0);
            }
        }
    }
}
