/*
 * Offers a fixed number of tourney tickets for diamonds and points to other ways of earning them.
 * Init stores the count and the purchase callback, then shows the source hints allowed by tourney
 * data, the diamond price and, when the tourney shop has an available ticket good, a shop button.
 * Buying charges diamonds through the location resources and runs the callback only inside the
 * success action. The other buttons hand off to the tourney dialog's shop, the travel map's
 * invasions or the daily quest dialog.
 */
using System;
using System.Collections;
using System.Linq;
using Sh.Quests;
using Sh.Rewards;
using Sh.Settings;
using Sh.UnityUI.GuiSystem;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.Tourney
{
    public class BuyTourneyTicketsDialog : BaseDialog
    {
        [SerializeField] private Text _priceInDiamondsText;
        [SerializeField] private GameObject _shopButton;
        [SerializeField] private GameObject _fromInvasions;
        [SerializeField] private GameObject _fromChests;
        [SerializeField] private GameObject _fromQuests;
        [SerializeField] private GameObject _notEnoughBlock;

        private int _ticketsToBuy;
        private Action _onPurchased;

        public void Init(int ticketsToBuy, Action onPurchased, bool showNotEnoughBlock)
        {
            _ticketsToBuy = ticketsToBuy;
            _onPurchased = onPurchased;
            _notEnoughBlock.SetActive(showNotEnoughBlock);

            InitTicketsSources();
            InitBuyPrice();
            InitShopButton();
        }

        private void InitShopButton()
        {
            _shopButton.SetActive(ShopManager.GetShop<TourneyShop>().ContainsAvailableShopGoodWithResource(ResourceType.TOURNEY_TICKET));
        }

        private void InitBuyPrice()
        {
            _priceInDiamondsText.text = StringUtils.FormatInt(GetPriceInDiamonds());
        }

        private int GetPriceInDiamonds()
        {
            // The price depends on the ticket count and the owner's throne room grade, and it is
            // recomputed at purchase so the amount charged matches the current grade.
            return MoneyUtils.GetDiamondsToBuyResources(ResourceType.TOURNEY_TICKET, _ticketsToBuy, Main.Instance.Session.Owner.ThroneRoomGrade);
        }

        private void InitTicketsSources()
        {
            _fromInvasions.SetActive(DataHelper.Tourney.CanGetFromInvasions());
            _fromChests.SetActive(DataHelper.Tourney.CanGetFromChests());
            _fromQuests.SetActive(DataHelper.Tourney.CanGetFromQuests());
        }

        public void OnShopClick()
        {
            // Acts only when a TourneyDialog is the active dialog; this dialog hides in either
            // case.
            Main.Instance.GuiManager.TryPerformActionOnActiveDialog<TourneyDialog>(dialog => dialog.ShowTicketsInShop());
            Hide(false);
        }

        public void OnBuyClick()
        {
            // The tickets are bought and the callback is invoked only inside the action passed for
            // the diamond payment. The dialog hides right after the request, without waiting for
            // that action.
            Game.Instance.Location.OurResources.TryDoActionForDiamonds(GetPriceInDiamonds(), () =>
            {
                var price = new ResourcesCollection(ResourceType.TOURNEY_TICKET, _ticketsToBuy);
                Game.Instance.Location.OurResources.BuyResources(price);
                _onPurchased?.Invoke();
            });
            Hide(true);
        }

        public void OnFromInvasionsClick()
        {
            // Outside the player's own normal location these buttons do nothing.
            if (!Game.IsOurNormalLocation()) { return; }

            // With active invasions, all dialogs are closed and the invasions open on the travel
            // map; otherwise a message explains that there are none.
            if (Game.Instance.Location.Invasions.HasActive())
            {
                Main.Instance.GuiManager.CloseActiveDialogs();
                Main.Instance.Session.TravelMap.ShowInvasions();
            }
            else
            {
                Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Tourney.PurchaseTickets.Warning.NoInvasions"));
            }
        }

        /// <summary>
        /// Picks the first quest in sorted order whose reward is not yet collected and
        /// contains tourney tickets.
        /// </summary>
        public void OnFromQuestsClick()
        {
            if (!Game.IsOurNormalLocation()) { return; }

            DailyQuestManager dailyQuests = Game.Instance.Location.Quests.DailyQuests;
            var quests = dailyQuests.GetSortedQuestInfoList();
            IQuestInfo quest = null;
            foreach (IQuestInfo q in quests)
            {
                var state = dailyQuests.GetRewardCollectState(q);
                if (state == RewardCollectState.Collected)
                {
                    continue;
                }

                var rewards = dailyQuests.GetRewardList(q);
                if (rewards.Any(reward => RewardsHelper.RewardContainsResources(reward, ResourceType.TOURNEY_TICKET, false)))
                {
                    quest = q;
                    break;
                }
            }

            if (quest != null)
            {
                Main.Instance.GuiManager.CloseActiveDialogs();
                QuestDialog questDialog = Main.Instance.GuiManager.ShowDialog<QuestDialog>();
                // Started on the quest dialog so the coroutine's lifetime follows the newly shown
                // dialog, not this one.
                questDialog.StartCoroutine(OpenDailyQuestsDelayed(questDialog, quest));
            }
            else
            {
                Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Tourney.PurchaseTickets.Warning.NoQuests"));
            }
        }

        private static IEnumerator OpenDailyQuestsDelayed(QuestDialog questDialog, IQuestInfo questInfo)
        {
            // Waits one frame so the freshly shown quest dialog can set itself up before a quest
            // is selected.
            yield return null;   
            questDialog.SelectDailyQuests(questInfo);
        }
    }
}
