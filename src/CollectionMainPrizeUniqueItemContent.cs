/*
 * Builds the bottom panel for a unique-item dialog about the collection main prize: Decorate
 * creates the panel through the GUI factory, shows either its conditions text or its received
 * text, and attaches it to the dialog.
 */
using Sh;
using Sh.UnityUI;
using Sh.UnityUI.Dialogs.Components;
using UnityEngine;
using UnityEngine.UI;

public class CollectionMainPrizeUniqueItemContent : MonoBehaviour
{
	[SerializeField] private Text _conditions;
	[SerializeField] private Text _received;

	public static void Decorate(IDialogWithBottomContent dialog, bool received)
	{
		var chestContent = Main.Instance.GuiFactory.CreateGui<CollectionMainPrizeUniqueItemContent>();
		chestContent.Init(received);

		dialog.SetCustomContent(chestContent.transform);
	}

	private void Init(bool received)
	{
		_conditions.gameObject.SetActive(!received);
		_received.gameObject.SetActive(received);
	}
}
