/*
 * Draws one gemstone as an icon and, on request, a stats block that compares an old and a new
 * state of it. InitGemstoneIconView must run first: it stores both states and an optional
 * callback, takes the sprites and rarity tint from the new state, and hides the stats. ShowStats
 * then runs the callback and fills in the name, level, stat value and experience bar. If both
 * states share a gemstone type and the level went down, the old stat value is shown next to the
 * new one with an arrow.
 */
using System;
using Sh.Settings;
using Sh.UnityUI.GuiSystem;
using Sh.Utils;
using Sh.Utils.Log;
using Spine;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.Gemstones.ModificationGemstone
{
    public class GemstoneIconView : MonoBehaviour
    {
        [SerializeField] private Image _icon;
        [SerializeField] private Image _blickIcon;
        [SerializeField] private Image _statIcon;

        [SerializeField] private GameObject _statsView;
        [SerializeField] private Text _gemstoneName;
        [SerializeField] private Text _gemstoneLevel;
        [SerializeField] private ProgressBarDual _experienceProgressBar;
        [SerializeField] private Text _statName;
        [SerializeField] private Image _statSmallIcon;
        [SerializeField] private Text _statValue;
        [SerializeField] private Text _newStatValue;
        [SerializeField] private Image _statArrow;

        private GemstoneData _oldGemstone;
        private GemstoneData _newGemstone;
        private Action _callback;

        internal void InitGemstoneIconView(GemstoneData oldGemstone, GemstoneData newGemstone, Action callback = null)
        {
            _oldGemstone = oldGemstone;
            _newGemstone = newGemstone;
            _callback = callback;

            _icon.sprite = Main.Instance.ResourcesManager.Icons.Get(newGemstone.Gemstone.Description.Icon);
            // The tint uses the new state's rarity, so a rarity change shows at once in the icon
            // colour.
            _icon.color = RarityColors.Gemstone[newGemstone.Gemstone.GetRarity()];
            _blickIcon.sprite = Main.Instance.ResourcesManager.Icons.Get(newGemstone.Gemstone.Description.IconBlick);

            var icon = Main.Instance.SpriteStorages.StatIcons.GetSprite(newGemstone.Gemstone.GetStatIcon());
            _statIcon.sprite = icon;
            _statSmallIcon.sprite = icon;
            // The stats block stays hidden until ShowStats switches it on.
            _statsView.SetActive(false);
        }

        public void ShowStats()
        {
            // The callback runs before the stats are filled in. The result dialog passes its
            // ShowButtons here for one view per outcome, so its title and close button appear when
            // that view's stats do.
            if (_callback != null)
            {
                _callback();
            }
            _statsView.SetActive(true);
            _gemstoneName.text = _newGemstone.Gemstone.GetName();
            _gemstoneLevel.text = StringUtils.FormatInt(_newGemstone.Gemstone.Level.Level);

            // A different GemstoneId means the gemstone changed type. Old and new level or
            // experience are then not compared, and only the new values are shown.
            var isNewType = _newGemstone.Gemstone.Entry.GemstoneId != _oldGemstone.Gemstone.Entry.GemstoneId;
            _statIcon.sprite = Main.Instance.SpriteStorages.StatIcons.GetSprite(_newGemstone.Gemstone.GetStatIcon());
            _statName.text = string.Format("{0}:", Localization.Get(_newGemstone.Gemstone.GetStatName()));

            // Example: the same type at old level 3 and new level 2 shows the old stat value in
            // _statValue, then the arrow and the new value. A higher level, or a new type, shows
            // only the new value.
            var isLevelDecreased = !isNewType && _newGemstone.Gemstone.Level.Level < _oldGemstone.Gemstone.Level.Level;
            _statValue.text = StringUtils.FormatInt(isLevelDecreased
                ? _oldGemstone.Gemstone.GetStatParametrValue()
                : _newGemstone.Gemstone.GetStatParametrValue());
            _statArrow.gameObject.SetActive(isLevelDecreased);
            _newStatValue.gameObject.SetActive(isLevelDecreased);

            if(isLevelDecreased)
                _newStatValue.text = StringUtils.FormatInt(_newGemstone.Gemstone.GetStatParametrValue());

            var experience = _newGemstone.GetExperienceForRender();
            _experienceProgressBar.Init(experience.CurrentLevelExperienceLimit);
            // The second value given to the dual bar is the old experience. It is 0 when the type
            // changed, so the earlier experience counts only for the same type.
            _experienceProgressBar.SetProgress(experience.CurrentExperience, isNewType ? 0 : _oldGemstone.GetExperienceForRender().CurrentExperience);
            // The label reads current over limit for the new state, for example "40/100".
            _experienceProgressBar.SetValue(string.Format("{0}/{1}", StringUtils.FormatInt(experience.CurrentExperience), StringUtils.FormatInt(experience.CurrentLevelExperienceLimit)));
        }
    }
}
