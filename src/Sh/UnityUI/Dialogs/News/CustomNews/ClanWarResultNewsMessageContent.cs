/*
 * Draws a clan war result message: the header, a win marker, the text, one row per clan in
 * ascending place order, and the reward panel. The history button is desaturated when the result
 * dialog cannot be opened. Rows are pooled. Each refresh hides all active rows and pushes them
 * onto a stack, then pops rows from the stack before making any new ones, so repeated refreshes
 * reuse the same objects.
 */
using System.Collections.Generic;
using System.Linq;
using Scripts.UnityUI.Dialogs.AdminMessages;
using static Sh.ServerInteraction.ClanWarScoresResult.Types;
using Sh.UnityUI.Dialogs.ClanWars.ClanWarResult;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.News.CustomNews
{
    public class ClanWarResultNewsMessageContent : CustomNewsMessageContent<ClanWarResultNewsMessage>
    {
        [SerializeField] private Text _headerText;
        [SerializeField] private Text _winAtPositionText;
        [SerializeField] private Text _description;
        [SerializeField] private GameObject _gradient;
        [SerializeField] private NewsItemRewards _rewards;
       
        [SerializeField] private Transform _clanInfoItemsContainer;
        [SerializeField] private ClanWarResultClanInfoRowItem _clanInfoItemPrefab;

        [SerializeField] private Desaturation _clanwarInfoButtonDesaturation;
        
        /// <summary>
        /// _clanInfos holds the visible rows in display order. _clanInfosPull is a stack of hidden
        /// rows waiting to be reused.
        /// </summary>
        private readonly List<ClanWarResultClanInfoRowItem> _clanInfos = new List<ClanWarResultClanInfoRowItem>();
        private readonly Stack<ClanWarResultClanInfoRowItem> _clanInfosPull = new Stack<ClanWarResultClanInfoRowItem>();

        protected override void RefreshContent()
        {
            gameObject.SetActive(true);

            // Every active row goes back into the pool first, so each refresh rebuilds the list
            // from nothing.
            foreach (var clanInfo in _clanInfos)
            {
                clanInfo.gameObject.SetActive(false);
                _clanInfosPull.Push(clanInfo);
            }
            _clanInfos.Clear();
            
            _headerText.text = Message.LocalizedHeader;
            _winAtPositionText.gameObject.SetActive(Message.WinAtPoint);
            _description.text = Message.LocalizedText;

            // ToList makes a copy, so sorting does not change the order of the server list. For
            // example, places 3, 1, 2 are shown as 1, 2, 3.
            var scorePlaces = Message.ClanWarResult.Result.ScoresList.ToList();
            scorePlaces.Sort((x,y) => {return x.Place.CompareTo(y.Place);});
            foreach (var score in scorePlaces)
            {
                ClanWarResultClanInfoRowItem item;
                if (_clanInfosPull.Any())
                {
                    item = _clanInfosPull.Pop();
                }
                else
                {
                    item = Instantiate(_clanInfoItemPrefab);
                    // Only new rows need parenting, because pooled rows are already under the
                    // container.
                    item.transform.SetParent(_clanInfoItemsContainer, false);
                }
                // Moving each row to the end makes the sibling order match the sorted order,
                // wherever a pooled row used to sit.
                item.transform.SetAsLastSibling();
                item.gameObject.SetActive(true);
                
                item.Init(score);
                _clanInfos.Add(item);
            }

            // The gradient and the reward panel are shown only together, and only when there are
            // rewards. The panel then also shows whether the rewards were claimed.
            if (!Message.Rewards.Any())
            {
                _gradient.SetActive(false);
                _rewards.gameObject.SetActive(false);
            }
            else
            {
                _gradient.SetActive(true);
                _rewards.gameObject.SetActive(true);
                _rewards.Init(Message.Rewards.ToList());
                _rewards.SetRewardsClaimedState(Message.RewardWasClaimed);
            }
            // Desaturation is only a visual cue. A click still goes to
            // OnShowClanWarResultButtonClick, which shows an "unavailable" message in that case.
            _clanwarInfoButtonDesaturation.SetDesaturate(!Message.CanShowClanWarResultDialog());
        }

        public void OnClaimRewardsClick()
        {
            // The callback runs only when there are rewards. The check "this != null" uses Unity's
            // destroyed-object equality, so no refresh runs if the claim action led to this
            // component being destroyed.
            if (ClaimRewardAction != null && Message.Rewards.Any())
            {
                ClaimRewardAction(Message);
            } 
            if (this != null)
            {
                RefreshContent();
            }
        }

        public void OnShowClanWarResultButtonClick()
        {
            if (Message.CanShowClanWarResultDialog())
            {
                // Any open dialogs are closed before the result dialog opens with this war's id
                // and its result.
                Main.Instance.GuiManager.CloseActiveDialogs();
                var dialog = Main.Instance.GuiManager.ShowDialog<ClanWarResultDialog>();
                dialog.Init(Message.ClanWarId, Message.ClanWarResult.Result);
            }
            else
            {
                Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.ClanWarsHistory.HistoryUnavailable"));
            }
        }
    }
}
