/*
 * A modal dialog that handles a server choice: it runs OnSelect if set, reloads the scene with the
 * Debug reason, then hides itself. Start hides the button prefab's object.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs
{
	public class SelectServerDialog : BaseDialog
	{
		[SerializeField] private Transform _buttonsTop;
		[SerializeField] private Button _buttonPrefab;
		
		public Action OnSelect;

		private void Start()
		{
			_buttonPrefab.gameObject.SetActive(false);
		}

		public void OnSelectServer(string id)
		{
			ChangeServer(id);
		}

		private void ChangeServer(string serverConfigId)
		{
			if (OnSelect != null)
			{
				OnSelect();
			}

			Main.Instance.SceneController.Reload(ReloadReason.Debug);
			Hide();
		}

		public override bool IsModal()
		{
			return true;
		}
	}
}
