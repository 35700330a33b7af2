/*
 * Generic base view for news messages with a header image and claimable rewards. RefreshContent
 * resets every widget, shows a throbber until the icon loader's callback reveals the image, and
 * rebuilds the reward slots through the overridable CreateRewards. Claiming runs ClaimRewardAction
 * and then refreshes the view, provided the component still exists.
 */
using System;
using JetBrains.Annotations;
using Sh.News;
using Sh.ResourceLoading.Icons;
using Sh.Settings;
using Sh.UI;
using Sh.UnityUI.Dialogs.Components;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

namespace Sh.UnityUI.Dialogs.News.CustomNews {
	public abstract class RewardsNewsMessageContent<T> : CustomNewsMessageContent<T> where T : class, INewsMessage {
		[SerializeField]
		private Text _headerText;

		[SerializeField]
		private Image _headerImage;

		[SerializeField]
		private GameObject _imageThrobber;

		[SerializeField]
		private Text _description;

		[SerializeField]
		private RectTransform _rewardsContainer;

		[SerializeField]
		private GameObject _claimRewardsBlock;

		[SerializeField]
		private GameObject _rewardsClaimedText;

		[SerializeField]
		private GameObject _claimRewardButton;

		private RawIconLoader _iconLoader;

		/// <summary>
		/// Exposed so subclasses that override CreateRewards can place their own widgets in the
		/// same container.
		/// </summary>
		protected RectTransform RewardsContainer => _rewardsContainer;

		protected override void RefreshContent() {
		    gameObject.SetActive(true);
			_headerText.text = Message.LocalizedHeader;

			// The throbber stays visible and the image hidden until OnHeaderImageLoaded swaps
			// them.
			_imageThrobber.SetActive(true);
			_headerImage.gameObject.SetActive(false);

			GetIconLoader()
				.Load(_headerImage, OnHeaderImageLoaded, Message.Image);

			_description.text = Message.LocalizedText;

			// The whole claim block is hidden when the message has zero rewards.
			_claimRewardsBlock.SetActive(Message.Rewards.Count > 0);

			_rewardsClaimedText.SetActive(Message.RewardWasClaimed);
			_claimRewardButton.SetActive(!Message.RewardWasClaimed);
			
			// Old slots are destroyed before CreateRewards runs, so repeated refreshes do not pile
			// up widgets.
			UIUtils.DestroyChildren(_rewardsContainer);

			CreateRewards();
		}

        protected virtual void CreateRewards()
        {
            var rewards = RewardSlotGenerator.CreateRewards(Message.Rewards,
                Components.SlotVisualOptions.Default.SetBackResource(SlotBackResource.Convex));
            foreach (var widget in rewards)
            {
                if (Message.RewardWasClaimed)
                {
                    widget.SetSemiTransparent();
                }
                widget.transform.SetParent(_rewardsContainer, false);
            }
        }

        public void Hide() {
			gameObject.SetActive(false);
		}

		private void OnHeaderImageLoaded() {
			_imageThrobber.SetActive(false);
			_headerImage.gameObject.SetActive(true);
		}

		private RawIconLoader GetIconLoader() {
			// The loader component is added on first use and cached, so later refreshes reuse it.
			return _iconLoader ?? (_iconLoader = gameObject.AddComponent<RawIconLoader>());
		}

		[UsedImplicitly]
		// for prefab
		public void OnClaimRewardsClick() {
		    ClaimRewardAction?.Invoke(Message);
		    // Unity's overloaded == treats a destroyed component as null, so the refresh is
		    // skipped if the claim action led to this object being destroyed.
		    if (this != null) {
		        RefreshContent();
		    }
		}
	}
}
