/*
 * Queues and throttles short toast notifications for news, achievements and trophies, one toast at
 * a time. Callers hand triggers to Show. ScheduleNext drops triggers already viewed or arriving
 * too soon after their type was shown, and queues the rest. TryShow runs after scheduling and on
 * every game-time update; when all gating checks pass, it shows one message and marks every queued
 * trigger of that type as viewed. Viewed state is cached in two static lists and saved through
 * SharedData.AccountDependent. When the toast view is destroyed, OnComplete clears the showing
 * flag and resumes scheduled tutorials.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sh.News;
using Sh.Settings;
using Sh.Tutorial;
using Sh.Trophy;
using Sh.UnityUI.Dialogs.Achievements;
using Sh.UnityUI.Dialogs.Gemstones.ModificationGemstone;
using Sh.UnityUI.Dialogs.Trophy;
using UnityEngine;
using Object = UnityEngine.Object;

namespace Sh.UnityUI
{
	public abstract class BaseNotificationMessage : INotificationMessage
	{
		/// <summary>
		/// Server time of the latest Show. It is 0 before the first show, so a fresh message passes
		/// every elapsed-time check.
		/// </summary>
		int _lastShowTime;
		public int GetLastShowTime() => _lastShowTime;

		NotificationMessageView _view;

		public event Action OnComplete;

        public void Show()
		{
			// Stamped when the toast appears, so the controller's delays count from the start of
			// this show.
			_lastShowTime = GameTime.ServerTime;
            _view = Main.Instance.GuiFactory.CreateGuiInParent<NotificationMessageView>(Sh.UI.UIUtils.MainCanvas.transform);
			_view.Init(GetText(), ClickHandlerInner, HideHandler);
		}

		void ClickHandlerInner()
		{
			// In these states a click is ignored and the toast stays up.
			if (!Game.IsOurNormalLocation() ||
			    Main.Instance.Session.Tutorial.IsUnderAnyTutorial() ||
			    Main.Instance.GuiManager.HasModalDialogs())
			{
				return;
			}

			// If the trophy dialog is already open, the toast is only removed. Its OnDestroy still
			// fires HideHandler later.
			if (Main.Instance.GuiManager.HasDialog<OpenTrophyDialog>())
			{
				if (_view != null)
				{
					Object.Destroy(_view.gameObject);
					_view = null;
				}
				return;
			}
			// Other dialogs are closed first so the target dialog opens alone.
			Main.Instance.GuiManager.CloseActiveDialogs();
			ShowDialog();
		}

		/// <summary>
		/// Called from the view's OnDestroy, so it runs however the toast ends: after the
		/// animation, after a click or on a direct destroy.
		/// </summary>
		void HideHandler()
		{
			_view = null;
			if (OnComplete != null)
				OnComplete();
		}

		protected abstract string GetText();
		protected abstract void ShowDialog();
	}

    public class NotificationMessageNews : BaseNotificationMessage
	{
		/// <summary>
		/// Set by the latest NewsTrigger built. Its reward count picks between the two texts.
		/// </summary>
		INewsMessage _newsMessage;
		
		public void SetMessage(INewsMessage newsMessage)
		{
			_newsMessage = newsMessage;
		}

        protected override string GetText()
		{
			if (_newsMessage.Rewards.Count > 0)
				return Localization.Get("LID.NotificationMessage.NewsMessage");
			return Localization.Get("LID.NotificationMessage.SimplyNew");
		}

		protected override void ShowDialog()
		{
			Game.Instance.Location.News.ShowNews();
		}
	}

	public class NotificationMessageAchievement : BaseNotificationMessage
	{
		protected override string GetText()
		{
			return Localization.Get("LID.NotificationMessage.Achievement");
		}

		protected override void ShowDialog()
		{
			var dialog = Main.Instance.GuiManager.ShowDialog<AchievementDialog>();
			dialog.Init(AchievementsContainer.CreateForOurLocation());
		}
	}

	public class NotificationMessageTrophy : BaseNotificationMessage
	{
		protected override string GetText()
		{
			return Localization.Get("LID.NotificationMessage.Trophy");
		}

		protected override void ShowDialog()
		{
			Game.Instance.Location.TrophyManager.ShowOpenTrophyDialog();
		}
	}

	public class NotificationMessageController : ITimeDependentBehaviour, INotificationMessageController
	{
		/// <summary>
		/// One instance per type, shared by every trigger of that type, so last-show time is
		/// tracked per type.
		/// </summary>
		readonly INotificationMessage _news;
		readonly INotificationMessage _achievements;
		readonly INotificationMessage _trophies;
		readonly List<INotificationMessage> _controllers;

		readonly List<INotificationMessageTrigger> _waitToShowNotifications;
		const int ShowSeconds = 3;
		/// <summary>
		/// Gap in server seconds after the latest show of any type. The check is strict, so a toast
		/// shown at 100 lets the next one show at 107 at the earliest.
		/// </summary>
		const int DelayBetweenShow = 6;
		const int DelayAfterLoad = 2;
		/// <summary>
		/// Per-type window. A trigger arriving within 6 s of its type's last show counts as seen
		/// with it, and TryShow only picks types whose last show is at least 6 s old.
		/// </summary>
		const int BlendSameTypeSeconds = 6;

		bool _isShowingNow;
		public bool IsShowingNow() => _isShowingNow;

		public event Action OnHideNotification;

		public NotificationMessageController()
		{
			_news = new NotificationMessageNews();
			_achievements = new NotificationMessageAchievement();
			_trophies = new NotificationMessageTrophy();
			_controllers = new List<INotificationMessage>
			{
				_news,
				_achievements,
				_trophies
			};
			_waitToShowNotifications = new List<INotificationMessageTrigger>();
		}

		public void Show(List<INotificationMessageTrigger> triggers)
		{
			for (int i = 0; i < triggers.Count; i++)
			{
				ScheduleNext(triggers[i]);
			}
		}

		/// <summary>
		/// Deletes the saved and cached viewed state so these triggers can notify again. It does
		/// not touch the queue.
		/// </summary>
		public void Remove(List<INotificationMessageTrigger> triggers)
		{
			for (int i = 0; i < triggers.Count; i++)
			{
				NotificationMessageStorage.RemoveRecord(triggers[i]);
			}
		}

		void OnShowComplete()
		{
			// Fired when the toast view is destroyed.
			_isShowingNow = false;
			if (OnHideNotification != null)
				OnHideNotification();
			ScheduledTutorialEntity.Resume();
		}

		int GetLastShowTime()
		{
			// Latest show across all three types; 0 if none has shown yet.
			return _controllers.Max(controller =>
				controller.GetLastShowTime());
		}

		/// <summary>
		/// A negative time difference is clamped to 0, which fails the delay check.
		/// </summary>
		bool CanShowSomethingNow() => Game.LocationExists() &&
		                              !Main.Instance.Session.Tutorial.IsUnderAnyTutorial() &&
		                              !ScheduledTutorialEntity.IsSchedulingNow() &&
		                              _waitToShowNotifications.Count > 0 &&
		                              Math.Max(GameTime.ServerTime - GetLastShowTime(), 0) > DelayBetweenShow &&
		                              Time.timeSinceLevelLoad > DelayAfterLoad &&
		                              !NotAllowedDialogsDisplayedNow();

		static bool NotAllowedDialogsDisplayedNow()
		{
			var guiManager = Main.Instance.GuiManager;
			return guiManager.HasDialog<OpenChestDialog>() ||
			       guiManager.HasDialog<LevelUpDialog>() ||
			       guiManager.HasDialog<ModificationGemstoneResultDialog>();
		}

		void TryShow()
		{
			if (!CanShowSomethingNow())
				return;
			INotificationMessageTrigger next = null;
			// The last eligible unviewed trigger in the queue wins, because each match overwrites
			// next. Viewed ones are removed, and i steps back so the item shifted into slot i is
			// not skipped.
			for (int i = 0; i < _waitToShowNotifications.Count; i++)
			{
				var nextCandidate = _waitToShowNotifications[i];
				if (GameTime.ServerTime - nextCandidate.GetNotificationMessage().GetLastShowTime() >= BlendSameTypeSeconds)
				{
					if (!NotificationMessageStorage.WasViewed(nextCandidate))
					{
						next = nextCandidate;
					}
					else
					{
						_waitToShowNotifications.RemoveAt(i);
						i--;
					}
				}
			}

			if (next == null)
				return;
			// Iterates a copy because items are removed. All queued triggers sharing next's
			// message are marked viewed and dropped, so five queued achievements produce a single
			// toast.
			foreach (var trigger in _waitToShowNotifications.ToList())
			{
				if (ReferenceEquals(trigger.GetNotificationMessage(), next.GetNotificationMessage()))
				{
					NotificationMessageStorage.SetViewed(trigger);
					_waitToShowNotifications.Remove(trigger);
				}
			}
			
			_isShowingNow = true;
			// The handler is attached to the shared per-type instance that is about to show.
			next.GetNotificationMessage().OnComplete += OnShowComplete;
			next.GetNotificationMessage().Show();
		}

		void ScheduleNext(INotificationMessageTrigger trigger)
		{
			// Viewed or off-location triggers are dropped silently.
			if (!Game.IsOurNormalLocation() ||
			    NotificationMessageStorage.WasViewed(trigger))
			{
				return;
			}
			// Example: a trophy toast shown at 200 and a new trophy trigger at 203 give 3 < 6, so
			// the new trigger is saved as viewed and never queued.
			if (GameTime.ServerTime - trigger.GetNotificationMessage().GetLastShowTime() < BlendSameTypeSeconds)
			{
				NotificationMessageStorage.SetViewed(trigger);
				return;
			}
			// A trigger already queued is not added again.
			if (_waitToShowNotifications.Contains(trigger))
				return;

			_waitToShowNotifications.Add(trigger);
			TryShow();
		}

		/// <summary>
		/// Per-tick retry, so triggers queued while blocked show once the checks pass.
		/// </summary>
		public void UpdateGameTime()
		{
			TryShow();
		}

		public TimeDependentType GetTimeDependentType() => TimeDependentType.Room;

		public int GetTimeDependentId() => (int) GameSchedulerIdentifier.NotificationMessageController;

		public abstract class Trigger : INotificationMessageTrigger
		{
			readonly INotificationMessage _message;

			protected Trigger(INotificationMessage message)
			{
				_message = message;
			}

			public abstract string GetNotificationMessageStorageId();

			public INotificationMessage GetNotificationMessage() => _message;
		}

		public class NewsTrigger : Trigger
		{
			readonly INewsMessage _newsMessage;

			/// <summary>
			/// Takes the shared news instance from the session's controller and stores this news in
			/// it, so the latest NewsTrigger built decides the text for every news toast.
			/// </summary>
			public NewsTrigger(INewsMessage newsMessage) : base(((NotificationMessageController) Main.Instance.Session.NotificationMessages)
				._news)
			{
				_newsMessage = newsMessage;
				(GetNotificationMessage() as NotificationMessageNews).SetMessage(_newsMessage);
			}

			public override string GetNotificationMessageStorageId()
			{
				// Keyed by reception time, so news items received at the same time share one
				// viewed record.
				return
					$"NOTIFICATION_NEWS_{_newsMessage.ReceptionTime}";
			}
		}

		public class AchievementsTrigger : Trigger
		{
			readonly AchievementData _achievement;

			public AchievementsTrigger(AchievementData achievement) : base(((NotificationMessageController) Main.Instance.Session.NotificationMessages)
				._achievements)
			{
				_achievement = achievement;
			}

			public override string GetNotificationMessageStorageId()
			{
				// Keyed by id and level, so reaching a new level of the same achievement notifies
				// again.
				return
					$"NOTIFICATION_ACHIEVEMENTS_{_achievement.Id}_{_achievement.Level}";
			}
		}

		public class TrophiesTrigger : Trigger
		{
			readonly PlayerTrophy _trophy;

			public TrophiesTrigger(PlayerTrophy trophy) : base(((NotificationMessageController) Main.Instance.Session.NotificationMessages)._trophies)
			{
				_trophy = trophy;
			}

			public override string GetNotificationMessageStorageId()
			{
				// Keyed by id and grade, so each new grade of a trophy notifies again.
				return $"NOTIFICATION_TROPHIES_{_trophy.Id}_{_trophy.Grade}";
			}
		}
	}

	public static class NotificationMessageStorage
	{
		public static void RemoveRecord(INotificationMessageTrigger trigger)
		{
			SharedData.AccountDependent.Delete(trigger.GetNotificationMessageStorageId());
			TriggeredList.Remove(trigger);
			NotTriggeredList.Remove(trigger);
		}

		/// <summary>
		/// Lookup caches: TriggeredList holds triggers known as viewed, NotTriggeredList those
		/// checked and not viewed. WasViewed compares by storage id, so different trigger objects
		/// with the same id share the result.
		/// </summary>
		static readonly List<INotificationMessageTrigger> TriggeredList = new List<INotificationMessageTrigger>();
		static readonly List<INotificationMessageTrigger> NotTriggeredList = new List<INotificationMessageTrigger>();

		/// <summary>
		/// виден ли был окошко по данному источнику запроса
		/// </summary>
		public static bool WasViewed(INotificationMessageTrigger trigger)
		{
			for (int i = 0; i < TriggeredList.Count; i++)
			{
				var message = TriggeredList[i];
				if (message.GetNotificationMessageStorageId() == trigger.GetNotificationMessageStorageId())
					return true;
			}
			for (int i = 0; i < NotTriggeredList.Count; i++)
			{
				var message = NotTriggeredList[i];
				if (message.GetNotificationMessageStorageId() == trigger.GetNotificationMessageStorageId())
					return false;
			}
			// First lookup of an id reads storage, with false as the default, and caches the
			// answer in one of the two lists.
			bool value = SharedData.AccountDependent.LoadBool(trigger.GetNotificationMessageStorageId(), false);
			if (value)
			{
				TriggeredList.Add(trigger);
			}
			else
			{
				NotTriggeredList.Add(trigger);
			}
			return value;
		}

		/// <summary>
		/// отметить что окошко было показано и записать в сохранения
		/// Можно вызывать всегда при получении запросов об окошках
		/// </summary>
		public static void SetViewed(INotificationMessageTrigger trigger)
		{
			// Saves true and moves the trigger from the not-viewed cache to the viewed one.
			if (TriggeredList.Contains(trigger))
				return;
			SharedData.AccountDependent.SaveBool(trigger.GetNotificationMessageStorageId(), true);
			TriggeredList.Add(trigger);
			NotTriggeredList.Remove(trigger);
		}
	}
}
