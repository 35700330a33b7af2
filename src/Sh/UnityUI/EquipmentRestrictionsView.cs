/*
 * Shows an item's stat requirement from an IEquipmentRestrictionsController. Rebuild is called
 * first so that all later queries read fresh state. When shown, the single restriction entry is
 * recreated. If checks apply, it shows passed or failed only when a unit is known, otherwise an
 * unknown color. A failed check also recolors the section label.
 */
using Sh.UI;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
	public class EquipmentRestrictionsView : MonoBehaviour
	{
		[SerializeField]
		private GameObject _root;
		[SerializeField]
		private RectTransform _container;
		[SerializeField]
		private OneClassRestriction _prefab;
		[SerializeField]
		private Text _restrictionsLabel;
		private Color? _defaultLabelColor;

		public void Init(IEquipmentRestrictionsController controller)
		{
			controller.Rebuild();
			if (!controller.IsRootVisible())
			{
				_root.SetActive(false);
				return;
			}
			_root.SetActive(true);
			UIUtils.DestroyChildren(_container);
			OneClassRestriction restriction = Object.Instantiate(_prefab, _container, false);
			restriction.Init(controller.GetStat(), controller.GetFormattedStatValue());
			if (controller.CheckRestrictionsNeeded())
			{
				bool passed = controller.IsPassed();
				if (controller.GetUnit() != null)
				{
					restriction.SetPassed(passed);
				}
				else
				{
					restriction.SetUnknownParameterColor();
				}
				if (!passed)
				{
					// The label's original color is saved once, at the first failure, so a later
					// pass can restore it. If it never failed, the label was never recolored and
					// needs no restore.
					if (!_defaultLabelColor.HasValue)
					{
						_defaultLabelColor = _restrictionsLabel.color;
					}
					_restrictionsLabel.color = OneClassRestriction.downParameterColor;
				}
				else if (_defaultLabelColor.HasValue)
				{
					_restrictionsLabel.color = _defaultLabelColor.Value;
				}
			}
			else
			{
				restriction.SetUnknownParameterColor();
			}
			// Forces the layout to update at once, so the new entry is sized and placed this
			// frame.
			_root.GetComponent<RectTransform>().ForceRebuild();
		}
	}
}
