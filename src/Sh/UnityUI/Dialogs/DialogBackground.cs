/*
 * Lets dialogs tint their background image and show or hide the whole background object.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs
{
	public class DialogBackground : MonoBehaviour
	{
		[SerializeField] protected Image _background;

		public void SetColor(Color color) => _background.color = color;

		public void SetActive(bool active) => gameObject.SetActive(active);
	}
}
