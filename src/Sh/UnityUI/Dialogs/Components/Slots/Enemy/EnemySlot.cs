/*
 * Shows one enemy in a slot: SetViewModel pushes the view model's photo, battle class icon and
 * boss or plain frame onto the serialized UI parts, then keeps the view model so OnClick can
 * forward clicks to it; before the first SetViewModel a click is ignored.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.Components.Slots.Enemy
{
    public class EnemySlot : MonoBehaviour
    {
        [SerializeField] private RawImage _enemyPhoto;
        [SerializeField] private Image _classImage;
        [SerializeField] private Image _simpleFrame;
        [SerializeField] private Image _bossFrame;
        [SerializeField] private RectTransform _classIconBack;

        private IEnemySlotViewModel _viewModel;

        public void SetViewModel(IEnemySlotViewModel value)
        {
            value.GetIconApplier().Apply(_enemyPhoto);

            bool classVisible = value.IsBattleClassVisible();
            // The sprite is assigned only when the class is visible; otherwise the old sprite
            // stays, but its image and backing are hidden.
            if (classVisible)
            {
                _classImage.sprite = value.GetBattleClassSprite();
            }

            _classImage.gameObject.SetActive(classVisible);
            _classIconBack.gameObject.SetActive(classVisible);

            _simpleFrame.gameObject.SetActive(value.IsBoss() == false);
            _bossFrame.gameObject.SetActive(value.IsBoss());

            _viewModel = value;
        }

        [CalledFromUnity]
        public void OnClick()
        {
            if (_viewModel != null)
                _viewModel.HandleClick();
        }
    }
}
