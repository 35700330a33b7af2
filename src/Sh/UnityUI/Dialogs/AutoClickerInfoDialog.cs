/*
 * Shows an auto clicker reward: its localized name, its working time formatted by DateUtils, and
 * its icon loaded by RawIconLoader. Every serialized field is optional and is skipped when
 * missing, and custom content is parented only when a holder exists.
 */
using Sh.ResourceLoading.Icons;
using Sh.Settings;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs
{
	/// <summary>
	/// An auto clicker as a reward: its name, icon and how long it works.
	/// </summary>
	public class AutoClickerInfoDialog : BaseDialog, IDialogWithBottomContent
	{
		[SerializeField] private Text _name;
		[SerializeField] private Text _duration;
		[SerializeField] private Image _icon;
		[SerializeField] private Transform _customContentHolder;

		public void Init(AutoClicker data, int workingSeconds)
		{
			if (_name != null)
				_name.text = Localization.Get(data.NameLid);
			if (_duration != null)
				_duration.text = DateUtils.FormatSeconds(workingSeconds, 2);
			if (_icon != null)
				RawIconLoader.Load(_icon, data.Icon, null);
		}

		public void SetCustomContent(Transform content)
		{
			if (_customContentHolder != null)
				content.SetParent(_customContentHolder, false);
		}
	}
}
