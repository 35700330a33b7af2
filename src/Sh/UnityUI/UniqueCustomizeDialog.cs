/*
 * Presents a unique customization item with title, hint, an optional video, a received label for
 * items already unlocked, and a tooltip. One Init takes a lottery prize: it checks the lock state,
 * adds the item's own content and shows the close button. Another takes a plain view and treats
 * the item as locked. InitForLotteryReward adds apply content for a lottery reward. Each entry
 * point goes through InternalInit, and the decorators call SetCustomContent to place their content
 * and show the buttons. The dialog is invisible on its first frame and appears on the next.
 */
using Sh.Lottery;
using Sh.ServerInteraction;
using Sh.Settings;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{

    public class UniqueCustomizeDialog : BaseDialog, IDialogWithBottomContent
    {
        [SerializeField]
        private CanvasGroup _canvasGroup;

        [SerializeField]
        private GameObject _receivedLabel;

        [SerializeField]
        private Text _titleText;

        [SerializeField]
        private Text _hintText;

        [SerializeField]
        private GameObject _buttonsContainer;

        [SerializeField]
        private UiVideoPlayer _videoPlayer;

        [SerializeField]
        private RectTransform _customContentHolder;

        [SerializeField]
        private RectTransform _closeButtonHolder;

        private string _tooltipLid;

        private void Awake()
        {
            // Starts fully transparent; FadeIn sets full opacity one frame later.
            _canvasGroup.alpha = 0;
            StartCoroutine(FadeIn());
        }

        private IEnumerator FadeIn()
        {
            yield return null;
            _canvasGroup.alpha = 1;
        }

        private void OnDestroy()
        {
            // Stops the fade coroutine if the dialog is destroyed before it runs.
            StopAllCoroutines();
        }


        public void Init(ILotteryPrize prize)
        {
            Reward reward = prize.GetReward();
            CastleCustomizeReward customizeReward = reward.GetExtension<CastleCustomizeReward>(CastleCustomizeReward.Ext);
            // The received label depends on whether the prize's item is still locked for its
            // category.
            bool isLocked = Game.Instance.Location.CustomizeCastleManager.IsItemLocked(customizeReward.Item.CategoryType, customizeReward.Item.ItemId);
            InternalInit(prize.GetUniqueCustomizeView(), isLocked);
            LotteryPrizeUniqueCustomizeItemContent.Decorate(this, customizeReward.Item.CategoryType, customizeReward.Item.ItemId);
            _closeButtonHolder.gameObject.SetActive(true);
        }

        public void Init(UniqueCustomizeView uniqueView)
        {
            // With no reward to check, the item is treated as locked, so the received label stays
            // hidden.
            InternalInit(uniqueView, true);
        }

        public void InitForLotteryReward(Sh.Rewards.ShowRewardDialogContext context)
        {
            Reward reward = context.LotteryPrize.GetReward();
            CastleCustomizeReward customizeReward = reward.GetExtension<CastleCustomizeReward>(CastleCustomizeReward.Ext);
            bool isLocked = Game.Instance.Location.CustomizeCastleManager.IsItemLocked(customizeReward.Item.CategoryType, customizeReward.Item.ItemId);
            InternalInit(context.LotteryPrize.GetUniqueCustomizeView(), isLocked);
            LotteryPrizeApplyContent.Decorate(this, context);
        }

        private void InternalInit(UniqueCustomizeView uniqueView, bool isLocked)
        {
            // Kept for ShowTooltip, which localizes it when the tooltip opens.
            _tooltipLid = uniqueView.TooltipLid;
            _titleText.text = Localization.Get(uniqueView.NameLid);
            _hintText.text = Localization.Get(uniqueView.HintLid);
            _receivedLabel.SetActive(!isLocked);
            // The video plays only when the view names one.
            if (!string.IsNullOrEmpty(uniqueView.Video))
            {
                _videoPlayer.LoadAndPlay(uniqueView.Video);
            }

            // Stays hidden until a decorator calls SetCustomContent.
            _customContentHolder.gameObject.SetActive(false);
        }

        public void SetCustomContent(Transform content)
        {
            _customContentHolder.gameObject.SetActive(true);
            content.SetParent(_customContentHolder.transform, false);
            // The buttons container is shown only once custom content has been placed.
            _buttonsContainer.SetActive(true);
        }

        public void ShowTooltip(Transform buttonTransform)
        {
            // The tooltip opens at the button's position with an upward arrow on a gray
            // background.
            SimpleTooltip tooltip = Main.Instance.GuiManager.ShowTooltip<SimpleTooltip>(this, buttonTransform.position);
            string text = Localization.Get(_tooltipLid);
            tooltip.Init(text, SimpleTooltip.ArrowPointing.Up, SimpleTooltip.Background.Gray);
        }
    }

}
