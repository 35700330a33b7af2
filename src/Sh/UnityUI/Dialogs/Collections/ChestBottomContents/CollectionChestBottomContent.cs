/*
 * Fills the bottom panel of a collection chest view from carousel item data. It loads the extra
 * reward icon asynchronously and applies the small collector pass icons. It switches groups of
 * objects by whether the bonus reward was already received and whether the collector pass is
 * enabled. It then shows a view of the first chest reward in the collection's additional reward
 * pack. Init must run before the click handlers, which use the callback, dialog and data it
 * stores.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sh.ResourceLoading.Icons;
using Sh.Rewards;
using Sh.Rewards.Parser;
using Sh.Settings;
using Sh.UI;
using Sh.UI.Helpers;
using Sh.UnityUI.Dialogs.Collections.CollectionsPage;
using Sh.Utils;
using UnityEngine;
using UnityEngine.UI;
using GameObject = UnityEngine.GameObject;
using IDisposable = System.IDisposable;
using Log = Sh.Utils.Log;

namespace Sh.UnityUI.Dialogs.Collections.ChestBottomContents
{
    public class CollectionChestBottomContent : MonoBehaviour
    {
        [SerializeField]
        private Image _icon;

        [SerializeField]
        private GameObject _iconThrobber;

        [SerializeField]
        private GameObject[] _gameObjectsEnabledIfRewardTaken;
        
        [SerializeField]
        private GameObject[] _gameObjectsEnabledIfRewardNotTaken;
        
        [SerializeField]
        private GameObject[] _gameObjectsEnabledIfPassEnabled;

        [SerializeField]
        private GameObject[] _gameObjectsEnabledIfPassDisabled;

        [SerializeField]
        private GameObject _getRewardButton;

        [SerializeField]
        private Text _getRewardButtonText;

        [SerializeField]
        private RectTransform _rewardSlotTransform;

        /// <summary>
        /// Size limit for the loaded icon; an icon larger on either axis is set to exactly this
        /// size.
        /// </summary>
        [SerializeField]
        private Vector2 _maxIconSize;

        [SerializeField]
        private Image[] _smallCollectorPassImages;

        /// <summary>
        /// Callback, dialog and data are stored by Init and used only by the click handlers.
        /// </summary>
        private Action _onClick;
        private BaseDialog _dialog;
        private CollectionsPageCarouselItemData _data;

        public void Init(CollectionsPageCarouselItemData data, Action onClick, BaseDialog dialog)
        {
            _data = data;
            _dialog = dialog;
            _onClick = onClick;

            // The throbber shows and the icon stays hidden until the asynchronous load callback
            // runs.
            _iconThrobber.SetActive(true);
            _icon.enabled = false;
            RawIconLoader.Load(_icon, data.Collection.GetAdditionalRewardIconName(), () =>
            {
                _iconThrobber.SetActive(false);
                _icon.preserveAspect = true;
                // SetNativeSize first sizes the image to the sprite's pixels, and the check below
                // then clamps it.
                _icon.SetNativeSize();
                _icon.enabled = true;

                var rectTransform = _icon.GetComponent<RectTransform>();
                // If either side is too large, both sides are replaced by the limit; for example a
                // 300x100 icon with a 200x200 limit becomes 200x200, and preserveAspect keeps the
                // sprite from stretching.
                if (rectTransform.sizeDelta.x > _maxIconSize.x || rectTransform.sizeDelta.y > _maxIconSize.y)
                {
                    rectTransform.sizeDelta = _maxIconSize;
                }
            });

            // SmallIcon
            {
                // Every small pass image gets the same icon from the data, each with its own
                // automatic throbber.
                foreach (var smallImage in _smallCollectorPassImages)
                {
                    data.GetSmallIconApplier().Apply(smallImage, IconApplierOptions.Default.UseAutoThrobber());
                }
            }

            // Both flags come from the collector pass; in each pair of arrays below, one group
            // shows the true state and the other the false state.
            var isRewardReceived = data.Manager.GetCollectorsPass().IsBonusRewardReceivedForCollection(data.Collection.Id);

            bool isPassEnabled = data.Manager.GetCollectorsPass().IsCollectorsPassEnabled();

            // A received reward shows the icon at 60 percent opacity and greyed.
            _icon.color = isRewardReceived ? new Color(1f, 1f, 1f, 0.6f) : Color.white;
            Desaturation.SetEnabled(_icon.gameObject, isRewardReceived);
            
            for (var i = 0; i < _gameObjectsEnabledIfRewardTaken.Length; ++i)
            {
                _gameObjectsEnabledIfRewardTaken[i].SetActive(isRewardReceived);
            }
            
            for (var i = 0; i < _gameObjectsEnabledIfRewardNotTaken.Length; ++i)
            {
                _gameObjectsEnabledIfRewardNotTaken[i].SetActive(!isRewardReceived);
            }

            for (var i = 0; i < _gameObjectsEnabledIfPassDisabled.Length; ++i)
            {
                _gameObjectsEnabledIfPassDisabled[i].SetActive(!isPassEnabled);
            }

            for (var i = 0; i < _gameObjectsEnabledIfPassEnabled.Length; ++i)
            {
                _gameObjectsEnabledIfPassEnabled[i].SetActive(isPassEnabled);
            }

            _getRewardButtonText.text = Localization.Get("LID.Collection.ChestContent.MainReward.TakeReward");
            // Greyed unless the data reports the reward ready to harvest; OnGetRewardClick does
            // not check this itself.
            Desaturation.SetEnabled(_getRewardButton, !data.IsReadyToHarvest());

            // Old reward views are destroyed first, so repeated Init calls don't stack views.
            UIUtils.DestroyChildren(_rewardSlotTransform);

            // Only the first reward of the pack is used; a null result is logged and leaves the
            // slot empty.
            Reward additionalRewardPart = RewardPackParser.ExtractFirstRewardFromPack(data.Collection.GetAdditionalRewardPackId());
            List<BaseChestReward> additionalRewardPartChestRewards = new List<BaseChestReward>();

            if (additionalRewardPart != null)
            {
                RewardsHelper.AddChestRewardsToList(additionalRewardPart, additionalRewardPartChestRewards);
            }
            else
            {
                Log.Logger.Error("CollectionChestBottomContent.Init cannot extract additionalReward");
            }
            
            // Only the first chest reward derived is shown; with none, or with no prefab or view
            // for its type, the slot stays empty.
            if (additionalRewardPartChestRewards.Count > 0)
            {
                BaseChestReward rewardToShow = additionalRewardPartChestRewards.First();

                GameObject prefab = Main.Instance.SpriteStorages.ChestRewards.GetPrefab(rewardToShow.GetRewardType());

                if (prefab != null)
                {
                    GameObject rewardView = rewardToShow.CreateView(prefab, false);
                    
                    if (rewardView != null)
                    {
                        rewardView.transform.SetParent(_rewardSlotTransform, false);
                    }
                }
            }
        }

        public void OnGetRewardClick()
        {
            if (_onClick != null)
            {
                _onClick.Invoke();
            }
        }

        /// <summary>
        /// Hides the owning dialog, when one was given, before it opens the collector pass dialog.
        /// </summary>
        public void OnPurchaseCollectorsPassClick()
        {
            if (_dialog != null)
            {
                _dialog.Hide(true);
            }

            _data.Manager.GetCollectorsPass().OpenCollectorPassDialog();
        }
    }
}
