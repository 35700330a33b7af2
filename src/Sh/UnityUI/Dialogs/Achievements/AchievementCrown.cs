/*
 * Draws one crown for an achievement level, picking its background and crown sprites from a shared
 * list and reporting clicks with its level number.
 */
using System;
using System.Collections.Generic;
using Sh.Utils.Log;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.Achievements
{
	public class AchievementCrown : MonoBehaviour
	{
		[Serializable]
		private struct Crown
		{
			public Sprite BackgroundSprite;

			public Sprite CrownSprite;
		}

		[SerializeField]
		private Animator _animator;

		[SerializeField]
		private Image _activeCrownBackground;

		[SerializeField]
		private Image _activeCrown;

		[SerializeField]
		private List<Crown> _allCrowns;

		private bool _completed;

		private int _level;

		public event Action<AchievementCrown, int> ClickEvent;

		public bool IsCompleted()
		{
			return _completed;
		}

		public void Init(int currentLevel, int maxLevel, bool completed)
		{
			_completed = completed;
			int maxAchievementLevel = DataHelper.Achievements.GetMaxAchievementLevel();
			// Levels are aligned to the end of the list. With a global maximum of 5, an
			// achievement with 3 levels maps level 1 to index 2 and level 3 to index 4.
			int crownIndex = maxAchievementLevel - maxLevel + currentLevel - 1;
			if (crownIndex < 0 || crownIndex >= _allCrowns.Count)
			{
				global::Sh.Utils.Log.Logger.ErrorFormat("unknown achievement level (current: {0}, max: {1})", new object[2] { currentLevel, maxLevel });
				return;
			}
			Crown crown = _allCrowns[crownIndex];
			_activeCrownBackground.sprite = crown.BackgroundSprite;
			_activeCrownBackground.SetNativeSize();
			_activeCrown.sprite = crown.CrownSprite;
			_activeCrown.SetNativeSize();
			// The crown sprite is shown only when the level is completed; the background is set
			// either way.
			_activeCrown.gameObject.SetActive(completed);
			_level = currentLevel;
		}

		public void PlayAnimation()
		{
			_activeCrown.gameObject.SetActive(true);
			_animator.Rebind();
			_animator.Play("AchievementCrown");
			// Marks the crown completed, so the panel's next search for the first crown that is
			// not completed moves past it.
			_completed = true;
		}

		public void OnClick()
		{
			if (this.ClickEvent != null)
			{
				this.ClickEvent(this, _level);
			}
		}
	}
}
