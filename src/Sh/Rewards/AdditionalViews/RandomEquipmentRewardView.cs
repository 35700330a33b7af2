/*
 * Unity view for a random-equipment reward slot: a presenter tints it, sets a count badge and sets
 * a click handler, and holders of IRectTransformHolder can fetch its rect.
 */
using System;
using Sh.Settings;
using Sh.UI;
using Sh.UnityUI;
using Sh.UnityUI.Dialogs.Components.Rewards;
using Sh.Utils;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.Rewards.AdditionalViews
{
    public class RandomEquipmentRewardView : MonoBehaviour, IRandomEquipmentRewardView, IRectTransformHolder
    {
        [SerializeField]
        private Image _background;

        [SerializeField]
        private Image _glow;

        [SerializeField]
        private Image _icon;
        
        [SerializeField]
        private Button _button;
        
        public void SetBackgroundColor(Color color)
        {
            _background.color = color;
            _glow.color = color;
            _icon.color = color;
        }

        public void SetCount(int count)
        {
            // Counts of 1 or less show no badge; each call with a larger count instantiates
            // another golden counter as a child, stretched over the whole slot.
            if (count > 1)
            {
                var counter = Instantiate(
                    Main.Instance.SpriteStorages.RewardSlotCollection.GetCounterPrefab(
                        SlotCounterType.BottomRightGolden), transform);
                var counterRect = counter.GetComponent<RectTransform>();
                UIUtils.SetAnchorsToFullRect(counterRect);
                
                counter.Display(StringUtils.FormatInt(count));
            }
        }

        public void SetClickHandler(Action clickHandler)
        {
            // Clearing the listeners first means repeated calls keep only the latest handler.
            _button.onClick.RemoveAllListeners();
            _button.onClick.AddListener(() =>
            {
                clickHandler();
            });
        }

        public RectTransform GetRectTransform()
        {
            return GetComponent<RectTransform>();
        }

        public void AddFlashImage(Rarity rarity)
        {
            if (_background == null)
            {
                return;
            }
            // An existing flash under the background is reused and only recoloured. Otherwise one
            // is created, attached to the background with local values kept, and moved to first
            // sibling so it draws behind the other children.
            var flash = _background.GetComponentInChildren<BackgroundSlotFlash>();
            if (flash == null)
            {
                flash = Instantiate(Main.Instance.SpriteStorages.RewardSlotCollection.FlashPrefab);
                flash.SetScale(1f);
                flash.transform.SetParent(_background.transform, false);
                flash.transform.SetAsFirstSibling();
            }
            flash.SetColor(RarityColors.SlotFlash[rarity]);
        }
    }
}
