/*
 * Represents a stack of gemstones in storage, with the entry giving id and experience and the
 * description resolved from gemstone data. The current level is recomputed from description and
 * entry on each access. That level supplies the stat value, stat name, icon and disenchant
 * rewards. Clicking opens the gem info dialog and adds a disenchant button only when the stone
 * passes disenchant validation.
 */
using Sh.Settings;
using Sh.UI;
using Sh.UnityUI;
using Sh.UnityUI.Craft;
using Sh.UnityUI.Dialogs.Gemstones;
using Sh.UnityUI.Dialogs.Gemstones.ItemInfo;
using Sh.UnityUI.Dialogs.ShareToChat;
using Sh.Utils;

namespace Sh.Storage
{
    public class StoredGemstone : StoredItem
    {
        public StoredGemstone(GemstoneEntry entry, StoredItemIndex index, int count)
            : base(index, count)
        {
            Entry = entry;
            Description = DataHelper.Gemstones.GetGemstone(Entry.GemstoneId);
        }

        public GemstoneEntry Entry { get; private set; }
        public Gemstone Description { get; private set; }

        /// <summary>
        /// Not cached, so it reflects the entry each time it is read.
        /// </summary>
        public Gemstone.Types.GemstoneLevel Level => DataHelperGemstones.GetGemstoneLevel(Description, Entry);

        public override string GetName()
        {
            return Localization.Get(Description.Name);
        }

        public string GetNameWithColor()
        {
            // Uses the rarity's text color for white backgrounds, formatted as RGBA hex inside
            // rich-text color tags.
            string colorString = UnityEngine.ColorUtility.ToHtmlStringRGBA(RarityColors.TextOnWhiteBg[GetRarity()]);
            return $"<color=#{colorString}>{GetName()}</color>";
        }

        public override bool HasColor()
        {
            return true;
        }

        public override UnityEngine.Color GetColor()
        {
            // A fully transparent color, so HasColor is true but nothing visible is tinted.
            return UIUtils.HexToColor("#00000000");
        }

        public override bool ShouldBeShownInInventory()
        {
            return true;
        }

        public override bool IsNewItem()
        {
            return false;
        }

        protected override string GetIconName()
        {
            return Description.Icon;
        }

        /// <summary>
        /// Reads the level's parameter: a stat parameter yields its absolute modifier, a damage
        /// parameter the upper end of its value range, and any other type yields 0.
        /// </summary>
        public int GetStatParametrValue()
        {
            switch (Level.Parameter.Type)
            {
                case ParameterEntry.Types.Type.STAT_PARAMETER:
                    var statParameterEntry = Level.Parameter.GetExtension(StatParameterEntry.Ext);
                    return statParameterEntry.StatsModifier.StatModifier.Absolute;

                case ParameterEntry.Types.Type.DAMAGE_PARAMETER:
                    var damageParameterEntry = Level.Parameter.GetExtension(DamageParameterEntry.Ext);
                    return damageParameterEntry.DamageModifier.ValueRange.Max;
            }

            return 0;
        }

        public string GetStatName()
        {
            return DataHelperGemstones.GetStatName(Level.Parameter);
        }

        public string GetStatIcon()
        {
            return DataHelperGemstones.GetStatIcon(Level.Parameter);
        }

        public override int GetItemId()
        {
            return Description.Id;
        }

        public override Rarity GetRarity()
        {
            return Description.Rarity;
        }

        public override ItemEntry.Types.Type GetItemType()
        {
            return ItemEntry.Types.Type.GEM_STONE_ITEM;
        }

        public override void OnClick(InventoryItem inventoryItem)
        {
            if (inventoryItem.StoredItem == null || Description == null)
            {
                return;
            }

            ShowDialogWithAutoDisenchantButton();
        }

        public void ShowDialogWithAutoDisenchantButton()
        {
            var dialog = Main.Instance.GuiManager.ShowDialog<GemItemInfoDialog>();
            dialog.Init(new GemstoneData(this), ShareToChatDialogButtons.All);

            // A fresh wrapper is made for each dialog; validation runs once, when the dialog
            // opens, not when the button is pressed.
            var disenchantable = new StoredGemstoneDisenchantable(this);
            if (disenchantable.ValidateCanDisenchant())
            {
                dialog.AddDisenchantButton(() =>
                {
                    var disenchantDialog = Main.Instance.GuiManager.ShowDialog<DisenchantItemDialog>();
                    // The second argument is always true here, since gemstones never display as a
                    // stack.
                    disenchantDialog.Init(disenchantable, !ShouldDisplayAsStack());
                });
            }

            dialog.ShowOnCenter();
        }

        /// <summary>
        /// Opens the same dialog in short form without the share button, and returns it so the
        /// caller can keep working with it.
        /// </summary>
        public GemItemInfoDialog ShowShortInfo()
        {
            var dialog = Main.Instance.GuiManager.ShowDialog<GemItemInfoDialog>();
            dialog.Init(new GemstoneData(this)
            {
                ShouldShowShortInfo = true
            }, ShareToChatDialogButtons.All);
            dialog.HideShareToChatButton();
            dialog.ShowOnCenter();
            return dialog;
        }

        public override bool ShouldDisplayAsStack()
        {
            return false;
        }

        public DataHelperGemstones.GemstoneExperienceForRender GetExperienceForRender()
        {
            // Passes the entry's experience together with the description.
            return DataHelperGemstones.GetGemstoneExperienceForRender(Description, Entry.Experience);
        }
    }
}
