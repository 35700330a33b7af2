/*
 * A tooltip that shows a single text message, which Init writes into its serialized label.
 */
using UnityEngine;
using UnityEngine.UI;


namespace Sh.UnityUI.Dialogs.Components
{
	public class LivingRoomSlotTooltip : BaseTooltip
	{
		[SerializeField] private Text _message;


		public void Init(string message)
		{
			_message.text = message;
		}
	}
}
