/*
 * Page shown when no tourney is running, where the player picks how to enter the next one. A state
 * object, given once through Init, decides whether the next tourney is free, whether join is
 * disabled and what it costs, and it handles join clicks. The state's RequestStateChanged and the
 * manager's FreeTourneysStateChanged both refresh the participation blocks, the rewards and the
 * join button. The participation type is FREE when the state says so; otherwise the slider
 * decides, with left meaning FOOD and right meaning TOURNEY_TICKET. OnDestroy unsubscribes and
 * disposes the state.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Sh.Data;
using Sh.ServerInteraction;
using Sh.Settings;
using static Sh.Settings.ThroneRoom;
using Sh.Tourney;
using Sh.UnityUI.Dialogs.Components;
using Sh.UnityUI.GuiSystem;
using Sh.Utils;
using Sh.Utils.Log;

using UnityEngine;
using UnityEngine.UI;

using Logger = Sh.Utils.Log.Logger;

namespace Sh.UnityUI.Dialogs.Tourney.Pages
{
	public class TourneyPageNoTourney : SlidingDialogPage
	{
		[SerializeField]
		private GameObject _participationTypeBlock;
		[SerializeField]
		private GameObject _freeParticipationBlock;
		[SerializeField]
		private TourneySlider _tourneySlider;
		[SerializeField]
		private GameObject _joinButton;
		[SerializeField]
		private Text _joinPriceText;
		[SerializeField]
		private Text _joinButtonText;
		[SerializeField]
		private Image _joinPriceResource;
		[SerializeField]
		private GameObject _joinPriceBlock;
		[SerializeField]
		private GameObject _rewardsSeparatorPrefab;
		[SerializeField]
		private TourneyRewardsPreviewPanel _rewardsPreviewPanel;
		[SerializeField]
		private Text _ticketsCount;
		[SerializeField]
		private GameObject _ticketsPlusButton;
		[SerializeField]
		private TourneyPageNoTourneyVariant _rewardsPart;

		/// <summary>
		/// At or below this ticket count the plus button shows and a ticket click opens the
		/// purchase dialog. For example, 2 tickets shows the plus button, while 3 hides it and
		/// opens the info dialog instead.
		/// </summary>
		private const Int32 TicketsCountThreshold = 2;

		/// <summary>
		/// Remembers the slider side together with the ticket balance seen when that side was
		/// stored.
		/// </summary>
		private class SliderPositionMemory
		{
			private Boolean _left = true;
			private Int32 _lastSeenTickets;

			public void Update(Boolean isOnLeftSide)
			{
				this._left = isOnLeftSide;
				this._lastSeenTickets = Game.Instance.Location.OurResources.Current[ResourceType.TOURNEY_TICKET];
			}

			/// <summary>
			/// Returns the remembered side, except when tickets went from 0 to a positive count
			/// since the last Update; then it returns false, the ticket side. For example, last
			/// seen 0 and now 5 gives the right side.
			/// </summary>
			public Boolean IsNewPositionLeft()
			{
				Int32 currentTickets = Game.Instance.Location.OurResources.Current[ResourceType.TOURNEY_TICKET];
				if (currentTickets > 0 && this._lastSeenTickets == 0)
				{
					return false;
				}

				return this._left;
			}
		}

		/// <summary>
		/// Static, so the remembered side outlives each page instance; it is created lazily in
		/// ForceRefreshSlider.
		/// </summary>
		private static SliderPositionMemory _sliderPositionMemory;

		public abstract class TourneyPageNoTourneyState
		{
			public event Action RequestStateChanged;

			public abstract Boolean NextTourneyIsFree();
			public abstract Boolean IsAttackButtonDisabled();
			public abstract void Dispose();
			public abstract void OnJoinButtonClick(TourneyParticipationType participationType);
			public abstract ResourcesCollection GetStartTourneyPrice(TourneyParticipationType getCurrentParticipationType);

			protected void CallRequestStateChanged()
			{
				// The delegate is copied to a local so the null check and the call use the same
				// invocation list.
				Action action = this.RequestStateChanged;
				if (action != null)
				{
					action();
				}
			}
		}

		private TourneyPageNoTourneyState _state;

		public override String GetCaption()
		{
			return Localization.Get("LID.TourneyDialog.DefaultPage.Caption");
		}

		public override bool HasInfoButton()
		{
			return true;
		}

		public override void HandleInfoButton(GameObject buttonObject)
		{
			SimpleTooltipWithHeaderLeftAligned tooltip = Main.Instance.GuiManager.ShowTooltip<SimpleTooltipWithHeaderLeftAligned>(this.GetComponentInParent<GuiBase>(), buttonObject.GetComponent<RectTransform>().position);
			tooltip.Init(Localization.Get("LID.TourneyDialog.Tooltip.Caption"), Localization.Get("LID.TourneyDialog.Tooltip.Text"));
		}

		/// <summary>
		/// The slider is placed before Changed is subscribed, so any Changed raised by that
		/// placement does not reach OnSliderValueChanged.
		/// </summary>
		public void Init(TourneyPageNoTourneyState state)
		{
			// A second Init keeps the first state and avoids subscribing the handlers twice.
			if (this._state != null)
			{
				Logger.Error("TourneyPageNoTourney double init not supported");
				return;
			}

			Main.Instance.Session.TourneyManager.Common.FreeTourneysStateChanged += this.OnSomethingChanged;
			this._state = state;
			this._state.RequestStateChanged += this.OnSomethingChanged;

			this.ForceRefreshSlider();

			this._tourneySlider.Changed += this.OnSliderValueChanged;

			this.RefreshParticipationTypeBlocks();

			this.RefreshRewards(true);

			this.RefreshJoinButton();

			this._rewardsPart.LoadChestImage();

			Game.Instance.Location.OurResources.OnResourceChanged += this.OnResourcesChanged;

			this.RefreshTicketsCount();
		}

		/// <summary>
		/// Before Init the state is null and nothing happens. After Init, re-enabling the page
		/// rebuilds the rewards with immediate set, so the chains animator jumps straight to its
		/// end pose.
		/// </summary>
		protected void OnEnable()
		{
			if (this._state != null)
			{
				this.RefreshRewards(true);
			}
		}

		private void OnSomethingChanged()
		{
			this.RefreshParticipationTypeBlocks();

			this.RefreshRewards(false);

			this.RefreshJoinButton();
		}

		private void OnResourcesChanged(ResourceType resource)
		{
			// Only the ticket balance matters here, because the join label depends on whether
			// tickets cover the price.
			if (resource == ResourceType.TOURNEY_TICKET)
			{
				this.RefreshTicketsCount();
				this.RefreshJoinButton();
			}
		}

		private void RefreshTicketsCount()
		{
			Int32 tickets = Game.Instance.Location.OurResources.Current[ResourceType.TOURNEY_TICKET];
			this._ticketsCount.text = StringUtils.FormatInt(tickets);
			this._ticketsPlusButton.SetActive(tickets <= TicketsCountThreshold);
		}

		protected void OnDestroy()
		{
			if (Game.Instance != null)
			{
				Game.Instance.Location.OurResources.OnResourceChanged -= this.OnResourcesChanged;
			}

			Main.Instance.Session.TourneyManager.Common.FreeTourneysStateChanged -= this.OnSomethingChanged;

			// The state is unsubscribed before Dispose and is then cleared.
			if (this._state != null)
			{
				this._state.RequestStateChanged -= this.OnSomethingChanged;

				this._state.Dispose();
				this._state = null;
			}
		}

		private void ForceRefreshSlider()
		{
			if (_sliderPositionMemory == null)
			{
				_sliderPositionMemory = new SliderPositionMemory();
			}

			// Storing the actual side right after placing it also records the current ticket
			// balance. Because of that, the jump from 0 to positive tickets moves the slider only
			// once.
			this._tourneySlider.SetOnLeftSideImmediately(_sliderPositionMemory.IsNewPositionLeft());
			_sliderPositionMemory.Update(this._tourneySlider.IsOnLeftSide());
		}

		private void OnSliderValueChanged()
		{
			if (_sliderPositionMemory != null)
			{
				_sliderPositionMemory.Update(this._tourneySlider.IsOnLeftSide());
			}

			this.RefreshRewards(false);
			this.RefreshJoinButton();
		}

		private void RefreshParticipationTypeBlocks()
		{
			this._freeParticipationBlock.SetActive(this._state.NextTourneyIsFree());
			Boolean previousValue = this._participationTypeBlock.activeSelf;
			Boolean newValue = !this._state.NextTourneyIsFree();
			this._participationTypeBlock.SetActive(newValue);
			// When the paid block reappears because the next tourney is no longer free, the slider
			// is placed again from memory, so tickets gained while it was hidden can move it to
			// the ticket side.
			if (newValue && !previousValue)
			{
				this.ForceRefreshSlider();
			}
		}

		private void RefreshRewards(Boolean immediate)
		{
			// Outside our normal location nothing is refreshed. Missing settings for the throne
			// room grade and type log an error and leave the previous rewards on screen.
			if (!Game.IsOurNormalLocation())
			{
				return;
			}
			TourneyParticipationType participationType = this.GetCurrentParticipationType();
			TourneyRewardsByParticipate currentRewardsSettings = DataHelper.Tourney.GetRewardsSettings(Main.Instance.Session.Owner.ThroneRoomGrade, participationType);
			if (currentRewardsSettings == null)
			{
				Logger.Error("TourneyPageNoTourney.RefreshRewards no rewards found");
				return;
			}

			this._rewardsPart.RefreshRewards(immediate, currentRewardsSettings, this._rewardsPreviewPanel, this._rewardsSeparatorPrefab);
		}

		private void RefreshJoinButton()
		{
			// The button is only desaturated, not blocked; join clicks still reach the state.
			Desaturation.SetEnabled(this._joinButton, this._state.IsAttackButtonDisabled());
			TourneyParticipationType participationType = this.GetCurrentParticipationType();
			switch (participationType)
			{
				case TourneyParticipationType.FREE:
				{
					this._joinPriceBlock.SetActive(false);
					this._joinButtonText.text = Localization.Get("LID.TourneyDialog.NoTourneyPage.Join");
					break;
				}
				case TourneyParticipationType.TOURNEY_TICKET:
				case TourneyParticipationType.FOOD:
				{
					ResourcesCollection price = this._state.GetStartTourneyPrice(this.GetCurrentParticipationType());
					if (price.Any())
					{
						// Only the first price entry is shown. For example, a price of one
						// TOURNEY_TICKET shows the ticket icon with "1".
						KeyValuePair<ResourceType, Int32> cost = price.FirstOrDefault();
						this._joinPriceBlock.SetActive(true);
						this._joinPriceResource.sprite = Main.Instance.SpriteStorages.ResourceIcons.GetGameResourceSprite(cost.Key);
						this._joinPriceText.text = StringUtils.FormatInt(cost.Value);
					}
					else
					{
						Logger.Error("TourneyPageNoTourney.RefreshJoinButton no price");
						this._joinPriceBlock.SetActive(false);
					}
					// The label switches to "purchase tickets" only for the ticket type when the
					// balance cannot cover the price; FOOD always shows "join".
					this._joinButtonText.text = participationType == TourneyParticipationType.TOURNEY_TICKET && !Game.Instance.Location.OurResources.HasEnoughResources(price)
						? Localization.Get("LID.TourneyDialog.NoTourneyPage.PurchaseTickets")
						: Localization.Get("LID.TourneyDialog.NoTourneyPage.Join");
					break;
				}
				default:
				{
					Logger.Error("TourneyPageNoTourney.RefreshJoinButton unknown participation type");
					break;
				}
			}
		}

		public void OnJoinButtonClick()
		{
			this._state.OnJoinButtonClick(this.GetCurrentParticipationType());
		}

		private TourneyParticipationType GetCurrentParticipationType()
		{
			return this._state.NextTourneyIsFree() ? TourneyParticipationType.FREE : this._tourneySlider.IsOnLeftSide() ? TourneyParticipationType.FOOD : TourneyParticipationType.TOURNEY_TICKET;
		}

		public override bool HasBackButton()
		{
			return false;
		}

		public override void HandleBackButton()
		{
		}

		public void OnSuperChestClick()
		{
			// Uses the rewards for the ticket participation type at the current throne room grade.
			// It returns silently when that type has no chanced award, and otherwise opens the
			// chest info dialog.
			TourneySettings.Types.SettingsPerThroneRoomGrade settings = DataHelper.Tourney.GetSettingsForThroneRoom(Game.Instance.Location.Rooms.GetThroneRoomGrade());
			TourneySettings.Types.RewardsPerParticipationType rewardsSettings = settings.RewardsList.FirstOrDefault(type => type.ParticipationType == TourneyParticipationType.TOURNEY_TICKET);
			if (rewardsSettings == null)
			{
				Logger.Error("TourneyPageNoTourney.OnSuperChestClick no rewards found");
				return;
			}

			if (!rewardsSettings.HasChancedAward)
			{
				return;
			}

			Chest chest = DataHelper.Chests.GetChest(rewardsSettings.ChancedAward.ChestId);
			if (chest != null)
			{
				Main.Instance.GuiManager.ShowDialog<ChestContentInfoDialog>().InitChestInfo(chest);
			}
			else
			{
				Logger.Error("TourneyPageNoTourney.OnSuperChestClick no chest");
			}
		}

		public void OnTourneyTicketsClick()
		{
			Int32 tickets = Game.Instance.Location.OurResources.Current[ResourceType.TOURNEY_TICKET];
			// The same threshold as the plus button: at or below it the purchase dialog opens, and
			// above it an info dialog shows the current ticket count.
			if (tickets <= TicketsCountThreshold)
			{
				Main.Instance.GuiManager.ShowDialog<BuyTourneyTicketsDialog>().Init(1, null, false);
			}
			else
			{
				RandomResourcesInfoDialog dialog = Main.Instance.GuiManager.ShowDialog<RandomResourcesInfoDialog>();
				dialog.Init(new ResourceRewardInfoProvider(ResourceType.TOURNEY_TICKET, tickets, false, 1f, SlotBackResource.Convex));
			}
		}
	}
}
