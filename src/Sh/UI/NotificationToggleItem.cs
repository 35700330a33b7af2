/*
 * Holds the label text of one notification toggle, set through Init.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UI
{
	class NotificationToggleItem : MonoBehaviour
	{
		[SerializeField] private Text _text;
		
		public void Init(string text)
		{
			_text.text = text;
		}
	}
}
