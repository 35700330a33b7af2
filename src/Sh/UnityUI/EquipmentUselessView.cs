/*
 * Shows a warning block with the controller's description only when it marks the item as useless.
 * Otherwise the root is hidden and the old text stays.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
	public class EquipmentUselessView : MonoBehaviour
	{
		[SerializeField]
		private GameObject _root;
		[SerializeField]
		private Text _text;

		public void Init(IEquipmentRestrictionsController restrictionsController)
		{
			bool uselessItem = restrictionsController.CheckItemUseless();
			_root.gameObject.SetActive(uselessItem);
			if (uselessItem)
			{
				_text.text = restrictionsController.GetUselessDescription();
			}
		}
	}
}
