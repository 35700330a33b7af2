/*
 * Switches between an enabled and a disabled icon so that exactly one of them is active.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
	public class PotentialRare : MonoBehaviour
	{
		[SerializeField] private Image _enabledIcon;
		[SerializeField] private Image _disabledIcon;

		public void SetEnabled(bool enabled)
		{
			_enabledIcon.gameObject.SetActive(enabled);
			_disabledIcon.gameObject.SetActive(!enabled);
		}
	}	
}
