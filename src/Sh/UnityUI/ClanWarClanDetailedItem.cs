/*
 * Fills one clan row with name, emblem and rating, and keeps the clan id and name so that ShowInfo
 * can open a character tooltip for that clan at the row's position, within the nearest parent
 * GuiBase.
 */
namespace Sh.UnityUI
{
	using static ServerInteraction.ClanInfo.Types;
	using UnityEngine;
	using UnityEngine.UI;
	using UnityUI.Dialogs.Tourney;

    public class ClanWarClanDetailedItem : MonoBehaviour
    {
        [SerializeField] private ClanNameWithEmblem _clanInfo;
        [SerializeField] private Text _ratingLabel;

        /// <summary>
        /// Stored by Init and read by ShowInfo, so ShowInfo depends on Init having run.
        /// </summary>
        private int _clanId;
        private string _clanName;

        public void Init(int clanId, string clanName, ClanEmblem emblem, int rating)
        {
            _clanId = clanId;
            _clanName = clanName;
            _clanInfo.Init(clanName, emblem);
            _ratingLabel.text = rating.ToString();
        }

        public void ShowInfo()
        {
            var tooltip = Main.Instance.GuiManager.ShowTooltip<CharacterTooltip>(GetComponentInParent<GuiBase>(), transform.position);
            tooltip.Init(CharacterTooltipContext.CreateForClanInfo(_clanName, _clanId, null));
        }
    }
}
