/*
 * Shows upgrade progress for a defence record. Each frame, while the record is upgrading, it
 * creates the location UI at the target transform if needed and passes it the full and completed
 * upgrade times. Otherwise it destroys the UI, and it also destroys it when the component is
 * destroyed.
 */
using UnityEngine;

namespace Sh.Defence
{

	public class LocationDefenceObjectProgressBarManager : MonoBehaviour
	{
		private DefenceObjectLocationUI _ui;
		private bool                    _showProgressBar;
		private IDefenceSubtypeRecord   _record;
		private Transform               _targetPosition;

		public void Init( IDefenceSubtypeRecord record, bool showProgressBar, Transform position)
		{

			_record = record;
			_targetPosition = position;
			_showProgressBar = showProgressBar;
			ClearUI();
			// Runs one update immediately, so the UI matches the new record before the next frame.
			Update();
		}

		private void ClearUI()
		{
			if (_ui != null)
			{
				GameObject.Destroy(_ui.gameObject);
				_ui = null;
			}
		}
		
		// MonoBehaviour

		protected void OnDestroy()
		{
			ClearUI();
		}
		
		protected void Update()
		{
			// The target check comes first and short-circuits, so frames before Init never read
			// the unset record and only clear.
			var shouldShowUI = _targetPosition != null && _record.Type.UpgradeState.IsUpgrading();
			if (!shouldShowUI)
			{
				ClearUI();
				return;
			}
			
			if (_ui == null)
			{
				_ui = DefenceObjectLocationUI.Create(_targetPosition, _showProgressBar);
			}
			_ui.SetValues(_record.Type.UpgradeState.GetFullUpgradeTime(), _record.Type.UpgradeState.GetCompletedUpgradeTime());
		}


	}


}
