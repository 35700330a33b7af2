/*
 * Shows a ready or not-ready state by activating exactly one of two objects and setting the label
 * text in a colour chosen by the same flag.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.Coop
{
	public class CoopReadyStateView : MonoBehaviour, ICoopReadyStateView
	{
		private readonly Color _activeLabelColor = Sh.UI.UIUtils.RgbaToColor(59, 155, 13, 255);
		private readonly Color _inactiveLabelColor = Sh.UI.UIUtils.RgbaToColor(241, 97, 71, 255);

		[SerializeField] private GameObject _activeStateObject;
		[SerializeField] private GameObject _inactiveStateObject;
		[SerializeField] private Text _label;

		public void SetReady(bool state, string text)
		{
			_label.text = text;
			_label.color = state ? _activeLabelColor : _inactiveLabelColor;
			_activeStateObject.SetActive(state);
			_inactiveStateObject.SetActive(!state);
		}
	}
}
