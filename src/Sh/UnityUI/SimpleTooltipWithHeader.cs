namespace Sh.UnityUI
{
	using UnityEngine;
	using UnityEngine.UI;

	/// <summary>
	/// Plain tooltip with a header and a description.
	/// </summary>
	public class SimpleTooltipWithHeader : BaseTooltip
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
