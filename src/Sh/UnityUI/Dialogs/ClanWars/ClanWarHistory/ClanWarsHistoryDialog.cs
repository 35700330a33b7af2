/*
 * Opens the clan-war history dialog. Start shows a throbber and sends the history request. Init
 * receives the returned entries and hides the throbber; with no entries it shows the empty-history
 * text and stops, otherwise it wraps each entry in carousel data and fills the carousel. When an
 * entry raises its load event, the dialog closes the active dialogs and switches the location to
 * that war's map state.
 */
using static Sh.ServerInteraction.ClanWarsHistoryResponse.Types;
using Sh.ServerInteraction.Commands;
using Sh.LocationState;
using Sh.UnityUI;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Sh.UnityUI.Dialogs.ClanWars.ClanWarHistory
{
    public class ClanWarsHistoryDialog : BaseDialog
    {
        [SerializeField] private ClanWarsHistoryCarousel _carousel;
        [SerializeField] private GameObject _throbber;
        [SerializeField] private GameObject _emptyHistoryText;
        private List<ClanWarHistoryCarouselData> _clanWarLogDataItems;

        private void Start()
        {
            _emptyHistoryText.SetActive(false);
            _throbber.gameObject.SetActive(true);
            ClanWarsHistoryCommands.RequestGetClanWarsHistory();
        }

        internal void Init(IList<ClanWarHistoryEntry> logs)
        {
            _throbber.gameObject.SetActive(false);
            // An empty list returns early, so _clanWarLogDataItems stays null and the carousel is
            // never initialised.
            _emptyHistoryText.SetActive(!logs.Any());
            if (!logs.Any())
                return;

            _clanWarLogDataItems = new List<ClanWarHistoryCarouselData>();
            for (int i = 0; i < logs.Count; i++)
            {
                var logData = new ClanWarHistoryCarouselData(logs[i]);
                _clanWarLogDataItems.Add(logData);
                // Each entry reports its loaded war state through this handler, which leaves the
                // history screen.
                logData.OnTryLoadClanWarState += OnTryLoadClanWarResult;
            }

            _carousel.Init(_clanWarLogDataItems, null);
        }

        private void OnTryLoadClanWarResult(ClanWarHistoryCarouselData data)
        {
            Main.Instance.GuiManager.CloseActiveDialogs();
            Game.Instance.Location.SetState(new MainStateClanWarMap(data.ClanWarId));
        }
    }
}
