/*
 * Shows an upgrade dialog for one constellation item with two pages, a main page and an info page,
 * switched by the info and back buttons. The view model connects the item to the hero dialog
 * controller: it checks prices and card counts, and runs upgrades after CanUpgradeItem approves
 * them. A navigation click raises CloseRequest, which the dialog answers by hiding itself. The
 * dialog unsubscribes from the view model when it is re-initialised or destroyed.
 */
using System;
using JetBrains.Annotations;
using Sh.Heroes.SkillTree;
using Sh.UI;
using Sh.UnityUI.Dialogs.Heroes.HeroMainDialog;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.Heroes.Upgrade
{
    public class HeroConstellationItemUpgradeDialog : BaseDialog
    {
        [SerializeField]
        private HeroConstellationItemUpgradeMainPage _mainPage;
        
        [SerializeField]
        private HeroConstellationItemUpgradeInfoPage _infoPage;
        
        [SerializeField]
        private Button _infoButton;
        
        [SerializeField]
        private Button _backButton;

        private HeroConstellationItemUpgradeDialogViewModel _viewModel;

        /// <summary>
        /// Both pages receive their data before SwitchPage, so the main page opens already filled
        /// in.
        /// </summary>
        public void Init(HeroConstellationItemUpgradeDialogViewModel viewModel)
        {
            // Drops the handler on any previous view model so that an old model can no longer
            // close this dialog.
            ClearViewModel();
            _viewModel = viewModel;
            _viewModel.CloseRequest += OnCloseRequest;

            _mainPage.Init(_viewModel);
            _infoPage.Init(_viewModel.GetItem());
            
            SwitchPage(main: true);
        }

        protected void OnDestroy()
        {
            ClearViewModel();
        }

        private void ClearViewModel()
        {
            if (_viewModel == null)
            {
                return;
            }
            
            _viewModel.CloseRequest -= OnCloseRequest;
            _viewModel = null;
        }

        private void OnCloseRequest()
        {
            Hide();
        }
        
        [CalledFromUnity]
        public void OnInfoButtonClick()
        {
            SwitchPage(main: false);
        }

        [CalledFromUnity]
        public void OnBackButtonClick()
        {
            SwitchPage(main: true);
        }

        /// <summary>
        /// Keeps exactly one page active and shows the button that leads to the other page: info on
        /// the main page, back on the info page.
        /// </summary>
        private void SwitchPage(bool main)
        {
            _backButton.gameObject.SetActive(!main);
            _infoButton.gameObject.SetActive(main);
            _mainPage.gameObject.SetActive(main);
            _infoPage.gameObject.SetActive(!main);
        }
    }
    
    /// <summary>
    /// Created by the slot provider only when the controller is mutable, which the GetMutablePart
    /// calls below rely on.
    /// </summary>
    public class HeroConstellationItemUpgradeDialogViewModel
    {
        private readonly HeroMainDialog.IHeroDialogController _controller;
        private readonly IHeroConstellationItem _item;

        public event Action CloseRequest;
        
        public HeroConstellationItemUpgradeDialogViewModel(IHeroConstellationItem itemData, HeroMainDialog.IHeroDialogController controller)
        {
            _item = itemData;
            _controller = controller;
        }

        public IHeroConstellationItem GetItem()
        {
            return _item;
        }

        public bool HasEnoughPrice(ResourcesCollection upgradePrice)
        {
            return _controller.GetMutablePart().HasEnoughResources(upgradePrice);
        }

        public bool ShouldShowCardsCount()
        {
            return _controller.IsMutable() && _item.IsRelic();
        }

        public int GetCardsCount()
        {
            return _controller.GetMutablePart().GetRelicCardCount(_item.GetId());
        }
        
        /// <summary>
        /// Asks the controller to navigate to the target item, then requests closing so the map
        /// becomes visible.
        /// </summary>
        public void HandleNavigateClick(int itemId)
        {
            _controller.ShowNavigationToItem(itemId);
            CloseRequest?.Invoke();
        }
        
        /// <summary>
        /// Checks first and upgrades only on success; a failure shows the localized reason and
        /// changes nothing.
        /// </summary>
        public void HandleUpgradeClick()
        {
            HeroConstellationItemUpgradeResult result = _controller.GetManipulator().CanUpgradeItem(_item.GetId());
            if (result.Success)
            {
                _controller.GetManipulator().UpgradeItem(_item.GetId());
            }
            else
            {
                Main.Instance.GuiManager.ShowMessage(result.LocalizedFailReason);
            }
        }
    }
}
