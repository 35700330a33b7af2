/*
 * Supplies view data for resource info: name and descriptions, formatted count, slot background,
 * custom content, icon and scale, colour, share handling, and a NeedReplaceGetDescription flag.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Sh.UI.Helpers;
using Sh.UnityUI.Dialogs.Components;
using UnityEngine;

namespace Sh.UnityUI
{
	public interface IResourceInfoProvider
	{
		string GetLocalizedName();

		string GetLocalizedDescription();

		string GetSecondRowLocalizedDescription();

		string GetFormattedCount();

		string YouGetDescription();

		bool HasValuableCount();

		SlotBackResource GetSlotBackResource();

		/// <summary>
		/// Pairs each string with an icon applier in a read-only collection.
		/// </summary>
		ReadOnlyCollection<KeyValuePair<string, IIconApplier>> GetCustomDescriptionContent();

		IIconApplier GetIcon();

		float GetIconScale();

		bool IsChangeColorNeeded();

		Color GetColor();

		bool HasShareButton();

		void HandleShareClick();

		bool NeedReplaceGetDescription();
	}
}
