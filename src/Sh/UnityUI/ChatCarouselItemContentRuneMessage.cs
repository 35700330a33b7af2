/*
 * Shows a rune shared to chat. The sibling simple-message component fills in the author part. This
 * component fills in the rune's class icon, its localized name in the rarity color, and a stat
 * icon with a value or range taken from the rune's stat restrictions. Refresh passes the message
 * to both, and the info button opens the rune dialog for the same rune.
 */
using System.Collections.Generic;
using Sh.Chat;
using Sh.Data;
using Sh.Restrictions;
using Sh.Settings;
using Sh.UnityUI.GuiSystem;
using Sh.Utils;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
    [RequireComponent(typeof (ChatCarouselItemContentSimpleMessage))]
    public class ChatCarouselItemContentRuneMessage : ChatCarouselItemContent<IRuneChatMessage>
    {
        [SerializeField] private ChatCarouselItemContentSimpleMessage _simpleChatComponent;

        [Header("Equipment params")] [SerializeField]
        private Image _runeClassIcon;

        [SerializeField] private Text _runeName;
        [SerializeField] private Image _runeStatIcon;
        [SerializeField] private Text _runeStatValue;

        /// <summary>
        /// The sibling component is refreshed first with the same message, so both halves of the
        /// item show one message.
        /// </summary>
        public override void Refresh(IChatMessage message)
        {
            _simpleChatComponent.Refresh(message);
            base.Refresh(message);
        }

        protected override void RefreshContent()
        {
            var equipment = ChatMessage.GetRune();
            var group = equipment.GetGroup();
            var battleClass = DataHelper.GetBattleClass(group.BattleClass);

            _runeClassIcon.sprite = Main.Instance.SpriteStorages.BattleClasses.GetSprite(battleClass.Icon);

            _runeName.text = Localization.Get(equipment.GetGroup().Name);
            _runeName.color = RarityColors.Chat[equipment.Rarity];

            List<RestrictionUnitStat> restrictions =
                EquipmentRestrictionsHelper.GenerateRuneUnitStatRestrictions(equipment.Id)
                    .GetSortedByValueRestrictions();

            _runeStatIcon.sprite =
                Main.Instance.SpriteStorages.UnitStatIcons.GetSpriteByStat(restrictions[0].GetData().Stat);
            _runeStatValue.text = GetFormattedStatValue(restrictions);
        }

        /// <summary>
        /// With one restriction this returns its required value. With two or more it returns a
        /// range from the first value to one below the second, so values 10 and 20 give "10-19".
        /// Entries past the second are ignored.
        /// </summary>
        public string GetFormattedStatValue(List<RestrictionUnitStat> restrictions)
        {
            if (restrictions.Count == 1)
                return restrictions[0].GetData().RequiredValue.FormatInt();
            else
                return string.Format("{0}-{1}", restrictions[0].GetData().RequiredValue.FormatInt(),
                    (restrictions[1].GetData().RequiredValue - 1).FormatInt());
        }

        public void OnInfoClicked()
        {
            var dialog = Main.Instance.GuiManager.ShowDialog<RuneInfoDialog>();
            dialog.Init(ChatMessage.GetRune());
        }
    }
}
