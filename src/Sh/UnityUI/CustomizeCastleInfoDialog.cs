/*
 * Shows a castle customization reward in a slot, titled with its category name. The custom content
 * area stays hidden until SetCustomContent reparents content into it and also shows the bottom
 * area.
 */
using Sh.ServerInteraction;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
    public class CustomizeCastleInfoDialog : BaseDialog, IDialogWithBottomContent
    {
        [SerializeField]
        private CastleCustomizeRewardSlot _slot;

        [SerializeField]
        private Text _name;

        [SerializeField]
        private GameObject _bottomContent;

        [SerializeField]
        private RectTransform _customContentHolder;

        public void Init(CastleCustomizeReward reward)
        {
            _slot.Init(reward);
            _name.text = Localization.Get(DataHelper.CastleCustomize.GetCategory(reward.Item.CategoryType).NameLid);
            // Hidden by default; only SetCustomContent turns it on.
            _customContentHolder.gameObject.SetActive(false);
        }

        public void SetCustomContent(Transform content)
        {
            _bottomContent.SetActive(true);
            _customContentHolder.gameObject.SetActive(true);
            // Passing false keeps the content's local layout relative to the holder instead of its
            // world position.
            content.SetParent(_customContentHolder.transform, false);
        }
    }
}
