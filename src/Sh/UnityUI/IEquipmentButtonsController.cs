/*
 * Drives the equipment dialog buttons. Each button has a visibility query, and the change,
 * disenchant, use and remove buttons also have Try handlers that return bool.
 */
using Sh.Settings;
using Sh.UI;
using UnityEngine;

namespace Sh.UnityUI
{
	public interface IEquipmentButtonsController
	{
		bool IsRootVisible();

		bool IsChangeEquipmentsVisible();

		bool IsChangeButtonGreen();

		Color GetChangeItemsButtonColor();

		string GetChangeItemsButtonLocalizedText();

		bool TryChangeItemsHandler();

		bool IsDisenchantButtonVisible();

		bool TryDisenchantHandler();

		bool IsDisenchantAllowedByThroneRoomLevel();

		bool IsShareButtonVisible();

		/// <summary>
		/// This name resolves to Sh.UnityUI.Dialogs.ShareToChat, relative to the enclosing
		/// namespace.
		/// </summary>
		Dialogs.ShareToChat.ShareToChatDialogButtons GetShareButtonsType();

		bool IsPurchaseButtonVisible();

		/// <summary>
		/// The purchase button shows a resource type together with an int price.
		/// </summary>
		ResourceType GetPurchaseButtonResourceType();

		int GetPurchaseButtonPriceValue();

		bool IsUseButtonVisible();

		bool TryUseEquipment();

		bool IsRemoveButtonVisible();

		bool TryRemoveEquipment();
	}
}
