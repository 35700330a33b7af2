/*
 * Animates the switch between two reward elements using three slots: previous, current and next.
 * Init creates one item per slot from a prefab, so it must run before either Show method. ShowNext
 * or ShowPrevious puts the old reward in the current slot and the new one in the neighbouring
 * slot, then plays the matching animator state. OnAnimationEnds resets the animator, hides and
 * clears all three slots, and calls the callback passed to Init.
 */
using Sh.Utils.Log;
using Sh.ServerInteraction;
using Sh.Clans.ClanResource;
using UnityEngine;
using System;

namespace Sh.UnityUI.Dialogs.ClanWars.ClanRewards
{
	public class DistributeRewardAnimatedPaginator : MonoBehaviour
	{
		[SerializeField]
		Animator _animator;
		[SerializeField]
		RectTransform _previousContainer;
		[SerializeField]
		RectTransform _currentContainer;
		[SerializeField]
		RectTransform _nextContainer;

		ClanRewardDialogCarouselItem _previousReward;
		ClanRewardDialogCarouselItem _currentReward;
		ClanRewardDialogCarouselItem _nextReward;
		ClanRewardDialogCarouselItem _rewardPrefab;
		Action _onAnimationEndsCallback;

		public void Init(ClanRewardDialogCarouselItem rewardPrefab, Action onAnimationEndsCallback)
		{
			_onAnimationEndsCallback = onAnimationEndsCallback;
			_rewardPrefab = rewardPrefab;
			_previousReward = Instantiate(_rewardPrefab, _previousContainer, false);
			AnchorReward(_previousReward);
			_currentReward = Instantiate(_rewardPrefab, _currentContainer, false);
			AnchorReward(_currentReward);
			_nextReward = Instantiate(_rewardPrefab, _nextContainer, false);
			AnchorReward(_nextReward);
		}

		public void ShowNext(ClanResourceRewardElement current, ClanResourceRewardElement next)
		{
			// Rebind resets the animator to its default pose, so a slide interrupted earlier
			// cannot leave slots offset.
			_animator.Rebind();
			// Only the current and next slots take part in a forward slide; ShowPrevious hides the
			// next slot instead.
			_previousContainer.gameObject.SetActive(false);
			_currentReward.InitForDistributeRewardDialog(new ClanRewardDialogCarouselItemInfo(current));
			_currentContainer.gameObject.SetActive(true);
			_nextReward.InitForDistributeRewardDialog(new ClanRewardDialogCarouselItemInfo(next));
			_nextContainer.gameObject.SetActive(true);
			_animator.Play("nextReward");
		}

		public void ShowPrevious(ClanResourceRewardElement current, ClanResourceRewardElement previous)
		{
			_animator.Rebind();
			_nextContainer.gameObject.SetActive(false);
			_currentContainer.gameObject.SetActive(true);
			_currentReward.InitForDistributeRewardDialog(new ClanRewardDialogCarouselItemInfo(current));
			_previousContainer.gameObject.SetActive(true);
			_previousReward.InitForDistributeRewardDialog(new ClanRewardDialogCarouselItemInfo(previous));
			_animator.Play("previousReward");
		}

		public void OnAnimationEnds()
		{
			_animator.Rebind();
			_previousContainer.gameObject.SetActive(false);
			_currentContainer.gameObject.SetActive(false);
			_nextContainer.gameObject.SetActive(false);
			_previousReward.Clear();
			_currentReward.Clear();
			_nextReward.Clear();
			if (_onAnimationEndsCallback != null)
			{
				_onAnimationEndsCallback();
			}
		}

		/// <summary>
		/// Centers an item in its container by pinning both anchors to the middle with zero offset.
		/// </summary>
		void AnchorReward(ClanRewardDialogCarouselItem reward)
		{
			RectTransform rt = reward.transform as RectTransform;
			rt.anchorMin = rt.anchorMax = Vector2.one * 0.5f;
			rt.anchoredPosition = Vector2.zero;
		}
	}
}
