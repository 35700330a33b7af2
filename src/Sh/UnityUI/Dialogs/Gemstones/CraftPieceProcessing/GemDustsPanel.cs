/*
 * Shows the gem-dust disenchant panel: dust rewards as slots, plus one of four state panels (pick
 * pieces, start, speed up, collect). The craft-pieces Init previews a selection and keeps its
 * price for the buy button. The room Init follows a running diffuse through a coroutine that
 * refreshes the bar, time and speed-up price each second. Both Init overloads call Reset first,
 * which destroys old reward slots, hides every state panel and stops that coroutine. The button
 * handlers only raise events, and the buy handler raises its event only after a resource check.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Sh.Checkers;
using Sh.Rooms.Gemstomes;
using Sh.Settings;
using Sh.UnityUI.Dialogs.Components;
using Sh.UnityUI.ProgressBars;
using UnityEngine;
using UnityEngine.UI;
using Resources = Sh.Settings.Resources;

namespace Sh.UnityUI.Dialogs.Gemstones.CraftPieceProcessing
{
	public class GemDustsPanel : MonoBehaviour
	{
		[SerializeField]
		private Transform _gemDustsContainer;

		[SerializeField]
		private Text _time;

		[SerializeField]
		private PriceView _price;

		[SerializeField]
		private PriceView _speedUpPrice;

		[SerializeField]
		private GameObject _selectCraftPieces;

		[SerializeField]
		private GameObject _startDisenchantPanel;

		[SerializeField]
		private GameObject _speedUpDisenchantPanel;

		[SerializeField]
		private GameObject _collectDisenchantPanel;

		[SerializeField]
		private ValueProgressBar _progressBar;
		
		/// <summary>
		/// Set only by the craft-pieces Init when pieces are given; while it is null the buy button
		/// does nothing.
		/// </summary>
		private Resources _diffusePrice;
		public event Action OnStartDiffuse;

		public event Action OnSpeedUpDiffuse;

		public event Action OnCollect;

		public void Init(IList<GemCraftPieceData> craftPieces, int time, Resources diffusePrice)
		{
			Reset();

			// A null or empty selection shows only the prompt to pick craft pieces; no rewards,
			// time or price are shown.
			if (craftPieces == null || craftPieces.Count == 0)
			{
				_selectCraftPieces.SetActive(true);
			}
			else
			{
				SetRewards(CraftPiecesDiffuseUtils.GetRewardsFromCraftPieces(craftPieces));
				UpdateDiffuseTimeAndPrice(time, diffusePrice);
				_startDisenchantPanel.SetActive(true);
			}
			
		}

		public void Init(GemstonesRoom room)
		{
			Reset();

			// The bar is given the elapsed seconds here, as the coroutine does.
			// With 10 of 60 left this frame shows 50/60, and so does the next tick.
			var leftSeconds = room.GetRealDiffuseSecondsLeft();
			var maxDuration = room.GetRealDiffuseFullDuration();

			SetRewards(room.GetDiffuseRewards());
			_progressBar.SetProgress(maxDuration, maxDuration - leftSeconds);
			_speedUpDisenchantPanel.SetActive(leftSeconds < maxDuration);
			_collectDisenchantPanel.SetActive(leftSeconds >= maxDuration);
			
			StartCoroutine(DelayRefresh(room));
		}

		private void UpdateDiffuseTimeAndPrice(int time, Resources diffusePrice)
		{
			_diffusePrice = diffusePrice;
			_time.text = DateUtils.FormatSeconds(time);
			// Only the first entry of the price list is displayed, so the price needs at least one
			// value.
			_price.Init(diffusePrice.ValuesList[0].Type, diffusePrice.ValuesList[0].Value, true, false, false);
		}

		private void SetRewards(IList<Reward> rewards)
		{
			var options = SlotVisualOptions.Default
				.SetBackResource(SlotBackResource.Convex)
				.OverrideCounterType(Components.Rewards.SlotCounterType.TopLeftWhite);

			var dustSlots = RewardSlotGenerator.CreateRewards(rewards, options);
			for (var i = 0; i < dustSlots.Count; i++)
			{
				// Passing false keeps local layout values, so each slot takes the container's
				// position and scale instead of its old world transform.
				dustSlots[i].transform.SetParent(_gemDustsContainer, false);
			}
		}

		private IEnumerator DelayRefresh(GemstonesRoom room)
		{
			_speedUpDisenchantPanel.SetActive(true);
			_collectDisenchantPanel.SetActive(false);
			var maxDuration = 0;
			var leftSeconds = 0;

			// With no active diffuse both values stay 0, the loop is skipped and the collect panel
			// is shown at once.
			if (room.HasActiveDiffuseElements())
			{
				maxDuration = room.GetRealDiffuseFullDuration();
				leftSeconds = room.GetRealDiffuseSecondsLeft();
			}

			// The first pass runs inside StartCoroutine before the first yield. With 3 seconds
			// left the text reads 3, and the value is re-read from the room after each one-second
			// wait; once it is 0 or less the loop ends.
			while (leftSeconds > 0 && room.HasActiveDiffuseElements())
			{
				_progressBar.SetProgress(maxDuration, maxDuration - leftSeconds);
				_progressBar.SetText(DateUtils.FormatSeconds(leftSeconds));
				_speedUpPrice.Init(ResourceType.DIAMOND, room.GetForcePriceInDiamonds(), false, true, true);

				yield return new WaitForSeconds(1f);

				if (room.HasActiveDiffuseElements())
				{
					leftSeconds = room.GetRealDiffuseSecondsLeft();
				}
				else
				{
					_speedUpDisenchantPanel.SetActive(false);
					_collectDisenchantPanel.SetActive(false);
					yield break;
				}
			}

			_speedUpDisenchantPanel.SetActive(false);
			_collectDisenchantPanel.SetActive(true);
		}

		private void Reset()
		{
			var slotsToRemove = _gemDustsContainer.GetComponentsInChildren<BaseRewardSlot>();
			foreach (var slot in slotsToRemove)
			{
				Destroy(slot.gameObject);
			}

			_selectCraftPieces.SetActive(false);
			_startDisenchantPanel.SetActive(false);
			_speedUpDisenchantPanel.SetActive(false);
			_collectDisenchantPanel.SetActive(false);
			
			// Stopping the coroutine keeps an earlier room refresh from switching panels after a
			// new Init.
			StopAllCoroutines();
		}
		
		public void OnBuyButtonClick()
		{
			if (_diffusePrice == null)
			{
				return;
			}
			
			var checkerCase = CheckerCaseFactory.CreateForHasEnoughResources(ResourcesCollection.CreateFromData(_diffusePrice));
			// This method itself is handed to the checker as the callback; the start event fires
			// only when the check reports enough resources.
			var hasEnoughResources = ComplexChecker.CheckAndShowDialog(checkerCase, OnBuyButtonClick);
			if (!hasEnoughResources)
			{
				return;
			}
			
			OnStartDiffuse?.Invoke();
		}

		public void OnSpeedUpButtonClick()
		{
			OnSpeedUpDiffuse?.Invoke();
		}

		public void OnCollectButtonClick()
		{
			OnCollect?.Invoke();
		}
	}
}
