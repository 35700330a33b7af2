/*
 * Shows one clan's place in a clan war result: a numbered position, the clan name and its emblem.
 * The emblem is created on the first Init and reused by later calls, and SetColors restyles the
 * two texts.
 */
using Scripts.UnityUI.Dialogs.Clans;
using Sh.ServerInteraction;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.ClanWars.ClanWarHistory
{
    public class ClanWarHistoryClanPositionItem : MonoBehaviour
    {
        [SerializeField]
        private Text _position;
        [SerializeField]
        private Text _clanName;
        [SerializeField]
        private Transform _emblemContainer;
        [SerializeField]
        private ClanEmblemView _emblemPrefab;

        private ClanEmblemView _emblem;

        internal void Init(ClanWarsHistoryResponse.Types.ClanPosition clanPosition)
        {
            // A position of 3 is shown as "3.".
            _position.text = $"{clanPosition.Position}.";
            _clanName.text = clanPosition.Clan.Name;

            // Created only once, so calling Init again on a reused item replaces the emblem's data
            // without adding a second emblem.
            if (_emblem == null)
            {
                _emblem = Instantiate(_emblemPrefab);
                _emblem.transform.SetParent(_emblemContainer, false);
            }
            _emblem.Init(clanPosition.Clan.Standard, "#FFFFFF");
        }

        internal void SetColors(Color positionColor, Color clanNameColor)
        {
            _position.color = positionColor;
            _clanName.color = clanNameColor;
        }
    }
}
