/*
 * Shows a craft piece as a reward slot. Init or InitRange stores the piece, loads its icon and
 * builds a reward background for its rarity. Init shows a single count in the bottom-right golden
 * counter, and InitRange shows a count or min-max range in the full-bottom one. The stored piece
 * is later used for quest-state backgrounds, the reported rarity and the click dialog, so one of
 * the two init methods has to run before any of those.
 */
using Sh.Settings;
using Sh.Storage;
using Sh.Utils;
using Sh.UnityUI.Dialogs;
using Sh.UnityUI.Dialogs.Components.Rewards;
using Sh.UnityUI.GuiSystem;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
    public class CraftPieceRewardSlot : BaseRewardSlot
    {
        [SerializeField] private Image _icon;
        private CraftPiece _craftPiece;

        private void InitRarity()
        {
            GenerateBackground(SlotColorType.Reward, _craftPiece.Rarity);
        }

        protected override void VisualizeQuestState(Quests.RewardCollectState state)
        {
            base.GenerateBackground(state, _craftPiece.Rarity);
        }

        public void Init(CraftPiece craftPiece, int count)
        {
            _craftPiece = craftPiece;
            _icon.sprite = Main.Instance.ResourcesManager.Icons.Get(craftPiece.Icon);
            InitRarity();
            RefreshCounter(SlotCounterType.BottomRightGolden, count, StringUtils.FormatInt);
        }

        public void InitRange(CraftPiece craftPiece, int countMin, int countMax)
        {
            _craftPiece = craftPiece;
            _icon.sprite = Main.Instance.ResourcesManager.Icons.Get(craftPiece.Icon);
            InitRarity();
            // Equal bounds show one formatted number, so 3 and 3 show a single 3. Different bounds
            // are joined with a dash, so 2 and 5 show both values as "2-5".
            var text = countMin == countMax ? countMin.FormatInt() : string.Format("{0}-{1}", countMin.FormatInt(), countMax.FormatInt());
            EnableCounter(SlotCounterType.FullBottomGolden, text);
        }

        protected override void HandleClick()
        {
            var dlg = Main.Instance.GuiManager.ShowDialog<CraftPieceInfoDialog>();
            // The dialog gets a new one-unit candidate built from the piece, not an item taken
            // from the player's storage.
            var storedPiece = StoredItemFactory.CreateCraftPieceCandidate(_craftPiece, 1);
            dlg.Init(storedPiece);
        }

        protected override Rarity? RewardRarity
        {
            get { return _craftPiece.Rarity; }
        }

        public override void SetNameVisible(bool visible)
        {
            
        }
    }
}
