/*
 * An icon that opens a text tooltip when clicked. Init localizes the description once and loads
 * the icon, and SetCount controls a counter badge.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
	public class IconWithTooltip : MonoBehaviour
	{
		[SerializeField] private Image _icon;
		[SerializeField] private Text _label;
		[SerializeField] private Text _countText;
		[SerializeField] private GameObject _counter;

		private string _tooltipText;
		
		public void Init(string icon, string description, bool withoutLabel = false)
		{
			_tooltipText = Localization.Get(description);
			_icon.sprite = Main.Instance.ResourcesManager.Icons.Get(icon);
			_icon.preserveAspect = true;
			_label.gameObject.SetActive(!withoutLabel);
		}

		public void SetCount(int count)
		{
			// The badge shows only for counts above 1; 3 shows "3", while 0 and 1 hide it even
			// though the text is still set.
			_counter.SetActive(count > 1);
			_countText.text = count.ToString();
		}

		public void SetCount(string count)
		{
			// The string overload shows the badge for any non-empty text.
			_counter.SetActive(!string.IsNullOrEmpty(count));
			_countText.text = count;
		}

		public void OnClick()
		{
			// The tooltip opens at the icon's world position, inside the nearest parent GuiBase.
			var tooltip = Main.Instance.GuiManager.ShowTooltip<DefenceTypeUpgradeTooltip>(GetComponentInParent<GuiBase>(), transform.position);
			tooltip.Init(_tooltipText);
		}
	}
}
