/*
 * Shows an equipment item shared in chat. The simple message component draws the text, and this
 * one adds the battle class icon, the rarity-colored item name and a stat range. RefreshContent
 * builds a one-item stored candidate from the message's equipment entry. That candidate gives the
 * name and rarity, and is kept so OnInfoClicked can open the item info dialog for it. The stat
 * comes from the entry's merged restrictions sorted by value; the first one gives the icon and the
 * first two give the range.
 */
namespace Sh.UnityUI
{
    using Scripts.UnityUI.Dialogs.Clans;
    using Sh.Chat;
    using Sh.Restrictions;
    using Sh.Settings;
    using Sh.Storage;
    using Sh.Utils;
    using System.Collections.Generic;
    using UnityEngine;
    using UnityEngine.UI;

    [RequireComponent(typeof(ChatCarouselItemContentSimpleMessage))]
    public class ChatCarouselItemContentEquipmentMessage : ChatCarouselItemContent<IEquipmentChatMessage>
    {
        [SerializeField]
        private ChatCarouselItemContentSimpleMessage _simpleChatComponent;
        [Header("Equipment params")]
        [SerializeField]
        private GameObject      _equipmentClassRoot;
        [SerializeField]
        private Image           _equipmentClassIcon;
        [SerializeField]
        private Text            _equipmentName;
        [SerializeField]
        private Image           _equipmentStatIcon;
        [SerializeField]
        private Text            _equipmentStatValue;

        private ClanEmblemView  _clanEmblem;
        /// <summary>
        /// Set by RefreshContent and read by OnInfoClicked.
        /// </summary>
        private StoredItem      _storedItem;

        public override void Refresh(IChatMessage message)
        {
            _simpleChatComponent.Refresh(message);
            base.Refresh(message);
        }

        protected override void RefreshContent()
        {
            EquipmentEntry entry    = ChatMessage.GetEquipment();
            Equipment equipment     = DataHelper.EquipmentData.GetEquipment(entry.EquipmentId);
            // Without a battle class, the whole class icon root is hidden.
            if(equipment.HasBattleClass)
            {
                _equipmentClassRoot.SetActive(true);
                BattleClass battleClass = DataHelper.GetBattleClass(equipment.BattleClass);
                
                _equipmentClassIcon.sprite  = Main.Instance.SpriteStorages.BattleClasses.GetSprite(battleClass.Icon);
            }
            else
            {
                _equipmentClassRoot.SetActive(false);
            }

            // final name
            _storedItem                 = StoredItemFactory.CreateEquipmentCandidate(entry, 1);
            _equipmentName.text         = _storedItem.GetName();
            _equipmentName.color        = RarityColors.Chat[_storedItem.GetRarity()];

            // stat
            List<RestrictionUnitStat> resTypes = EquipmentRestrictionsHelper.GetSortedByValueRestrictions(EquipmentRestrictionsHelper.GetMergedRestrictions(entry));
            _equipmentStatIcon.sprite   = Main.Instance.SpriteStorages.UnitStatIcons.GetSpriteByStat(resTypes[0].GetData().Stat);
            _equipmentStatValue.text    = GetFormattedStatValue(resTypes);
        }

        /// <summary>
        /// One restriction gives a single value. With two or more, the range runs from the first
        /// value to the second minus one, and later entries are ignored. Example: 100 and 150 give
        /// "100-149".
        /// </summary>
        public string GetFormattedStatValue(List<RestrictionUnitStat> restrictions)
        {
            if(restrictions.Count == 1)
            {
                return StringUtils.FormatInt(restrictions[0].GetData().RequiredValue);
            }

            return string.Format("{0}-{1}", StringUtils.FormatInt(restrictions[0].GetData().RequiredValue), StringUtils.FormatInt(restrictions[1].GetData().RequiredValue - 1));
        }

        public void OnInfoClicked()
        {
            ItemsInfoDialog dialog = Main.Instance.GuiManager.ShowDialog<ItemsInfoDialog>();
            dialog.Init(_storedItem, true, true);
        }
    }
}
