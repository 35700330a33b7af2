using System;
using System.Collections.Generic;
using System.Linq;
using Sh.Checkers;
using Sh.Rooms;
using Sh.Settings;
using Sh.UI;
using Sh.UnityUI.Dialogs.Gemstones;
using Sh.UnityUI.Dialogs.Gemstones.ItemInfo;
using Sh.UnityUI.GuiSystem;
using Sh.UnityUI.ProgressBars;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs
{
    /// <summary>
    /// Lists every scroll tier except the common one, with the diamond balance shown live.
    /// </summary>
    public class GemScrollPurchaseDialog : BaseDialog
    {
		[SerializeField] private Text                     _titleLabel;
        [SerializeField] private RectTransform            _purchaseContent;
        [SerializeField] private GemScrollPurchaseItem     _purchaseItemPrefab;
        [SerializeField] private Text                     _descriptionLabel;
        [SerializeField] private RectTransform            _diamondsProgressHolder;
        [SerializeField] private GameObject               _testPrefab;

        public event Action<ResourceType> OnBuyComplete;

        private ResourceProgressBar            _progressBar;
        private const ResourceType             PurchaseResourceType = ResourceType.DIAMOND;

        protected void Awake()
        {
            _titleLabel.text = Localization.Get("LID.GemScrollPurchaseDialog.Title");
            _descriptionLabel.text = Localization.Get("LID.GemScrollPurchaseDialog.Description");

            // Reverse puts the tiers in the opposite order from the collection, so the order of
            // that collection decides the display order.
            IEnumerable<ResourceType> collection = ResourceTypeExtensions.GetGemScrollsCollection()
                .Where(r => r != ResourceType.GEM_SCROLL_COMMON)
                .Reverse();

            foreach (ResourceType item in collection)
            {
                var buyItem = Instantiate(_purchaseItemPrefab, _purchaseContent, false);
                buyItem.Init(item, OnBuyGemScrollComplete, RestoreDialog);
            }
            InitDiamonds();
            // Puts an instance of _testPrefab where each '*' appears in the description.
            _descriptionLabel.ReplaceSymbol('*', _testPrefab, item => {
				item.gameObject.SetActive(true);
			});
        }

        protected void Start()
        {            
            // Layout debugging only: places one _testPrefab instance at each generated character's cursor position.
#if GEM_SCROLL_LAYOUT_DEBUG
            foreach (var charTransform in _descriptionLabel.cachedTextGeneratorForLayout.characters)
            {
                var rect = Instantiate(_testPrefab, _descriptionLabel.rectTransform);
                rect.transform.localPosition = charTransform.cursorPos;
            }
#endif
        }

        protected void OnDestroy()
        {
            if(Game.Instance != null)
            {
                // Paired with the subscription in InitDiamonds; skipped when the game is already
                // gone on shutdown.
                Game.Instance.Location.OurResources.OnResourceChanged -= OnResourceChangedHandler;
            }
        }

        private void OnResourceChangedHandler(ResourceType resource)
        {
            if (resource != ResourceType.DIAMOND)
            {
                return;
            }

            // Missing entries count as 0, so the bar never throws here.
            int newMaxValue = Game.Instance.Location.OurResources.Max.Opt(ResourceType.DIAMOND, 0);
            int newValue = Game.Instance.Location.OurResources.Current.Opt(ResourceType.DIAMOND, 0);
            const float animduration = 1.5f;
            
            _progressBar.SetProgressAnimated(newMaxValue, newValue, animduration);

        }
        private void InitDiamonds()
        {
            var game = Game.Instance;
            var resCollection = game.Location.OurResources;
            ResourceProgressBar mainDiamonsProgress = game.GetMainScreen().GetProgressBar(PurchaseResourceType);

            // Copies the main screen's diamond bar so the dialog looks the same, then re-anchors
            // it to the holder's left middle.
            _progressBar = Instantiate(mainDiamonsProgress, _diamondsProgressHolder, false);
            _progressBar.SetProgress(resCollection.Max[PurchaseResourceType], resCollection.Current[PurchaseResourceType]);

            RectTransform prc = _progressBar.GetComponent<RectTransform>();

            prc.anchorMax = prc.anchorMin = prc.pivot = new Vector2(0, 0.5f);
            prc.anchoredPosition = Vector3.zero;

            resCollection.OnResourceChanged += OnResourceChangedHandler;
        }

        private void OnBuyGemScrollComplete(ResourceType gemScroll)
        {
            ResourceDescription description = DataHelper.GetResourceDescription(gemScroll);

            Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.GemScrollPurchaseDialog.Purchase.Complete$1", args: new object[]{ Localization.Get(description.Name)}));

            if (OnBuyComplete != null)
            {
                OnBuyComplete(gemScroll);
            }

            // Closes the dialog after each purchase; OnBuyComplete is raised before that.
            Hide(false);         
        }

        /// <summary>
        /// Passed to the balance check to reopen the gem room on the modification panel; does
        /// nothing outside our normal location.
        /// </summary>
        private void RestoreDialog()
        {
            if (Game.IsNotOurNormalLocation())
            {
                return;
            }
            
            RoomBase room = Game.Instance.Location.Rooms.GetRoomByType(Room.Types.Type.GEMSTONE_ROOM);
            GemstoneRoomDialog gemstoneRoomDialog = Main.Instance.GuiManager.ShowDialog<GemstoneRoomDialog>();
            gemstoneRoomDialog.Init(room);
            gemstoneRoomDialog.ChangePanelsState( EnchantmentPanelType.ModificationGemstone);

        }
    }
}
