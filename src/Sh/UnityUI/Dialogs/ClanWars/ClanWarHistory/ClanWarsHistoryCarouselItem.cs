/*
 * Shows one clan-war history entry in a carousel: how long ago the war ended, the player's clan
 * place, the clan rating and resource totals, and a row for every clan in the standings. Init
 * stores the data and calls RefreshView, which sorts the standings, takes rows from a pool or
 * creates them, and turns on scrolling past six rows. Clear deactivates the rows and returns them
 * to the pool. The details button either shows a message when the entry has no war id or asks the
 * data to load the war state. RefreshButtons then shows the throbber in place of the button while
 * that load is pending.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Sh.Utils.Log;
using static Sh.ServerInteraction.ClanWarsHistoryResponse.Types;
using Sh.ServerInteraction.Commands;
using Sh.UnityUI.GuiSystem;

namespace Sh.UnityUI.Dialogs.ClanWars.ClanWarHistory
{
    public class ClanWarsHistoryCarouselItem : CarouselItem<ClanWarHistoryCarouselData>
    {
        [SerializeField] private Text _dateText;
        [SerializeField] private Text _positionText;
        [SerializeField] private Text _clanRatingText;
        [SerializeField] private Text _clanResourceText;
        [SerializeField] private Transform _clanPositionTransform;
        [SerializeField] private ClanWarHistoryClanPositionItem _positionPrefab;
        [SerializeField] private ScrollRect _scrollRect;
        [SerializeField] private Desaturation _buttonDesaturation;
        [SerializeField] private GameObject _throbber;
        [SerializeField] private ClanPlaceColors _colors;

        [System.Serializable]
        public struct ClanPlaceColors
        {
            public Color DefaultColor;
            public Color FirstPlaceColor;
            public Color SecondPlaceColor;
            public Color ThirdPlaceColor;
            public Color PlayerClanColor;

            /// <summary>
            /// Places 1 to 3 get their own colours; any other value, including 0 or a negative
            /// place, falls back to DefaultColor.
            /// </summary>
            public Color GetPlaceColor(int place)
            {
                switch(place)
                {
                    case 1: return FirstPlaceColor;
                    case 2: return SecondPlaceColor;
                    case 3: return ThirdPlaceColor;
                    default: return DefaultColor;
                }
            }
        }

        /// <summary>
        /// Six rows or fewer leave the ScrollRect disabled, while a seventh row turns it on.
        /// </summary>
        private const int MaxItemsWithoutScroll = 6;
        public override ClanWarHistoryCarouselData Data { get; protected set; }
        /// <summary>
        /// Rows currently shown, in the order they were added; Clear moves them all to the pool and
        /// empties this list.
        /// </summary>
        private System.Collections.Generic.List<ClanWarHistoryClanPositionItem> _positionItems = new System.Collections.Generic.List<ClanWarHistoryClanPositionItem>();
        /// <summary>
        /// Hidden rows kept for reuse by GetNewClanPositionItem, so a refresh after Clear
        /// instantiates only the rows beyond the pooled count.
        /// </summary>
        private System.Collections.Generic.Stack<ClanWarHistoryClanPositionItem> _positionItemsPull = new System.Collections.Generic.Stack<ClanWarHistoryClanPositionItem>();

        public override void Init(ClanWarHistoryCarouselData data)
        {
            Data = data;
            RefreshView();
        }

        private void RefreshView()
        {
            // Elapsed time is server time minus the war's EndTime, formatted and placed into the
            // localized "ago" string.
            _dateText.text = Localization.Get("LID.ClanWarsHistory.Time.Ago", DateUtils.FormatSeconds(GameTime.ServerTime - Data.EndTime, 2));

            // Stays -1 when the player has no clan, so below no row gets PlayerClanColor unless a
            // clan's id is -1.
            int clanId = -1;
            if (Main.Instance.Session.ClanManager.IsPlayerInClan())
            {
                clanId = Main.Instance.Session.ClanManager.GetPlayerClan().Id;
                // FirstOrDefault yields null when the player's clan is missing from the standings,
                // so the position text is then left empty.
                var playerClanPosition = Data.ClanPositionsList.FirstOrDefault(p => p.Clan.Id == clanId);
                if (playerClanPosition != null)
                {
                    // First place shows the win text instead of a number; for example, Position 3
                    // shows the position string with 3 in ThirdPlaceColor.
                    _positionText.text = playerClanPosition.Position == 1 ?
                        Localization.Get("LID.ClanWarsHistory.Win") :
                        Localization.Get("LID.ClanWarsHistory.Position", playerClanPosition.Position);
                    _positionText.color = _colors.GetPlaceColor(playerClanPosition.Position);
                }
                else
                {
                    _positionText.text = string.Empty;
                }
            }
            else
            {
                _positionText.text = string.Empty;
                Sh.Utils.Log.Logger.Warning("Player is not in clan!");
            }

            _clanRatingText.text = string.Format("x{0}", StringUtils.FormatInt(Data.ClanRating));
            _clanResourceText.text = string.Format("x{0}", StringUtils.FormatInt(Data.ClanResource));
            // Sorts the shared list in place by ascending position, so rows are created top-down
            // and place 1 is added first.
            Data.ClanPositionsList.Sort((c1, c2) => c1.Position.CompareTo(c2.Position));
            for (int i = 0; i < Data.ClanPositionsList.Count; i++)
            {
                var position = Data.ClanPositionsList[i];
                var item = GetNewClanPositionItem(position);
                _positionItems.Add(item);
                // The first colour comes from the place and the second marks the player's own
                // clan; any other clan gets DefaultColor.
                item.SetColors(_colors.GetPlaceColor(position.Position), position.Clan.Id == clanId ? _colors.PlayerClanColor : _colors.DefaultColor);
            }
            // For example, 7 rows enable scrolling and 6 disable it.
            _scrollRect.enabled = _positionItems.Count > MaxItemsWithoutScroll;

            RefreshButtons();
        }

        private void RefreshButtons()
        {
            // While the war state is awaited, the throbber replaces the button. Desaturation only
            // greys out entries without a war id, and OnDetailsButtonClick handles their click
            // with a message.
            _throbber.SetActive(Data.IsWaitClanWarState);
            _buttonDesaturation.gameObject.SetActive(!Data.IsWaitClanWarState);
            _buttonDesaturation.SetDesaturate(!Data.HasClanWarId);
        }

        private ClanWarHistoryClanPositionItem GetNewClanPositionItem(ClanPosition position)
        {
            ClanWarHistoryClanPositionItem newItem;
            // Pooled rows are already parented under _clanPositionTransform. New instances are
            // parented with worldPositionStays false, so they keep their local layout values.
            if (_positionItemsPull.Count > 0)
            {
                newItem = _positionItemsPull.Pop();
            }
            else
            {
                newItem = Instantiate(_positionPrefab);
                newItem.transform.SetParent(_clanPositionTransform, false);
            }
            // Clear deactivated pooled rows, so each returned row is switched back on before Init
            // fills it.
            newItem.gameObject.SetActive(true);
            newItem.Init(position);
            return newItem;
        }

        public override void Clear()
        {
            // Walks from last to first, so the first row is pushed last and is popped first on the
            // next refresh.
            for (int i = _positionItems.Count(); i > 0; i--)
            {
                _positionItemsPull.Push(_positionItems[i - 1]);
                _positionItems[i - 1].gameObject.SetActive(false);
            }
            _positionItems.Clear();
        }

        public void OnDetailsButtonClick()
        {
            if (!Data.HasClanWarId)
            {
                Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.ClanWarsHistory.HistoryUnavailable"));
                return;
            }

            // The load result comes back through the data's OnTryLoadClanWarState event.
            // RefreshButtons then reflects whatever waiting state this call leaves.
            Data.TryGetLoadClanWarState();
            RefreshButtons();
        }
    }
}
