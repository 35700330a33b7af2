/*
 * Premium shop dialog content: a castle throbber and image, and visibility set together with a
 * shop good.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.Premium
{
	public interface IPremiumShopDialogContent
	{
		GameObject CastleThrobber { get; }
		Image CastleImage { get; }

		void SetVisible(bool visible, PremiumGoodEntity shopGood);
	}
}
