/*
 * Plays a completion banner for each achievement whose reward can be claimed, once per achievement
 * level, with the shown flags saved through account-dependent shared data. Start subscribes to the
 * session's achievement change event and runs OnAchievementsChanged at once. That method rebuilds
 * a queue of entries to show and marks each one as shown as it is queued. A coroutine checks once
 * a second until the queue has an entry, no dialog is active or queued and the main screen is
 * current. It then plays one entry for four seconds while the achievements button is hidden.
 * Clicking the banner resets the animation, hides the panel and opens the achievement dialog.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Sh.Settings;
using UnityEngine.UI;
using Sh.ServerInteraction;
using Sh.UnityUI.Dialogs;
using Sh.UnityUI.Screens;

namespace Sh.UnityUI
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

		private AchievementsManager achievements;

		/// <summary>
		/// Kept so OnEnable can start the same enumerator again after Unity stops coroutines on
		/// disable. On the first enable, which comes before Start, it is still null, so only Start
		/// launches it.
		/// </summary>
		private IEnumerator _animationRoutined;

		/// <summary>
		/// Key for the shown flags, so each level of an achievement has its own flag. Level is read
		/// from the session's level info when the key is built.
		/// </summary>
		public struct AchievementIdWithLevel
		{
			public int Id;
			public int Level;

			public AchievementIdWithLevel(Achievement achievement, AchievementEntry entry)
			{
				Id = entry.Id;
				Level = Main.Instance.Session.Achievements.GetLevelInfo(achievement, entry).Level;
			}
		}

		/// <summary>
		/// A cached true is final. A cached false is read from storage again on each check.
		/// </summary>
		private readonly Dictionary<AchievementIdWithLevel, bool> _achievementShownCache = new Dictionary<AchievementIdWithLevel, bool>();
		private readonly Queue<AchievementEntry> _achievementsToShow = new Queue<AchievementEntry>();

		protected void Start()
		{
			_panelRect.gameObject.SetActive(false);

			achievements = Main.Instance.Session.Achievements;
			achievements.ChangedEvent.Add(OnAchievementsChanged);
			OnAchievementsChanged();

			_animationRoutined = AnimationRoutined();
			StartCoroutine(_animationRoutined);
		}

		protected void OnDestroy()
		{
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

		private string GetAchievementShownSharedDataName(AchievementIdWithLevel idAndLevel)
		{
			// For example, Id 7 at level 2 gives "ACHIEVEMENT_7_2_WAS_SHOWN".
			return string.Format("ACHIEVEMENT_{0}_{1}_WAS_SHOWN", idAndLevel.Id, idAndLevel.Level);
		}

		private bool IsAchievementShown(AchievementIdWithLevel idAndLevel)
		{
			// A cached true returns at once. Otherwise the stored flag is loaded (default false),
			// written into the cache and returned.
			return _achievementShownCache.ContainsKey(idAndLevel) && _achievementShownCache[idAndLevel] ||
			       (_achievementShownCache[idAndLevel] = SharedData.AccountDependent.LoadBool(GetAchievementShownSharedDataName(idAndLevel), false));
		}

		private void SetAchievementShown(AchievementIdWithLevel idAndLevel)
		{
			_achievementShownCache[idAndLevel] = true;
			SharedData.AccountDependent.SaveBool(GetAchievementShownSharedDataName(idAndLevel), true);
		}

		private void OnAchievementsChanged()
		{
			// Queued entries are remembered by id and level so the rebuild below queues them
			// again, even though they are already flagged as shown. An entry whose level has
			// changed gets a new key and is judged afresh.
			var pending = new HashSet<AchievementIdWithLevel>();
			foreach (var queued in _achievementsToShow)
			{
				pending.Add(new AchievementIdWithLevel(DataHelper.Achievements.GetAchievement(queued.Id), queued));
			}
			_achievementsToShow.Clear();

			foreach (var entry in achievements)
			{
				var achievement = DataHelper.Achievements.GetAchievement(entry.Id);
				var entryId = new AchievementIdWithLevel(achievement, entry);
				if (achievements.CanClaimReward(achievement, entry) &&
				    (!IsAchievementShown(entryId) || pending.Contains(entryId)))
				{
					_achievementsToShow.Enqueue(entry);
					// Marked as shown when queued, not when played. A later change rebuilds the
					// queue and keeps entries still waiting.
					SetAchievementShown(entryId);
				}
			}
		}

		private IEnumerator AnimationRoutined()
		{
			while (true)
			{
				// The banner waits for the main screen with no dialogs, so it never plays over a
				// dialog.
				while (_achievementsToShow.Count == 0 || Main.Instance.GuiManager.HasActiveDialogs() ||
					   Main.Instance.GuiManager.HasQueuedDialogs() || !Main.Instance.GuiManager.IsCurrentScreen<MainScreen>())
				{
					yield return new WaitForSeconds(1f);
				}
				if (achievements == null)
				{
					// played out of game session
					yield break;
				}

				var achievementEntry = _achievementsToShow.Dequeue();
				var achievement = DataHelper.Achievements.GetAchievement(achievementEntry.Id);
				var levelInfo = achievements.GetLevelInfo(achievement, achievementEntry);
				var currentLevel = levelInfo.Level;
				var maxLevel = achievements.GetMaxAchievementLevel(achievement);
				_crown.Init(currentLevel, maxLevel, true);
				_achievementDescriptionLabel.text = Localization.Get(achievement.ShortDescription);
				// Rebind and Play reset the animation to its start, and speed 0 holds it on the
				// first frame until the panel has been active for one frame.
				_animator.Rebind();
				_animator.Play("AchievementCompleteAnimation");
				_animator.speed = 0f;

				// Hides the achievements button while the banner plays and restores it afterwards.
				SetAchievmentButtonVisibility(0);

				_panelRect.gameObject.SetActive(true);
				yield return new WaitForEndOfFrame();

				// resume animation
				_animator.speed = 1f;
				yield return new WaitForSeconds(4f);
				_panelRect.gameObject.SetActive(false);
				SetAchievmentButtonVisibility(1);
			}
		}

		/// <summary>
		/// Sets the alpha of the button's CanvasGroup. It does nothing if there is no main screen,
		/// no button or no CanvasGroup.
		/// </summary>
		private void SetAchievmentButtonVisibility(float value)
		{
			var mainScreen = Game.Instance.GetMainScreen();
			if (mainScreen == null)
			{
				return;
			}

			var achievementButton = mainScreen.GetContextButton(ButtonType.Achievements);
			var group = achievementButton != null ? achievementButton.Value.button.GetComponent<CanvasGroup>() : null;
			if (group != null)
			{
				group.alpha = value;
			}
		}

		public void OnClicked()
		{
			var mainScreen = Game.Instance.GetMainScreen();
			if (mainScreen != null)
			{
				mainScreen.TryRefreshMainButtons();
			}

			// Resets the animation to its held first frame, as the coroutine does, so the next
			// banner starts clean. The coroutine still waits out its four seconds and then shows
			// the button again.
			_animator.Rebind();
			_animator.Play("AchievementCompleteAnimation");
			_animator.speed = 0f;

			_panelRect.gameObject.SetActive(false);

			Main.Instance.GuiManager.ShowDialog<AchievementDialog>();
		}
	}
}
