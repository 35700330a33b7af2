using System.Collections.Generic;
using Sh.Settings;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.Coop
{
	/// <summary>
	/// What coop battles can give: one row per reward info from the settings, with the relics
	/// section at the end of the scroll. The settings' CoopRewardInfo in this client holds only an
	/// id, so a row shows the localized text keyed by that id ("LID.Coop.Reward.&lt;id&gt;").
	/// </summary>
	public class CoopRewardsDialog : BaseDialog
	{
		[SerializeField] private ScrollRect _scroll;
		[SerializeField] private RectTransform _rowsContainer;
		[SerializeField] private Text _rowPrefab;

		private readonly List<Text> _rows = new List<Text>();

		public void Init(IList<CoopRewardInfo> rewardInfos)
		{
			foreach (var row in _rows)
			{
				Destroy(row.gameObject);
			}
			_rows.Clear();
			foreach (var info in rewardInfos)
			{
				Text row = Instantiate(_rowPrefab, _rowsContainer, false);
				row.text = Localization.Get("LID.Coop.Reward." + info.Id);
				_rows.Add(row);
			}
			if (_scroll != null)
			{
				_scroll.verticalNormalizedPosition = 1f;
			}
		}

		/// <summary>
		/// The relics come last, so the scroll moves to its bottom.
		/// </summary>
		public void ScrollToRelics()
		{
			if (_scroll != null)
			{
				_scroll.verticalNormalizedPosition = 0f;
			}
		}
	}
}
