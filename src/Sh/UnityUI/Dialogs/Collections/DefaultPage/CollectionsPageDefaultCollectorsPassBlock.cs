/*
 * Shows the collectors pass block on the default collections page: the icon of the pass shop good,
 * the background images, a purchase-reward description and that reward's icon. IsAvailable reports
 * whether a pass good exists. Init fills the view and stores the manager that OnOpenClick later
 * uses to open the pass dialog.
 */
using Sh.Collections;
using Sh.ResourceLoading.Icons;
using Sh.Shop.ShopGoods;
using Sh.UI;
using Sh.UI.Helpers;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.Collections.DefaultPage
{
    public class CollectionsPageDefaultCollectorsPassBlock : AbstractCollectionsPafeDefaultBlock
    {
        [SerializeField] private Image _icon;
        [SerializeField] private GameObject _throbber;
        [SerializeField] private Text _additionalRewardText;
        [SerializeField] private Image _rewardIcon;
        [SerializeField] private GameObject _rewardThrobber;
        [SerializeField] private Image[] _additionalRewardBackgroundImages;

        private ICollectionSetManager _manager;

        public override bool IsAvailable(ICollectionSetManager manager)
        {
            return manager.GetCollectorsPass().GetCollectorsPassGood() != null;
        }

        public override void Init(ICollectionSetManager manager)
        {
            _manager = manager;

            RewardListGoodEntity shopGood = manager.GetCollectorsPass().GetCollectorsPassGood();
            // Returning here leaves _manager set but the rest of the view unfilled.
            if (shopGood == null)
            {
                Sh.Utils.Log.Logger.Error("CollectionsPageDefaultCollectorsPassBlock.Init no shopGood");
                return;
            }
            shopGood.GetIconApplier().Apply(_icon, IconApplierOptions.Default.SetCustomThrobber(_throbber));

            // One applier, built from the background icon name, is applied to every background
            // image.
            var backgroundIconApplier = new DynamicIconApplier(_manager.Data.GetCollectorPassBackgroundIconName());
            foreach (Image image in _additionalRewardBackgroundImages)
            {
                backgroundIconApplier.Apply(image);
            }
            
            _additionalRewardText.text = manager.Data.GetLocalizedRewardForPurchaseDescription();

            
            // The throbber is shown and the icon hidden until the loader's callback runs, which
            // swaps them.
            _rewardThrobber.SetActive(true);
            _rewardIcon.enabled = false;
            RawIconLoader.Load(_rewardIcon, manager.Data.GetRewardForPurchaseIconName(), () =>
            {
                _rewardThrobber.SetActive(false);
                _rewardIcon.enabled = true;
            });
        }

        public void OnOpenClick()
        {
            _manager.GetCollectorsPass().OpenCollectorPassDialog();
        }
    }
}
