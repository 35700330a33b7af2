/*
 * Shop page of the portal dialog. On Start it fills the carousel with one wrapper per non-empty
 * shop category, built from the category's name and all its goods. PortalDialog calls OnShowBegin
 * and OnHideBegin when it switches pages, and here they only switch the dialog's shop button
 * between its open and closed look.
 */
using System.Linq;
using Sh.Shop;
using UnityEngine;

namespace Sh.UnityUI.Portal
{
    /// <summary>
    /// Shop page. Only non-empty categories are shown.
    /// </summary>
    public class PortalDialogContentPageShop : BasePortalDialogContent
    {
        [SerializeField]
        private PortalShopGoodCategoriesCarousel _carousel;

        protected override void Start()
        {
            base.Start();

            // The carousel shows the shop's categories through the generic category wrapper.
            _carousel.Init(DataHelper.Portal.GetShop().GetNotEmptyCategoriesList()
                .Select(category => new AdditionalShopCategoryWrapper(category.GetCategoryName(), category.GetAllGoodsList()))
                .ToList());
        }

        #region BasePortalDialogContent

        public override void OnShowBegin(PortalDialog dialog)
        {
            // True shows the close sprite and hides the blackout, which marks the shop page as
            // open.
            dialog.ChangeShopButtonState(true);
        }
        public override void OnShowComplete()
        {
        }
        public override void OnHideBegin(PortalDialog dialog)
        {
            dialog.ChangeShopButtonState(false);
        }
        public override void OnHideComplete()
        {
        }
        public override void OnStateChanged()
        {
        }
        #endregion
    }
}
