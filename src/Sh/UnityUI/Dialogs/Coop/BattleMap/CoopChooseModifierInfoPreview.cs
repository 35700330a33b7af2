/*
 * A paging marker that shows either its active image or its inactive image, never both.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.Coop.BattleMap
{
	public class CoopChooseModifierInfoPreview : MonoBehaviour
	{
		[SerializeField] private Image _activeImage;
		[SerializeField] private Image _inactiveImage;

		public void SetActive(bool active)
		{
			_activeImage.gameObject.SetActive(active);
			_inactiveImage.gameObject.SetActive(!active);
		}
	}
}
