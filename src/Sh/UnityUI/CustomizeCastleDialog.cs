/*
 * Runs the castle customization screen: a column of category buttons and, for the chosen category,
 * a CategoryItemsViewController that builds the item tiles and drives the shared bottom panel
 * (price, buy, activate, limited-source block). Init builds the category buttons and then selects
 * the first configured category. SelectCategory moves the camera to that category's view, discards
 * unsaved changes in CustomizeCastleManager, rebuilds the item view and selects the item currently
 * applied. While the dialog is enabled, it hides the character and location-UI camera layers and
 * holds a temporary hide on the main screen; OnDisable gives both back. Buy and activate go
 * through CustomizeCastleManager and then refresh the item view, and Hide discards unsaved
 * changes.
 */
using Sh.Lottery;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.Tutorial;
using Sh.UI;
using Sh.UnityUI.GuiSystem;
using Sh.Utils;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
    public class CustomizeCastleDialog : BaseDialog
    {
        // --- categories ---
        [SerializeField, Header("Categories")]
        private RectTransform _categoryButtonsContainer;

        [SerializeField]
        private CustomizeCastleCategoryButton _categoryButtonPrefab;

        [SerializeField]
        private ScrollRect _categoryScrollRect;

        // --- items ---
        [SerializeField, Header("Items")]
        private RectTransform _itemButtonsContainer;

        [SerializeField]
        private CustomizeCastleGroupElement _groupElementPrefab;

        [SerializeField]
        private GameObject _groupLayoutPrefab;

        [SerializeField]
        private CustomizeCastleItemElement _itemElementPrefab;

        // --- bottom ---
        [SerializeField, Header("Bottom content")]
        private GameObject _activated;

        [SerializeField]
        private DesaturatableButton _buyButton;

        [SerializeField]
        private PriceView _priceView;

        [SerializeField]
        private DesaturatableButton _activateButton;

        [SerializeField]
        private CustomizeCastleItemLimitedBlock _limitedBlock;

        [SerializeField]
        private Transform _throbber;


        private FullScreenResources _resources;

        private LockRequest _mainScreenHideRequest;

        /// <summary>
        /// Camera layers hidden in OnEnable and shown again in OnDisable, so the same array must be
        /// used for both calls.
        /// </summary>
        private readonly string[] _layersToHide = { LayersHelper.LayerCharacters, LayersHelper.LayerLocationUi };

        /// <summary>
        /// Kept so SelectCategory can switch the highlight on every button; cleared whenever the
        /// buttons are rebuilt.
        /// </summary>
        private readonly List<CustomizeCastleCategoryButton> _categoryButtons = new List<CustomizeCastleCategoryButton>();

        /// <summary>
        /// Compared in SelectCategory to skip reselecting the same category, and passed to every
        /// manager call.
        /// </summary>
        private CustomizeCastleType _category;

        private int _itemId;

        /// <summary>
        /// Replaced by a new instance on each category change; the buy and activate callbacks read
        /// SelectedItemId from it.
        /// </summary>
        private CategoryItemsViewController _itemsViewController;

        private void Awake()
        {
            Game.Instance.TouchHandler.Clear();

            // Both buttons take OnItemNotLoadedYet as a second callback, which shows a loading
            // message; DesaturatableButton decides when to call it.
            _buyButton.Init(BuyItem, OnItemNotLoadedYet);
            _activateButton.Init(ActivateItem, OnItemNotLoadedYet);

            // Resource bars for the location's resources are attached to this dialog's transform,
            // with diamonds moved to the first grid and the grid shifted 200 units to the left.
            FullScreenResources resources = Main.Instance.AddResourceProgressBarsTo(transform, Game.Instance.Location.OurResources, ShouldHaveHorizontalScreenSafeFields());
            resources.MoveDiamondsToFirstGrid();
            resources.SetGridAnchoredPositionX(-200);
        }
        private void OnEnable()
        {
            Game.Instance.CameraNavigator.HideLayers(_layersToHide);
            // Releases any hide request left from an earlier enable before taking a new one, so
            // the dialog holds at most one lock on the main screen.
            LockRequest.UnlockReference(ref _mainScreenHideRequest);
            if (Main.Instance.ScreenManager.HasScreen<Screens.MainScreen>())
            {
                _mainScreenHideRequest = Main.Instance.ScreenManager.GetScreen<Screens.MainScreen>().TemporaryHide();
            }
        }

        private void OnDisable()
        {
            // Game.Instance can be null during teardown; the main-screen lock is released either
            // way.
            if (Game.Instance != null)
            {
                Game.Instance.CameraNavigator.ShowLayers(_layersToHide);
            }
            LockRequest.UnlockReference(ref _mainScreenHideRequest);
        }

        public void Init()
        {
            // The buttons must exist before SelectCategory runs, because it sets their selected
            // state. First() throws if no categories are configured.
            InitCategoryButtons();
            // select first category
            SelectCategory(DataHelper.CastleCustomize.GetCategories().First().Type);
        }

        public void ShowItem(CustomizeCastleType category, int itemId)
        {
            // Switches category first, which rebuilds the item list, so the requested id is looked
            // up in the new list.
            SelectCategory(category);
            _itemsViewController.SelectItem(itemId);
        }

        public override DialogBackgroundType GetShadowBackgroundType()
        {
            // A transparent background keeps the castle, which the camera moves to, visible behind
            // the dialog.
            return DialogBackgroundType.Transparent;
        }

        public override void Hide(bool immediate = false)
        {
            base.Hide(immediate);
            if (Game.Instance != null)
            {
                // Changes the manager still holds as unsaved are dropped when the dialog closes,
                // so only what was applied stays.
                Game.Instance.Location.CustomizeCastleManager.RevertUnsavedChanges();
            }
        }

        // --- init logic ---

        private void InitCategoryButtons()
        {
            // Old buttons are destroyed and the list is cleared, so calling Init again does not
            // duplicate buttons.
            UIUtils.DestroyChildren(_categoryButtonsContainer);
            _categoryButtons.Clear();
            foreach (CustomizeCastleCategory category in DataHelper.CastleCustomize.GetCategories())
            {
                CustomizeCastleCategoryButton instance = Instantiate(_categoryButtonPrefab, _categoryButtonsContainer, false) as CustomizeCastleCategoryButton;
                instance.gameObject.SetActive(true);
                instance.Init(category, SelectCategory);
                _categoryButtons.Add(instance);
            }

            // The scroll check runs as a coroutine because the layout size is only known later in
            // the frame.
            StartCoroutine(UpdateScrollState(_categoryScrollRect));
        }

        private void InitItemButtons()
        {
            // The previous category's tiles are removed before a new controller builds its own
            // into the same container.
            UIUtils.DestroyChildren(_itemButtonsContainer);

            _itemsViewController = new CategoryItemsViewController(
                _category,
                _groupElementPrefab,
                _groupLayoutPrefab,
                _itemElementPrefab,
                _activated,
                _buyButton,
                _priceView,
                _activateButton,
                _limitedBlock,
                _throbber);

            _itemsViewController.Init(_itemButtonsContainer);
        }

        /// <summary>
        /// Waits for end of frame so layout has sized the content. Scrolling is turned on only when
        /// the content is taller than the viewport: content 900 and viewport 600 turns it on,
        /// content 400 turns it off.
        /// </summary>
        private IEnumerator UpdateScrollState(ScrollRect scrollRect)
        {
            yield return new WaitForEndOfFrame();
            scrollRect.enabled = scrollRect.content.rect.height > scrollRect.viewport.rect.height;
        }

        private void SelectCategory(CustomizeCastleType category)
        {
            // Choosing the category that is already selected does nothing: no camera move, no
            // revert and no rebuild.
            if (_category == category)
            {
                return;
            }
            _category = category;

            _categoryButtons.ForEach(b => b.SetSelected(category == b.CategoryId));

            // Each category has its own camera position and zoom in the location view settings,
            // and the camera tweens there.
            LocationViewSettings settings = Game.Instance.GetLocationView().GetSettings();
            Vector3 cameraPosition = settings.GetCameraPosition(category);
            float cameraZoom = settings.GetCameraZoom(category);
            Game.Instance.CameraNavigator.TweenTo(cameraPosition, cameraZoom);

            // Drops the unsaved change from the previous category before its items are rebuilt.
            Game.Instance.Location.CustomizeCastleManager.RevertUnsavedChanges();

            InitItemButtons();
            // Starts with the item currently applied for this category selected.
            _itemsViewController.SelectItem(Game.Instance.Location.CustomizeCastleManager.GetCurrentItemId(_category));
        }

        // --- UI callbacks ---

        private void ActivateItem()
        {
            // Applies the selected item, then refreshes buttons and tiles right away.
            Game.Instance.Location.CustomizeCastleManager.ApplyItem(_category, _itemsViewController.SelectedItemId);
            UpdateView();
        }

        private void BuyItem()
        {
            // UpdateView is passed as the callback, so the refresh happens when the manager calls
            // it after the unlock, not here.
            Game.Instance.Location.CustomizeCastleManager.UnlockItem(_category, _itemsViewController.SelectedItemId, UpdateView);
        }

        private void OnItemNotLoadedYet()
        {
            Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.ClanWar.MapUi.Title.Loading"));
        }

        private void UpdateView()
        {
            // Bottom-panel buttons are refreshed first, then the tiles' price, checkmark and frame
            // state.
            _itemsViewController.UpdateButtons();
            _itemsViewController.UpdateItems();
        }

        public override bool ShouldBeClosedByClickOutside()
        {
            // Clicks outside the dialog do not close it.
            return false;
        }
    }
}
