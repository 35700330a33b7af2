/*
 * Tooltip that shows a single text, set by Init, in its description label.
 */
namespace Sh.UnityUI.Dialogs.Components {

	public class TextWithIconTooltip : BaseTooltip {

		[UnityEngine.SerializeField]
		private TextWithIcon _descriptionLabel;

		public void Init(string text) {
			this._descriptionLabel.text = text;
		}
	}
}
