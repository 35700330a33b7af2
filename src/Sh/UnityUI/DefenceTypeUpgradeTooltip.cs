/*
 * A tooltip that only shows text the caller has already localized.
 */
using Sh.Settings;
using Sh.Utils.Log;
using UnityEngine.UI;

namespace Sh.UnityUI
{
	public class DefenceTypeUpgradeTooltip : BaseTooltip
	{
		[UnityEngine.SerializeField]
		private Text _label;

		public void Init(string localizedText)
		{
			_label.text = localizedText;
		}
	}
}
