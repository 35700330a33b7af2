/*
 * Shows caller-supplied text, unchanged, in the tooltip's single label.
 */
namespace Sh.UnityUI
{
	using UnityEngine;
	using UnityEngine.UI;

	public class HeroBattleClanResourceBonusTooltip : BaseTooltip
	{
		[SerializeField]
		private Text _tipLabel;
		
		public void Init(string text)
		{
			_tipLabel.text = text;
		}
	}
}
