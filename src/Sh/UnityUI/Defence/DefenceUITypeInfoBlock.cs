/*
 * Shows a defence type's localized name, grade and description, with the grade visible only when
 * the type is unlocked and the unavailable label otherwise. Init subscribes to the type's
 * upgrade-complete event, whose handler re-runs Init to refresh the texts.
 */
using Sh.Defence;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Defence
{
	[System.Serializable]
	public class DefenceUITypeInfoBlock
	{
		[SerializeField] private Text _defenceName;
		[SerializeField] private Text _level;
		[SerializeField] private Text _unavailableLable;
		[SerializeField] private Text _typeDescription;

		/// <summary>Текущая башня</summary>
		private IDefenceTypeRecord _defenceType;


		public void Init(IDefenceTypeRecord selectedDefenceType)
		{
			// Detaches the handler from the previous record first, so re-entry from
			// OnUpgradeComplete leaves one handler attached rather than stacking them.
			Clear();
			_defenceType = selectedDefenceType;
			_defenceType.UpgradeState.OnUpgradeComplete += OnUpgradeComplete;

			_defenceName.text = Localization.Get(selectedDefenceType.Data.Name);
			var isUnlocked = selectedDefenceType.IsUnlocked().Available;

			_level           .gameObject.SetActive(isUnlocked);
			_level.text = Localization.Get("LID.ArsenalDialog.Level", selectedDefenceType.Grade);

			_typeDescription.text = Localization.Get(selectedDefenceType.Data.Description);

			_unavailableLable.gameObject.SetActive(!isUnlocked);
		}

		public void Clear()
		{
			if (_defenceType != null)
			{
				_defenceType.UpgradeState.OnUpgradeComplete -= OnUpgradeComplete;
				_defenceType = null;
			}
		}

		private void OnUpgradeComplete() => Init(_defenceType);
	}
}
