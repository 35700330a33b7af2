/*
 * Presents a stored present in an inventory slot. It reports no rarity, makes the slot taller and
 * loads the present's purchase icon while a throbber is shown.
 */
using Sh.ResourceLoading.Icons;
using Sh.Settings;
using Sh.Storage;
using Sh.Units;
using Sh.Utils.Log;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
	public class InventoryItemStoredPresentRefreshAdapter : InventoryItemStoredItemRefreshAdapter
	{
		/// <summary>
		/// Height multiplier used by OverrideSizeDelta. For example, a 100x100 default size becomes
		/// about 100x120.7.
		/// </summary>
		private const float aspect = 1.2068965F;
		private readonly StoredPresent _present;

		public InventoryItemStoredPresentRefreshAdapter(StoredPresent present, Unit unit) : base(present, unit)
		{
			_present = present;
		}

		public override Rarity? GetRarity()
		{
			return null;
		}

		public override Vector2 OverrideSizeDelta(Vector2 defaultSizeDelta)
		{
			return new Vector2(defaultSizeDelta.x, defaultSizeDelta.y * aspect);
		}

		public override bool TryLoadIconAsync(Image image, GameObject throbber)
		{
			// The image stays hidden and the throbber stays shown until the load callback runs. If
			// the icon name is empty, an error is logged and both are left in that state.
			throbber.SetActive(true);
			image.enabled = false;
			var presentIcon = _present.Data.ToProto().PurchaseIcon;
			if (string.IsNullOrEmpty(presentIcon))
			{
				Sh.Utils.Log.Logger.ErrorFormat("PurchaseIcon not set in present id={0}",_present.Data.GetId());
				
			}
			else
			{
				RawIconLoader.Load(image, presentIcon, () =>
				{
					image.enabled = true;
					image.preserveAspect = true;
					throbber.SetActive(false);
				});
			}

			// Returns true from both branches, including when no icon name was set.
			return true;
		}
	}
}
