/*
 * Presents the rewards from a bought pack in three steps the caller runs in order. ShowThrobber
 * covers the wait. Init builds hidden slots for the rewards. StartAnimation turns the slots on one
 * every SlotAppearDelay seconds and shows the continue button after the last.
 */
using System.Collections;
using System.Collections.Generic;
using Sh.Settings;
using UnityEngine;

namespace Sh.UnityUI.Dialogs.Coop
{
	/// <summary>
	/// Shows the fragments (rewards) a bought pack gave: a throbber until the server's answer, then
	/// the rewards appearing one by one.
	/// </summary>
	public class CoopReceiveFragmentsDialog : BaseDialog
	{
		private const float SlotAppearDelay = 0.2f;

		[SerializeField] private GameObject _throbber;
		[SerializeField] private RectTransform _rewardsContainer;
		[SerializeField] private GameObject _continueButton;

		private readonly List<BaseRewardSlot> _slots = new List<BaseRewardSlot>();

		public void ShowThrobber()
		{
			_throbber.SetActive(true);
			_rewardsContainer.gameObject.SetActive(false);
			_continueButton.SetActive(false);
		}

		public void Init(IList<Reward> rewards)
		{
			_throbber.SetActive(false);
			foreach (var slot in _slots)
			{
				Destroy(slot.gameObject);
			}
			_slots.Clear();
			_slots.AddRange(RewardSlotGenerator.CreateRewards(rewards, true));
			foreach (var slot in _slots)
			{
				slot.transform.SetParent(_rewardsContainer, false);
				// Slots start inactive so that the animation can reveal them.
				slot.gameObject.SetActive(false);
			}
			_rewardsContainer.gameObject.SetActive(true);
		}

		public void StartAnimation()
		{
			StartCoroutine(ShowSlots());
		}

		private IEnumerator ShowSlots()
		{
			foreach (var slot in _slots)
			{
				slot.gameObject.SetActive(true);
				// The delay also follows the last slot, so the continue button appears one delay
				// after it.
				yield return new WaitForSeconds(SlotAppearDelay);
			}
			_continueButton.SetActive(true);
		}

		public void OnContinueClick()
		{
			Hide();
		}
	}
}
