/*
 * Fills three progress bars, one per school (archer green, warrior red, mage purple). Each bar's
 * width is the constellation's level divided by its max level, taken as a share of the background
 * width. Refresh stores the list and calls SetTalentProgress once per school token type.
 */
using Sh.Heroes.SkillTree;
using Sh.Settings;
using System.Linq;
using UnityEngine;

namespace Sh.UnityUI.Dialogs.Heroes.HeroMainDialog
{
    public class HeroConstellationProgress : MonoBehaviour
    {
        /// <summary>
        /// Only the first entry whose type matches a color is resized; a color with no entry is
        /// ignored.
        /// </summary>
        [SerializeField] private TalentProgress[] _talentList;
        [SerializeField] private RectTransform _background;

        private System.Collections.ObjectModel.ReadOnlyCollection<IHeroConstellation> _constelationList;

        public void Refresh(System.Collections.ObjectModel.ReadOnlyCollection<IHeroConstellation> constelations)
        {
            _constelationList = constelations;
            this.SetTalentProgress(this.GetConstilationPercent(ResourceType.HERO_TOKEN_ARCHER),
                TalentColor.Green);
            this.SetTalentProgress(this.GetConstilationPercent(ResourceType.HERO_TOKEN_WARRIOR),
                TalentColor.Red);
            this.SetTalentProgress(this.GetConstilationPercent(ResourceType.HERO_TOKEN_MAGE),
                TalentColor.Purple);
        }

        private void SetTalentProgress(float progress, TalentColor color)
        {
            var fillMin = 0.22f;
            var fillMax = 0.85f;
            // Fill is remapped into 0.22–0.85; for example, progress 0.5 gives 0.22 + 0.5 × 0.63 =
            // 0.535.
            var res = Remap(progress, 0, 1, fillMin, fillMax);
            // Near-empty and near-full values snap to 0 and 1, so level 0 shows nothing and max
            // level fills the whole background.
            res = progress < 0.03f ? 0 : res;
            res = progress > 0.99f ? 1 : res;

            var width = _background.rect.size.x * res;
            foreach (var item in _talentList)
            {
                if (item.type == color)
                {
                    item.mask.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, width);
                    // Both axes get the same size, so the mask stays square as it grows.
                    item.mask.SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, width);
                    break;
                }
            }
        }

        private float GetConstilationPercent(ResourceType type)
        {
            // A missing constellation or level 0 both count as no progress.
            var target = _constelationList.FirstOrDefault(c => c.GetTokenResourceType() == type);
            if (target == null)
            {
                return 0;
            }

            if (target.GetLevel() == 0)
            {
                return 0;
            }

            return (float) target.GetLevel() / target.GetMaxLevel();
        }

        /// <summary>
        /// Linear mapping of value from the range [from1, to1] onto [from2, to2].
        /// </summary>
        private static float Remap(float value, float from1, float to1, float from2, float to2)
        {
            return (value - from1) / (to1 - from1) * (to2 - from2) + from2;
        }

        [System.Serializable]
        private enum TalentColor
        {
            Green,
            Red,
            Purple
        }

        [System.Serializable]
        private struct TalentProgress
        {
            public TalentColor type;
            public RectTransform image;
            public RectTransform mask;
        }
    }
}
