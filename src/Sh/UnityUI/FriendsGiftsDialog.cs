/*
 * Shows gifts received from friends as a carousel, with a row of slots for the combined resources
 * of all gifts and actions to take one gift or all of them. Start adds resource bars without
 * diamonds and hides the main screen's bars, and Hide shows those bars again. Each take first
 * checks storage room. If the resources don't fit, a yes/no dialog opens, and a yes answer
 * re-enters the same method with skipCheck true. After a take, resources fly from the matching
 * slots, the gifts manager takes the gift, and the carousel and slots are rebuilt from its updated
 * list.
 */
using System.Collections.Generic;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.UI;
using Sh.UnityUI;
using Sh.UnityUI.Screens;
using UnityEngine;

namespace Sh.UnityUI
{
	public class FriendsGiftsDialog : BaseDialog
	{
		[SerializeField] private GameObject _bottomBlock;
		[SerializeField] private GiftsCarousel _carousel;
		[SerializeField] private GameObject _noMoreGiftsBlock;
		[SerializeField] private GameObject _carouselGradient;

		[SerializeField] private GameObject _resourceRewardSlotPrefab;
		[SerializeField] private Transform _resourceRewardsLayout;

		[SerializeField] private Transform _tooltipButtonTransform;
		
		/// <summary>
		/// Resource bars built in Start and parented to this dialog.
		/// </summary>
		private FullScreenResources _resources;

		protected virtual void Start()
        {
			_resources = Main.Instance.AddResourceProgressBarsTo(transform, Game.Instance.Location.OurResources, ShouldHaveHorizontalScreenSafeFields());
			_resources.RemoveDiamonds();

			SetMainScreenResourcesVisible(false);
			
			UpdateCarousel();
			UpdateBottomBlock();
		}

		public override void Hide(bool immediate = false)
		{
			SetMainScreenResourcesVisible(true);
			base.Hide(immediate);
		}

		private static void SetMainScreenResourcesVisible(bool visible)
		{
			if (Main.Instance.ScreenManager.IsCurrentScreen<MainScreen>())
			{
				Main.Instance.ScreenManager.GetScreen<MainScreen>().SetResourcesVisible(visible);
			}
		}

		private void UpdateCarousel()
		{
			var giftsManager = Main.Instance.Session.GiftsManager;
			
			// очистка из-за работы каруселей
			foreach (Transform child in _resourceRewardsLayout)
			{
				Destroy(child.gameObject);
			}
			// The map is emptied along with the slot objects so that a take never starts a flight
			// from a destroyed slot.
			_rewardSlots.Clear();
			
			if (giftsManager.ReceivedGifts.Count == 0)
			{
				_carousel.gameObject.SetActive(false);
				_noMoreGiftsBlock.SetActive(true);
			}
			else
			{
				_carousel.gameObject.SetActive(true);
				_noMoreGiftsBlock.SetActive(false);
				// WARN Strategy.RememberRectIndex решает проблему после вычитания подарков из массива с сервера. Не убирать её.
				_carousel.RefreshWithNewData(Main.Instance.Session.GiftsManager.ReceivedGifts, CarouselRefreshStrategy.RememberRectIndex);
				
				// The gradient is shown only when there are four or fewer gifts.
				_carouselGradient.SetActive(giftsManager.ReceivedGifts.Count <= 4);

				// Adds up the throne-room reward of every gift. Each key of the combined
				// collection becomes one slot, and keys must be distinct because Dictionary.Add
				// throws on a duplicate.
				var allGifts = new ResourcesCollection();
				foreach (var gift in giftsManager.ReceivedGifts)
					allGifts += ResourcesCollection.CreateFromData(DataHelper.Gifts.GetGiftForThroneRoom(gift.ThroneLevel));
				foreach (var resource in allGifts)
				{
					var slotObject = Instantiate(_resourceRewardSlotPrefab);
					var slot = slotObject.GetComponent<ResourceRewardSlot>();
					slot.Init(resource.Key, resource.Value);
					slotObject.transform.SetParent(_resourceRewardsLayout, false);
					
					_rewardSlots.Add(resource.Key, slot.gameObject);
				}
			}
		}

		/// <summary>
		/// Maps each resource type to its reward slot so a take can start a flight from it. Types
		/// with no slot get no flight.
		/// </summary>
		readonly Dictionary<ResourceType, GameObject> _rewardSlots = new Dictionary<ResourceType, GameObject>();

		private void UpdateBottomBlock()
		{
			var giftsManager = Main.Instance.Session.GiftsManager;
			// Shown only while at least one gift is waiting.
			_bottomBlock.SetActive(giftsManager.ReceivedGifts.Count != 0);
		}
		
		#region [ UI ]

		/// <summary>
		/// Returns true when storage can hold all the resources. Otherwise it opens a yes/no
		/// dialog, returns false and leaves the outcome to callback, which receives the player's
		/// answer.
		/// </summary>
		private static bool CheckEnoughPlace(ResourcesCollection resources, System.Action<bool> callback)
		{
			if (Game.Instance.Location.OurResources.HasEnoughPlaceForAllResources(resources))
				return true;
			
			var dialog = Main.Instance.GuiManager.ShowDialog<SimpleDialog>();
			dialog.OnYesNo = callback;
			dialog.InitYesNoDialog(Localization.Get("LID.GiftsDialog.NoPlaceForGiftTitle"), Localization.Get("LID.GiftsDialog.NoPlaceForGiftText"), Localization.Get("LID.Gift.Take"), Localization.Get("LID.No"));
			return false;
		}

		public void TakeGift(GiftsStateResponse.Types.InboundGift gift, bool skipCheck = false)
		{
			var giftsManager = Main.Instance.Session.GiftsManager;
			
			// The manager can refuse a gift, and that also applies to the second call made after
			// the dialog.
			if (!giftsManager.CanTakeGift(gift)) return;

			if (!skipCheck)
			{
				var resources = DataHelper.Gifts.GetGiftForThroneRoom(gift.ThroneLevel);
				// On yes, the nested call passes skipCheck so the dialog doesn't open again.
				if (!CheckEnoughPlace(ResourcesCollection.CreateFromData(resources), val => { if (val) TakeGift(gift, true); })) return;
			}
		
			var allGifts = ResourcesCollection.CreateFromData(DataHelper.Gifts.GetGiftForThroneRoom(gift.ThroneLevel));
			foreach (var res in allGifts)
			{
				if (_rewardSlots.ContainsKey(res.Key))
					CollectedResourcesFlight.Start(_rewardSlots[res.Key], res.Key, res.Value, gameObject);
			}

			// Flights are started before the take and the rebuild, while the slots still exist.
			giftsManager.TakeGift(gift);

			UpdateCarousel();
			UpdateBottomBlock();
		}

		public void OnShowTooltipClick()
		{
			// The tooltip shows the reward for the player's current throne-room grade, not the
			// level of any received gift.
			var resources = DataHelper.Gifts.GetGiftForThroneRoom(Game.Instance.Location.Rooms.GetThroneRoomGrade());
			
			var tooltip = Main.Instance.GuiManager.ShowTooltip<FriendsGiftsTooltip>(this, _tooltipButtonTransform.position);
			tooltip.Init(resources);
		}

		public void OnTakeAllClick(bool skipCheck = false)
		{
			var giftsManager = Main.Instance.Session.GiftsManager;
			// A LeastTakeAmount of zero means nothing can be taken now, which is reported with a
			// message.
			if (giftsManager.LeastTakeAmount == 0)
			{
				Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.GiftsDialog.CannotTakeGifts"));
				return;
			}

			var allGifts = new ResourcesCollection();
			foreach (var gift in giftsManager.ReceivedGifts)
				allGifts += ResourcesCollection.CreateFromData(DataHelper.Gifts.GetGiftForThroneRoom(gift.ThroneLevel));
			// The storage check covers the combined reward of all received gifts, and a yes answer
			// retries with skipCheck true.
			if (!skipCheck && !CheckEnoughPlace(allGifts, val => { if (val) OnTakeAllClick(true); })) return;
			
			foreach (var res in allGifts)
			{
				if (_rewardSlots.ContainsKey(res.Key))
					CollectedResourcesFlight.Start(_rewardSlots[res.Key], res.Key, res.Value, gameObject);
			}
			
			// Iterates over a copy because TakeGift can change ReceivedGifts. The loop stops as
			// soon as LeastTakeAmount reaches zero.
			var toRemove = new List<GiftsStateResponse.Types.InboundGift>(giftsManager.ReceivedGifts);
			foreach (var gift in toRemove)
			{
				if (giftsManager.LeastTakeAmount <= 0) break;
				giftsManager.TakeGift(gift);
			}

			UpdateCarousel();
			UpdateBottomBlock();
		}

		public void OnCloseClick()
		{
			// Closing returns to the rating and friends dialog on its Friends tab.
			var dialog = Main.Instance.GuiManager.ShowDialog<RatingAndFriendsDialog>();
			dialog.SelectTab(RatingAndFriendsDialog.PageType.Friends);
			
			Hide();
		}
		
		#endregion
	}
}
