/*
 * Hosts the gemstone room screen and switches between child panels keyed by EnchantmentPanelType.
 * Init binds to the room's GemstonesRoom and opens the craft piece panel when dust can be
 * collected, else the main panel; after that the main panel's selection event and the back button
 * drive ChangePanelsState. Back from a sub panel returns to Main, and back from Main leaves
 * through the base class.
 */
using UnityEngine;
using Sh.Rooms.Gemstomes;

namespace Sh.UnityUI.Dialogs.Gemstones
{
    using GemstonesRoomMain;

    public class GemstoneRoomDialog : BaseRoomDialog
    {
        [SerializeField] BlurredBackground _blurredBackground;
        [SerializeField] EnchantmentMainPanel _mainPanel;
        [SerializeField] BaseEnchantmentPanel[] _panels;
        [SerializeField] GameObject _infoButton;
        [SerializeField] RectTransform _infoTooltipPosition;
        [SerializeField] GameObject _backButton;

        private GemstonesRoom _gemstonesRoom = null;

        private EnchantmentPanelType _currentPanelType = default(EnchantmentPanelType);

        private BaseEnchantmentPanel _currentPanel = null;

        private FullScreenResources _resources;

        /// <summary>
        /// Created on first use and then reused, so the diamonds move and the 150 unit left shift
        /// are applied only once.
        /// </summary>
        FullScreenResources ResourcesPanel
        {
            get
            {
                if (_resources == null)
                {
                    _resources = Main.Instance.AddResourceProgressBarsTo(transform, Game.Instance.Location.OurResources, ShouldHaveHorizontalScreenSafeFields());
                    _resources.MoveDiamondsToFirstGrid();
                    _resources.SetGridAnchoredPositionX(-150);
                }

                return _resources;
            }
        }

        /// <summary>
        /// Subscribes to the room's diffuse state before choosing the first panel; OnDestroy
        /// unsubscribes, with a null check for when Init never ran.
        /// </summary>
        protected override void Init()
        {
            _gemstonesRoom = room.GetComponent<GemstonesRoom>();
            _blurredBackground.CenterOnRoom(room);

            _gemstonesRoom.OnDiffuseStateChanged += RoomStateChanged;

            if (_gemstonesRoom.CanCollectDust())
            {
                ChangePanelsState(EnchantmentPanelType.CraftPieceProcessing);
            }
            else
            {
                ChangePanelsState(EnchantmentPanelType.Main);
            }
        }

        private void OnDestroy()
        {
            if (_gemstonesRoom != null)
            {
                _gemstonesRoom.OnDiffuseStateChanged -= RoomStateChanged;
            }
        }

        /// <summary>
        /// Only the craft piece panel reacts, by initialising again with the room.
        /// </summary>
        private void RoomStateChanged()
        {
            if (_currentPanelType == EnchantmentPanelType.CraftPieceProcessing)
            {
                _currentPanel.Init(_gemstonesRoom);
            }
        }

        /// <summary>
        /// Resource bars show on every panel except Main; all panels are hidden, then the first one
        /// whose Type matches is shown and initialised, so exactly one stays active.
        /// </summary>
        internal void ChangePanelsState(EnchantmentPanelType panelType)
        {
            ResourcesPanel.gameObject.SetActive(panelType != EnchantmentPanelType.Main);
            _currentPanelType = panelType;
            DisableAllPanels();
            _currentPanel = GetActivePanel();
            _infoButton.SetActive(_currentPanel.HasInfoAndBackButton());
            _backButton.SetActive(_currentPanel.HasInfoAndBackButton());
            _currentPanel.gameObject.SetActive(true);
            _currentPanel.Init(_gemstonesRoom);
        }

        public void OnBackButtonClick()
        {
            HandleBack();
        }

        public override void HandleBack()
        {
            if (_currentPanelType == EnchantmentPanelType.Main)
            {
                base.HandleBack();
            }
            else
            {
                ChangePanelsState(EnchantmentPanelType.Main);
            }
        }

        public override bool ShouldCloseChat()
        {
            return true;
        }

        /// <summary>
        /// The subscription follows the enable state, so a disabled dialog ignores panel
        /// selections.
        /// </summary>
        void OnEnable()
        {
            _mainPanel.OnPanelSelected += ChangePanelsState;
        }

        void OnDisable()
        {
            _mainPanel.OnPanelSelected -= ChangePanelsState;
        }

        void DisableAllPanels()
        {
            for (int i = 0; i < _panels.Length; i++)
            {
                _panels[i].gameObject.SetActive(false);
            }
        }

        BaseEnchantmentPanel GetActivePanel()
        {
            for (int i = 0; i < _panels.Length; i++)
            {
                if (_panels[i].Type == _currentPanelType)
                {
                    return _panels[i];
                }
            }

            return null;
        }

        public override bool ShouldBeClosedByClickOutside()
        {
            return false;
        }

        public override GuiSystem.DialogBackgroundType GetShadowBackgroundType()
        {
            return GuiSystem.DialogBackgroundType.Transparent;
        }

        /// <summary>
        /// Does nothing unless the current panel offers info; otherwise the panel fills a tooltip
        /// anchored at _infoTooltipPosition.
        /// </summary>
        public void InfoButtonClick()
        {
            if (_currentPanel != null && _currentPanel.HasInfoAndBackButton())
            {
                var simpleTooltip = Main.Instance.GuiManager
                            .ShowTooltip<Tourney.SimpleTooltipWithHeaderLeftAligned>(GetComponentInParent<GuiBase>(),
                                _infoTooltipPosition.position);
                _currentPanel.PrepareInfoTooltip(simpleTooltip);
            }
        }
    }
}
