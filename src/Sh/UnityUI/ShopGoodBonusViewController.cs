/*
 * Owns the bonus-view prefab instance shown on a shop good. SetData must be called before any Show
 * call, because the view type comes from the stored good: diamond goods use Type_C and all others
 * use Type_A. Each Show call first makes sure an instance of the matching prefab exists under the
 * parent, replacing it when the type has changed, and then forwards the call to it. The
 * best-choice object is shown only together with Type_C.
 */
using System.Collections.Generic;
using System.Linq;
using Sh.Settings;
using Sh.UI;
using Sh.Utils.Log;
using UnityEngine;

namespace Sh.UnityUI
{
    public class ShopGoodBonusViewController
    {
        private readonly RectTransform _parent;
        private readonly List<ShopGoodCommon.BonusView> _bonusViews;
        private readonly GameObject _bestChoiceMover;
        private ShopGoodBonusView _bonusView;
        private ShopCarouselData _data;
        private ShopGoodCommon.BonusViewType _currentBonusViewType;

        public ShopGoodBonusViewController(
            RectTransform parent,
            GameObject bestChoiceMover,
            List<ShopGoodCommon.BonusView> bonusViews)
        {
            _parent = parent;
            _bonusViews = bonusViews;
            _bestChoiceMover = bestChoiceMover;
        }

        private void RecreateBonusViewIfNeeded()
        {
            // This runs on every Show call, so if the good's type changed since the last call, the
            // old instance is swapped for the new type's prefab.
            var newViewType = GetCurrentViewType();

            // When the live instance already has this type, it is reused and only the best-choice
            // object is synced.
            if (_bonusView != null && _currentBonusViewType == newViewType)
            {
                RefreshBestChoiceMover();
                return;
            }

            if (_bonusView != null)
            {
                Object.Destroy(_bonusView.gameObject);
            }

            _currentBonusViewType = newViewType;

            var view = _bonusViews.FirstOrDefault(v => v.type == _currentBonusViewType);

            // An entry without a prefab falls back to the first configured entry, so _bonusViews
            // needs at least one entry.
            if (view.view == null)
            {
                view = _bonusViews[0];
            }

            _bonusView = Object.Instantiate(
                view.view,
                _parent,
                false);

            // Stretches the new instance to fill the parent.
            UIUtils.SetAnchorsToFullRect(_bonusView.transform as RectTransform);

            RefreshBestChoiceMover();
        }

        private void RefreshBestChoiceMover()
        {
            _bestChoiceMover.SetActive(_currentBonusViewType == ShopGoodCommon.BonusViewType.Type_C);
        }

        private ShopGoodCommon.BonusViewType GetCurrentViewType()
        {
            if (_data.ShopGood.GetShopGoodType() != ShopGoodContentType.Diamond)
            {
                return ShopGoodCommon.BonusViewType.Type_A;
            }

            return ShopGoodCommon.BonusViewType.Type_C;
        }

        public void SetData(ShopCarouselData data)
        {
            _data = data;
        }

        public void Hide()
        {
            // Does nothing before the first Show call, since no instance exists yet.
            if (_bonusView != null)
            {
                _bonusView.Hide();
                _bestChoiceMover.SetActive(false);
            }
        }

        private ShopGoodBonusView GetBonusView()
        {
            RecreateBonusViewIfNeeded();
            return _bonusView;
        }

        public void ShowDefaultView(string text, Color color)
        {
            GetBonusView().ShowDefaultView(text, color);
        }

        public void ShowTimerView(string timeTitle, int seconds, Color color)
        {
            GetBonusView().ShowTimerView(timeTitle, seconds, color);
        }

        public void ShowPriceView(string title, ResourceType resourceType, int value, string bonusText)
        {
            GetBonusView().ShowPriceView(title, resourceType, value, bonusText);
        }
    }
}
