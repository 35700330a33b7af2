/*
 * Shows an artefact effect. It has one particle child per rarity, and only the child matching the
 * given rarity stays active; an icon is drawn onto a child renderer. Awake maps rarities to
 * children by name, so Init must run after Awake.
 */
using System.Collections.Generic;
using Sh.Settings;
using UnityEngine;

namespace Sh.Battle.View
{
    public class ArtifactEffectViewController : MonoBehaviour
    {
        private Dictionary<Rarity, Transform> _rarityEffects;
        private Renderer _iconRenderer;

        private void Awake()
        {
            _rarityEffects = new Dictionary<Rarity, Transform>
            {
                {Rarity.COMMON, transform.Find("GreyParticles")},
                {Rarity.UNCOMMON, transform.Find("GreenParticles")},
                {Rarity.RARE, transform.Find("BlueParticles")},
                {Rarity.EPIC, transform.Find("VoiletParticles")},
                {Rarity.LEGENDARY, transform.Find("OrangeParticles")},
                {Rarity.ANCIENT, transform.Find("RedParticles")},
            };

            _iconRenderer = transform.Find("ArtefactParticle").GetComponent<Renderer>();
        }

        public void Init(string iconId, Rarity rarity)
        {
            foreach (var item in _rarityEffects)
            {
                item.Value.gameObject.SetActive(item.Key == rarity);
            }

            var icon = Main.Instance.ResourcesManager.Icons.Get(iconId);
            _iconRenderer.material.mainTexture = icon.texture;
            // Scale and offset map the sprite's sub-rectangle of its atlas texture. For example, a
            // 128x128 rect at (256, 0) in a 1024x512 texture gives scale (0.125, 0.25) and offset
            // (0.25, 0).
            _iconRenderer.material.SetTextureScale("_MainTex", new Vector2(icon.textureRect.width / icon.texture.width, icon.textureRect.height / icon.texture.height));
            _iconRenderer.material.SetTextureOffset("_MainTex", new Vector2(icon.textureRect.xMin / icon.texture.width, icon.textureRect.yMin / icon.texture.height));
        }
    }
}
