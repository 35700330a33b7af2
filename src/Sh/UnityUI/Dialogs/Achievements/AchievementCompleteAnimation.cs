/*
 * Pops up a banner on the main screen for each achievement level whose reward becomes claimable,
 * one banner at a time. Achievement change events rebuild a queue of claimable levels that have
 * not been announced yet. Each level is recorded in account-dependent shared data as soon as it is
 * queued, so it is announced only once per account. A coroutine that never ends waits until the
 * queue has an entry and no dialog is open or queued, then shows the banner for four seconds.
 * Clicking the banner stops the animation and opens the achievement dialog.
 */
using System.Collections;
using System.Collections.Generic;
using JetBrains.Annotations;
using Sh.Settings;
using Sh.Utils.Log;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.Achievements
{
	public class AchievementCompleteAnimation : MonoBehaviour
	{
		[SerializeField]
		private RectTransform _panelRect;
		[SerializeField]
		private AchievementCrown _crown;
		[SerializeField]
		private Text _achievementDescriptionLabel;
		[SerializeField]
		private Animator _animator;
		[SerializeField]
		private CanvasGroup _achievementButtonCanvasGroup;
		/// <summary>
		/// Kept so OnEnable can restart the same enumerator. Unity stops coroutines when the object
		/// is disabled, and the stored enumerator continues from its last yield.
		/// </summary>
		private IEnumerator _animationRoutined;
		/// <summary>
		/// Only true entries short-circuit the lookup; a cached false is read again from shared
		/// data on the next check.
		/// </summary>
		private readonly Dictionary<AchievementData, bool> _achievementShownCache = new Dictionary<AchievementData, bool>();
		private readonly Queue<AchievementData> _achievementsToShow = new Queue<AchievementData>();

		protected void Start()
		{
			_panelRect.gameObject.SetActive(false);
			AchievementsManager achievements = Main.Instance.Session.Achievements;
			achievements.ChangedEvent.Add(OnAchievementsChanged);
			OnAchievementsChanged();
			_animationRoutined = AnimationRoutined();
			StartCoroutine(_animationRoutined);
		}

		protected void OnDestroy()
		{
			AchievementsManager achievements = Main.Instance.Session.Achievements;
			if (achievements != null)
			{
				achievements.ChangedEvent.Remove(OnAchievementsChanged);
			}
		}

		protected void OnEnable()
		{
			if (_animationRoutined != null)
			{
				StartCoroutine(_animationRoutined);
			}
		}

		/// <summary>
		/// The key includes both id and level, so achievement 12 at level 2 and at level 3 are
		/// tracked as separate announcements.
		/// </summary>
		private string GetAchievementShownSharedDataName(AchievementData achievement)
		{
			return string.Format("ACHIEVEMENT_{0}_{1}_WAS_SHOWN", achievement.Id, achievement.Level);
		}

		private bool IsAchievementShown(AchievementData achievement)
		{
			if (_achievementShownCache.ContainsKey(achievement) && _achievementShownCache[achievement])
			{
				return true;
			}
			// Reached on a cache miss or a cached false. It stores whatever shared data returns,
			// which is false when no key has been saved.
			return _achievementShownCache[achievement] = SharedData.AccountDependent.LoadBool(GetAchievementShownSharedDataName(achievement), false);
		}

		private void SetAchievementShown(AchievementData achievement)
		{
			_achievementShownCache[achievement] = true;
			SharedData.AccountDependent.SaveBool(GetAchievementShownSharedDataName(achievement), true);
		}

		private void OnAchievementsChanged()
		{
			// The queue is rebuilt from scratch on every change instead of being appended to.
			_achievementsToShow.Clear();
			foreach (AchievementData achievement in AchievementsContainer.CreateForOurLocation().AchievementList)
			{
				if (achievement.CanClaimReward() && !IsAchievementShown(achievement))
				{
					_achievementsToShow.Enqueue(achievement);
					SetAchievementShown(achievement);
				}
			}
		}

		private IEnumerator AnimationRoutined()
		{
			while (true)
			{
				// Polls once per second; the banner waits for an empty dialog stack, an empty
				// dialog queue and the main screen being current.
				while (_achievementsToShow.Count == 0 || Main.Instance.GuiManager.HasActiveDialogs() || Main.Instance.GuiManager.DialogsQueue.HasQueuedDialogs() || !Main.Instance.ScreenManager.IsCurrentScreen<global::Sh.UnityUI.Screens.MainScreen>())
				{
					yield return new WaitForSeconds(1f);
				}
				AchievementData data = _achievementsToShow.Dequeue();
				global::Sh.Settings.Achievement.Types.LevelInfo levelInfo = data.GetRewardedLevelInfo();
				int currentLevel = levelInfo.Level;
				int maxLevel = data.GetMaxLevel();
				_crown.Init(currentLevel, maxLevel, true);
				_achievementDescriptionLabel.text = Localization.Get(data.Achievement.ShortDescription);
				// Rebind and Play with speed 0 hold the animation at its first frame while the
				// panel is activated. Speed goes back to 1 after the frame ends, so playback
				// starts from the beginning.
				_animator.Rebind();
				_animator.Play("AchievementCompleteAnimation");
				_animator.speed = 0f;
				SetAchievementButtonVisibility(0f);
				_panelRect.gameObject.SetActive(true);
				yield return new WaitForEndOfFrame();
				_animator.speed = 1f;
				yield return new WaitForSeconds(4f);
				_panelRect.gameObject.SetActive(false);
				SetAchievementButtonVisibility(1f);
			}
		}

		private void SetAchievementButtonVisibility(float value)
		{
			if (_achievementButtonCanvasGroup != null)
			{
				_achievementButtonCanvasGroup.alpha = value;
			}
		}

		public void OnClicked()
		{
			global::Sh.UnityUI.Screens.MainScreen mainScreen = Game.Instance.GetMainScreen();
			if (mainScreen != null)
			{
				mainScreen.TryRefreshMainButtons();
			}
			_animator.Rebind();
			_animator.Play("AchievementCompleteAnimation");
			_animator.speed = 0f;
			_panelRect.gameObject.SetActive(false);
			SetAchievementButtonVisibility(1f);
			AchievementsContainer achievementsContainer = AchievementsContainer.CreateForOurLocation();
			AchievementDialog achievementDialog = Main.Instance.GuiManager.ShowDialog<AchievementDialog>();
			achievementDialog.Init(achievementsContainer);
		}
	}
}
