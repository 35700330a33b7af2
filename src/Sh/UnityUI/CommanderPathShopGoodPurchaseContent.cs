using UnityEngine;

namespace Sh.UnityUI
{
	/// <summary>
	/// The bottom of a shop good's info dialog when the good is sold only on the commander path;
	/// its text is in the prefab.
	/// </summary>
	public class CommanderPathShopGoodPurchaseContent : MonoBehaviour
	{
		public static void Decorate(IDialogWithBottomContent dialog)
		{
			var content = Main.Instance.GuiFactory.CreateGui<CommanderPathShopGoodPurchaseContent>();
			dialog.SetCustomContent(content.transform);
		}
	}
}
