using Sh.Festivals.GlobalProgress;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
	/// <summary>
	/// The bottom of a reward's info dialog opened from a festival's global progress: how far the
	/// progress is towards this reward, and the button that collects it once it is unlocked.
	/// </summary>
	public class FestivalGlobalProgressDialogBottomContent : MonoBehaviour
	{
		[SerializeField] private Text _progress;
		[SerializeField] private Button _collectButton;
		[SerializeField] private GameObject _collectedMark;

		private IFestivalGlobalProgressManager _manager;
		private IFestivalGlobalProgressReward _reward;
		private IDialogWithBottomContent _dialog;

		public void Init(IFestivalGlobalProgressManager manager, IFestivalGlobalProgressReward reward, IDialogWithBottomContent dialog)
		{
			_manager = manager;
			_reward = reward;
			_dialog = dialog;
			if (_reward != null)
			{
				_reward.CollectedStateChanged += Refresh;
			}

			Refresh();
		}

		private void Refresh()
		{
			var visible = _manager != null && _reward != null;
			gameObject.SetActive(visible);
			if (!visible)
			{
				return;
			}

			var current = System.Math.Min(_manager.GetCurrentValue(), _reward.GetRequiredProgress());
			_progress.text = string.Format("{0}/{1}", current, _reward.GetRequiredProgress());
			_collectButton.gameObject.SetActive(!_reward.IsCollected());
			_collectButton.interactable = _reward.IsUnlockedByProgress();
			_collectedMark.SetActive(_reward.IsCollected());
		}

		public void OnCollectClick()
		{
			if (_reward == null || !_reward.IsUnlockedByProgress() || _reward.IsCollected())
			{
				return;
			}

			_reward.TryCollect();
			_dialog.Hide(false);
		}

		private void OnDestroy()
		{
			if (_reward != null)
			{
				_reward.CollectedStateChanged -= Refresh;
			}
		}
	}
}
