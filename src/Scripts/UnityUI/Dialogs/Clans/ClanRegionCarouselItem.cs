/*
 * Shows a clan region's localized name in a carousel entry and, on click, hands that region to the
 * item's selection callback; Init must run before OnClick, which reads Data.
 */
using Sh;
using Sh.UnityUI;
using UnityEngine;
using UnityEngine.UI;

namespace Scripts.UnityUI.Dialogs.Clans
{
    public class ClanRegionCarouselItem : CarouselItem<ClanRegionItem>
    {
        [SerializeField] private Text _region;

        #region public properties

        public override ClanRegionItem Data { get; protected set; }

        #endregion

        #region public methods

        public override void Init(ClanRegionItem data)
        {
            Data = data;

            _region.text = Localization.Get(Data.Region.Lid);
        }

        public override void Clear()
        {
            // Only the label is blanked; Data keeps the last region.
            _region.text = string.Empty;
        }

        public void OnClick()
        {
            // A null SelectAction makes the click do nothing.
            Data.SelectAction?.Invoke(Data.Region);
        }

        #endregion
    }
}
