/*
 * Lets the player move craft pieces from storage into a fixed set of slots, shows the diffuse time
 * and price for that selection, starts a diffuse, speeds it up for diamonds and collects the
 * rewards. Init builds one store-side item per storage entry and lays them out in carousel rows of
 * five. Selecting a piece moves a count from its store item into a slot item, and removing moves
 * it back. Each move ends in UpdateView, which recomputes time and price through
 * CraftPiecesDiffuseUtils. Starting, speeding up and collecting change local storage, resources
 * and room state, send a server request and then re-run Init so the view is rebuilt from the new
 * state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.UnityUI.Dialogs.Gemstones.Carousel;
using Sh.UnityUI.Dialogs.Gemstones.UpgradeGemstones;
using UnityEngine;
using UnityEngine.UI;
using Sh.Rooms.Gemstomes;
using Sh.Storage;
using Sh.UnityUI.Dialogs.Tourney;
using Resources = Sh.Settings.Resources;
using ResourceValue = Sh.Settings.Resources.Types.ResourceValue;
using CraftPieceCount = Sh.ServerInteraction.GemstoneRoomEntry.Types.CraftPieceCount;

namespace Sh.UnityUI.Dialogs.Gemstones.CraftPieceProcessing
{
    public class CraftPieceProcessingPanel : BaseEnchantmentPanel
    {
        /// <summary>
        /// Slots hold the current selection. A newly selected id takes the first empty slot, and an
        /// id already in a slot only has its count changed.
        /// </summary>
        [SerializeField] private GemCraftPieceSlot[] _itemSlots;  
        [SerializeField] private GemCarousel _gemCarousel;
        /// <summary>
        /// Drop target that takes a piece dragged out of a slot and starts its removal.
        /// </summary>
        [SerializeField] private DragItemBase _rightPanel;
        [SerializeField] private GemDustsPanel _dustsPanel;
        [SerializeField] private Text _warningMessageLabel;

        /// <summary>
        /// Rows of at most five store items, rebuilt on every InitGemCarousel call.
        /// </summary>
        private readonly List<GemCarouselRowData> _carouselRows = new List<GemCarouselRowData>();
        /// <summary>
        /// Store-side items, one per storage entry. Their counts go down by the amount moved into
        /// slots and go back up when pieces are moved back.
        /// </summary>
        private readonly List<GemCraftPieceData> _activeCraftPieceItems = new List<GemCraftPieceData>();
        private GemstonesRoom _room;

        internal override EnchantmentPanelType Type
        {
            get { return EnchantmentPanelType.CraftPieceProcessing; }
        }

        /// <summary>
        /// Handlers are wired here once, while Init may run many times. Subscribing in Init would
        /// add a duplicate handler on each run.
        /// </summary>
        private void Awake()
        {
            _rightPanel.SetDropAction(DropGemObjectOnRightSlot);

            for (var i = 0; i < _itemSlots.Length; i++)
            {
                _itemSlots[i].OnDropCraftPiece += SelectCraftPiece;
            }

            _dustsPanel.OnStartDiffuse += OnStartDiffuse;
            _dustsPanel.OnSpeedUpDiffuse += OnSpeedUpDiffuse;
            _dustsPanel.OnCollect += OnCollect;
        }

        internal override void Init(GemstonesRoom gemstonesRoom)
        {
            _room = gemstonesRoom;
            
            // Slots are emptied before the store items are rebuilt, so the UpdateView call below
            // prices an empty selection unless a diffuse is running.
            Reset();
            
            // Store items are recreated with fresh handlers on each Init, and the previous ones
            // are dropped.
            _activeCraftPieceItems.Clear();
            foreach (var item in Game.Instance.Location.Storage.CraftPieces)
            {
                var craftPieceData = new GemCraftPieceData(item.Description, item.Count, 
                    GemCraftPieceData.StateType.InStorePanel, _room);
                craftPieceData.OnSelect += SelectCraftPiece;
                craftPieceData.OnRemove += RemoveCraftPiece;
                _activeCraftPieceItems.Add(craftPieceData);
            }

            InitGemCarousel();
            UpdateView();

            // While a diffuse runs, the slots show the room's pieces instead of a selection, and
            // any pieces beyond the slot count are not shown. The dusts panel is then
            // re-initialised from the room, replacing the selection-based data that UpdateView
            // gave it.
            if (_room.HasActiveDiffuseElements())
            {
                var i = 0;
                foreach (var craftPiece in _room.GetCraftPieces())
                {
                    var newData = CreateCraftPieceDataItem(DataHelper.Craft.GetCraftPiece(craftPiece.CraftPieceId),
                        craftPiece.Count, GemCraftPieceData.StateType.InActivePanel);
                    if (i < _itemSlots.Length)
                    {
                        _itemSlots[i].SetCraftPiece(newData);
                        i++;
                    }
                }

                _gemCarousel.Refresh(CarouselRefreshStrategy.RememberRectIndex);

                _dustsPanel.Init(_room);
            }

            // The in-progress warning wins. Otherwise the label text is still set, but it is shown
            // only when storage has no craft pieces.
            if (_room.HasActiveDiffuseElements())
            {
                _warningMessageLabel.gameObject.SetActive(true);
                _warningMessageLabel.text = Localization.Get("LID.CraftPieceProcessing.CraftPiecesDiffuseInProcess");
            }
            else
            {
                _warningMessageLabel.gameObject.SetActive(_activeCraftPieceItems.Count == 0);
                _warningMessageLabel.text = Localization.Get("LID.CraftPieceProcessing.EmptyCraftPieces");
            }
        }

        public override bool HasInfoAndBackButton()
        {
            return true;
        }

        public override void PrepareInfoTooltip(SimpleTooltipWithHeaderLeftAligned tooltip)
        {
            tooltip.Init(Localization.Get("LID.GemstonesDialog.RecyclePiece.Tooltip.Caption"),
                Localization.Get("LID.GemstonesDialog.RecyclePiece.Tooltip.Text"));
        }

        private void Reset()
        {
            for (int i = 0; i < _itemSlots.Length; i++)
            {
                _itemSlots[i].Clear();
            }
        }

        private void UpdateView()
        {
            // Carousel and slot counts are refreshed first. Time and price are then recomputed
            // from the filled slots; an empty selection gives time 0 and a price of 0 diamonds.
            _gemCarousel.Refresh(CarouselRefreshStrategy.RememberRectIndex);
            foreach (var slot in _itemSlots)
            {
                slot.UpdateCount();
            }

            var craftPieces =  _itemSlots.Where(s => s.Data != null).Select(s => s.Data).ToList();
            var diffuseTime = CraftPiecesDiffuseUtils.GetTime(craftPieces);
            var diffusePrice = CraftPiecesDiffuseUtils.GetPrice(craftPieces);
            _dustsPanel.Init(craftPieces, diffuseTime, diffusePrice);
        }

        /// <summary>
        /// Splits the sorted store items into rows of five plus one shorter remainder row. For
        /// example, 12 items give rows of 5, 5 and 2.
        /// </summary>
        private void InitGemCarousel ()
        {
            _carouselRows.Clear();
            List<GemDragItemData> rowItems = new List<GemDragItemData>();
			_activeCraftPieceItems.Sort(CompareItems);
            foreach (var item in _activeCraftPieceItems)
            {
                rowItems.Add(item);
                if (rowItems.Count == 5)
                {
                    _carouselRows.Add(new GemCarouselRowData(rowItems));
                    rowItems = new List<GemDragItemData>();
                }
            }

            if (rowItems.Any())
            {
                _carouselRows.Add(new GemCarouselRowData(rowItems));
            }

            _gemCarousel.Init(_carouselRows);
        }
        
        private GemCraftPieceData CreateCraftPieceDataItem(CraftPiece craftPiece, int count, 
            GemCraftPieceData.StateType state)
        {
            return new GemCraftPieceData(craftPiece, count, state, _room);
        }
        
        /// <summary>
        /// Caps the amount that can be added by how much of the price resource still fits under its
        /// maximum. Example: maximum 1000, price of the current selection 400, one piece costs 150:
        /// free space is 600, and 600 / 150 = 4 by integer division. With 6 pieces available the
        /// count drops to 4 and the tooltip case changes.
        /// </summary>
        private void SelectCraftPiece(GemCraftPieceData data)
        {
            var originalCount = data.Count();
            var tooltipCase = MoveCraftPiecesDialog.TooltipCase.AddMoreThanHas;
            var selectedCraftPieces = _itemSlots.Where(s => s.Data != null).Select(s => s.Data).ToList();
            // A temporary item with count 1 gives the unit price and its resource type.
            var priceForOneGem = CraftPiecesDiffuseUtils.GetPrice(new List<GemCraftPieceData>()
            {
                CreateCraftPieceDataItem(data.CraftPiece, 1, GemCraftPieceData.StateType.InStorePanel)
            }).ValuesList.First();
            // If the selection is priced in a different resource type, no value matches and the
            // already-used amount counts as 0.
            var price = CraftPiecesDiffuseUtils.GetPrice(selectedCraftPieces).ValuesList
                .FirstOrDefault(value => value.Type == priceForOneGem.Type);
            var priceInSelectedForPriceCount = price != null ? price.Value : 0;
            var freeSpaceInStore = Game.Instance.Location.OurResources.Max[priceForOneGem.Type] - 
                priceInSelectedForPriceCount;
            var countFromFreeSpaceInStorage = freeSpaceInStore / priceForOneGem.Value;
            if (countFromFreeSpaceInStorage < originalCount)
            {
                originalCount = countFromFreeSpaceInStorage;
                tooltipCase = MoveCraftPiecesDialog.TooltipCase.AddMoreThanPriceAllows;
            }
            // No room under the maximum, or no pieces left: nothing moves.
            if (originalCount <= 0)
                return;
            // A single piece moves at once. Larger counts open a dialog that offers up to the
            // capped count and reports the chosen amount to OnCraftPieceAdded.
            if (originalCount == 1)
            {
                OnCraftPieceAdded(data.CraftPiece, originalCount);
            }
            else
            {
                var dialog = Main.Instance.GuiManager.ShowDialog<MoveCraftPiecesDialog>();
                dialog.InitAdd(CreateCraftPieceDataItem(data.CraftPiece, originalCount ,GemCraftPieceData.StateType.InStorePanel), 
                    OnCraftPieceAdded, tooltipCase);
            }
        }

        private void RemoveCraftPiece(GemDragItemData data)
        {
            // Only slot items are wired to this handler, so the cast holds for items from slots.
            var craftPieceData = (GemCraftPieceData)data;
            var count = craftPieceData.Count();
            if (count == 1)
            {
                OnCraftPieceRemoved(craftPieceData.CraftPiece, count);
            }
            else
            {
                var dialog = Main.Instance.GuiManager.ShowDialog<MoveCraftPiecesDialog>();
                dialog.InitRemove(craftPieceData, OnCraftPieceRemoved);
            }
        }

        /// <summary>
        /// Merges the amount into the slot that already has this id, or fills the first empty slot.
        /// If every slot is taken, nothing moves and the store count is left unchanged.
        /// </summary>
        private void OnCraftPieceAdded(CraftPiece craftPiece, int count)
        {
            if (count < 1)
                return;
            int selectedIndex;
            var selectedData = GetSelectedCraftPieceData(craftPiece.Id, out selectedIndex);
            if (selectedData == null)
            {
                var index = GetFreeSelectedSlotIndex();
                if (index == -1)
                    return;
                var newData = CreateCraftPieceDataItem(craftPiece, count, GemCraftPieceData.StateType.InActivePanel);
                newData.OnRemove += RemoveCraftPiece;
                _itemSlots[index].SetCraftPiece(newData);
            }
            else
            {
                selectedData.ChangeCount(count);
            }

            // First throws if no store item has this id. The store item loses exactly the amount
            // added to the slot.
            var data = _activeCraftPieceItems.First(cp => cp.CraftPiece.Id == craftPiece.Id);
            data.ChangeCount(-count);

            UpdateView();
        }

        private void OnCraftPieceRemoved(CraftPiece craftPiece, int count)
        {
            // Every slot with this id loses the count, and a slot is cleared when the count
            // reaches or exceeds what it holds.
            if (count < 1)
                return;
            for (int i = 0; i < _itemSlots.Length; i++)
            {
                if (_itemSlots[i].Data != null && _itemSlots[i].Data.CraftPiece.Id == craftPiece.Id)
                {
                    if (count >= _itemSlots[i].Data.Count())
                    {
                        _itemSlots[i].Clear();
                    }
                    else
                    {
                        _itemSlots[i].Data.ChangeCount(-count);
                    }
                }
            }

            // The store side gets the count back. If no store item with this id exists, a new one
            // is appended.
            var data = _activeCraftPieceItems.FirstOrDefault(cp => cp.CraftPiece.Id == craftPiece.Id);
            if (data == null)
            {
                _activeCraftPieceItems.Add(CreateCraftPieceDataItem(craftPiece, count,
                    GemCraftPieceData.StateType.InStorePanel));
            }
            else
            {
                data.ChangeCount(count);
            }

            UpdateView();
        }

        /// <summary>
        /// Returns the first slot with this id and its index, or null with index -1.
        /// </summary>
        private GemCraftPieceData GetSelectedCraftPieceData(int craftPieceId, out int itemIndex)
        {
            itemIndex = -1;
            for (int i = 0; i < _itemSlots.Length; i++)
            {
                if (_itemSlots[i].Data != null && _itemSlots[i].Data.CraftPiece.Id == craftPieceId)
                {
                    itemIndex = i;
                    return _itemSlots[i].Data;
                }
            }
            return null;
        }

        /// <summary>
        /// Index of the first empty slot, or -1 when all slots are filled.
        /// </summary>
        private int GetFreeSelectedSlotIndex()
        {
            int index = -1;
            for (int i = 0; i < _itemSlots.Length; i++)
            {
                if (_itemSlots[i].Data == null)
                {
                    index = i;
                    break;
                }
            }
            return index;
        }
        
		/// <summary>
		/// Negating the comparison sorts by descending rarity, so the rarest pieces come first in
		/// the carousel.
		/// </summary>
		private int CompareItems(GemCraftPieceData x, GemCraftPieceData y)
		{
		    return -x.CraftPiece.Rarity.CompareTo(y.CraftPiece.Rarity);
		}
		
        /// <summary>
        /// Returns true only when the dropped object is a removable craft piece whose data is in
        /// one of the slots. Removal may still go through the count dialog before anything changes.
        /// </summary>
        private bool DropGemObjectOnRightSlot(DragItemBase dropItem, DragItemBase itemBase)
        {
            var gem = dropItem as GemDragItem;
            if (gem == null)
                return false;

            if (gem.Type == GemDragItem.GemDragItemType.CraftPiece)
            {
                if (gem.GemCraftPieceView.GemCraftPieceData.CanRemove())
                {
                    for (int i = 0; i < _itemSlots.Length; i++)
                    {
                        if (_itemSlots[i].Data != gem.GemCraftPieceView.Data)
                            continue;
                        RemoveCraftPiece(gem.GemCraftPieceView.Data);
                        return true;
                    }
                }
            }

            return false;
        }
        
        /// <summary>
        /// For each filled slot, the matching storage entry is located by id. Its storage index and
        /// the count go into the server request, and the same count goes into the room's list. The
        /// pieces are then removed from local storage.
        /// </summary>
        private void OnStartDiffuse()
        {
            var craftPieces =  _itemSlots.Where(s => s.Data != null).Select(s => s.Data).ToList();
            var price = CraftPiecesDiffuseUtils.GetPrice(craftPieces);

            var indexList = new List<DiffuseCraftPiecesRequest.Types.CraftPieceIndex>();
            IList<CraftPieceCount> itemList = new List<CraftPieceCount>();
            for (var i = 0; i < craftPieces.Count; i++)
            {
                // The storage entry is read before Remove, so its index is still valid for the
                // request.
                var craftPiece = Game.Instance.Location.Storage.CraftPieces.First(c => c.Description.Id == craftPieces[i].CraftPiece.Id);
                indexList.Add(new DiffuseCraftPiecesRequest.Types.CraftPieceIndex((int) craftPiece.Index, craftPieces[i].Count()));
                itemList.Add(new CraftPieceCount(craftPieces[i].CraftPiece.Id, craftPieces[i].Count()));
                Game.Instance.Location.Storage.Remove(craftPiece.Index, craftPieces[i].Count());
            }

            // The room records the pieces and the resources they will yield, so Init below sees an
            // active diffuse and shows it.
            _room.StartDiffuse(itemList, CraftPiecesDiffuseUtils.GetResourcesFromCraftPieces(craftPieces));
            // GetPrice always returns exactly one value, so only the first is deducted, as a
            // negative delta.
            Game.Instance.Location.OurResources.DeltaResources(new ResourcesCollection(price.ValuesList[0].Type, price.ValuesList[0].Value).Invert());

            // The request carries the same price and index list that were applied locally.
            GemstonesCommands.SendStartCraftPieceDefuseRequest(_room.BaseRoom.Id, price, indexList);
            Init(_room);
        }

        private void OnSpeedUpDiffuse()
        {
            // Once the dust is ready the speed-up is ignored; collecting goes through OnCollect
            // instead.
            if (_room.CanCollectDust())
                return;
            Game.Instance.Location.OurResources.TryDoActionForDiamonds(GetForcePrice(), 
                CompleteSpeedUpWithEnoughDiamongs);
        }

        private int GetForcePrice()
        {
            return _room.GetForcePriceInDiamonds();
        }
        
        private void CompleteSpeedUpWithEnoughDiamongs()
        {
            // The force price is read again when the callback runs, deducted locally in diamonds
            // and passed to the server with the completion request.
            var price = GetForcePrice();
            var diamonds = new ResourcesCollection(ResourceType.DIAMOND, price);
            Game.Instance.Location.OurResources.DeltaResources(diamonds.Invert());

            FinalizeCollect(price);
        }

        private void OnCollect()
        {
            // Collecting without a speed-up only works once the room reports the dust as ready.
            if (!_room.CanCollectDust())
                return;
            FinalizeCollect();
        }

        /// <summary>
        /// Shared completion path. A normal collect sends no force price, while a speed-up sends
        /// the diamonds paid. The room's rewards are granted locally and cleared, and the view is
        /// rebuilt.
        /// </summary>
        private void FinalizeCollect(int? forcePriceInDiamonds = null)
        {
            Main.Instance.Audio.PlaySound("UI_Click_RoomGemstone_collect");
            GemstonesCommands.SendCompleteCraftPieceDiffuseRequest(_room.BaseRoom.Id, forcePriceInDiamonds);
            RewardsManager.GiveWithoutCheck(_room.GetDiffuseRewards());
            _room.CollectRewards();

            Init(_room);
        }
    }

    /// <summary>
    /// Static helpers that compute diffuse rewards, price and time from the gemstone settings
    /// tables.
    /// </summary>
    public static class CraftPiecesDiffuseUtils
    {
        /// <summary>
        /// Created on the first time calculation. The settings it reads are then kept for the rest
        /// of the process.
        /// </summary>
        private static ConvertTimeHelper _helper;

        private static ConvertTimeHelper GetHelper ()
        {
            if (_helper == null)
            {
                _helper = new ConvertTimeHelper(
                    DataHelper.Gemstones.GetPieceCountTimes(),
                    DataHelper.Gemstones.GetCraftPieceDiffuseSettings());
            }
            return _helper;
        }

        /// <summary>
        /// Adds each piece's diffuse resources once per unit, so a piece with count 3 adds them
        /// three times. First throws when an id has no settings.
        /// </summary>
        public static ResourcesCollection GetResourcesFromCraftPieces (IList<GemCraftPieceData> craftPieces)
        {
            var collection = ResourcesCollection.CreateEmpty();
            for (var i = 0; i < craftPieces.Count; i++)
            {
                var craftPieceDiffuseSetting = DataHelper.Gemstones.GetCraftPieceDiffuseSettings().First(item => item.CraftPieceId == craftPieces[i].CraftPiece.Id);
                for (var j = 0; j < craftPieces[i].Count(); j++)
                {
                    collection += ResourcesCollection.CreateFromData(craftPieceDiffuseSetting.DiffuseResources);
                }
            }
            return collection;
        }

        public static IList<Reward> GetRewardsFromCraftPieces (IList<GemCraftPieceData> craftPieces)
        {
            return new List<Reward> {GetResourcesFromCraftPieces(craftPieces).AsReward()};
        }

        /// <summary>
        /// Returns null for a null list. Each piece adds its unit price times its count, using only
        /// the first price value. The type comes from the last piece, so mixed types are summed
        /// under that type. An empty list gives 0 diamonds. Example: 2 pieces at 10 plus 3 at 5
        /// gives 35.
        /// </summary>
        public static Resources GetPrice (IList<GemCraftPieceData> craftPieces)
        {
            if (craftPieces == null)
                return null;
            var value = 0;
            var type = ResourceType.DIAMOND;
            for (var i = 0; i < craftPieces.Count; i++)
            {
                var craftPieceDiffuseSetting = DataHelper.Gemstones.GetCraftPieceDiffuseSettings()
                    .First(s => s.CraftPieceId == craftPieces[i].CraftPiece.Id);
                type = craftPieceDiffuseSetting.DiffusePrice.ValuesList[0].Type;
                value += craftPieceDiffuseSetting.DiffusePrice.ValuesList[0].Value * craftPieces[i].Count();
            }
            var prices = new List<ResourceValue>()
            {
                new ResourceValue(type, value)
            };
            return new Resources(prices);
        }

        /// <summary>
        /// Total time is the sum of each kind's time for its count. The overload below does the
        /// same for server-side piece counts.
        /// </summary>
        public static int GetTime(IList<GemCraftPieceData> craftPieces)
        {
            var time = 0;
            var helper = GetHelper();
            for (var i = 0; i < craftPieces.Count; i++)
            {
                var piece = craftPieces[i];
                var coefficient = helper.GetTimeCoefficientForCraftPiece(piece.CraftPiece.Id);
                time += GetTimeToCraftPieces(piece.Count(), coefficient);
            }
            return time;
        }

        public static int GetTime(IList<CraftPieceCount> craftPieces)
        {
            var time = 0;
            var helper = GetHelper();
            for (var i = 0; i < craftPieces.Count; i++)
            {
                var piece = craftPieces[i];
                var coefficient = helper.GetTimeCoefficientForCraftPiece(piece.CraftPieceId);
                time += GetTimeToCraftPieces(piece.Count, coefficient);
            }
            return time;
        }

        /// <summary>
        /// A missing coefficient or an unknown function type logs an error and returns 99999.
        /// LINEAR rounds count times coefficient up, so 7 pieces at 1.5 give ceil(10.5) = 11.
        /// </summary>
        private static int GetTimeToCraftPieces (int piecesCount, ConvertCoefficient coefficient)
        {
            if (coefficient == null)
            {
                Utils.Log.Logger.Error("CraftPiecesDiffuseUtils.GetTimeToCraftPieces coefficient is null");
                return 99999;
            }

            switch (coefficient.FunctionType)
            {
                case ConvertCoefficient.Types.FunctionType.DEFAULT:
                    return GetTimeToDiffuseCraftPieces(piecesCount, coefficient);
                case ConvertCoefficient.Types.FunctionType.LINEAR:
                    return MathUtils.CeilToInt(piecesCount * coefficient.Coef);
                default:
                    Utils.Log.Logger.Error("CraftPiecesDiffuseUtils.GetTimeToCraftPieces wrong function type " + coefficient.FunctionType);
                    break;
            }

            return 99999;
        }

        /// <summary>
        /// Interpolates cost between the table points around the count and then scales it by the
        /// coefficient. With points (10, 100) and (20, 160), a count of 15 gives ceil(5 * 60 / 10 +
        /// 100) = 130, and a coefficient of 1.2 makes it 156.
        /// </summary>
        private static int GetTimeToDiffuseCraftPieces (int piecesCount, ConvertCoefficient coefficient)
        {
            var helper = GetHelper();
            var lower = helper.GetLowerTime(piecesCount);
            var upper = helper.GetUpperCost(piecesCount);
            // A count at or below the smallest point has no lower point, so that point's cost is
            // simply scaled.
            if (lower == null)
            {
                return MathUtils.CeilToInt(upper.Cost * coefficient.Coef);
            }

            // A count above the largest point extrapolates along the segment between the two
            // highest points.
            if (upper == null)
            {
                upper = lower;
                lower = helper.GetLowerTime(upper.Value);
            }

            // Subtracting from the double count makes the whole division floating point, so the
            // result is not truncated before rounding up.
            var basic = (int)Math.Ceiling((MathUtils.SafeCastFloatToDouble(piecesCount) - lower.Value) * (upper.Cost - lower.Cost) / (upper.Value - lower.Value) + lower.Cost);
            return (int) Math.Ceiling(basic * MathUtils.SafeCastFloatToDouble(coefficient.Coef));
        }

        private class ConvertTimeHelper
        {
            private readonly IList<ValueCost> _settings;
            private readonly IList<CraftPieceDiffuseSettings> _diffuseSettings;

            public ConvertTimeHelper(IList<ValueCost> settings, IList<CraftPieceDiffuseSettings> diffuseSettings)
            {
                _settings = settings;
                _diffuseSettings = diffuseSettings;
            }

            /// <summary>
            /// Returns the point with the greatest Value strictly below the given value, or null if
            /// none exists. On ties the first one wins.
            /// </summary>
            internal ValueCost GetLowerTime(int value)
            {
                ValueCost lower = null;
                foreach (var setting in _settings)
                {
                    if (lower == null)
                    {
                        if (setting.Value < value)
                        {
                            lower = setting;
                        }
                    }
                    else if (setting.Value < value && lower.Value < setting.Value)
                    {
                        lower = setting;
                    }
                }

                return lower;
            }

            /// <summary>
            /// Returns the point with the smallest Value at or above the given value, or null if
            /// none exists. On ties the first one wins.
            /// </summary>
            internal ValueCost GetUpperCost(int value)
            {
                ValueCost upper = null;
                foreach (var setting in _settings)
                {
                    if (upper == null)
                    {
                        if (setting.Value >= value)
                        {
                            upper = setting;
                        }
                    }
                    else if (setting.Value >= value && upper.Value > setting.Value)
                    {
                        upper = setting;
                    }
                }

                return upper;
            }

            /// <summary>
            /// Returns the time coefficient of the first settings entry for this id, or null when
            /// there is none.
            /// </summary>
            internal ConvertCoefficient GetTimeCoefficientForCraftPiece (int craftPieceId)
            {
                ConvertCoefficient coefficient = null;
                for (int i = 0; i < _diffuseSettings.Count; i++)
                {
                    var setting = _diffuseSettings[i];
                    if (setting.CraftPieceId == craftPieceId)
                    {
                        coefficient = setting.TimeCoef;
                        break;
                    }
                }

                return coefficient;
            }
        }
    }
}
