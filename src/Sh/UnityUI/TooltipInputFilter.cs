/*
 * Click-catcher that hides its tooltip, if one is set, and then destroys itself, so it serves a
 * single click.
 */
namespace Sh.UnityUI
{
	using UnityEngine;

	public class TooltipInputFilter : MonoBehaviour
	{
		private BaseTooltip _tooltip;

		public void Init(BaseTooltip tooltip)
		{
			_tooltip = tooltip;
		}

		public void OnClick()
		{
			if (_tooltip != null)
			{
				_tooltip.Hide();
			}

			Destroy(gameObject);
		}
	}
}
