/*
 * Fills one level row of a constellation item's upgrade info. It shows that level's description
 * and a localized level label. The label color marks the current level, and a check mark appears
 * on every level up to and including the current one. With the current level at 3, level 2 is
 * checked, level 3 is checked and highlighted, and level 4 shows no mark.
 */
using UnityEngine;
using Sh.Heroes.SkillTree;
using Sh.UI;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.Heroes.Upgrade
{
    public class HeroConstellationsUpgradeInfoItem : MonoBehaviour
    {
        [SerializeField]
        private RectTransform _checkMark;

        [SerializeField]
        private Text _levelLabel;

        [SerializeField]
        private Text _descriptionLabel;

        public void Init(IHeroConstellationItem itemData, int level)
        {
            int currentLevel = itemData.GetCurrentLevel();
            this._descriptionLabel.text = itemData.GetLocalizedDescriptionForLevel(level);
            this._levelLabel.text = Localization.Get("LID.HeroDialogUpgrade.InfoItem.Level", level.ToString());
            this._levelLabel.color = level == currentLevel ? 
                "#8BFF41".HexToColor() : 
                "0AF7FF".HexToColor();
            bool showMark = level <= currentLevel;
            this._checkMark.gameObject.SetActive(showMark);
        }
    }
}
