using Sh.Rewards;
using Sh.UnityUI;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.Lottery
{
    /// <summary>
    /// The bottom of a prize's info dialog opened from a lottery: the button that takes this prize.
    /// The prize is given as RewardsHelper shows it (before the dialog opens, or as it closes); the
    /// button closes the dialog.
    /// </summary>
    public class LotteryPrizeApplyContent : MonoBehaviour
    {
        [SerializeField] private Button _applyButton;

        private IDialogWithBottomContent _dialog;
        private ShowRewardDialogContext _context;

        public static void Decorate(IDialogWithBottomContent dialog, ShowRewardDialogContext context)
        {
            var content = Main.Instance.GuiFactory.CreateGui<LotteryPrizeApplyContent>();
            content.Init(dialog, context);
            dialog.SetCustomContent(content.transform);
        }

        private void Init(IDialogWithBottomContent dialog, ShowRewardDialogContext context)
        {
            _dialog = dialog;
            _context = context;
            _applyButton.gameObject.SetActive(context.PrizeApplier != null);
        }

        public void OnApplyClick()
        {
            if (_context == null || _context.PrizeApplier == null)
            {
                return;
            }

            _dialog.Hide(false);
        }
    }
}
