/*
 * View for the pre-battle page: it shows a title for the invite type, the remote partner's name,
 * level, clan emblem, clan name and power, and a countdown. Init stores the view model and the
 * server time as the countdown start, marks the page as initialized and fills everything in.
 * Refresh fills everything in again but keeps that start time. The timer callback asks the view
 * model to open the battle map once the time reaches zero.
 */
using Sh.ClientCore.Scripts.UnityUI.Dialogs.Coop.CoopDialog.ModelViews;
using Sh.ClientCore.Scripts.UnityUI.Dialogs.Coop.CoopDialog.Views;
using Sh.Clans;
using Sh.ServerInteraction;
using Sh.UnityUI.Dialogs.Coop.CoopDialog.ModelViews;
using Sh.Utils.Log;
using UnityEngine;
using UnityEngine.UI;
using Scripts.UnityUI.Dialogs.Clans;
using Logger = Sh.Utils.Log.Logger;

namespace Sh.UnityUI.Dialogs.Coop.CoopDialog.Views
{
	public class CoopDialogPageViewPrepareBattleMap : CoopDialogPageView
	{
		/// <summary>
		/// Length of the countdown in the units of GameTime.ServerTime, counted from the moment
		/// Init runs.
		/// </summary>
		private const int SecondsToStart = 5;
		
		[SerializeField] private Text _titleLabel = null;
		[SerializeField] private Timer _waitingTimer = null;
		
		[SerializeField] private Text _levelValue = null;
		[SerializeField] private Text _nick = null;
		[SerializeField] private RectTransform _clanEmblemContainer = null;
		[SerializeField] private ClanEmblemView _emblemPrefab = null;
		[SerializeField] private Text _clanName = null;
		[SerializeField] private Text _powerValue = null;

		/// <summary>
		/// Server time at Init; Refresh does not change it, so later refreshes do not restart the
		/// countdown.
		/// </summary>
		private int _startWaitingTime;
		/// <summary>
		/// The current emblem instance, kept so the next SetParticipant can destroy it before
		/// making a new one.
		/// </summary>
		private ClanEmblemView _emblemView;
		
		private ICoopDialogPageViewModelPrepareBattleMap _viewModel;

		public void Init(ICoopDialogPageViewModelPrepareBattleMap model)
		{
			_viewModel = model;
			_startWaitingTime = GameTime.ServerTime;
			
			// Set before the fields are filled, so CoopDialog treats this page as bound from here
			// on.
			IsInitialized = true;
			InternalInit();
		}
		
		private void InternalInit()
		{
			SetTitle(GetTitle());
			// Init starts the countdown from the full five seconds; Refresh continues it.
			SetWaiting(SecondsToStart);
			SetParticipant();
		}
		
		public override CoopDialogPageType GetPageType()
		{
			return CoopDialogPageType.PrepareBattleMap;
		}
		
		public override void Refresh()
		{
			InternalInit();
		}
		
		private void SetTitle(string text)
		{
			_titleLabel.text = text;
		}

		private void SetWaiting(int seconds)
		{
			// The start time is set in Init, so the timer gets the seconds remaining since then.
			int currentTime = GameTime.ServerTime;
			// Clamped at zero; for example, starting at server time 100 and refreshing at 103
			// gives max(5 - 3, 0) = 2, and at 107 it gives 0.
			int calculatedSeconds = Mathf.Max(seconds - (currentTime - _startWaitingTime), 0);
			_waitingTimer.Init(calculatedSeconds, OnTimerUpdated);
		}
		
		private string OnTimerUpdated(int time)
		{
			// Opens the battle map whenever the timer reports zero or less; the returned string is
			// the label the timer shows.
			if (time <= 0)
			{
				_viewModel.ShowBattleMap();
			}

			return DateUtils.FormatSeconds(time, 2);
		}
		
		private void SetParticipant()
		{
			var remotePartner = _viewModel.RemotePartner;

			// Name and level come straight from the partner object the view model returns.
			_nick.text = remotePartner.GetName();
			_levelValue.text = StringUtils.FormatInt(remotePartner.GetLevel());
			
			// Replaces the emblem on every call, including each refresh.
			if (_emblemView != null)
			{
				Destroy(_emblemView.gameObject);
			}
			ClanEmblemView emblemView = Instantiate(_emblemPrefab, _clanEmblemContainer);
			_emblemView = emblemView;
			IClanData clanData = remotePartner.GetClan();
			// A partner without a clan gets an empty emblem and the localized no-clan label
			// instead of a clan name.
			if (clanData == null)
			{
				emblemView.InitEmpty("#4399b1");
				_clanName.text = Localization.Get("LID.Clans.EmptyClan");
			}
			else
			{
				emblemView.Init(clanData.Emblem, "#FFFFFF");
				_clanName.text = clanData.Name;
			}
			
			// Power is read through the view model, which looks the partner up again.
			_powerValue.text =  StringUtils.FormatInt(_viewModel.RemotePartnerPower);
		}
		
		private string GetTitle()
		{
			// Each known invite type maps to a localized title; unknown or unlisted types are
			// logged and leave the title empty.
			switch (_viewModel.InviteType)
			{
				case CoopInviteType.COOP_INVITE_UNKNOWN:
					Logger.Error("Unexpected Invite Type!");
					return string.Empty;
					
				case CoopInviteType.COOP_INVITE_CLAN:
					return Localization.Get("LID.CoopDialog.PreparingToBattle.Title.Clan");

				case CoopInviteType.COOP_INVITE_FRIENDS:
					return Localization.Get("LID.CoopDialog.PreparingToBattle.Title.Friend");

				case CoopInviteType.COOP_INVITE_RANDOM:
					return Localization.Get("LID.CoopDialog.PreparingToBattle.Title.Random");

				default:
					Logger.Error("Can't find invite type " + _viewModel.InviteType);
					return string.Empty;
			}
		}
	}
}
