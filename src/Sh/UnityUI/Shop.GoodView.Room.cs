/*
 * Shows a room the player may build, switching between a can-buy and a cannot-buy layout by a
 * checker case created in PrepareData. A refresh fills in the icon, the description, and the build
 * time minus any build-time reduction feature. It also fills in how many of this room exist
 * against the throne-room grade's allowance and the restriction text. Only when the room is
 * buyable does it add one price entry per non-zero resource, coloured by affordability. Completion
 * of any room construction reruns the refresh while this object is itself active.
 */
using Sh.Checkers;
using Sh.Rooms;
using Sh.Settings;
using static Sh.Settings.LocationFeature.Types;
using Sh.UI;
using Sh.UnityUI.Dialogs.Components;
using Sh.Utils.Log;
using UnityEngine;
using UnityEngine.UI;


namespace Sh.UnityUI
{
    public class ShopGoodContentRoom : ShopGoodContent<RoomGoodEntity>
    {
        [SerializeField]
        private GameObject _canBuyContainer;

        [SerializeField]
        private GameObject _notCanBuyContainer;
        
        [SerializeField]
        private Text _descriptionLabel;

        [SerializeField]
        private Image _roomIcon;

        [SerializeField]
        private Image _newIcon;

        [SerializeField]
        private Text _buildTimeLabel;

        [SerializeField]
        private Text _fullnessLabel;

        [SerializeField]
        private Text _restrictionsLabel;

        [SerializeField]
        private GridLayoutGroup _priceGrid;

        [SerializeField]
        private PriceView _singlePricePrefab;

        private Room _room;
        private RoomGood _roomGood;
        /// <summary>
        /// Null until PrepareData runs, and CanBuy treats null as not buyable.
        /// </summary>
        private CheckerCase _checkerCase;
        private bool _isNewShopGood;
        private ResourcesCollection _price;

        public override ShopGoodContentType GetShopGoodType() => ShopGoodContentType.Room;

        private bool CanBuy()
        {
            // Both the background state and the two layout containers follow this one check.
            return _checkerCase != null && ComplexChecker.Check(_checkerCase);
        }

        public override ShopGoodCommon.BackgroundStateView GetBackgroundState()
        {
            return CanBuy() ? ShopGoodCommon.BackgroundStateView.Default : ShopGoodCommon.BackgroundStateView.Disabled;
        }

        protected override void PrepareData(RoomGoodEntity shopGood)
        {
            _room = shopGood.GetRoom();
            _price = shopGood.GetPrice();
            _isNewShopGood = shopGood.IsNewGood();
            _checkerCase = shopGood.CreateCheckerForRoomAvailable();
        }

        private void Awake()
        {
            // Awake reads the game's location without a check, while OnDestroy checks only that
            // the game instance exists.
            Game.Instance.Location.Rooms.OnRoomConstructionComplete += OnConstructionComplete;
        }

        private void OnDestroy()
        {
            if (Game.Instance != null)
            {
                Game.Instance.Location.Rooms.OnRoomConstructionComplete -= OnConstructionComplete;
            }
        }

        private void OnConstructionComplete(RoomBase room)
        {
            // activeSelf ignores the parent's state, so a view under an inactive parent still
            // refreshes.
            if (gameObject.activeSelf)
            {
                RefreshContent();
            }
        }

        public override void RefreshContent()
        {
            var canBuy = CanBuy();
            _canBuyContainer.SetActive(canBuy);
            _notCanBuyContainer.SetActive(!canBuy);
            
            // Reset to white on every refresh so that a cyan tint from an earlier missing icon is
            // cleared.
            _roomIcon.color = Color.white;
            _roomIcon.sprite = _room != null ? Main.Instance.ResourcesManager.Icons.Get(_room.Icon) : null;
            
            if (_roomIcon.sprite == null)
            {
                Logger.Warning("icon not found");
                _roomIcon.color = Color.cyan;
            }

            _newIcon.gameObject.SetActive(_isNewShopGood);

            _descriptionLabel.text = _room != null ? Localization.Get(_room.ShortDescription) : string.Empty;
            _descriptionLabel.color = canBuy ? UIUtils.HexToColor("0xfffbe7") : UIUtils.HexToColor("0x444446");

            var rooms = Game.Instance.Location.Rooms;
            if (_room != null)
            {
                var bonus = 0;
                if (Main.Instance.Session.Features.HasFeature((FeatureType.BUILD_TIME_REDUCTION)))
                {
                    var feature = Main.Instance.Session.Features.GetFeature<TimeReductionFeatureIntegrator>(FeatureType.BUILD_TIME_REDUCTION);
                    // The reduction is rounded down. E.g. a BuildTime of 600 with a reduction
                    // factor of 0.25 gives a bonus of 150, so 450 seconds are shown.
                    bonus = (int)Mathf.Floor(_room.BuildTime * feature.GetIntegratedTimeReduction());
                }
                _buildTimeLabel.text = DateUtils.FormatSeconds(_room.BuildTime - bonus);
            }
            else
            {
                _buildTimeLabel.text = string.Empty;
            }

            // Shows the current count over the allowance, e.g. "2/3". Both parts are 0 when there
            // is no room, giving "0/0".
            _fullnessLabel.text = $"{(_room != null ? rooms.GetCommonRoomSize(_room.Id) : 0)}/{(_room != null ? ThroneRoomSettings.GetCountForArticle(_room.Id, rooms.GetThroneRoomGrade()) : 0)}";
            _restrictionsLabel.text = _checkerCase != null ? ComplexChecker.GetRestrictMessage(_checkerCase) : string.Empty;

            // Old price entries are removed first so they do not pile up, and the grid stays empty
            // when the room cannot be bought.
            UIUtils.DestroyChildren(_priceGrid.transform);

            if (canBuy)
            {
                foreach (var resource in _price)
                {
                    // Zero amounts are skipped so only resources actually charged appear.
                    if (resource.Value == 0)
                    {
                        continue;
                    }

                    var goodPrice = Instantiate(_singlePricePrefab);
                    // An entry is white when the player has enough of that resource and red
                    // otherwise.
                    goodPrice.Init(resource.Key, resource.Value, Game.Instance.Location.OurResources.HasEnoughResource(resource.Key, resource.Value) ? Color.white : UIUtils.HexToColor("0xfe574e"));
                    goodPrice.transform.SetParent(_priceGrid.transform, false);
                }
            }
        }

        public override string GetLocalizedName()
        {
            return _room != null ? Localization.Get(_room.Name) : string.Empty;
        }

        public override string GetLocalizedLongDescription()
        {
            return _room != null ? Localization.Get(_room.LongDescription) : string.Empty;
        }
    }
}
