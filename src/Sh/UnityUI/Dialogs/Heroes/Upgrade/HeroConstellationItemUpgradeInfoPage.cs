/*
 * Fills the info page with the item's name, type and short description, plus activation text for
 * relics that are active battle talents. It adds one info row per level, from 1 to the maximum
 * level. A gradient that hints at more content fades in or out as the scroll position moves away
 * from or reaches the bottom, and a single coroutine drives each fade. The page refreshes on Init
 * and again every time it is enabled.
 */
using System.Collections;
using Sh.Heroes.SkillTree;
using Sh.UI;
using Sh.UnityUI.Dialogs.Heroes.HeroMainDialog;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.Heroes.Upgrade
{
    public class HeroConstellationItemUpgradeInfoPage : MonoBehaviour
    {
        [SerializeField]
        private Text _nameLabel;
        
        [SerializeField]
        private RectTransform _activateConditionsParent;
        
        [SerializeField]
        private Text _activateConditionsLabel;

        [SerializeField]
        private Text _usageDescriptionLabel;
        
        [SerializeField]
        private Text _shortDescriptionLabel;
        
        [SerializeField]
        private Text _typeLabel;
        
        [SerializeField]
        private HeroConstellationsUpgradeInfoItem _infoItemPrefab;
        
        [SerializeField]
        private RectTransform _layoutParent;

        [SerializeField]
        private CanvasGroup _moreGradienICanvasGroup;

        /// <summary>
        /// Stays null until Init; Refresh does nothing before that, so an early OnEnable leaves the
        /// page untouched.
        /// </summary>
        private IHeroConstellationItem _itemData;
        
        /// <summary>
        /// Starts false, so the first OnEnable call to ScrollArrow(true, false) passes the equality
        /// check and shows the gradient.
        /// </summary>
        private bool arrowVisible;
        private IEnumerator _fadeAnimation;
        /// <summary>
        /// Alpha change per fade step; the step delay in seconds is in the next field.
        /// </summary>
        private static float fadeStep = 0.07f;
        private static float fadeDalay = 0.02f;

        public void Init(IHeroConstellationItem itemData)
        {
            _itemData = itemData;
            Refresh();
        }

        /// <summary>
        /// Rebuilds the content and puts the gradient back to fully visible without animation,
        /// because a freshly shown page is scrolled away from the bottom.
        /// </summary>
        private void OnEnable()
        {
            Refresh();
            ScrollArrow(true, false);
        }

        private void Refresh()
        {
            if (_itemData == null)
            {
                return;
            }

            _nameLabel.text = _itemData.GetLocalizedName();
            _typeLabel.text = HeroGuiHelper.GetConstellationItemLocalizedType(_itemData);
            
            // Activation conditions and usage text apply only to relics that are also active
            // battle talents; otherwise all three of those objects are hidden.
            bool isActiveTalent = _itemData.IsRelic() && _itemData.IsActiveBattleTalent();
            _activateConditionsParent.gameObject.SetActive(isActiveTalent);
            _activateConditionsLabel.gameObject.SetActive(isActiveTalent);
            _usageDescriptionLabel.gameObject.SetActive(isActiveTalent);
            if (isActiveTalent)
            {
                _activateConditionsLabel.text = Localization.Get("LID.HeroItemDialog.ActivateCondition");
                _usageDescriptionLabel.text = _itemData.AsRelic().GetLocalizedUsageDescription();
            }

            _shortDescriptionLabel.text = _itemData.GetLocalizedShortDescription();

            // Removes the rows of the previous refresh so that re-enabling the page does not
            // duplicate them.
            _layoutParent.DestroyChildren();
            // Runs from 1 to the maximum level inclusive: a maximum of 3 gives three rows, and a
            // maximum of 0 gives none.
            for (int i = 1; i <= _itemData.GetMaxLevel(); i++)
            {
                HeroConstellationsUpgradeInfoItem item = Instantiate(_infoItemPrefab, _layoutParent, false);
                item.Init(_itemData, i);
            }
        }
        
        /// <summary>
        /// value.y is the normalized vertical scroll position, where 0 is the bottom; at 0.1 or
        /// below the gradient fades out, otherwise it fades in.
        /// </summary>
        public void OnScrollChanged(Vector2 value)
        {
            bool bottom = value.y <= 0.1;
            ScrollArrow(!bottom, true);
        }

        /// <summary>
        /// Returns early when the requested state is already set, so repeated scroll events do not
        /// restart the fade.
        /// </summary>
        private void ScrollArrow(bool visible, bool withAnimation)
        {
            if (visible == arrowVisible)
            {
                return;
            }

            arrowVisible = visible;
            // Stops any running fade before starting a new one, so the two fades never change
            // alpha at the same time.
            if (_fadeAnimation != null)
            {
                StopCoroutine(_fadeAnimation);
            }
            
            _fadeAnimation = visible ? FadeInCaroutine(withAnimation) : FadeOutCaroutine(withAnimation);
            
            StartCoroutine(_fadeAnimation);
        }

        /// <summary>
        /// With animation, alpha drops by 0.07 every 0.02 s, so a fade from 1 takes 15 steps, as 14
        /// steps still leave 0.02. The final assignment clamps alpha to exactly 0, and it alone
        /// hides the gradient when animation is off.
        /// </summary>
        private IEnumerator FadeOutCaroutine(bool withAnimation)
        {
            while (withAnimation && _moreGradienICanvasGroup.alpha > 0)
            {
                _moreGradienICanvasGroup.alpha -= fadeStep;
                yield return new WaitForSeconds(fadeDalay);
            }

            _moreGradienICanvasGroup.alpha = 0;
            yield return null;
        }

        /// <summary>
        /// Mirrors FadeOutCaroutine: alpha rises in steps of 0.07 and is then set to exactly 1.
        /// </summary>
        private IEnumerator FadeInCaroutine(bool withAnimation)
        {
            while (withAnimation && _moreGradienICanvasGroup.alpha < 1)
            {
                _moreGradienICanvasGroup.alpha += fadeStep;
                yield return new WaitForSeconds(fadeDalay);
            }

            _moreGradienICanvasGroup.alpha = 1;
            yield return null;
        }
    }
}
