namespace Sh.UnityUI.Tooltips
{
	using UnityEngine;
	using UnityEngine.UI;

	/// <summary>
	/// Same as the plain header tooltip, with a vertical left-aligned layout.
	/// </summary>
	public class SimpleTooltipWithHeaderVerticalLeftAligned : BaseTooltip
	{
		// Serialized params
		[SerializeField]
		private Text _headerLabel;

		[SerializeField]
		private Text _descriptionLabel;

		// Call this after instantiation to set the text
		public void Init(string localizedHeader, string localizedDescription)
		{
			_headerLabel.text = localizedHeader;
			_descriptionLabel.text = localizedDescription;
		}
	}
}
