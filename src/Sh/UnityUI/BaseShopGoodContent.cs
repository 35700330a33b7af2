/*
 * Abstract base for the component that renders a shop good's content. Subclasses supply the good's
 * type, its localized name and description, and the logic that redraws from an IShopGoodEntity.
 * After redrawing they call OnRefreshView to raise ViewRefreshed. By default the background state
 * is Default and the bonus view is hidden.
 */
using System;
using UnityEngine;

namespace Sh.UnityUI
{
    public abstract class BaseShopGoodContent : MonoBehaviour
    {
        public event Action ViewRefreshed;

        public abstract ShopGoodContentType GetShopGoodType();

        public virtual ShopGoodCommon.BackgroundStateView GetBackgroundState()
        {
            return ShopGoodCommon.BackgroundStateView.Default;
        }

        public abstract void RefreshContent();

        public abstract string GetLocalizedName();

        public abstract string GetLocalizedLongDescription();

        public abstract void Refresh(IShopGoodEntity shopGood);

        public virtual void RefreshBonusView(ShopGoodBonusViewController bonusViewController)
        {
            bonusViewController.Hide();
        }

        protected void OnRefreshView()
        {
            // Raises ViewRefreshed only when something has subscribed, so subclasses can call this
            // without checking.
            if (ViewRefreshed != null)
            {
                ViewRefreshed();
            }
        }
    }
}
