/*
 * Lets the player choose which clan member receives one reward element from the previous period's
 * rewards. Awake subscribes to manager and clan events, creates the centered reward view and the
 * paginator, and sets the default sort. OnDestroy removes the same four handlers. Init sets the
 * shown reward and builds the member carousel, whose rows are sorted into members who can receive
 * a reward, a divider, and members who cannot. The previous and next buttons and give-out events
 * move to another unowned reward through the paginator's slide animation, and the central view is
 * shown again when that animation ends.
 */
using Sh.ServerInteraction;
using Sh.Clans;
using Sh.Clans.ClanResource;
using Sh.UnityUI.GuiSystem;
using Sh.Utils.Log;
using System;
using System.Linq;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using UnityEngine;
using Logger = Sh.Utils.Log.Logger;

namespace Sh.UnityUI.Dialogs.ClanWars.ClanRewards
{
	class DistributeClanRewardDialog : BaseDialog
	{
		[SerializeField]
		DistributeClanRewardDialogCarousel _carousel;
		[SerializeField]
		ClanRewardDialogCarouselItem _rewardPrefab;
		[SerializeField]
		RectTransform _rewardHolder;
		[SerializeField]
		DistributeRewardAnimatedPaginator _paginator;
		[SerializeField]
		RectTransform _rewardFrame;

		/// <summary>
		/// Reward element currently shown. ScrollReward and OnRewardGiveOut replace it, and every
		/// carousel row is built against it.
		/// </summary>
		ClanResourceRewardElement _data;
		ClanRewardDialogCarouselItem _currentReward;
		/// <summary>
		/// Key that orders members within each group, larger values first. The sort toggles replace
		/// it and rebuild the carousel.
		/// </summary>
		Func<PretenderForClanReward, int> _sortDataFunc;

		protected void Awake()
		{
			Manager.PeriodChanged += OnPeriodChanged;
			Manager.PreviousPeriodRewardGivedOut += OnRewardGiveOut;
			Main.Instance.Session.ClanManager.EventDispatcher.PlayerEntersOrLeavesClan += OnPlayerEntersOrLeavesClan;
			Main.Instance.Session.ClanManager.EventDispatcher.PlayerClanChanged += OnPlayerClanChanged;

			Main.Instance.GuiManager.Chat.AddChatTo(transform);

			_currentReward = Instantiate(_rewardPrefab, _rewardHolder, false);
			var rt = _currentReward.transform as RectTransform;
			rt.anchorMin = rt.anchorMax = Vector2.one * 0.5f;
			rt.anchoredPosition = Vector2.zero;
			_paginator.Init(_rewardPrefab, OnPaginateAnimationEnds);
			// The default ordering is the same as the donated-resources toggle.
			_sortDataFunc = delegate (PretenderForClanReward data)
			{
				return data.GetDonates();
			};
		}

		/// <summary>
		/// The paginator calls this after its slide. It restores the central reward view and frame
		/// that ScrollReward hid, now showing the new _data.
		/// </summary>
		void OnPaginateAnimationEnds()
		{
			_currentReward.InitForDistributeRewardDialog(new ClanRewardDialogCarouselItemInfo(_data));
			_currentReward.gameObject.SetActive(true);
			_rewardFrame.gameObject.SetActive(true);
		}

		void OnPlayerClanChanged()
		{
			// A clan change that removes the player's right to distribute closes the dialog;
			// otherwise the member list is rebuilt.
			if (!Main.Instance.Session.ClanManager.GetPlayerRole().CanDistributeRewards)
			{
				Hide(false);
				return;
			}
			RefreshCarousel();
		}

		void OnPlayerEntersOrLeavesClan()
		{
			Hide(false);
		}

		public void Init(ClanResourceRewardElement data)
		{
			_data = data;
			if (!Manager.HasPreviousPeriodReward())
			{
				Logger.Error("ClanRewardsDialog.Awake no reward");
				Hide(false);
			}
			_currentReward.InitForDistributeRewardDialog(new ClanRewardDialogCarouselItemInfo(data));
			RefreshCarousel();
		}

		protected void OnDestroy()
		{
			Manager.PeriodChanged -= OnPeriodChanged;
			Manager.PreviousPeriodRewardGivedOut -= OnRewardGiveOut;
			Main.Instance.Session.ClanManager.EventDispatcher.PlayerEntersOrLeavesClan -= OnPlayerEntersOrLeavesClan;
			Main.Instance.Session.ClanManager.EventDispatcher.PlayerClanChanged -= OnPlayerClanChanged;
		}

		void OnRewardGiveOut()
		{
			// Replaces _data with the element that has the same id in the current contents, so
			// HasOwner reflects the give-out.
			ClanResourceRewardElement data = Manager.GetPreviousPeriodRewardContents().FirstOrDefault(item => item.GetId() == _data.GetId());
			if (data == null)
			{
				Logger.Error("DistributeClanRewardDialog.OnRewardGiveOut no data with index");
				Hide(false);
				return;
			}
			_data = data;
			// Once the shown reward has an owner, the dialog moves forward to the next unowned
			// reward, or closes when none remain. If the reward is still unowned, only _data
			// changes.
			if (_data.HasOwner())
			{
				if (Manager.HasUndistributedRewardsForPreviousPeriod())
				{
					ScrollReward(true);
					return;
				}
				Hide(false);
			}
		}

		void OnPeriodChanged()
		{
			Hide(false);
		}

		void RefreshCarousel()
		{
			List<DistributeClanRewardDialogCarouselItemData> list = new List<DistributeClanRewardDialogCarouselItemData>();
			foreach (PretenderForClanReward retenderForClanReward in Manager.GetPretendersForRewards())
			{
				list.Add(DistributeClanRewardDialogCarouselItemData.CreateForCharacter(retenderForClanReward, _data));
			}
			// A divider is added only when both groups are present. For example, 3 eligible and 2
			// ineligible members give 6 rows.
			if (list.Any((DistributeClanRewardDialogCarouselItemData itemData) => itemData.GetPretender().CanGiveReward()) && list.Any((DistributeClanRewardDialogCarouselItemData itemData) => !itemData.GetPretender().CanGiveReward()))
			{
				list.Add(DistributeClanRewardDialogCarouselItemData.CreateDivider());
			}
			list.Sort(new Comparison<DistributeClanRewardDialogCarouselItemData>(SortMembers));
			// Places start at 1. At the divider the offset drops to 0, so numbering continues past
			// it. For example, rows A, B, divider, C, D get places 1, 2, 2, 3, 4.
			int placeOffset = 1;
			for (int i = 0; i < list.Count; i++)
			{
				if (list[i].IsDivider())
				{
					placeOffset = 0;
				}
				list[i].SetPretenderPlace(i + placeOffset);
			}
			_carousel.RefreshWithNewData(list, CarouselRefreshStrategy.RememberRectIndex);
		}

		/// <summary>
		/// Puts eligible members before the divider and ineligible ones after it. Within a group,
		/// higher _sortDataFunc values come first.
		/// </summary>
		int SortMembers(DistributeClanRewardDialogCarouselItemData a, DistributeClanRewardDialogCarouselItemData b)
		{
			if (a.IsDivider() && b.IsDivider())
			{
				return 0;
			}
			if (a.IsDivider())
			{
				return (b.GetPretender().CanGiveReward() ? 1 : -1);
			}
			if (b.IsDivider())
			{
				return (a.GetPretender().CanGiveReward() ? -1 : 1);
			}
			if (a.GetPretender().CanGiveReward() != b.GetPretender().CanGiveReward())
			{
				return (a.GetPretender().CanGiveReward() ? -1 : 1);
			}
			if (_sortDataFunc(a.GetPretender()) > _sortDataFunc(b.GetPretender()))
			{
				return -1;
			}
			return 1;
		}

		static IClanResourceManager Manager
		{
			get { return Main.Instance.Session.ClanManager.GetClanResourceManager(); }
		}

		public override bool ShouldCloseChat()
		{
			return true;
		}

		void ScrollReward(bool forward)
		{
			ReadOnlyCollection<ClanResourceRewardElement> previousPeriodRewardContents = Manager.GetPreviousPeriodRewardContents();
			// With no undistributed rewards there is nowhere to move.
			if (!Manager.HasUndistributedRewardsForPreviousPeriod())
			{
				return;
			}
			int index = previousPeriodRewardContents.IndexOf(_data);
			ClanResourceRewardElement clanResourceRewardElement;
			// Steps one position at a time with wrap-around and skips owned elements. For example,
			// with 4 elements and index 0, going back lands on 3. If the current element is the
			// only unowned one, the loop comes back to it and nothing changes.
			do
			{
				index += (forward ? 1 : -1);
				if (index < 0)
				{
					index = previousPeriodRewardContents.Count - 1;
				}
				if (index >= previousPeriodRewardContents.Count)
				{
					index = 0;
				}
				clanResourceRewardElement = previousPeriodRewardContents[index];
			}
			while (clanResourceRewardElement.HasOwner());
			if (clanResourceRewardElement != _data)
			{
				// current is captured before Init overwrites _data, so the paginator can slide
				// from the old reward to the new one. The central view and frame stay hidden until
				// OnPaginateAnimationEnds.
				ClanResourceRewardElement current = _data;
				Init(clanResourceRewardElement);
				_rewardFrame.gameObject.SetActive(false);
				_currentReward.gameObject.SetActive(false);
				if (forward)
				{
					_paginator.ShowNext(current, _data);
					return;
				}
				_paginator.ShowPrevious(current, _data);
			}
		}

		public override bool ShouldBeClosedByClickOutside()
		{
			return false;
		}

		public void OnPrevRewardClicked()
		{
			ScrollReward(false);
		}

		public void OnNextRewardClicked()
		{
			ScrollReward(true);
		}

		public void OnSortByDonatedResources(bool isOn)
		{
			if (isOn)
			{
				_sortDataFunc = delegate (PretenderForClanReward data)
				{
					return data.GetDonates();
				};
				RefreshCarousel();
			}
		}

		public void OnSortByClanWarResources(bool isOn)
		{
			if (isOn)
			{
				_sortDataFunc = delegate (PretenderForClanReward data)
				{
					return data.GetClanResources();
				};
				RefreshCarousel();
			}
		}

		public void OnSortByRating(bool isOn)
		{
			if (isOn)
			{
				_sortDataFunc = delegate (PretenderForClanReward data)
				{
					return data.GetCharacter().Rating;
				};
				RefreshCarousel();
			}
		}
	}
}
