/*
 * One row of the result tooltip: a localized label for the activity type, the summed value with a
 * plus sign, and the icon passed in by the tooltip.
 */
using static Sh.Settings.ClanWarsSettings;
using Sh.UnityUI;
using UnityEngine;
using UnityEngine.UI;
using ClanWarsSettings = Sh.Settings.ClanWarsSettings;

namespace Sh.UnityUI.Dialogs.ClanWars.ClanWarResult
{
    public class ClanWarResultTooltipScoreItem : MonoBehaviour
    {
        [SerializeField]
        private Text _text;

        [SerializeField]
        private Text _value;

        [SerializeField]
        private Image _icon;

        public void Init(ClanWarsSettings.Types.ClanWarActivityType type, int count, int value, Sprite sprite)
        {
            _text.text = GetText(type, count);
            // The value is printed as a plain integer; for example, 12 shows as "+12".
            _value.text = $"+{value}";
            _icon.sprite = sprite;
        }

        /// <summary>
        /// Only the attack and win labels use count as the format argument. Place labels pass a
        /// fixed place number, participation ignores count, and any other type gives an empty
        /// label.
        /// </summary>
        private string GetText(ClanWarsSettings.Types.ClanWarActivityType type, int count)
        {
            switch (type)
            {
                case ClanWarsSettings.Types.ClanWarActivityType.PARTICIPATE_CLAN_WAR:
                    return Localization.Get("LID.ClanWarResult.Tooltip.ParticipationInClanWar");
                case ClanWarsSettings.Types.ClanWarActivityType.ATTACK_CLAN_WAR_POINT:
                    return Localization.Get("LID.ClanWarResult.Tooltip.BattlesAtPoint", count);
                case ClanWarsSettings.Types.ClanWarActivityType.WIN_CLAN_WAR_POINT:
                    return Localization.Get("LID.ClanWarResult.Tooltip.WinApPoint", count);
                case ClanWarsSettings.Types.ClanWarActivityType.CLAN_WAR_PLACE_1:
                    return Localization.Get("LID.ClanWarResult.Tooltip.PlaceInClanWar", 1);
                case ClanWarsSettings.Types.ClanWarActivityType.CLAN_WAR_PLACE_2:
                    return Localization.Get("LID.ClanWarResult.Tooltip.PlaceInClanWar", 2);
                case ClanWarsSettings.Types.ClanWarActivityType.CLAN_WAR_PLACE_3:
                    return Localization.Get("LID.ClanWarResult.Tooltip.PlaceInClanWar", 3);
                default:
                    return string.Empty;
            }
        }
    }
}
