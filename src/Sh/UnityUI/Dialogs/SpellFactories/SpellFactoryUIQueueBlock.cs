/*
 * Lays out a spell factory room's production queue as a snake of rows of three slots joined by
 * lines, and keeps the first slot's progress bar and the force-all price current. Refresh stores
 * the room, builds one SlotInfo per grid cell, sizes the slot children to match, initializes each
 * slot and then toggles the title, force-all and premium elements. Update runs every frame but
 * reads the room stored by Refresh, and slot clicks go to the handler given by Init, so both calls
 * must happen before the block is used.
 */
using Sh.Settings;
using Sh.UI;
using Sh.Utils.Log;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Logger = Sh.Utils.Log.Logger;

namespace Sh.UnityUI.Dialogs.SpellFactories
{
    public class SpellFactoryUIQueueBlock : MonoBehaviour
    {
        [SerializeField]
        SpellFactoryUIQueueSlot _slotPrefab;

        [SerializeField]
        Transform _slotsParent;

        [SerializeField]
        Text _forceAllPrice;

        [SerializeField]
        GameObject _title;

        [SerializeField]
        GameObject _forceAllButton;

        [SerializeField]
        GameObject _premiumBlockSplitLine;

        [SerializeField]
        GameObject _premiumBlock;

        Rooms.SpellFactory.SpellFactoryRoom _room;
        ISpellFactoryUISlotHandler _slotHandler;

        public void OnForceAllClick()
        {
            _room.ForceAll();
        }

        public void OnPremiumClick()
        {
            PremiumGoodEntity good = DataHelper.Shop.GetPremiumShopGoodEntity();
            if (good != null)
            {
                good.TryPurchase();
            }
            else
            {
                Logger.Error("Premium good are not found!");
            }
        }

        public void Hide()
        {
            gameObject.SetActive(false);
        }

        public void Show()
        {
            gameObject.SetActive(true);
        }

        /// <summary>
        /// Only child 0 is updated because row 0 is always laid out left to right, so it holds
        /// queue index 0, the spell in production. Example: full 60 s and 15 s left gives (60 - 15)
        /// / 60 = 0.75.
        /// </summary>
        protected void Update()
        {
            if (_slotsParent.childCount == 0 || !_room.HasProduction())
            {
                return;
            }

            SpellFactoryUIQueueSlot slot = _slotsParent.GetChild(0).GetComponent<SpellFactoryUIQueueSlot>();
            int fullTime = _room.GetFirstSpellRealFullProductionTime();
            int leftTime = _room.GetRealLeftProductionTime();
            slot.SetProgressBarValue((float)(fullTime - leftTime) / fullTime, DateUtils.FormatSeconds(leftTime, 2));

            _forceAllPrice.text = _room.GetForceAllPrice().ToString();
        }

        /// <summary>
        /// Example with 5 queued spells: rowsCount = (5 + 2) / 3 = 2, so 6 cells. Row 0 maps to
        /// queue indexes 0, 1, 2; row 1 is odd and reversed, so its cells hold 5, 4, 3. Index 5 is
        /// past the queue, so that cell becomes an empty slot with QueueIndex -1.
        /// </summary>
        public void Refresh(Rooms.SpellFactory.SpellFactoryRoom room)
        {
            _room = room;
            System.Collections.ObjectModel.ReadOnlyCollection<int> queue = room.GetQueue();
            List<SlotInfo> infos = new List<SlotInfo>();

            // Ceiling division by three, so a partly filled last row still gets a full row of
            // cells.
            int rowsCount = (queue.Count + 3 - 1) / 3;
            for (int i = 0; i < rowsCount; i++)
            {
                bool isEven = i % 2 == 0;
                bool isFirst = i == 0;
                bool isLast = i == rowsCount - 1;
                for (int j = 0; j < 3; j++)
                {
                    // Only the first cell of each row carries the line graphic. The corner types
                    // below make the line start with an arrow on row 0, bend at each row end and
                    // stop at the last row.
                    bool hasLine = j == 0;
                    // Odd rows run right to left (2 - j) so the queue order continues from the
                    // corner where the previous row ended.
                    int index = i * 3 + (isEven ? j : (2 - j));

                    SlotInfo info;
                    info.Spell = (index >= queue.Count) ? null : DataHelper.Spells.GetSpell(queue[index]);
                    info.QueueIndex = (index >= queue.Count) ? -1 : index;
                    info.HasLine = hasLine;
                    if (isEven)
                    {
                        info.LineEndingLeft = isFirst ? SpellFactoryUIQueueLine.CornerType.Arrow : SpellFactoryUIQueueLine.CornerType.Nothing;
                        info.LineEndingRight = isLast ? SpellFactoryUIQueueLine.CornerType.End : SpellFactoryUIQueueLine.CornerType.Corner;
                    }
                    else
                    {
                        info.LineEndingLeft = isLast ? SpellFactoryUIQueueLine.CornerType.End : SpellFactoryUIQueueLine.CornerType.Corner;
                        info.LineEndingRight = SpellFactoryUIQueueLine.CornerType.Nothing;
                    }
                    infos.Add(info);
                }
            }

            // Reuses or creates children so their count equals the cell count, then every child is
            // re-initialized, so slots left over from an earlier, longer queue still get new data.
            UIUtils.EnsureChildrenCount(_slotsParent.transform, _slotPrefab, infos.Count);
            for (int i = 0; i < infos.Count; i++)
            {
                SlotInfo slotInfo = infos[i];
                SpellFactoryUIQueueSlot slot = _slotsParent.transform.GetChild(i).GetComponent<SpellFactoryUIQueueSlot>();

                if (slotInfo.Spell == null)
                {
                    slot.InitEmpty();
                }
                else
                {
                    // These values are copied into locals declared inside the loop body, so each
                    // click lambda captures its own slot's index, spell and slot.
                    int spellQueueIndex = slotInfo.QueueIndex;
                    Spell spellInThisSlot = slotInfo.Spell;
                    int queueIndex = slotInfo.QueueIndex;
                    slot.InitWithSpell(spellInThisSlot, room, spellQueueIndex == 0, () =>
                    {
                        _slotHandler.ClickOnQueueItem(queueIndex, spellInThisSlot, slot.transform);
                    },
                    slotInfo.QueueIndex);
                }

                if (slotInfo.HasLine)
                {
                    slot.ShowLine(slotInfo.LineEndingLeft, slotInfo.LineEndingRight);
                }
                else
                {
                    slot.HideLine();
                }
            }

            // The premium block shows only when the room's location lacks the additional
            // production slots feature. Its split line also needs a visible queue.
            bool hasSpellsInQueue = _slotsParent.childCount != 0 && _room.HasProduction();
            bool hasYoungOldGround = Main.Instance.Session.Features.HasFeature(Settings.LocationFeature.Types.FeatureType.ADDITIONAL_SPELL_PRODUCTION_SLOTS);
            _title.SetActive(hasSpellsInQueue);
            _forceAllButton.SetActive(hasSpellsInQueue);
            _premiumBlockSplitLine.SetActive(!hasYoungOldGround && hasSpellsInQueue);
            _premiumBlock.SetActive(!hasYoungOldGround);
            // Called at once so the progress bar and price are filled now rather than on the next
            // frame.
            Update();
        }

        /// <summary>
        /// Matches on the queue index each slot stored in InitWithSpell. Empty slots carry -1.
        /// </summary>
        public void PlayNewItemAnimation(int queueIndex)
        {
            for (int i = 0; i < _slotsParent.childCount; i++)
            {
                SpellFactoryUIQueueSlot slot = _slotsParent.GetChild(i).GetComponent<SpellFactoryUIQueueSlot>();
                if (slot.GetQueueIndex() == queueIndex)
                {
                    slot.PlaySelectedAnimation();
                }
            }
        }

        public void Init(ISpellFactoryUISlotHandler slotHandler)
        {
            _slotHandler = slotHandler;
        }

        /// <summary>
        /// Per-cell layout data computed in Refresh before any slot child is touched.
        /// </summary>
        struct SlotInfo
        {
            public Spell Spell;
            public int QueueIndex;
            public bool HasLine;
            public SpellFactoryUIQueueLine.CornerType LineEndingLeft;
            public SpellFactoryUIQueueLine.CornerType LineEndingRight;
        }
    }
}
