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

            _carousel.Init(DataHelper.Portal.GetShop().GetNotEmptyCategoriesList());
        }

        #region BasePortalDialogContent

        public override void OnShowBegin(PortalDialog dialog)
        {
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
